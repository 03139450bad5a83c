/*
 * Hosts a Windows Forms DESSUC control inside a dockable RadPane and mirrors its manager's state
 * in the pane. The constructor creates the control, hooks the manager's open, close and progress
 * events, and binds the status bar to the main form's view model. Opening a system enables the
 * pane and titles it from the file name, closing resets the title and disables it, and both raise
 * SystemChanged. Context menu choices reach listeners through ActionRequested.
 */
using RENVAREN.UI;
using System;
using System.Windows;
using System.Windows.Controls;
using VellaNia_Host.Helper;
using Telerik.Windows;
using Telerik.Windows.Controls;

namespace VellaNia_Host.Controls
{
    // IDessViewTab is declared (with GetFormsHost) in IDessViewTab.cs.
    public partial class DessTab : RadPane, IDessViewTab
    {
        public enum Actions { NewTab, NewInstance, None }

        public event EventHandler SystemChanged;
        public event ActionRequestedHandler ActionRequested;
        public delegate void ActionRequestedHandler(DessTab sender, Actions action);

        /// <summary>
        /// Reads the manager from the hosted child on every access, so it depends on
        /// WinFormsHost.Child still being the DESSUC set in the constructor.
        /// </summary>
        public Manager DESSManager => (WinFormsHost.Child as POC_DESS_UC.DESSUC).DESSManager;
        private StatusBarViewModel statsBarViewModel;
        private System.Windows.Media.SolidColorBrush RealtimeBrush = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromRgb(58, 255, 71));
        private System.Windows.Media.SolidColorBrush TransparentBrush = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Colors.Transparent);

        public DessTab()
        {
            try
            {
                InitializeComponent();


                Header = "New System";

                var frmMain = new POC_DESS_UC.DESSUC();
                frmMain.DESSManager.SystemOpened += DESSManager_SystemOpened;
                frmMain.DESSManager.SystemClosed += DESSManager_SystemClosed;

                frmMain.AutoSize = true;
                frmMain.DESSManager.MainForm.Map.AutoSize = true;

                WinFormsHost.Child = frmMain;
                // The pane stays disabled until the manager reports an opened system.
                this.IsEnabled = false;


                frmMain.DESSManager.ProgressUpdatedSurfacer += DESSManager_ProgressUpdatedSurfacer;
                statsBarViewModel = frmMain.DESSManager.MainForm.StatusBarViewModel;
                statusBar.DataContext = statsBarViewModel;
            }
            catch (Exception ex)
            {
                ExceptionHandler.Handle(ex);
            }
        }

        /// <summary>
        /// A percentage of 100 or more hides the bar and clears text and value. Example: 45 with
        /// description "Loading" shows the bar at 45 and sets Info to " Loading", with a leading
        /// space.
        /// </summary>
        private void DESSManager_ProgressUpdatedSurfacer(object sender, RENVAREN.Util.ProgressEventArgs args)
        {
            if (args.Percentage >= 100)
            {
                this.statsBarViewModel.ShowProgress = false;
                this.statsBarViewModel.Info = "";
                this.statsBarViewModel.Progress = 0;
            }
            else
            {
                this.statsBarViewModel.ShowProgress = true;
                this.statsBarViewModel.Info = " " + args.TaskDescription;
                this.statsBarViewModel.Progress =  args.Percentage;
            }
        }

        public System.Windows.Forms.Integration.WindowsFormsHost GetFormsHost() { return this.WinFormsHost; }
        /// <summary>
        /// Strips every extension, not just the last. Example: "C:\data\plant.v2.dess" gives
        /// "plant.v2" from the first call, and the loop then gives "plant". An empty string returns
        /// an empty string.
        /// </summary>
        public static string parseFileName(string fn)
        {
            string summaryFN = System.IO.Path.GetFileNameWithoutExtension(fn);
            while (summaryFN.Contains("."))
                summaryFN = System.IO.Path.GetFileNameWithoutExtension(summaryFN);
            return summaryFN;
        }
        private void DESSManager_SystemClosed(object sender, EventArgs e)
        {
            Header = "New System";
            OnSystemChanged();
            this.IsEnabled = false;
        }

        private void DESSManager_SystemOpened(object sender, EventArgs e)
        {
            this.IsEnabled = true;
            string filename = (sender as Manager).System.FileName;
            // With an empty file name the pane is enabled but keeps its previous header and raises
            // no SystemChanged.
            if (filename.Length < 1)
                return;
            string filenameshort = DessTab.parseFileName(filename);
            Header = filenameshort;
            OnSystemChanged();
        }

        private void OnSystemChanged()
        {
            if (SystemChanged != null)
                SystemChanged(this, new EventArgs());
        }

        /// <summary>
        /// Any command parameter other than "new" or "ins" gives Actions.None, and listeners still
        /// receive that call.
        /// </summary>
        private void radPaneContextMenu_ItemClicked(object sender, RadRoutedEventArgs e)
        {
            var item = (RadMenuItem)e.OriginalSource;
            var action = Actions.None;

            switch (item.CommandParameter.ToString())
            {
                case "new": action = Actions.NewTab; break;
                case "ins": action = Actions.NewInstance; break;
            }

            if (ActionRequested != null)
                ActionRequested(this, action);
        }

        /// <summary>
        /// Shows a green border for realtime mode and a transparent one otherwise; both brushes are
        /// created once per pane.
        /// </summary>
        public void SetRealtimeBorder(bool realtime)
        {
            if (!realtime)
                RealtimeBorder.BorderBrush = TransparentBrush;
            else
                RealtimeBorder.BorderBrush = RealtimeBrush;
        }

        /// <summary>
        /// Marks this pane as the main tab; DessViewTab returns false.
        /// </summary>
        public bool IsMainTab => true;

        /// <summary>
        /// Hides RadPane.Header to type it as a string; a header that is not a string reads as
        /// null.
        /// </summary>
        public new string Header
        {
            get { return base.Header as string; }
            set { base.Header = value; }
        }

    }
}
