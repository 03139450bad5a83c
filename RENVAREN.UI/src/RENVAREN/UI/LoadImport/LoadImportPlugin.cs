/*
 * Adds an "Import Interval Loads" command to the host's Tools menu, opens the interval import
 * dialog when that command is clicked, and keeps the command enabled only while the manager has a
 * System loaded. OnConnect must run before the event handlers or OnDisconnect, because it creates
 * the command list and stores the manager they use. RunLoadImport opens the same dialog directly,
 * with no connected plugin instance.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace RENVAREN.UI.LoadImport
{
    public class LoadImportPlugin : IDessPlugIn
    {
        private Manager mManager;

        public LoadImportPlugin()
        {
        }
        public List<UserCommand> Commands
        {
            get;
            set;
        }
        public string Description { get { return "Interval load import plugin"; } }
        public string Name { get { return "Load Import plugin"; } }
        public void OnConnect(Manager manager)
        {
            Commands = new List<UserCommand>();
            mManager = manager;
            // The command name is the key used again by the click and update handlers and by
            // OnDisconnect, so all four places must use the same string.
            UserCommand cmd = new UserCommand("cmdToolsIntervalLoadImport", "Import Interval Loads");
            Commands.Add(cmd);
            mManager.UserCommands.Add(cmd, "mnuTools", "cmdToolsCreateLoad");
            mManager.UserCommands.CommandClick += UserCommands_CommandClick;
            mManager.UserCommands.CommandUpdate += UserCommands_CommandUpdate;
        }
        public void OnDisconnect()
        {
            mManager.UserCommands.Remove("cmdToolsIntervalLoadImport");
        }
        private void UserCommands_CommandClick(object sender, UserCommandEventArgs e)
        {
            // CommandClick is raised for every user command the manager holds, so the handler acts
            // only when the name matches its own.
            if (e.Command.Name == "cmdToolsIntervalLoadImport")
            {
                FrmIntervalImport frm = new FrmIntervalImport(mManager);
                frm.StartPosition = FormStartPosition.CenterParent;
                frm.ShowDialog(mManager.MainForm);
            }
        }
        private void UserCommands_CommandUpdate(object sender, EventArgs e)
        {
            // The command stays disabled until a System exists, because the dialog imports loads
            // into it.
            mManager.UserCommands["cmdToolsIntervalLoadImport"].Enabled = (mManager.System != null);
        }
        /// <summary>
        /// Static, so callers outside the plugin can open the dialog with any manager, centred on
        /// that manager's main form.
        /// </summary>
        public static void RunLoadImport(Manager manager)
        {
            FrmIntervalImport frm = new FrmIntervalImport(manager);
            frm.StartPosition = FormStartPosition.CenterParent;
            frm.ShowDialog(manager.MainForm);
        }
    }
}
