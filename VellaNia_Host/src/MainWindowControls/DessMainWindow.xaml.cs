/*
 * Main window that forwards its actions to the application-wide Dess view model and its manager.
 * Backstage menu clicks are dispatched by header text: Exit closes the window, Licensing opens a
 * modal popup, and any other item goes to the view model's default command with the item's name.
 * Closing is cancelled while the main form reports it cannot close, and once the window has closed
 * the whole application shuts down. A ribbon action adds one meter element for each node described
 * as "METER" and reports the count, or any exception, in a message box.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using RENVAREN.Display;
using Telerik.Windows;
using Telerik.Windows.Controls;
using VellaNia_Host.Windows;
using Dess7.UI.Docs;
using Dess7.UI;
using RENVAREN;
using System.Diagnostics;
using RENVAREN.User;

namespace VellaNia_Host.MainWindowControls
{
    /// <summary>
    /// Interaction logic for DessMainWindow.xaml
    /// </summary>
    public partial class DessMainWindow : MainWindowBase
    {
        /// <summary>
        /// Fetched from the running App on every access, so the window keeps no view model of its
        /// own; the cast yields null if Application.Current is not an App.
        /// </summary>
        internal VellaNia_Host.MainWindowControls.DessHelpers.Dess7ViewModel DessViewModel { get { return (Application.Current as App).DessViewModel; } }
        protected override POC_DESS_UC.DESSUC Dess { get { return this.DessViewModel.Dess; } }
        public DessMainWindow()
        {
            InitializeComponent();
        }
        protected override void ShowAboutWindow()
        {
            Dess.DESSManager.ShowHelp("aboutdromeydesigninc_2.htm");
        }
        private void RadRibbonBackstageItem_Click(object sender, RoutedEventArgs e)
        {
            var item = sender as RadMenuItem;
            // Matching is exact and case-sensitive, so a renamed or translated header falls
            // through to CallCommand.
            String header = item.Header.ToString();
            if (header == "Exit")
            {
                this.Close();
            }
            else if (header == "Licensing")
            {
                var lpw = new LicenseInfoPopup();
                lpw.ShowDialog();
            }
            else
                this.DessViewModel.CallCommand(DessViewModel.DefaultCommand, item.Name);
        }

        private void AppMainWindow_Closed(object sender, EventArgs e)
        {
            (Application.Current as App).Shutdown();
        }

        private void MainWindowBase_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Cancelling here prevents Closed from firing, so the Shutdown in AppMainWindow_Closed
            // runs only after the main form agrees.
            if (!Dess.DESSManager.MainForm.CanClose())
                e.Cancel = true;
        }

        private void AddMeterElements_Click(object sender, RadRoutedEventArgs e)
        {
            try
            {
                int iMetersAdded = 0;
                if (Dess.DESSManager.System != null)
                {
                    if (Dess.DESSManager.System.Nodes.Count > 0)
                    {
                        foreach (DessNode node in Dess.DESSManager.System.Nodes.Values)
                        {
                            if (node.Description == "METER")
                            {
                                // The casts below assume NewElement(0xa) returns a Meter; any
                                // other type throws InvalidCastException into the catch, and
                                // meters already added stay in Elements.
                                var meter = Dess.DESSManager.System.NewElement(0xa);
                                ((RENVAREN.Meter)meter).Voltage = 0;
                                ((RENVAREN.Meter)meter).Amps = 0;
                                ((RENVAREN.Meter)meter).Customer = "";
                                ((RENVAREN.Meter)meter).Address = "";
                                ((RENVAREN.Meter)meter).MeterNumber = node.Name;
                                // The meter is tied to its node and takes the node's name as its
                                // meter number, so a node named "M12" yields meter number "M12".
                                meter.ParentNode = node;
                                Dess.DESSManager.System.Elements.Add(meter);
                                iMetersAdded++;
                            }
                        }
                    }
                }
                // Also shown when System is null or has no nodes, reporting 0.
                System.Windows.MessageBox.Show(iMetersAdded + " meter elements added.");
            }
            catch (Exception ex)
            {
                System.Windows.MessageBox.Show(ex.Message + System.Environment.NewLine + ex.StackTrace);
            }
        }

        private void cmdDessHelpContents_Click(object sender, RadRoutedEventArgs e)
        {
            // Uses the static help provider rather than the Dess manager that ShowAboutWindow
            // uses.
            Dess7.UI.Docs.DessHelpProvider.ShowHelpTableOfContents();
        }
    }
}
