/*
 * Page showing fault current detail rows. SetData stores the data on reportBase, and when the
 * report table loads it uses DataSet1 as its source.
 */
using static RENVAREN.User.BaseReport;
using VellaNia_Host.Controls.DESS_Reports.Generic;
using System.Windows;
using System.Windows.Controls;
using Telerik.Windows.Controls;
using Telerik.Windows.Controls.Charting;

namespace VellaNia_Host.Controls.DESS_Reports.General_Short_Circuit
{
    public partial class FaultCurrentsDetailsReport : Page, IVellaNiaReport
    {
        public event ItemDoubleClickedEventHandler ItemDoubleClicked;

        public FaultCurrentsDetailsReport()
        {
            InitializeComponent();
        }

        private void reportTable_Loaded(object sender, RoutedEventArgs e)
        {
            // If the table loads before SetData has supplied data, it returns here and no source
            // is set.
            if (reportBase.BindingData == null) return;
            var reportTable = sender as ReportTable;
            reportTable.TableSource = reportBase.BindingData.DataSet1;
        }

        public void SetData(BindingDataSet data)
        {
            reportBase.BindingData = data;
        }
    }
}
