/*
 * Renders yearly real-power losses for each DessLine in the "Line" table, both as HTML and as CSV
 * items. CreateReport prints a heading, a timestamp and the analysis properties from a
 * SubReportProperties sub-report. It then writes a four-row block per line: a phase caption row,
 * then maximum, minimum and average losses for phases A, B and C. FormatData walks the same
 * ID-sorted view to build TableData items, and each item holds three Phase objects that each print
 * three CSV fields.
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
    public class ReportYearlyLoadFlowLineLosses : BaseReport
    {
        public ReportYearlyLoadFlowLineLosses(UserSystem system, DataSet data) : 
            base(system, data)
        { }

        protected override void CreateReport(Html doc)
        {
            doc.Text("h1", "Annual Load Flow Line Losses");
            doc.Text("p", DateTime.Now.ToLongDateString() + "  " + DateTime.Now.ToLongTimeString());
            doc.Line();

            // Manager is copied onto the sub-report before ReportBody runs so it renders with this
            // report's manager.
            BaseReport subReport = new SubReportProperties(this.System, this.Data);
            subReport.Manager = this.Manager;
            doc.Text("h2", "Analysis Properties");
            doc.Raw(subReport.ReportBody());

            doc.Line();

            DataTable table = Data.Tables["Line"];
            DataView view = new DataView(table);

            // An empty filter keeps all rows, Sort gives ascending ID order, and CurrentRows
            // leaves out deleted rows.
            view.RowFilter = "";
            view.Sort = "ID";
            view.RowStateFilter = DataViewRowState.CurrentRows;

            doc.BeginTable();
            // The stripe flips only after a line is written, so non-DessLine rows do not disturb
            // the alternation.
            bool even = true;

            foreach (DataRowView row in view)
            {
                int id = (int)row["ID"];
                var line = System.Lines[id] as DessLine;
                if (line == null)
                    continue;

                string rowCss = (even) ? "" : "gray";
                // "0.######" keeps one integer digit and up to six decimals, so 1.23456789 becomes
                // "1.234568 kW".
                string flt = "{0:0.######} kW";

                // There is no table-wide header; each line block repeats its own caption row, and
                // all four rows share one stripe class.
                doc.TableRowCss(rowCss, "Line ID:", "", "A", "B", "C");
                doc.TableRowCss(rowCss, line.Label, "Maximum:",
                    string.Format(flt, row["MaxRealLossesA"]),
                    string.Format(flt, row["MaxRealLossesB"]),
                    string.Format(flt, row["MaxRealLossesC"]));
                doc.TableRowCss(rowCss, "", "Minimum:",
                    string.Format(flt, row["MinRealLossesA"]),
                    string.Format(flt, row["MinRealLossesB"]),
                    string.Format(flt, row["MinRealLossesC"]));
                doc.TableRowCss(rowCss, "", "Average:",
                    string.Format(flt, row["AvgRealLossesA"]),
                    string.Format(flt, row["AvgRealLossesB"]),
                    string.Format(flt, row["AvgRealLossesC"]));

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
        /// CSV items in the same ID order. Lines that are not DessLines are skipped, as in the
        /// HTML path.
        /// </summary>
        IList<BindingDataItem> FormatData()
        {
            List<BindingDataItem> items = new List<BindingDataItem>();
            DataTable table = Data.Tables["Line"];
            DataView view = new DataView(table);
            view.RowFilter = "";
            view.Sort = "ID";
            view.RowStateFilter = DataViewRowState.CurrentRows;

            foreach (DataRowView row in view)
            {
                // Only DessLine entries become items, so the CSV lists the same lines as the HTML.
                Line line = System.Lines[(int)row["ID"]];
                if (line is DessLine)
                    items.Add(new TableData(row, line));
            }

            return items;
        }

        protected override BindingDataSet GetData()
        {
            return new TableDataSet(FormatData());
        }

        /// <summary>
        /// The header has ten fields, matching the ID plus three Phase objects of three values each
        /// that ToCsvRow writes.
        /// </summary>
        public class TableDataSet : BindingDataSet
        {
            public TableDataSet(IList<BindingDataItem> set1) 
                : base(set1, null)
            {
                ReportTitle = "Annual Load Flow Line Losses";
                CSVHeaders = "ID,MaxLoading{0},MinLoading{0},AvgLoading{0},MaxLoading{1},MinLoading{1},AvgLoading{1},MaxLoading{2},MinLoading{2},AvgLoading{2}\n";
            }
        }

        public class TableData : BindingLineDataItem
        {
            public Phase LossA { get; set; }
            public Phase LossB { get; set; }
            public Phase LossC { get; set; }

            /// <summary>
            /// The line must be a DessLine, as FormatData ensures; otherwise the Name read throws
            /// NullReferenceException.
            /// </summary>
            public TableData(DataRowView row, Line line)
            {
                Name = (line as DessLine).Name;
                ID = line.ID;

                // The suffix "RealLossesA" makes Phase read MaxRealLossesA, MinRealLossesA and
                // AvgRealLossesA.
                LossA = new Phase(row, "RealLossesA");
                LossB = new Phase(row, "RealLossesB");
                LossC = new Phase(row, "RealLossesC");
            }

            public override string ToCsvRow()
            {
                return string.Format("{0},{1},{2},{3}\n",
                ID,
                LossA, LossB, LossC
                );
            }

            public class Phase
            {
                public float Max { get; set; }
                public float Min { get; set; }
                public float Average { get; set; }

                /// <summary>
                /// The unboxing casts need float (Single) columns. ToString uses the invariant
                /// culture so decimals always use a period and each value stays one CSV field.
                /// </summary>
                public Phase(DataRowView row, string p)
                {
                    Max = (float)row["Max" + p];
                    Min = (float)row["Min" + p];
                    Average = (float)row["Avg" + p];
                }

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
