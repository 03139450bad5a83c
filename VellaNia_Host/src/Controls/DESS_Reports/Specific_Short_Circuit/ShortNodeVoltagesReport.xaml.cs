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
    /// Interaction logic for ShortNodeVoltagesReport.xaml
    /// </summary>
    public partial class ShortNodeVoltagesReport : Page, IVellaNiaReport
    {
        /// <summary>
        /// Shows node voltages for a single fault node in a table.
        /// </summary>
        public ShortNodeVoltagesReport()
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
            // Columns 2 to 4 and 5 to 7 are two groups that share the same three phase names.
            t.SetColumnHeader(2, reportBase.BindingData.PhaseA); // Sequence Phase A
            t.SetColumnHeader(3, reportBase.BindingData.PhaseB); // Sequence Phase B
            t.SetColumnHeader(4, reportBase.BindingData.PhaseC); // Sequence Phase C
            t.SetColumnHeader(5, reportBase.BindingData.PhaseA); // Sequence Phase A
            t.SetColumnHeader(6, reportBase.BindingData.PhaseB); // Sequence Phase B
            t.SetColumnHeader(7, reportBase.BindingData.PhaseC); // Sequence Phase C
            // Needs the "FaultNode" key in the extra data; a missing key throws.
            t.SetColumnGroupHeader(0, "Voltages for Fault at Node " + reportBase.BindingData.ExtraData["FaultNode"]);
            // The new group header shows only once the column groups are rebuilt.
            t.RefreshColumnGroups(); // This is a bit of a major call, but its not an issue in this case

        }


        public void SetData(BaseReport.BindingDataSet data)
        {
            reportBase.BindingData = data;
        }
    }
}
