/*
 * Fills its report table from the stored data set and renames three columns after the system's
 * phase names. The data comes in through SetData and is applied only when the table loads.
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
    /// Interaction logic for PhaseBalancingReport.xaml
    /// </summary>
    public partial class PhaseBalancingReport : Page, IVellaNiaReport
    {
        public PhaseBalancingReport()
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
            t.TableSource = reportBase.BindingData.DataSet1;
            // Columns 5, 6 and 7 take the phase names with " to" appended, so a phase named A
            // gives "A to"; the indices must match the table's column order.
            t.SetColumnHeader(5, reportBase.BindingData.PhaseA + " to");
            t.SetColumnHeader(6, reportBase.BindingData.PhaseB + " to");
            t.SetColumnHeader(7, reportBase.BindingData.PhaseC + " to");
        }

        public void SetData(BaseReport.BindingDataSet data)
        {
            reportBase.BindingData = data;
        }
    }
}
