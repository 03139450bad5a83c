/*
 * Code-behind for a voltage-unbalance table page. SetData stores the data set, and
 * ReportTable_Loaded binds DataSet1 and renames columns 2 to 4 after the phases, so the data must
 * be set before the table loads.
 */
using System.Windows;
using System.Windows.Controls;
using VellaNia_Host.Controls.DESS_Reports.Generic;
using static RENVAREN.User.BaseReport;
using Telerik.Windows.Controls;

namespace VellaNia_Host.Controls.DESS_Reports.Load_Flow
{
    /// <summary>
    /// Interaction logic for VoltageUnbalanceReport.xaml
    /// </summary>
    public partial class VoltageUnbalanceReport : Page, IVellaNiaReport
    {
        public VoltageUnbalanceReport()
        {
            InitializeComponent();
        }

        public event ItemDoubleClickedEventHandler ItemDoubleClicked;

        private void ReportTable_Loaded(object sender, RoutedEventArgs e)
        {
            // Leaves the table untouched when no data set has been stored yet.
            if (reportBase.BindingData == null)
                return;

            ReportTable rt = sender as ReportTable;
            rt.TableSource = reportBase.BindingData.DataSet1;
            // A PhaseA of X gives the column 2 header "Voltage X".
            rt.SetColumnHeader(2, "Voltage " + reportBase.BindingData.PhaseA);
            rt.SetColumnHeader(3, "Voltage " + reportBase.BindingData.PhaseB);
            rt.SetColumnHeader(4, "Voltage " + reportBase.BindingData.PhaseC);
        }

        public void SetData(BindingDataSet data)
        {
            reportBase.BindingData = data;
        }
    }
}
