/*
 * A dockable RadPane that shows a FrmMain passed to SetContent and forwards user gestures to
 * listeners. The dock button raises DockClicked, while context menu choices and a middle click on
 * the header become ActionRequested calls carrying NewTab, Close, NewInstance or None. Unlike
 * DessTab it creates no Windows Forms content of its own and tracks no system events.
 */
using RENVAREN.UI;
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Telerik.Windows;
using Telerik.Windows.Controls;

namespace VellaNia_Host.Controls
{


    public partial class DessViewTab : RadPane, IDessViewTab
    {
        public enum Actions { NewTab, Close, NewInstance, None }

        public event EventHandler DockClicked;
        public event ActionRequestedHandler ActionRequested;
        public delegate void ActionRequestedHandler(DessViewTab sender, Actions action);

        private System.Windows.Media.SolidColorBrush RealtimeBrush = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromRgb(58,255,71));
        private System.Windows.Media.SolidColorBrush TransparentBrush = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Colors.Transparent);

        public DessViewTab()
        {
            InitializeComponent();
        }

        private void btnDock_Click(object sender, RoutedEventArgs e)
        {
            if (DockClicked != null)
                DockClicked(this, new EventArgs());
        }

        private void radPaneContextMenu_ItemClicked(object sender, RadRoutedEventArgs e)
        {
            var item = (RadMenuItem)e.OriginalSource;
            var action = Actions.None;

            // Unrecognized command parameters give Actions.None, which is still passed to
            // listeners.
            switch (item.CommandParameter.ToString())
            {
                case "new": action = Actions.NewTab; break;
                case "del": action = Actions.Close; break;
                case "ins": action = Actions.NewInstance; break;
            }

            if (ActionRequested != null)
                ActionRequested(this, action);
        }

        private void Header_MouseDown(object sender, MouseButtonEventArgs e)
        {
            // A middle click on the header asks listeners to close this pane, the same request as
            // the "del" menu item.
            if (e.ChangedButton == MouseButton.Middle)
            {
                if (ActionRequested != null)
                    ActionRequested(this, Actions.Close);
            }
        }

        public void SetRealtimeBorder(bool realtime)
        {
            if (!realtime)
                RealtimeBorder.BorderBrush = TransparentBrush;
            else
                RealtimeBorder.BorderBrush = RealtimeBrush;
        }


        /// <summary>
        /// Binds the status bar to the form's view model and then makes the form the hosted child;
        /// calling it again replaces the previous form.
        /// </summary>
        public void SetContent(FrmMain content)
        {
            statusBar.DataContext = content.StatusBarViewModel;
            WinFormsHost.Child = content;
        }

        /// <summary>
        /// Marks this pane as a secondary view; DessTab returns true.
        /// </summary>
        public bool IsMainTab =>false;

        public System.Windows.Forms.Integration.WindowsFormsHost GetFormsHost() { return this.WinFormsHost; }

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
