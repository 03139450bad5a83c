/*
 * Code-behind for a line-data table page. SetData stores the data set. When the table loads, it is
 * bound to DataSet1 and its first three column groups are titled after the phases.
 */
using System.Windows;
using System.Windows.Controls;
using VellaNia_Host.Controls.DESS_Reports.Generic;
using static RENVAREN.User.BaseReport;

namespace VellaNia_Host.Controls.DESS_Reports.Load_Flow
{
    /// <summary>
    /// Interaction logic for LineDataReport.xaml
    /// </summary>
    public partial class LineDataReport : Page, IVellaNiaReport
    {
        public LineDataReport()
        {
            InitializeComponent();
        }

        public event ItemDoubleClickedEventHandler ItemDoubleClicked;

        private void ReportTable_Loaded(object sender, RoutedEventArgs e)
        {
            // A page whose data was never set leaves the table unchanged.
            if (reportBase.BindingData == null)
                return;

            ReportTable rt = sender as ReportTable;
            rt.TableSource = reportBase.BindingData.DataSet1;
            // This sets column group headers rather than single column headers, so each phase
            // title spans its group.
            rt.SetColumnGroupHeader(1, "Phase " + reportBase.BindingData.PhaseA);
            rt.SetColumnGroupHeader(2, "Phase " + reportBase.BindingData.PhaseB);
            rt.SetColumnGroupHeader(3, "Phase " + reportBase.BindingData.PhaseC);
            // Runs once, after all three group titles have been changed.
            rt.RefreshColumnGroups();
        }

        public void SetData(BindingDataSet data)
        {
            reportBase.BindingData = data;
        }
    }
}
