using System;
using RENVAREN.UI;
using System.Windows.Forms;
using RENVAREN.Util;
using RENVAREN.UI.AffineTransform;
using RENVAREN.UI.AffineTransform.TranslateMap;

namespace Syratec.AffineTransform.Plugin
{
	public class TransformPlugin:IDessPlugIn
	{
		Manager mManager;

		public TransformPlugin()
		{
		}
		#region IDessPlugIn Members

		public string Description
		{
			get
			{
				return "Transform plugin";
			}
		}

		public string Name
		{
			get
			{
				return "Transform plugin";
			}
		}

		public void OnConnect(RENVAREN.UI.Manager manager)
		{
			mManager = manager;
			// The command names added here must match the names tested in the click and update
			// handlers.
			mManager.UserCommands.Add(new UserCommand("cmdToolsTransformMap", "Transform Map"), "mnuTools");
			mManager.UserCommands.Add(new UserCommand("cmdToolsTranslateSystem", "Translate System"), "mnuTools");
			// No click handler: FrmMain runs every menu item's name through DoCommand, which opens
			// both forms itself, so a second handler here opened each form twice.
			mManager.UserCommands.CommandUpdate += new EventHandler(UserCommands_CommandUpdate);
		}

		/// <summary>
		/// Detaches the update handler added in OnConnect (it reads the command) and removes the commands.
		/// </summary>
		public void OnDisconnect()
		{
			mManager.UserCommands.CommandUpdate -= new EventHandler(UserCommands_CommandUpdate);
			mManager.UserCommands.Remove("cmdToolsTransformMap");
			mManager.UserCommands.Remove("cmdToolsTranslateSystem");
		}

		#endregion

		/// <summary>
		/// Not connected (FrmMain.DoCommand runs these commands). Transform Map opens modeless and
		/// may be opened more than once; Translate System blocks until closed.
		/// </summary>
		private void UserCommands_CommandClick(object sender, UserCommandEventArgs e)
		{
			if(e.Command.Name == "cmdToolsTransformMap")
			{
				FrmTransformCoordinates frm = new FrmTransformCoordinates(mManager);
				frm.Show();
				return;
			}
			if(e.Command.Name == "cmdToolsTranslateSystem")
			{
				FrmTranslateMap frmTranslateMap = new FrmTranslateMap();
				frmTranslateMap.ShowDialog();
			}
		}

		private void UserCommands_CommandUpdate(object sender, System.EventArgs e)
		{
			// Only the transform command is gated; the translate command stays enabled without a
			// loaded system.
			mManager.UserCommands["cmdToolsTransformMap"].Enabled = (mManager.System != null);
		}
	}
}
