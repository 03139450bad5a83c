/*
 * Builds a load-flow node report from the Node table of the results DataSet, as an HTML page, a
 * property list and bindable rows that can be exported to CSV. CreateReport first writes a
 * per-unit minimum phase voltage into each row's MinVolt column. It then lists the nodes sorted by
 * that value and totals their load. FormatData and GetNodeReportData drop rows whose ID does not
 * resolve to a RenvarenNode, and turn each kept row into a NodeTableData, whose constructor
 * recomputes MinVolt with the same rule. AskToShowSelected prompts only when something is
 * selected. Its answer filters the HTML rows, and, through the showSelected field set in
 * FormatData, the bound rows and the totals in GetAnalysisProperties.
 */
using System;
using RENVAREN.Display;
using RENVAREN.User;
using RENVAREN.Util;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

namespace RENVAREN.Analysis.User
{
    public partial class ReportLoadFlowNodes : BaseReport
    {
        public ReportLoadFlowNodes(UserSystem system, DataSet data)
            : base(system, data)
        {
        }

        protected override void CreateReport(Html doc)
        {
            // Stays false unless AskToShowSelected returns true below.
            Boolean showSel = false;

            doc.Anchor("top");
            doc.Text("h1", "Load Flow Nodes");
            doc.Text("p", DateTime.Now.ToLongDateString() + "  " + DateTime.Now.ToLongTimeString());
            doc.Break();

            doc.LinkText("p", "Node Details", "#details");
            doc.LinkText("p", "Loading Summary", "#loading");

            doc.Line();

            // The analysis-properties section is rendered by a separate report object and inserted
            // as raw HTML.
            SubReportProperties subReport = new SubReportProperties(System, Data);
            subReport.Manager = Manager;

            doc.Text("h2", "Analysis Properties");
            doc.Raw(subReport.ReportBody());
            doc.Line();

            showSel = AskToShowSelected();

            float lVolt, mVolt, nVolt, colVolt;
            String rowCss;
            Boolean even = true;

            Node node;
            DataTable tNode = Data.Tables["Node"];
            DataView viewSort;
            float load, loadQ;
            int size;
            float aVolt, bVolt, cVolt, MinVolt;

            //Start Process here for col = 'MinVolt'
            foreach (DataRow row in tNode.Rows)
            {
                // This first pass fills MinVolt for every row with a known node, so the view below
                // can sort on it. Nodes of any type get a value here, while the listing later
                // keeps only RenvarenNode rows.
                node = System.Nodes[(Int32)row["ID"]];
                if (node == null)
                    continue;
                // Primary layers compare line-to-line voltages against NomVolt. Other layers
                // compare phase voltages against NomVolt divided by the square root of three. For
                // example, NomVolt 12470 gives a 7199.56 V base, so VoltA 7100 becomes about 0.986
                // p.u.
                if (node.LayerRef.Type == LayerType.Primary)
                {
                    colVolt = (Int32)row["NomVolt"];
                    lVolt = (Single)row["VoltAB"] / colVolt;
                    mVolt = (Single)row["VoltBC"] / colVolt;
                    nVolt = (Single)row["VoltAC"] / colVolt;
                }
                else
                {
                    colVolt = (Int32)row["NomVolt"] / 1.73205f;
                    lVolt = (Single)row["VoltA"] / colVolt;
                    mVolt = (Single)row["VoltB"] / colVolt;
                    nVolt = (Single)row["VoltC"] / colVolt;
                }
                // A zero reading is replaced by the next phase, and a later phase wins only if it
                // is positive and smaller. For example, 0.98, 0.96, 0 gives 0.96; 0, 0, 0.97 gives
                // 0.97; all zeros give 0.
                MinVolt = lVolt;
                if (MinVolt == 0 || (mVolt > 0 && mVolt < MinVolt)) MinVolt = mVolt;
                if (MinVolt == 0 || (nVolt > 0 && nVolt < MinVolt)) MinVolt = nVolt;
                row["MinVolt"] = MinVolt;
            }
            //End Process here for col = 'MinVolt'

            viewSort = new DataView(tNode, "", "MinVolt", DataViewRowState.CurrentRows);
            // The view above sorts ascending by MinVolt, so the lowest voltages come first. These
            // totals grow only for rows actually written to the table.
            load = 0;
            loadQ = 0;
            size = 0;

            doc.Anchor("details");
            doc.Text("h2", "Node Details (by Voltage)");
            doc.BeginTable();
            // The header has eight cells, matching the eight cells written for each node row.
            doc.TableRowCss("header",
                "Node ID",
                "",
                "Load",
                "",
                "",
                "Voltages",
                "",
                "Min Volt"
                );
            foreach (DataRowView rowView in viewSort)
            {
                node = System.Nodes[(Int32)rowView["ID"]];
                // A null lookup also fails this test, so missing nodes are skipped along with
                // nodes of other types.
                if (!(node is RenvarenNode))
                    continue;
                if (node.LayerRef.Type == LayerType.Primary)
                {
                    aVolt = (Single)rowView["VoltAB"];
                    bVolt = (Single)rowView["VoltBC"];
                    cVolt = (Single)rowView["VoltAC"];
                }
                else
                {
                    aVolt = (Single)rowView["VoltA"];
                    bVolt = (Single)rowView["VoltB"];
                    cVolt = (Single)rowView["VoltC"];
                }

                // The selection filter runs before striping and totals, so skipped nodes neither
                // change the row colour nor add to the load.
                if (showSel && !(node as RenvarenNode).MapPoint.Selected)
                    continue;

                // The flag flips only for written rows, so the visible stripes alternate.
                rowCss = even ? "" : "gray";

                doc.TableRowCss(rowCss,
                                (node as RenvarenNode).Label,
                                String.Format("{0:#,##0.##} kW / {1:#,##0.##} kVAr", rowView["PA"], rowView["QA"]),
                                String.Format("{0:#,##0.##} kW / {1:#,##0.##} kVAr", rowView["PB"], rowView["QB"]),
                                String.Format("{0:#,##0.##} kW / {1:#,##0.##} kVAr", rowView["PC"], rowView["QC"]),
                                String.Format("{0:#,##0.#} V", aVolt),
                                String.Format("{0:#,##0.#} V", bVolt),
                                String.Format("{0:#,##0.#} V", cVolt),
                                String.Format("{0:0.###} p.u.", (Single)rowView["MinVolt"])
                                );
                size++;
                // Real and reactive totals each add all three phases of the row.
                load += (Single)rowView["PA"] + (Single)rowView["PB"] + (Single)rowView["PC"];
                loadQ += (Single)rowView["QA"] + (Single)rowView["QB"] + (Single)rowView["QC"];

                even = !even;
            }
            doc.EndTable();
            doc.Break();
            doc.LinkText("p", "Top", "#top");

            // This is the apparent power magnitude, and p.f. is load over it. For example, 300 kW
            // and 400 kVAr give 500 kVA and 0.6 p.f.
            float kwSum = (float)Math.Sqrt(load * load + loadQ * loadQ);
            doc.Line();
            doc.Anchor("loading");
            doc.Text("h2", "Load Summary");
            doc.BeginTable();
            doc.TableRow("Nodes in report:", " ", size.ToString());
            doc.TableRow("Total Loading:", " ", ComplexKvaString(load, loadQ, 2));
            doc.TableRow(" ", " ", String.Format("{0:N2} kVA   {1:#.##} p.f.", kwSum, load / kwSum));
            doc.EndTable();
            doc.Break();
            doc.LinkText("p", "Top", "#top");
        }

