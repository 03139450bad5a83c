/*
 * Code-behind for a distribution-transformer table page. SetData stores the data set, and
 * ReportTable_Loaded later binds DataSet1 and renames columns 2 to 4 after the three phases.
 */
using System.Windows;
using System.Windows.Controls;
using VellaNia_Host.Controls.DESS_Reports.Generic;
using static RENVAREN.User.BaseReport;
using Telerik.Windows.Controls;

namespace VellaNia_Host.Controls.DESS_Reports.Load_Flow
{
    /// <summary>
    /// Interaction logic for DistTransReport.xaml
    /// </summary>
    public partial class DistTransReport : Page, IVellaNiaReport
    {
        public DistTransReport()
        {
            InitializeComponent();
        }

        public event ItemDoubleClickedEventHandler ItemDoubleClicked;

        private void ReportTable_Loaded(object sender, RoutedEventArgs e)
        {
            // Without stored data the table is left as it is. Data set after the table has loaded
            // is not pushed into it by this code.
            if (reportBase.BindingData == null)
                return;

            ReportTable rt = sender as ReportTable;
            rt.TableSource = reportBase.BindingData.DataSet1;
            // With a PhaseA of X, column 2 reads "Load X".
            rt.SetColumnHeader(2, "Load " + reportBase.BindingData.PhaseA);
            rt.SetColumnHeader(3, "Load " + reportBase.BindingData.PhaseB);
            rt.SetColumnHeader(4, "Load " + reportBase.BindingData.PhaseC);
        }

        public void SetData(BindingDataSet data)
        {
            reportBase.BindingData = data;
        }
    }
}
