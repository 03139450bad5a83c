/*
 * Renders yearly phase voltages for each DessNode in the "Node" table, both as HTML and as CSV
 * items. CreateReport prints a heading, a timestamp and the sub-report's analysis properties. It
 * then writes three rows per node, for maximum, minimum and average voltage on phases A to C, with
 * the hour, day and month of the max and min. FormatData walks the same ID-sorted view, and each
 * TableData holds three Phase and two TimePeriod objects whose ToString output forms the CSV
 * record.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using RENVAREN.Util;
using RENVAREN.User;
using RENVAREN.Detailed;

namespace RENVAREN.Analysis.User
{
    public class ReportYearlyLoadFlowNodeVoltages : BaseReport
    {
        public ReportYearlyLoadFlowNodeVoltages(UserSystem system, DataSet data) : 
            base(system, data)
        { }

        protected override void CreateReport(Html doc)
        {
            doc.Text("h1", "Annual Load Flow Node Voltages");
            doc.Text("p", DateTime.Now.ToLongDateString() + "  " + DateTime.Now.ToLongTimeString());
            doc.Line();

            // Manager is copied onto the sub-report before ReportBody runs so it renders with this
            // report's manager.
            BaseReport subReport = new SubReportProperties(this.System, this.Data);
            subReport.Manager = this.Manager;
            doc.Text("h2", "Analysis Properties");
            doc.Raw(subReport.ReportBody());

            doc.Line();

            DataTable table = Data.Tables["Node"];
            DataView view = new DataView(table);

            // An empty filter keeps all rows, Sort gives ascending ID order, and CurrentRows
            // leaves out deleted rows.
            view.RowFilter = "";
            view.Sort = "ID";
            view.RowStateFilter = DataViewRowState.CurrentRows;

            DessNode node;
            int id;
            // "###0.###" gives at least one integer digit and up to three decimals, so 230.45678
            // becomes "230.457 V".
            string flt = "{0:###0.###} V";

            doc.BeginTable();
            string rowCss;
            bool even = true;

            // The table has nine columns: label, row caption, three phase voltages, period
            // caption, hour, day and month.
            doc.TableRowCss("header", "Node ID:", "", "A", "B", "C", "", "Hour:", "Day:", "Month:");

            foreach (DataRowView row in view)
            {
                id = (int)row["ID"];
                node = System.Nodes[id] as DessNode;
                if (node == null)
                    continue;

                // The stripe flips only after a node is written, so rows skipped as non-DessNodes
                // do not break the alternation.
                rowCss = (even) ? "" : "gray";

                // Unlike the "##" format, "#0" keeps a zero hour visible, so hour 0 prints "0:00"
                // and hour 13 prints "13:00".
                doc.TableRowCss(rowCss, (node as DessNode).Label, "Max Voltage:",
                    string.Format(flt, row["MaxVoltA"]),
                    string.Format(flt, row["MaxVoltB"]),
                    string.Format(flt, row["MaxVoltC"]),
                    "Max Period:",
                    string.Format("{0:#0}:00", row["MaxVoltHour"]),
                    Week.IndexToDescription((int)row["MaxVoltDay"]),
                    Season.IndexToDescription((int)row["MaxVoltMonth"]));
                doc.TableRowCss(rowCss, "", "Min Voltage:",
                    string.Format(flt, row["MinVoltA"]),
                    string.Format(flt, row["MinVoltB"]),
                    string.Format(flt, row["MinVoltC"]),
                    "Min Period:",
                    string.Format("{0:#0}:00", row["MinVoltHour"]),
                    Week.IndexToDescription((int)row["MinVoltDay"]),
                    Season.IndexToDescription((int)row["MinVoltMonth"]));
                // The average row pads four empty cells so it keeps the nine-column width.
                doc.TableRowCss(rowCss, "", "Average Voltage:",
                    string.Format(flt, row["AvgVoltA"]),
                    string.Format(flt, row["AvgVoltB"]),
                    string.Format(flt, row["AvgVoltC"]), "", "", "", "");

                even = !even;
            }

            doc.EndTable();
        }

        /// <summary>
        /// Delegates to a SubReportProperties over the same system, data and Manager, matching the
        /// properties shown in the HTML.
        /// </summary>
        public override List<BaseReport.AnalysisProperty> GetAnalysisProperties()
        {
            BaseReport report = new SubReportProperties(this.System, this.Data);
            report.Manager = this.Manager;

            return report.GetAnalysisProperties();
        }

        /// <summary>
        /// Builds CSV items in ascending ID order and skips nodes that are not DessNodes, as
        /// CreateReport does.
        /// </summary>
        IList<BindingDataItem> FormatData()
        {
            List<BindingDataItem> items = new List<BindingDataItem>();
            DataTable table = Data.Tables["Node"];
            DataView view = new DataView(table);
            view.RowFilter = "";
            view.Sort = "ID";
            view.RowStateFilter = DataViewRowState.CurrentRows;

            foreach (DataRowView row in view)
            {
                Node node = System.Nodes[(int)row["ID"]];
                if (node is DessNode)
                    items.Add(new TableData(row, node));
            }

            return items;
        }

        protected override BindingDataSet GetData()
        {
            return new TableDataSet(FormatData());
        }

        /// <summary>
        /// The header has 16 fields: the ID, three per phase for A to C, then the max and min hour,
        /// day and month.
        /// </summary>
        public class TableDataSet : BindingDataSet
        {
            public TableDataSet(IList<BindingDataItem> set1) 
                : base(set1, null) 
            {
                ReportTitle = "Annual Load Flow Node Voltages";
                CSVHeaders = "ID,MaxVolt{0},MinVolt{0},AvgVolt{0},MaxVolt{1},MinVolt{1},AvgVolt{1},MaxVolt{2},MinVolt{2},AvgVolt{2},MaxHour,MaxDay,MaxMonth,MinHour,MinDay,MinMonth\n";
            }
        }

        public class TableData : BindingNodeDataItem
        {
            public Phase PhaseA { get; set; }
            public Phase PhaseB { get; set; }
            public Phase PhaseC { get; set; }

            public TimePeriod MaxPeriod { get; set; }
            public TimePeriod MinPeriod { get; set; }

            /// <summary>
            /// The node must be a DessNode, as FormatData ensures; otherwise the Name read throws
            /// NullReferenceException.
            /// </summary>
            public TableData(DataRowView row, Node node)
            {
                Name = (node as DessNode).Name;
                ID = node.ID;

                MaxPeriod = new TimePeriod(row, "Max");
                MinPeriod = new TimePeriod(row, "Min");

                PhaseA = new Phase(row, "A");
                PhaseB = new Phase(row, "B");
                PhaseC = new Phase(row, "C");
            }

            public override string ToCsvRow()
            {
                // Six format slots expand into 16 fields, because each Phase and each TimePeriod
                // prints three values: 1 + 3×3 + 2×3 = 16.
                return string.Format("{0},{1},{2},{3},{4},{5}\n",
                ID,
                PhaseA, PhaseB, PhaseC,
                MaxPeriod, MinPeriod
                );
            }

            /// <summary>
            /// type is "Max" or "Min", so this reads MaxVoltHour, MaxVoltDay and MaxVoltMonth or
            /// their Min counterparts; Day and Month are mapped through Week and Season before
            /// printing.
            /// </summary>
            public class TimePeriod
            {
                public int Hour { get; set; }
                public DayType Day { get; set; }
                public MonthType Month { get; set; }

                public TimePeriod(DataRowView row, string type)
                {
                    Hour = (int)row[type + "VoltHour"];
                    Day = Week.IndexToDay((int)row[type + "VoltDay"]);
                    Month = Season.IndexToMonth((int)row[type + "VoltMonth"]);
                }
                public override string ToString()
                {
                    return Hour + "," + Day + "," + Month;
                }
            }

            public class Phase
            {
                public float Max { get; set; }
                public float Min { get; set; }
                public float Average { get; set; }

                /// <summary>
                /// The unboxing casts need the MaxVolt, MinVolt and AvgVolt columns to hold float
                /// (Single) values; a DBNull or a double throws InvalidCastException.
                /// </summary>
                public Phase(DataRowView row, string p)
                {
                    Max = (float)row["MaxVolt" + p];
                    Min = (float)row["MinVolt" + p];
                    Average = (float)row["AvgVolt" + p];
                }

                /// <summary>
                /// This uses invariant-culture float formatting, so a value never spills into
                /// extra CSV fields.
                /// </summary>
                public override string ToString()
                {
                    return Max.ToString(CultureInfo.InvariantCulture) + "," +
                        Min.ToString(CultureInfo.InvariantCulture) + "," +
                        Average.ToString(CultureInfo.InvariantCulture);
                }
            }
        }
    }
}