        /// <summary>
        /// With an empty selection no dialog is shown and the result is false. Otherwise the result
        /// is true only if the user answers Yes.
        /// </summary>
        public Boolean AskToShowSelected()
        {
            return (System.SelectedObjects.Count > 0)
                ? MessageBox.Show(
                    null, "Show report only for selected nodes?", "Node Report", MessageBoxButtons.YesNo,
                    MessageBoxIcon.Question)
                  == DialogResult.Yes
                : false;
        }

        /// <summary>
        /// The totals are recomputed here rather than taken from CreateReport. The selection filter
        /// reads the showSelected field, which only FormatData assigns in this class.
        /// </summary>
        public override List<AnalysisProperty> GetAnalysisProperties()
        {
            SubReportProperties subReport = new SubReportProperties(System, Data);
            subReport.Manager = Manager;

            List<AnalysisProperty> list = subReport.GetAnalysisProperties();

            float load = 0, loadQ = 0;
            int row_count = 0;
            foreach (DataRow row in Data.Tables["Node"].Rows)
            {
                RenvarenNode node = System.Nodes[(Int32)row["ID"]] as RenvarenNode;
                // The cast to RenvarenNode makes nodes of any other type count as missing.
                if (node == null ||
                    (showSelected && !node.MapPoint.Selected))
                    continue;

                load += (Single)row["PA"] + (Single)row["PB"] + (Single)row["PC"];
                loadQ += (Single)row["QA"] + (Single)row["QB"] + (Single)row["QC"];
                row_count++;
            }
            float kwSum = (float)Math.Sqrt(load * load + loadQ * loadQ);
            // The kW/kVAr text and the kVA/p.f. line are joined with a newline into one property
            // value.
            String temp = ComplexKvaString(load, loadQ, 2) +
                            String.Format("\n{0:N2} kVA   {1:#.##} p.f.", kwSum, load / kwSum);
            list.Add(new AnalysisProperty(row_count.ToString(), "Nodes in Report"));
            list.Add(new AnalysisProperty(temp, "Total Loading"));
            return list;
        }

