/*
 * Builds the data behind the meter report: one row per meter in the system, or only meters whose
 * parent node is selected on the map. The constructor asks the user whether to restrict the
 * report, but only when the current selection includes a meter; otherwise showSelected keeps the
 * value the base gave it. GetData wraps the rows in a data set titled for meters, while the HTML
 * path throws and no analysis properties are returned.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows;
using RENVAREN.User;
using RENVAREN.Util;
using RENVAREN;
using RENVAREN.Display;
using VellaNia_Host.Controls.DESS_Reports.Generic;
using VellaNia_Host.Controls.DESS_Reports.Meters;
using Telerik.Windows.Controls;

namespace VellaNia_Host.Controls.DESS_Reports.Meters
{
    class ReportMeterData : BaseReport
    {
        public ReportMeterData(UserSystem system)
            : base(system, null)
        {
            if (system.SelectedObjects.ContainsType(ElementType.Meter))
                showSelected = MessageBox.Show("Show report only for selected nodes?", "Node Report", MessageBoxButton.YesNo, MessageBoxImage.Question) == MessageBoxResult.Yes;
        }

        protected override void CreateReport(Html doc)
        {
            throw new NotSupportedException();
        }

        public class TableDataSet : BaseReport.BindingDataSet
        {
            public TableDataSet(System.Collections.Generic.IList<BaseReport.BindingDataItem> set1)
                : base(set1, null)
            {
                ReportTitle = "Meter Data Report";
            }

            protected override string ToCSV()
            {
                // We don't care, it's way more complicated
                return "";
            }
        }

        public override List<BaseReport.AnalysisProperty> GetAnalysisProperties()
        {
            return null;
        }

        private List<BaseReport.BindingDataItem> FormatData()
        {
            var lst = new List<BaseReport.BindingDataItem>();

            foreach (Meter m in System.Elements.Values(ElementType.Meter))
            {
                // The test groups as (showSelected && selected) || !showSelected: with the flag
                // off every meter is kept, and with it on only meters whose parent node's map
                // point is selected.
                if (showSelected && (m.ParentNode as DessNode).MapPoint.Selected || !showSelected)
                    lst.Add(new MeterDataItem(m, System));
            }
            return lst;
        }

        protected override BaseReport.BindingDataSet GetData()
        {
            return new TableDataSet(FormatData());
        }       
    }
}
