/*
 * Produces the line loading report: per-phase flows, losses, currents and loading for each line,
 * plus totals of losses and length. CreateReport writes it as HTML sorted by ID, four table rows
 * per line, with a summary at the end. GetAnalysisProperties returns the same totals as
 * properties. GetData builds bindable LineTableData items over a copy of the Line table for screen
 * and CSV output. Filtering to selected lines depends on AskToShowSelected, which prompts only
 * when something is selected; GetLineReportData builds the same item list for a Results object
 * without any prompt.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using RENVAREN.User;
using RENVAREN.Analysis;
using RENVAREN.Util;
using RENVAREN.BaseUI;
using System.Windows.Forms;
using System.Data;

namespace RENVAREN.Analysis.User
{
    public class ReportLoadFlowLines : BaseReport
    {
        #region Public Methods

        public ReportLoadFlowLines(UserSystem system, DataSet data)
            : base(system, data) { }

        protected override void CreateReport(Html doc)
        {
            bool selectedOnly = false;

            doc.Anchor("top");
            doc.Text("h1", "Line Loading");
            doc.Text("p", DateTime.Now.ToLongDateString() + "  " + DateTime.Now.ToLongTimeString());
            doc.Break();
            doc.LinkText("p", "Line Details", "#details");
            doc.LinkText("p", "Loss Summary", "#losssummary");

            doc.Line();


            var subProperties = new SubReportProperties(System, Data);
            subProperties.Manager = Manager;
            doc.Text("h2", "Analysis Properties");
            doc.Raw(subProperties.ReportBody());
            doc.Line();

            // Asked once, after the properties section is written; the answer applies to both the
            // details and the summary.
            selectedOnly = AskToShowSelected();

            DataTable table = Data.Tables["Line"];

            // A view sorted by ID; the underlying table is not changed here.
            var tableView = new DataView(table, "", "ID", DataViewRowState.CurrentRows);

            bool ShadeRow = true;

            

            doc.Anchor("details");
            doc.Text("h2", "Line Details (by ID)");
            doc.BeginTable();
            doc.TableRowCss("header", "", "", "", "Phase " + System.PhaseA.ToUpper(),
                "Phase " + System.PhaseB.ToUpper(), "Phase " + System.PhaseC.ToUpper());

            float totalLossP = 0, totalLossQ = 0, totalLength = 0;
            int rowCount = 0;

            // Node labels fall back to the node ID when lookup gives no RenvarenNode; lines that
            // don't resolve are left out of both the table and the totals.
            foreach (DataRowView row in tableView)
            {
                int id = (int)row["ID"];
                var line = System.Lines[id] as RenvarenLine;

                id = (int)row["Node1"];
                var node1 = System.Nodes[id] as RenvarenNode;
                string node1Name = node1 == null ? id.ToString() : node1.Label;

                id = (int)row["Node2"];
                var node2 = System.Nodes[id] as RenvarenNode;
                string node2Name = node2 == null ? id.ToString() : node2.Label;

                

                // ignore unselected lines
                if (line == null || (selectedOnly && (line.MapLine == null || line.MapLine.Selected == false))) { continue; }


                // Each line yields four rows sharing one style, so shading alternates per line
                // rather than per row.
                string style = ShadeRow ? "" : "gray";
                doc.TableRowCss(style, "Line:", line.Label, "Flow:",
                    string.Format("{0:#,##0.##} kW {1:#,##0.##} kVAr", row["FlowPA"], row["FlowQA"]),
                    string.Format("{0:#,##0.##} kW {1:#,##0.##} kVAr", row["FlowPB"], row["FlowQB"]),
                    string.Format("{0:#,##0.##} kW {1:#,##0.##} kVAr", row["FlowPC"], row["FlowQC"]));
                doc.TableRowCss(style, "1st Node:", node1Name, "Losses:",
                    string.Format("{0:#,##0.##} kW {1:#,##0.##} kVAr", row["LossPA"], row["LossQA"]),
                    string.Format("{0:#,##0.##} kW {1:#,##0.##} kVAr", row["LossPB"], row["LossQB"]),
                    string.Format("{0:#,##0.##} kW {1:#,##0.##} kVAr", row["LossPC"], row["LossQC"]));
                doc.TableRowCss(style, "2nd Node:", node2Name, "Current:",
                    string.Format("{0:#,##0.###} A", row["CurrA"]),
                    string.Format("{0:#,##0.###} A", row["CurrB"]),
                    string.Format("{0:#,##0.###} A", row["CurrC"]));
                doc.TableRowCss(style, "  ", "  ", "Loading:  ",
                    string.Format("{0:#,##0.##} %", row["LoadingA"]),
                    string.Format("{0:#,##0.##} %", row["LoadingB"]),
                    string.Format("{0:#,##0.##} %", row["LoadingC"]));

                // keep track of losses for the summary at the end
                totalLossP += (float)row["LossPA"] + (float)row["LossPB"] + (float)row["LossPC"];
                totalLossQ += (float)row["LossQA"] + (float)row["LossQB"] + (float)row["LossQC"];
                // Length is summed in model units and converted only when the summary is written.
                totalLength += line.Length;
                rowCount++;

                ShadeRow = !ShadeRow;
            }

            doc.EndTable();
            doc.Break();

            doc.LinkText("p", "Top", "#top");

            float totalKVA = (float)global::System.Math.Sqrt(totalLossP * totalLossP + totalLossQ * totalLossQ);

            UnitConversion converter = this.UnitConverter;
            // Distance units are used for the total length shown in the summary.
            converter.Type = ConversionType.Distance;
            converter.Unit = Manager.UnitPreferences[ConversionType.Distance];

            doc.Line();
            doc.Anchor("losssummary");
            doc.Text("h2", "Line Loss Summary");

            doc.BeginTable();
            doc.TableRow("Lines in report:", " ", rowCount.ToString());
            doc.TableRow("Total Length:", " ", string.Format("{0:N1} {1}", converter.ConvertValue((float)totalLength, true), this.UnitConverter.UnitDescription));
            // Losses go in as separate kW and kVAr sums to ComplexKvaString.
            doc.TableRow("Total Line Losses:", " ", ComplexKvaString(totalLossP, totalLossQ));
            doc.EndTable();
            
            
            doc.Break();
            doc.LinkText("p", "Top", "#top");
        }
        /// <summary>
        /// Short-circuits: with nothing selected no dialog appears and the answer is false.
        /// </summary>
        public bool AskToShowSelected()
        {
            return  System.SelectedObjects.Count > 0 && 
                MessageBox.Show(null, "Show report only for selected lines?", "Line Report",
                                    MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes;
        }



        /// <summary>
        /// Starts from the shared analysis properties and appends the line count, total length and
        /// total losses. It does not prompt; it filters by the showSelected field as last set, for
        /// example by FormatData, so its totals can differ from a CreateReport run where the user
        /// answered differently.
        /// </summary>
        public override List<AnalysisProperty> GetAnalysisProperties()
        {
            var subProperties = new SubReportProperties(System, Data);
            subProperties.Manager = Manager;
            List<AnalysisProperty> properties = subProperties.GetAnalysisProperties();

            // get totals for summary
            float totalLossP = 0, totalLossQ = 0, totalLength = 0;
            int lines = 0;

            foreach (DataRow row in Data.Tables["Line"].Rows)
            {
                int id = (int)row["ID"];
                var line = System.Lines[id] as RenvarenLine;



                // ignore unselected lines
                if (line == null || (showSelected && (line.MapLine == null || line.MapLine.Selected == false))) { continue; }

                // keep track of losses for the summary at the end
                totalLossP += (float)row["LossPA"] + (float)row["LossPB"] + (float)row["LossPC"];
                totalLossQ += (float)row["LossQA"] + (float)row["LossQB"] + (float)row["LossQC"];
                totalLength += line.Length;
                lines++;
            }
            UnitConverter.Type = ConversionType.Distance;
            UnitConverter.Unit = Manager.UnitPreferences[ConversionType.Distance];
            properties.Add(new AnalysisProperty(lines.ToString(), "Lines in Report"));
            properties.Add(new AnalysisProperty(string.Format("{0:N1} {1}",
                                                UnitConverter.ConvertValue((float)totalLength, true), UnitConverter.UnitDescription),
                                                 "Total Length"));
            properties.Add(new AnalysisProperty(ComplexKvaString(totalLossP, totalLossQ), "Total Line Losses"));
            return properties;
        }
        /// <summary>
        /// Represents a combiled dataset of data to be displayed on combined screen and csv output
        /// </summary>
        /// 
        #region Combined set

        public class TableDataSet : BindingDataSet
        {
            private DataTable table;
            /// <summary>
            /// t is the table whose columns ToCSV later reorders; the items in set1 go to the base
            /// class.
            /// </summary>
            public TableDataSet(IList<BindingDataItem> set1, DataTable t)
                : base(set1, null)
            {
                ReportTitle = "Line Data Report";
                table = t;

            }

            /// <summary>
            /// Builds a column order where the last column moves to position 1 and the columns from
            /// 1 to n-2 shift right by one. With columns [ID, A, B, Z], temp becomes [ID, Z, A, B].
            /// </summary>
            protected override string ToCSV()
            {

                // Need to rearrange columns.

                string[] temp = new string[table.Columns.Count];
                for (int i = 0; i <= (table.Columns.Count - 1); i++)
                {
                    // csv format has name and ID fields swapped, can't do a simpler swap in datatable because one column has default value and one hasn't
                    if (i == 1)
                        temp[1] = table.Columns[table.Columns.Count - 1].ColumnName;
                    else if (i > 1)
                        temp[i] = table.Columns[i - 1].ColumnName;
                    else
                        temp[i] = table.Columns[i].ColumnName;
                }
                // Reordering changes the stored table in place, so later use of it sees the CSV
                // column order.
                var tableNew = ReorderTable(table, temp);

                return DataToText.TableToText(tableNew, TextFormat.CSV, Phases);
            }

            /// <summary>
            /// Every name in columns must exist in the table, or the column lookup fails. Calling
            /// SetOrdinal from position 0 upward leaves the columns in exactly the given order, and
            /// the same table instance is returned.
            /// </summary>
            protected DataTable ReorderTable(DataTable table, string[] columns)
            {
                // ensure that all columns are named
                if (columns.Length != table.Columns.Count)
                    throw new ArgumentException("Count of columns must be equal to table.Column.Count", "columns");

                for (var i = 0; i < columns.Length; i++)
                {
                    table.Columns[columns[i]].SetOrdinal(i);
                }
                return table;
            }


        }



        public class LineTableData : BindingLineDataItem
        {
            public Phase PhaseA { get; set; }
            public Phase PhaseB { get; set; }
            public Phase PhaseC { get; set; }
            public RenvarenLine Line { get; set; }
            public Node DownstreamNode { get; set; }
            public Node UpstreamNode { get; set; }

            /// <summary>
            /// Expects both end nodes of the line to be RenvarenNode; any other node type makes the
            /// cast throw.
            /// </summary>
            public LineTableData(DataRowView row, RenvarenLine line)
            {
                Line = line;
                ID = line.ID;
                Name = line.Name;
                Node1 = ((RenvarenNode)line.Node1).Label;
                Node2 = ((RenvarenNode)line.Node2).Label;
                node1ID = line.Node1.ID;
                node2ID = line.Node2.ID;

                // Upstream and downstream nodes are asked of the line itself, separately from
                // Node1 and Node2.
                UpstreamNode = line.UpNode();
                DownstreamNode = line.DownNode();

                PhaseA = new Phase(row, "A");
                PhaseB = new Phase(row, "B");
                PhaseC = new Phase(row, "C");
            }

            public class Phase
            {
                public string Flow { get; set; }
                public string Losses { get; set; }
                public float Current { get; set; }
                public float Loading { get; set; }
                /// <summary>
                /// p is the phase suffix added to the column names, so "A" reads FlowPA, FlowQA,
                /// LossPA, LossQA, CurrA and LoadingA. The current and loading columns must hold
                /// float, or the casts throw.
                /// </summary>
                public Phase(DataRowView row, string p)
                {
                    Flow = string.Format("{0:#,##0.##} kW {1:#,##0.##} kVAr", row["FlowP" + p], row["FlowQ" + p]);
                    Losses = string.Format("{0:#,##0.##} kW {1:#,##0.##} kVAr", row["LossP" + p], row["LossQ" + p]);
                    Current = (float)row["Curr" + p];
                    Loading = (float)row["Loading" + p];
                }
            }
        }
        #endregion

        /// <summary>
        /// Expects a table it may change: rows for lines that don't resolve or aren't selected are
        /// removed, and kept rows get the line name written at column ordinal 26. Prompts for the
        /// selection filter on every call.
        /// </summary>
        private IList<BindingDataItem> FormatData(DataTable table)
        {
            var ret = new List<BindingDataItem>();
            showSelected = AskToShowSelected();

            // Datatable.Select() and DataView.RowFilter have extremely slow performance, no specified lib used here


            var tableView = new DataView(table, "", "ID", DataViewRowState.CurrentRows);
            // Walking the view from the end keeps indices valid, because removing the row at i
            // only shifts rows at i and beyond, which were already visited. Items therefore come
            // out in descending ID order.
            for (var i = tableView.Count - 1; i >= 0; --i)
            {
                DataRowView row = tableView[i];
                int id = (int)row["ID"];
                var line = System.Lines[id] as RenvarenLine;
                if (line != null && (!showSelected || (line.MapLine != null && line.MapLine.Selected)))
                {
                    tableView[i][26] = line.Name;
                    ret.Add(new LineTableData(row, line));
                }
                else
                {
                    table.Rows.Remove(row.Row);
                }
            }

            return ret;
        }

        protected override BindingDataSet GetData()
        {

            // Works on a copy so the row removals and name writes in FormatData leave Data's own
            // Line table untouched; the copy also becomes the CSV source.
            DataTable copyTable = Data.Tables["Line"].Copy();
            return new TableDataSet(FormatData(copyTable), copyTable);
        }

        /// <summary>
        /// Returns an empty list when results has no Line table. Unlike FormatData it applies no
        /// selection filter, and rows whose ID doesn't resolve to a RenvarenLine are removed from
        /// results.Data's own table, not from a copy.
        /// </summary>
        public static List<LineTableData> GetLineReportData(Results results, UserSystem System)
        {
            var table = results.Data.Tables["Line"];
            var ret = new List<LineTableData>();
            if (table == null)
                return ret;
            // Datatable.Select() and DataView.RowFilter have extremely slow performance, no specified lib used here
            var tableView = new DataView(table, "", "ID", DataViewRowState.CurrentRows);
            for (var i = tableView.Count - 1; i >= 0; --i)
            {
                DataRowView row = tableView[i];
                int id = (int)row["ID"];
                var line = System.Lines[id] as RenvarenLine;
                if (line != null)
                {
                    ret.Add(new LineTableData(row, line));
                }
                else
                {
                    table.Rows.Remove(row.Row);
                }
            }

            return ret;
        }
        #endregion
    }
}
