/*
 * Shows meter rows in a report table and writes that table to a CSV file. SetData stores the data
 * on the report base and shows a row count. When the table control loads, it takes its rows from
 * that stored data and turns on grouping. The export button's base handler is replaced by one that
 * writes the loaded table's own CSV text, so exporting needs the table to have loaded first.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;
using RENVAREN.Display;
using RENVAREN;
using RENVAREN.User;
using RENVAREN.Util;
using VellaNia_Host.Controls.DESS_Reports.Generic;
using VellaNia_Host.Controls.DESS_Reports.Meters;
using System.IO;
using Telerik.Windows.Controls.GridView;
using Telerik.Windows.Data;
using MessageBox = System.Windows.MessageBox;

namespace VellaNia_Host.Controls.DESS_Reports.Meters
{
    /// <summary>
    /// Interaction logic for MeterDataReport.xaml
    /// </summary>
    public partial class MeterDataReport : Page, IVellaNiaReport
    {
        private ReportTable reportTable;

        public MeterDataReport()
        {
            InitializeComponent();

            reportBase.RemoveExportButtonHandler();
            reportBase.btnExport.Click += btnExport_Click;
        }

        public event ItemDoubleClickedEventHandler ItemDoubleClicked;

        public void SetData(BaseReport.BindingDataSet data)
        {
            reportBase.BindingData = data;

            if (data.DataSet1 != null)
            {
                // With 12 rows the label reads "12 Meters"; when DataSet1 is null the label is
                // left as it was.
                reportBase.lblTableRowCountInfo.Content = data.DataSet1.Count + " Meters";
                reportBase.lblTableRowCountInfo.Visibility = Visibility.Visible;
            }
        }

        private void btnExport_Click(object sender, RoutedEventArgs e)
        {
            using (var sfd = new System.Windows.Forms.SaveFileDialog())
            {
                sfd.Filter = "Text files|*.csv;*.txt;*.asc";
                sfd.DefaultExt = ".csv";
                if (sfd.ShowDialog() != System.Windows.Forms.DialogResult.OK)
                    return;
                // The chosen file is overwritten rather than appended to, and its text comes from
                // the table control's ToCsv, not from the data set.
                var sw = new StreamWriter(sfd.FileName, false);
                sw.Write(reportTable.ToCsv());
                sw.Flush();
                sw.Close();
            }
        }

        private void ReportTable_Loaded(object sender, RoutedEventArgs e)
        {
            reportTable = sender as ReportTable;
            reportTable.dataTable.ShowGroupPanel = true;

            reportTable.TableSource = reportBase.BindingData.DataSet1;
        }
    }
}
