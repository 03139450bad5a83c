/*
 * Opens report windows for DESS analysis results. ShowReport picks a report page from the code
 * name with GetReport and gives it the data set. It then wraps the page in a DessReportViewer
 * owned by the host process's main window and subscribes to the report's double-click event. That
 * handler later selects the matching nodes in the DESS main form. Failures at any step end in an
 * error message box instead of a window.
 */
using RENVAREN.User;
using VellaNia_Host.Controls.DESS_Reports.Annual_Load_Flow;
using VellaNia_Host.Controls.DESS_Reports.Load_Flow;
using VellaNia_Host.Controls.DESS_Reports.Meters;
using VellaNia_Host.Controls.DESS_Reports.Other;
using VellaNia_Host.Controls.DESS_Reports.Specific_Short_Circuit;
using VellaNia_Host.Controls.DESS_Reports.General_Short_Circuit;
using System;
using System.Reflection;
using System.Windows;

namespace VellaNia_Host.Controls.DESS_Reports.Generic
{
    class DessReportFactory
    {
        /// <summary>
        /// Read from the running App each time it is accessed, so it follows whatever DESS manager
        /// the view model holds at that moment.
        /// </summary>
        private static RENVAREN.UI.Manager dessManager { get { return (App.Current as App).DessViewModel.Dess.DESSManager; } }

        public static void ShowReport(RENVAREN.User.BaseReport.BindingDataSet data, string displayName, string codeName)
        {
            // This error box is owned by the main window, while DisplayError shows an unowned box.
            if (data == null)
            {
                MessageBox.Show(App.Current.MainWindow, "Could not load report data.", "Error Creating Report", MessageBoxButton.OK, MessageBoxImage.Error);
                return;
            }

            // An unrecognised code name gives null here, so unsupported reports end at the error
            // message.
            IVellaNiaReport report = GetReport(displayName, codeName);
            if (report == null)
            {
                DisplayError("Could not load the report.");
                return;
            }

            try
            {
                // The data is set before the viewer is built, so an exception thrown while binding
                // the data is caught below and no window appears.
                report.SetData(data);
                // Reports are expected to be WPF Pages; the `as` cast passes null to the viewer
                // for any other type.
                DessReportViewer viewer = new DessReportViewer((report as System.Windows.Controls.Page), displayName);

                //this sets the host process's main window as the owner of the viewer,
                //so reports open on top of that window
                String s = AppDomain.CurrentDomain.FriendlyName;
                // The friendly name is the executable file name, so cutting at the last dot gives
                // the process name. For example "VellaNia_Host.exe" becomes "VellaNia_Host". A
                // name with no dot makes LastIndexOf return -1 and Substring throw, which lands in
                // the catch below.
                System.Diagnostics.Process[] processes = System.Diagnostics.Process.GetProcessesByName(s.Substring(0, s.LastIndexOf('.')));

                // Writes the Window's non-public _ownerHandle field through reflection with the
                // first matching process's main window handle. If no process matches, processes[0]
                // throws and the catch shows the error.
                typeof(Window).InvokeMember("_ownerHandle", BindingFlags.SetField | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Public, null, viewer, new object[] { processes[0].MainWindowHandle });

                report.ItemDoubleClicked += new ItemDoubleClickedEventHandler(report_ItemDoubleClicked);

                viewer.Show();
            }
            catch (Exception ex)
            {
                DisplayError("Could not load the report.");
                return;
            }
        }

        private static void DisplayError(string error)
        {
            MessageBox.Show(error, "Error Creating Report", MessageBoxButton.OK, MessageBoxImage.Error);
        }

