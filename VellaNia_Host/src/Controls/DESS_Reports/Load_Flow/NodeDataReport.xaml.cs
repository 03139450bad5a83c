/*
 * Code-behind for a node-data table page. SetData stores the data set. When the table loads,
 * DataSet1 is bound, columns 2 to 4 are titled as per-phase loads and columns 5 to 7 as per-phase
 * voltages.
 */
using System.Windows;
using System.Windows.Controls;
using VellaNia_Host.Controls.DESS_Reports.Generic;
using static RENVAREN.User.BaseReport;

namespace VellaNia_Host.Controls.DESS_Reports.Load_Flow
{
    /// <summary>
    /// Interaction logic for NodeDataReport.xaml
    /// </summary>
    public partial class NodeDataReport : Page, IVellaNiaReport
    {
        public NodeDataReport()
        {
            InitializeComponent();
        }

        public event ItemDoubleClickedEventHandler ItemDoubleClicked;

        private void ReportTable_Loaded(object sender, RoutedEventArgs e)
        {
            // Without stored data, the table keeps its existing source and headers.
            if (reportBase.BindingData == null)
                return;

            ReportTable rt = sender as ReportTable;
            rt.TableSource = reportBase.BindingData.DataSet1;
            // The phase order A, B, C repeats across both blocks, so column 2 and column 5 both
            // belong to PhaseA.
            rt.SetColumnHeader(2, "Load " + reportBase.BindingData.PhaseA);
            rt.SetColumnHeader(3, "Load " + reportBase.BindingData.PhaseB);
            rt.SetColumnHeader(4, "Load " + reportBase.BindingData.PhaseC);
            rt.SetColumnHeader(5, "Voltage " + reportBase.BindingData.PhaseA);
            rt.SetColumnHeader(6, "Voltage " + reportBase.BindingData.PhaseB);
            rt.SetColumnHeader(7, "Voltage " + reportBase.BindingData.PhaseC);
        }

        public void SetData(BindingDataSet data)
        {
            reportBase.BindingData = data;
        }
    }
}
