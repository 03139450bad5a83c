using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;
using RENVAREN.Display;
using RENVAREN;
using RENVAREN.User;
using RENVAREN.Util;
using VellaNia_Host.Controls.DESS_Reports.Generic;

namespace VellaNia_Host.Controls.DESS_Reports.Specific_Short_Circuit
{
    /// <summary>
    /// Interaction logic for LineCurrentsReport.xaml
    /// </summary>
    public partial class LineCurentsReport : Page, IVellaNiaReport
    {
        /// <summary>
        /// Shows the line currents for a single fault node in a table.
        /// </summary>
        public LineCurentsReport()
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
            // Columns 4 to 6 and 7 to 9 are two groups that share the same three phase names, so
            // the headers follow the system's phase naming.
            t.SetColumnHeader(4, reportBase.BindingData.PhaseA); // Sequence Phase A
            t.SetColumnHeader(5, reportBase.BindingData.PhaseB); // Sequence Phase B
            t.SetColumnHeader(6, reportBase.BindingData.PhaseC); // Sequence Phase C
            t.SetColumnHeader(7, reportBase.BindingData.PhaseA); // Sequence Phase A
            t.SetColumnHeader(8, reportBase.BindingData.PhaseB); // Sequence Phase B
            t.SetColumnHeader(9, reportBase.BindingData.PhaseC); // Sequence Phase C
            // The group title needs the "FaultNode" key in the extra data; a missing key throws
            // here.
            t.SetColumnGroupHeader(0, "Currents for Fault at Node " + reportBase.BindingData.ExtraData["FaultNode"]);
            // Group headers take effect only after the column groups are rebuilt.
            t.RefreshColumnGroups(); // This is a bit of a major call, but its not an issue in this case

        }


        public void SetData(BaseReport.BindingDataSet data)
        {
            reportBase.BindingData = data;
        }
    }
}