        /// <summary>
        /// The work is posted with BeginInvoke, so it runs later on the UI thread and the raising
        /// report does not wait for the selection.
        /// </summary>
        private static void report_ItemDoubleClicked(object sender, ItemDoubleClickedEventArgs e)
        {
            Application.Current.Dispatcher.BeginInvoke(new Action(() =>
                {
                    if (dessManager.System != null)
                    {
                        RENVAREN.DessObjectCollection objects = new RENVAREN.DessObjectCollection();

                        // Each item must be integer text, because it is parsed and used to look up
                        // Nodes. For example, items "12" and "40" add Nodes[12] and Nodes[40], and
                        // lookups that return null are skipped.
                        foreach (string item in e.Items)
                        {
                            //For reports generated in DESS, the double-clicked item is always of type node
                            RENVAREN.Node node = ((RENVAREN.PowerSystem)dessManager.System).Nodes[int.Parse(item)];
                            if (node != null)
                                objects.Add(node);
                        }

                        // The collection may be empty if no node was found.
                        dessManager.MainForm.SelectAndShow(objects);
                    }
                }));
        }

        /// <summary>
        /// Maps a report code name to a new report page. "Energy", "Fault Impedances" and "Fault
        /// Currents" each cover two reports, so the display name decides between them. For example,
        /// "Energy" with the display name "Load Energy" gives LoadEnergyReport, and any other
        /// display name gives LineEnergyReport. The "Energy" test is an exact, case-sensitive
        /// match, while the short circuit cases only check that the display name contains a word.
        /// </summary>
        private static IVellaNiaReport GetReport(string displayName, string codeName)
        {
            switch (codeName)
            {
                //Load Flow
                case ("Load Flow Summary"):
                    return new LoadFlowSummaryReport();
                case ("Node Data"):
                    return new NodeDataReport();
                case ("Line Data"):
                    return new LineDataReport();
                case ("Power Transformer Data"):
                    return new PowerTransReport();
                case ("Distribution Transformer Loading"):
                    return new DistTransReport();
                case ("Node Voltage Unbalance"):
                    return new VoltageUnbalanceReport();
                case ("Line Current Unbalance"):
                    return new CurrentUnbalanceReport();

                //Annual Load Flow
                case ("Summary"):
                    return new AnnualSystemSummaryReport();
                case ("Node Voltages"):
                    return new NodeVoltagesReport();
                case ("Node Loads"):
                    return new NodeLoadsReport();
                case ("Line Loading and Current"):
                    return new LineLoadingReport();
                case ("Line Losses"):
                    return new LineLossesReport();
                case ("Energy"):
                    if (displayName.Equals("Load Energy")) return new LoadEnergyReport();
                    else return new LineEnergyReport();

                //Other
                case ("Load Losses"):
                    return new LoadLossesReport();
                case ("Capacitor Summary"):
                    return new CapacitorSummaryReport();
                case ("Phase Balancing Summary"):
                    return new PhaseBalancingReport();
                case ("SCADA Scaling"):
                    return new ScadaScalingReport();
                case ("Optimization Summary"):
                    return new OptimizationSummaryReport();

                //General Short Circuit
                case ("Fault Impedances"):
                    if (displayName.Contains("Complex")) return new FaultImpedanceReport();
                    else return new FaultImpedanceReportXR();
                case ("Fault Currents"):
                    if (displayName.Contains("Summary")) return new FaultCurrentsSummaryReport();
                    else return new FaultCurrentsDetailsReport();

                //Specific Short Circuit
                case ("Short Line Currents"):
                    return new LineCurentsReport();
                case ("Short Node Voltages"):
                    return new ShortNodeVoltagesReport();
                case ("Arc Flash"):
                    return new ArcFlashReport();

                //Meters
                case ("Meter Data"):
                    return new MeterDataReport();

                // Null tells ShowReport that the code name is not supported.
                default: return null;
            }
        }
    }

    /// <summary>
    /// Carries the ids of the double-clicked report items. The list is created in the constructor,
    /// so Items is never null, and Add appends without removing duplicates.
    /// </summary>
    public class ItemDoubleClickedEventArgs
    {
        private System.Collections.Generic.List<string> items;
        public System.Collections.Generic.List<string> Items
        {
            get { return items; }
        }

        public ItemDoubleClickedEventArgs()
        {
            items = new System.Collections.Generic.List<string>();
        }

        public void Add(string id)
        {
            items.Add(id);
        }
    }
}
