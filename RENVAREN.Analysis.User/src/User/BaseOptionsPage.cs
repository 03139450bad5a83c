using System;
using System.Windows.Forms;
using RENVAREN.BaseUI;

namespace RENVAREN.User
{
	/// <summary>
	/// A page of the options dialog: the dialog sets Manager, then calls OptionsPageLoad when the page
	/// is shown and OptionsPageClose when it is left.
	/// </summary>
	public class BaseOptionsPage : UserControl
	{
		private DialogManager mManager;
		protected UnitConversionControl ucValue;

		public DialogManager Manager { get { return mManager; } set { mManager = value; } }

		public virtual void OptionsPageLoad() { }
		public virtual void OptionsPageClose() { }
	}

	/// <summary>Places an options page in the options tree under a dotted path, e.g. "Results.Themes.X".</summary>
	[AttributeUsage(AttributeTargets.Class)]
	public class OptionPageAttribute : Attribute
	{
		private string mPath;
		public OptionPageAttribute(string path) { mPath = path; }
		public string Path { get { return mPath; } }
	}
}
