/*
 * Plug-in that offers two protection commands, built in the constructor. Its connect and
 * disconnect hooks do nothing.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using RENVAREN;
using RENVAREN.User;
using RENVAREN.Analysis.User;

namespace RENVAREN.UI
{
    public class ProtectionAssistant: IDessPlugIn
    {
        public ProtectionAssistant()
        {
            Commands = new List<UserCommand>();
            UserCommand uc;
            // The first argument looks like the command's key and the second is its display text.
            uc = new UserCommand("cmdProtToolsSelectZone", "Select Protection Zone");
            Commands.Add(uc);
            uc = new UserCommand("cmdProtToolsFaultRange", "Fault Range on Selected Nodes");
            Commands.Add(uc);
        }

        public string Name
        {
            get { return "Protection Assistance"; }
        }

        public string Description
        {
            get { return "Helper functions for running protection coordination"; }
        }

        /// <summary>
        /// The manager is not stored, so this plug-in keeps no link to the application.
        /// </summary>
        public void OnConnect(Manager manager)
        {
        }

        public void OnDisconnect()
        {
        }

        public List<UserCommand> Commands
        {
            get;
            set;
        }
    }
}
