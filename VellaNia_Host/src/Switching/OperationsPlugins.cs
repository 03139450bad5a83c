/*
 * Adds a "Switching Order" command to the host's Tools menu that opens the switching order window,
 * and defines a theme that restyles lines and nodes from feeder information. OnConnect stores the
 * manager and subscribes the click and update handlers, which both read it, so OnConnect must run
 * before those handlers or OnDisconnect. The menu click and the static RunOperations entry point
 * pass the same expiry check before creating the form. The theme looks up each line or node in its
 * FeederInfo and keeps the base style when no feeder setting exists.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using RENVAREN.UI;
using RENVAREN.User;
using RENVAREN.Display;

namespace VellaNia_Host.Switching
{
    public class OperationsPlugins : IDessPlugIn
    {
        public List<UserCommand> Commands { get; set; }
        /// <summary>
        /// Set by OnConnect, or directly on the temporary instance in RunOperations; the handlers
        /// and DateCheck dereference it, so they throw if it was never set.
        /// </summary>
        private Manager mManager;

        public OperationsPlugins()
        {
        }

        #region IDessPlugIn Members

        public string Description
        {
            get { return "Tools for operating a system using DESS"; }
        }

        public string Name
        {
            get { return "Operations Tools"; }
        }

        public void OnConnect(Manager manager)
        {
            Commands = new List<UserCommand>();
            mManager = manager;

            UserCommand switchingOrderCommand = new UserCommand("cmdToolsSwitchingOrder", "Switching Order");
            Commands.Add(switchingOrderCommand);
            // Inserts the command into the "mnuTools" menu, placed relative to the existing
            // "cmdToolsOptions" command.
            mManager.UserCommands.Add(switchingOrderCommand, "mnuTools", "cmdToolsOptions");

            // OnDisconnect detaches these handlers with the menu command (the update handler reads the command).
            mManager.UserCommands.CommandClick += new UserCommandEventHandler(UserCommands_CommandClick);
            mManager.UserCommands.CommandUpdate += new EventHandler(UserCommands_CommandUpdate);
        }

        public void OnDisconnect()
        {
            mManager.UserCommands.CommandClick -= new UserCommandEventHandler(UserCommands_CommandClick);
            mManager.UserCommands.CommandUpdate -= new EventHandler(UserCommands_CommandUpdate);
            mManager.UserCommands.Remove("cmdToolsSwitchingOrder");
        }

        #endregion

        private void UserCommands_CommandClick(object sender, UserCommandEventArgs e)
        {
            // The click event is raised for every host command, so only this plugin's command name
            // is acted on.
            if (e.Command.Name == "cmdToolsSwitchingOrder")
            {
                if (!DateCheck())
                    return;
                // Each click creates a new modeless window owned by the main form.
                FrmSwitchingOrder so = new FrmSwitchingOrder(mManager);
                so.Show(mManager.MainForm);
            }
        }

        void UserCommands_CommandUpdate(object sender, EventArgs e)
        {
            // Keeps the command disabled while the manager has no system loaded.
            mManager.UserCommands["cmdToolsSwitchingOrder"].Enabled = mManager.System != null;
        }

        private bool DateCheck()
        {
            // Compares the current local year and month with a cutoff fixed in code; any later
            // month fails.
            if (DateTime.Now.Year > 2009 || (DateTime.Now.Year == 2009 && DateTime.Now.Month > 8))
            {
                MessageBox.Show(mManager.MainForm, "The installed beta version of the Operations Plugin has expired. Please contact Fabrikam Labs for an update.", "Operations Plugin");
                return false;
            }
            return true;
        }

        /// <summary>
        /// Opens the window directly (the host's Operations command), behind the same expiry check as
        /// the menu command. Any exception from creating or showing the form is replaced by a generic
        /// message.
        /// </summary>
        public static void RunOperations(Manager manager)
        {
            // A temporary instance is built only so the instance DateCheck has a manager to parent
            // its message box.
            if (!new OperationsPlugins { mManager = manager }.DateCheck())
                return;
            try
            {
                FrmSwitchingOrder so = new FrmSwitchingOrder(manager);
                so.Show(manager.MainForm);
            }
            catch (Exception)
            {
                MessageBox.Show("An error occurred.  Unable to open Switching Order module.  Ensure model has all required assets and styles.");
            }         
        }
    }

    class OperationTheme : RENVAREN.User.Theme
    {
        bool mSinglePhaseTheme;
        FeederInfo mFeederInfo;
        LineStyle[] mLineStyles;
        PointStyle[] mNodeStyles;

        public OperationTheme(UserSystem system, FeederInfo feederInfo, bool singlePhaseTheme)
            : base(system)
        {
            mFeederInfo = feederInfo;
            mSinglePhaseTheme = singlePhaseTheme;
            
            // Indexes 1, 2 and 3 hold the de-energized, loop and dimmed single-phase styles that
            // LineStyle returns.
            mLineStyles = new LineStyle[4];
            mLineStyles[1] = new LineStyle(4, null, Color.Black);
            mLineStyles[2] = new LineStyle(4, null, Color.Yellow);
            mLineStyles[3] = new LineStyle(1, null, Color.LightGray);

            mNodeStyles = new PointStyle[4];
            // Index 3 is the only node style filled, and it is the only one NodeStyle reads.
            mNodeStyles[3] = new PointStyle("DessSym", 5, 37, Color.LightGray);
        }

        public override ThemeType ThemeType
        {
            get { return (ThemeType)3; }
        }

        public override RENVAREN.Display.LineStyle LineStyle(DessLine line)
        {
            LineStyle style = base.LineStyle(line);

            FeederSettings feederSettings = mFeederInfo.LineInfo(line);
            // Lines without feeder settings keep the base style untouched.
            if (feederSettings.IsEmpty)
                return style;

            // In single-phase mode, a line with fewer than three phases is grayed whatever its
            // feeder type, so it never gets the feeder colors below.
            if (mSinglePhaseTheme && ((RENVAREN.Line)line).PhLine.NumPhases() < 3)
            {
                return mLineStyles[3];
            }
            else
            {
                switch (feederSettings.Type)
                {
                    case FeederType.Deenergized:
                        return mLineStyles[1];
                    case FeederType.Loop:
                        return mLineStyles[2];
                    case FeederType.Normal:
                        // For a normal feeder whose setting color is red, this returns a clone of
                        // the base style with only its color set to red, keeping its other
                        // settings.
                        LineStyle line2 = (style.Clone() as LineStyle);
                        line2.Color = feederSettings.Color;
                        return line2;
                }
            }
            // Feeder types not handled by the switch also keep the base style.
            return style;
        }

        public override RENVAREN.Display.PointStyle NodeStyle(DessNode node)
        {
            PointStyle style = base.NodeStyle(node);

            if (mFeederInfo.NodeInfo(node).IsEmpty)
                return style;

            // Nodes get the same single-phase dimming as lines but otherwise keep the base style,
            // with no feeder coloring.
            if (mSinglePhaseTheme && ((RENVAREN.Node)node).AttachedPhasing().NumPhases() < 3)
            {
                return mNodeStyles[3];
            }
            return style;
        }
    }
}
