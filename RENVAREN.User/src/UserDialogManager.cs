using System.Windows.Forms;
using RENVAREN.BaseUI;
using RENVAREN.Display;

namespace RENVAREN.User
{
	/// <summary>
	/// the User DialogManager displays the correct edit dialog based on the context passed in
	/// </summary>
	public class UserDialogManager : DialogManager
		{
		public UserDialogManager(Form parentForm, bool readOnly) : base(parentForm, readOnly)
			{
			}

		/// <summary>
		/// Picks an edit dialog by runtime type. Order matters wherever one type derives from
		/// another, since the first match wins.
		/// </summary>
		protected override FrmBaseEdit GetDialog(object obj, object map)
			{
			if(obj is DessLine)				return new FrmLine(map);
			if(obj is DistributionTransformer)	return new FrmDistTrans();
			if(obj is DessLayer)				return new FrmLayer(map);
			if(obj is UserConductor)		return new FrmConductor(this);
			if(obj is UserTransformerRef)	return new FrmTransformerRef();
			if (obj is BackgroundLayer) return new FrmBackgroundLayer(map);

			// if no custom dialog is created above, the base creates one
			return base.GetDialog(obj, null);
			}
	}
}
