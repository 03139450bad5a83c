/*
 * Code-behind for a current-unbalance table page. SetData only stores the data set. When the
 * ReportTable loads, ReportTable_Loaded points it at DataSet1 and relabels columns 4 to 6 with the
 * three phase names, so SetData must run before the table loads.
 */
using System.Windows;
using System.Windows.Controls;
using VellaNia_Host.Controls.DESS_Reports.Generic;
using static RENVAREN.User.BaseReport;
using Telerik.Windows.Controls;

namespace VellaNia_Host.Controls.DESS_Reports.Load_Flow
{
    /// <summary>
    /// Interaction logic for CurrentUnbalanceReport.xaml
    /// </summary>
    public partial class CurrentUnbalanceReport : Page, IVellaNiaReport
    {
        public CurrentUnbalanceReport()
        {
            InitializeComponent();
        }

        public event ItemDoubleClickedEventHandler ItemDoubleClicked;

        private void ReportTable_Loaded(object sender, RoutedEventArgs e)
        {
            // If no data has been set yet, the handler leaves the table untouched.
            if (reportBase.BindingData == null)
                return;

            ReportTable rt = sender as ReportTable;
            rt.TableSource = reportBase.BindingData.DataSet1;
            // Each header is a fixed prefix plus a phase label, so a PhaseA of X gives "Current
            // X".
            rt.SetColumnHeader(4, "Current " + reportBase.BindingData.PhaseA);
            rt.SetColumnHeader(5, "Current " + reportBase.BindingData.PhaseB);
            rt.SetColumnHeader(6, "Current " + reportBase.BindingData.PhaseC);
        }

        public void SetData(BindingDataSet data)
        {
            reportBase.BindingData = data;
        }
    }
}
