/*
 * Binds a report table to the first data set passed to SetData, at the moment the table finishes
 * loading.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;
using RENVAREN.Display;
using RENVAREN;
using RENVAREN.User;
using RENVAREN.Util;
using VellaNia_Host.Controls.DESS_Reports.Generic;

namespace VellaNia_Host.Controls.DESS_Reports.Other
{
    /// <summary>
    /// Interaction logic for LoadLossesReport.xaml
    /// </summary>
    public partial class LoadLossesReport : Page, IVellaNiaReport
    {
        public LoadLossesReport()
        {
            InitializeComponent();
        }

        public event ItemDoubleClickedEventHandler ItemDoubleClicked;

        private void ReportTable_Loaded(object sender, RoutedEventArgs e)
        {
            // Something has gone very VERY wrong
            // Lets just get out of here
            if (reportBase.BindingData == null)
                return;

            var t = sender as ReportTable;
            // If Loaded fires before SetData, the early return above leaves the table empty, so
            // SetData has to come first.
            t.TableSource = reportBase.BindingData.DataSet1;
        }

        /// <summary>
        /// Only stores the data; nothing appears until the table's Loaded handler reads it.
        /// </summary>
        public void SetData(BaseReport.BindingDataSet data)
        {
            reportBase.BindingData = data;
        }
    }
}
