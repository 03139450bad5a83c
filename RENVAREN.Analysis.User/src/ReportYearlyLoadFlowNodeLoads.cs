/*
 * Renders yearly real and reactive loads for each DessNode in the "Node" table, both as HTML and
 * as CSV items. CreateReport prints a heading, a timestamp and the sub-report's analysis
 * properties, then a four-row block per node with maximum, minimum and average kW and kVAr for
 * phases A, B and C. FormatData walks the same ID-sorted view to build TableData items. Each item
 * holds three Phase objects that format their text once, in the constructor, for both display and
 * CSV.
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
    public class ReportYearlyLoadFlowNodeLoads : BaseReport
    {
        public ReportYearlyLoadFlowNodeLoads(UserSystem system, DataSet data) : 
            base(system, data)
        { }

        protected override void CreateReport(Html doc)
        {
            doc.Text("h1", "Annual Load Flow Node Loads");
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

            doc.BeginTable();
            bool even = true;

            foreach (DataRowView row in view)
            {
                int id = (int)row["ID"];
                DessNode node = System.Nodes[id] as DessNode;
                if (node == null)
                    continue;

                string rowCss = (even) ? "" : "gray";
                // This has two slots, real power then reactive power, so 3.2 and 1.05 become "3.2
                // kW, 1.05 kVAr".
                string flt = "{0:#0.#####} kW, {1:#0.#####} kVAr";

                // Each node block repeats its own caption row, and the stripe flips only after a
                // node is written, so skipped rows do not break the alternation.
                doc.TableRowCss(rowCss, "Node ID:", "", "A", "B", "C");
                doc.TableRowCss(rowCss, node.Label, "Maximum Load:",
                    string.Format(flt, row["MaxRealLoadA"], row["MaxReactLoadA"]),
                    string.Format(flt, row["MaxRealLoadB"], row["MaxReactLoadB"]),
                    string.Format(flt, row["MaxRealLoadC"], row["MaxReactLoadC"]));
                doc.TableRowCss(rowCss, "", "Minimum Load:",
                    string.Format(flt, row["MinRealLoadA"], row["MinReactLoadA"]),
                    string.Format(flt, row["MinRealLoadB"], row["MinReactLoadB"]),
                    string.Format(flt, row["MinRealLoadC"], row["MinReactLoadC"]));
                doc.TableRowCss(rowCss, "", "Average Load:",
                    string.Format(flt, row["AvgRealLoadA"], row["AvgReactLoadA"]),
                    string.Format(flt, row["AvgRealLoadB"], row["AvgReactLoadB"]),
                    string.Format(flt, row["AvgRealLoadC"], row["AvgReactLoadC"]));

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
        /// CSV items in ascending ID order. Nodes that are not DessNodes are skipped, as in
        /// CreateReport.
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
                // Only DessNode entries become items, so the CSV lists the same nodes as the HTML.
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
        /// The header has ten fields: the ID plus three per phase, matching the three
        /// comma-separated values each Phase prints.
        /// </summary>
        public class TableDataSet : BindingDataSet
        {
            public TableDataSet(IList<BindingDataItem> set1)
                : base(set1, null)
            {
                ReportTitle = "Annual Load Flow Node Loads Report";
                CSVHeaders = "ID,MaxLoad{0},MinLoad{0},AvgLoad{0},MaxLoad{1},MinLoad{1},AvgLoad{1},MaxLoad{2},MinLoad{2},AvgLoad{2}\n";
            }
        }

        public class TableData : BindingNodeDataItem
        {
            public Phase PhaseA { get; set; }
            public Phase PhaseB { get; set; }
            public Phase PhaseC { get; set; }

            /// <summary>
            /// The node must be a DessNode, as FormatData ensures; otherwise the Name read throws
            /// NullReferenceException.
            /// </summary>
            public TableData(DataRowView row, Node node)
            {
                Name = (node as DessNode).Name;
                ID = node.ID;

                // The suffix is only the phase letter; Phase prepends "MaxRealLoad",
                // "MaxReactLoad" and the like to it.
                PhaseA = new Phase(row, "A");
                PhaseB = new Phase(row, "B");
                PhaseC = new Phase(row, "C");
            }

            public override string ToCsvRow()
            {
                return string.Format("{0},{1},{2},{3}\n", 
                ID,
                PhaseA, PhaseB, PhaseC
                );
            }

            /// <summary>
            /// Holds display strings in the current culture plus a separate invariant-culture CSV
            /// string. ToString returns only the CSV string, so changing Max, Min or Average later
            /// does not change the CSV output.
            /// </summary>
            public class Phase
            {
                public string Max { get; set; }
                public string Min { get; set; }
                public string Average { get; set; }
                private string csv;

                public Phase(DataRowView row, string p)
                {
                    // The pair is separated by " / " rather than a comma, so a single value such
                    // as "3.2 kW / 1.05 kVAr" never splits a CSV field.
                    Max = string.Format("{0:#0.#####} kW / {1:#0.#####} kVAr",
                        row["MaxRealLoad" + p], row["MaxReactLoad" + p]);
                    Min = string.Format("{0:#0.#####} kW / {1:#0.#####} kVAr",
                        row["MinRealLoad" + p], row["MinReactLoad" + p]);
                    Average = string.Format("{0:#0.#####} kW / {1:#0.#####} kVAr",
                        row["AvgRealLoad" + p], row["AvgReactLoad" + p]);
                    // The invariant culture keeps decimal points as periods. Commas appear only
                    // between the max, min and average pairs, which gives exactly three CSV fields
                    // per phase, each carrying its units.
                    csv = string.Format(CultureInfo.InvariantCulture, "{0:#0.#####} kW / {1:#0.#####} kVAr," +
                        "{2:#0.#####} kW / {3:#0.#####} kVAr,{4:#0.#####} kW / {5:#0.#####} kVAr",
                        row["MaxRealLoad" + p], row["MaxReactLoad" + p], row["MinRealLoad" + p],
                        row["MinReactLoad" + p], row["AvgRealLoad" + p], row["AvgReactLoad" + p]);
                }

                public override string ToString()
                {
                    return csv;
                }
            }
        }
    }
}