        /// <summary>
        /// This method asks the user on every call. It removes rejected rows from the table it is
        /// given, so GetData passes a copy.
        /// </summary>
        public IList<BindingDataItem> FormatData(DataTable table)
        {
            var list = new List<BindingDataItem>();

            showSelected = AskToShowSelected();
            // Walking backwards keeps each removal from shifting rows not yet visited. The list
            // therefore comes out in reverse table order.
            for (int i = table.Rows.Count - 1; i >= 0; i--)
            {
                var row = table.Rows[i];
                var node = System.Nodes[(int)row["ID"]];
                if (!(node is RenvarenNode) || (showSelected && !(node as RenvarenNode).MapPoint.Selected))
                {
                    table.Rows.Remove(row);
                    continue;
                }
                // Column 25 is addressed by position and overwritten with the node's name.
                row[25] = (node as RenvarenNode).Name;
                list.Add(new NodeTableData(row, node));
            }
            return list;
        }

        /// <summary>
        /// Builds node rows for the results, dropping rows whose ID resolves to no RenvarenNode. Unlike
        /// FormatData it edits the results table in place and applies no selection filter.
        /// </summary>
        public static List<NodeTableData> GetNodeReportData(Results results, UserSystem System)
        {
            DataTable tNode = results.Data.Tables["Node"];
            var list = new List<NodeTableData>();
            if (tNode == null)
                return list;

            // Same backward walk as FormatData, so removals do not skip rows and the list is in
            // reverse row order.
            for (int i = tNode.Rows.Count - 1; i >= 0; i--)
            {
                var row = tNode.Rows[i];
                var node = System.Nodes[(int)row["ID"]];
                if (!(node is RenvarenNode))
                {
                    tNode.Rows.Remove(row);
                    continue;
                }
                list.Add(new NodeTableData(row, node));
            }
            return list;
        }

        /// <summary>
        /// Pairs the bound node rows with the table that ToCSV exports.
        /// </summary>
        public class TableDataSet : BindingDataSet
        {
            private DataTable table;
            public TableDataSet(IList<BindingDataItem> set1, DataTable t)
                : base((set1), null)
            {
                ReportTitle = "Node Data Report";
                this.table = t;
            }

            protected override string ToCSV()
            {
                // Moves the last column to position 1 and shifts the rest right. For example,
                // columns ID, A, B, Name become ID, Name, A, B.
                string[] order = new string[table.Columns.Count];
                for (int i = 0; i <= table.Columns.Count - 1; i++)
                {
                    if (i == 1) order[1] = table.Columns[table.Columns.Count - 1].ColumnName;
                    else if (i > 1) order[i] = table.Columns[i - 1].ColumnName;
                    else order[i] = table.Columns[i].ColumnName;
                }
                DataTable reordered = ReorderTable(table, order); //Reorder columns to be the same as report
                return DataToText.TableToText(reordered, TextFormat.CSV, Phases);
            }

            /// <summary>
            /// Throws ArgumentException when the name count differs from the column count.
            /// Otherwise it sets each named column's ordinal in turn, changing the passed table
            /// itself and returning it.
            /// </summary>
            protected DataTable ReorderTable(DataTable table, string[] columns)
            {
                if (columns.Length != table.Columns.Count)
                    throw new ArgumentException("Count of columns must be equal to table.Column.Count",
                                                "columns");

                for (int i = 0; i < columns.Length; i++)
                {
                    table.Columns[columns[i]].SetOrdinal(i);
                }
                return table;
            }
        }

        protected override BindingDataSet GetData()
        {
            // Working on a copy keeps FormatData's removals and name edits out of Data.
            DataTable tNode = Data.Tables["Node"].Copy();

            return new TableDataSet(FormatData(tNode), tNode);
        }

        public class NodeTableData : BindingNodeDataItem
        {
            public String LoadA { get; set; }
            public String LoadB { get; set; }
            public String LoadC { get; set; }
            public Single VoltA { get; set; }
            public Single VoltB { get; set; }
            public Single VoltC { get; set; }
            public String MinVolt { get; set; }
            public Node Node { get; set; }
            public Double kWA { get; set; }
            public Double kVArA { get; set; }
            public Double kWB { get; set; }
            public Double kVArB { get; set; }
            public Double kWC { get; set; }
            public Double kVArC { get; set; }
            public Double MinVoltDouble { get; set; }

            /// <summary>
            /// The node must be a RenvarenNode for Name to be read; both callers filter for that.
            /// Primary layers take the line-to-line voltage columns.
            /// </summary>
            public NodeTableData(DataRow row, Node node)
            {
                Name = (node as RenvarenNode).Name;
                ID = node.ID;

                kWA = Convert.ToDouble(row["PA"]);
                kVArA = Convert.ToDouble(row["QA"]);
                kWB = Convert.ToDouble(row["PB"]);
                kVArB = Convert.ToDouble(row["QB"]);
                kWC = Convert.ToDouble(row["PC"]);
                kVArC = Convert.ToDouble(row["QC"]);

                LoadA = String.Format("{0:#,##0.##} kW / {1:#,##0.##} kVAr", row["PA"], row["QA"]);
                LoadB = String.Format("{0:#,##0.##} kW / {1:#,##0.##} kVAr", row["PB"], row["QB"]);
                LoadC = String.Format("{0:#,##0.##} kW / {1:#,##0.##} kVAr", row["PC"], row["QC"]);
                VoltA = (Single)(node.LayerRef.Type == LayerType.Primary ? row["VoltAB"] : row["VoltA"]);
                VoltB = (Single)(node.LayerRef.Type == LayerType.Primary ? row["VoltBC"] : row["VoltB"]);
                VoltC = (Single)(node.LayerRef.Type == LayerType.Primary ? row["VoltAC"] : row["VoltC"]);
                // GetMinVolt stores MinVolt into the row, so it must run before MinVoltDouble
                // reads that column.
                MinVolt = GetMinVolt(row, node);
                MinVoltDouble = Convert.ToDouble(row["MinVolt"]);
                Node = node;
            }

            /// <summary>
            /// Uses the same per-unit minimum rule as CreateReport. It writes the value into the
            /// row and returns it with up to three decimals.
            /// </summary>
            private String GetMinVolt(DataRow row, Node node)
            {
                float colVolt, mVolt, nVolt, lVolt;

                if (node.LayerRef.Type == LayerType.Primary)
                {
                    colVolt = (Int32)row["NomVolt"];
                    lVolt = (Single)row["VoltAB"] / colVolt;
                    mVolt = (Single)row["VoltBC"] / colVolt;
                    nVolt = (Single)row["VoltAC"] / colVolt;
                }
                else
                {
                    colVolt = (Int32)row["NomVolt"] / 1.73205f;
                    lVolt = (Single)row["VoltA"] / colVolt;
                    mVolt = (Single)row["VoltB"] / colVolt;
                    nVolt = (Single)row["VoltC"] / colVolt;
                }
                float MinVolt = lVolt;
                if (MinVolt == 0 || (mVolt > 0 && mVolt < MinVolt)) MinVolt = mVolt;
                if (MinVolt == 0 || (nVolt > 0 && nVolt < MinVolt)) MinVolt = nVolt;
                row["MinVolt"] = MinVolt;
                return String.Format("{0:0.###} p.u.", MinVolt);
            }
        }
    }
}
