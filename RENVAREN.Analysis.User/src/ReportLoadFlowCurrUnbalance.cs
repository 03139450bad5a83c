/*
 * Builds the line current-unbalance report in two forms: an HTML page through CreateReport, and a
 * bindable row set through GetData, which wraps FormatData's items in TableDataSet for screen and
 * CSV output. Both paths read the three phase currents from the shared Line table in Data. Both
 * write a percentage unbalance and a loss difference back into that same table. Both keep only
 * lines with at least two connected phases, optionally limited to selected lines after a yes/no
 * prompt. The HTML path sorts by loss difference, highest first; the data path keeps the table's
 * own row order.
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
using System.Globalization;

namespace RENVAREN.Analysis.User
{
    public class ReportLoadFlowCurrUnbalance : BaseReport
    {
        /// <summary>
        /// Report properties come entirely from a SubReportProperties built over the same system
        /// and data, sharing this report's Manager.
        /// </summary>
        override public List<AnalysisProperty> GetAnalysisProperties()
        {
            var subProperties = new SubReportProperties(System, Data);
            subProperties.Manager = Manager;
            return subProperties.GetAnalysisProperties();
        }
        public class TableDataSet : BindingDataSet
        {
            public TableDataSet(IList<BindingDataItem> set1)
              : base(set1, null)
            {
                ReportTitle = "Line Current Unbalance Report";
                // The current columns carry {0}, {1} and {2} placeholders instead of fixed phase
                // letters; the nine headers match the nine fields ToCsvRow writes.
                CSVHeaders = "ID,Line Name,Node1,Node2,Curr{0},Curr{1},Curr{2},Unbalance,LossDiff\n";

            }
        }
        public class CurrUnbalanceTableData : BindingLineDataItem
        {
            public float CurrA { get; set; }
            public float CurrB { get; set; }
            public float CurrC { get; set; }
            public float Unbalance { get; set; }
            public String LossDiff { get; set; }
            public float LossDiffval { get; set; }
            private String csvLossDiff;
            /// <summary>
            /// Copies one line's values from its Line table row; both end nodes must be
            /// RenvarenNode or the casts throw. lossDiff arrives already converted to the preferred
            /// loss unit, with lossDiffunit as its unit text.
            /// </summary>
            public CurrUnbalanceTableData(DataRow row, RenvarenLine line, float lossDiff, String lossDiffunit)
            {
                ID = line.ID;
                Name = line.Name;
                Node1 = ((RenvarenNode)line.Node1).Label;
                Node2 = ((RenvarenNode)line.Node2).Label;
                node1ID = line.Node1.ID;
                node2ID = line.Node2.ID;
                CurrA = (float)row["CurrA"];
                CurrB = (float)row["CurrB"];
                CurrC = (float)row["CurrC"];
                // Stored as a magnitude, so the unbalance shown is never negative.
                Unbalance = Math.Abs((float)row["Unbalance"]);
                // The display text uses the current culture, while csvLossDiff uses the invariant
                // culture so a decimal comma cannot split the CSV field.
                LossDiff = string.Format("{0:#0.##} kW{1}", lossDiff, lossDiffunit);
                csvLossDiff = string.Format(CultureInfo.InvariantCulture, "{0:#0.##} kW{1}", lossDiff, lossDiffunit);
                LossDiffval = lossDiff;
            }


            public override String ToCsvRow()
            {
                return String.Format(CultureInfo.InvariantCulture, "{0},{1},{2},{3},{4},{5},{6},{7},{8}\n", ID, Name, Node1, Node2, CurrA, CurrB, CurrC, Unbalance, csvLossDiff);
            }
        }
        #region Public Methods

        public ReportLoadFlowCurrUnbalance(UserSystem system, DataSet data)
            : base(system, data) { }

        protected override void CreateReport(Html doc)
        {
            // Stays false unless the user has a selection and answers Yes below.
            bool selectedOnly = false;

            doc.Anchor("top");
            doc.Text("h1", "Line Current Unbalance");
            doc.Text("p", DateTime.Now.ToLongDateString() + "  " + DateTime.Now.ToLongTimeString());

            doc.Break();
            doc.Line();

            BaseReport subProperties = new SubReportProperties(System, Data);
            subProperties.Manager = Manager;
            doc.Text("h2", "Analysis Properties");
            doc.Raw(subProperties.ReportBody());
            doc.Line();

            
            if (System.SelectedObjects.Count > 0)
                selectedOnly = MessageBox.Show(null, "Show report only for selected lines?", "Line Report",
                                    MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes;



            // This loop writes into the shared Data table, so the Unbalance and LossDiff columns
            // stay changed after the report is built.
            DataTable lineTable = Data.Tables["Line"];

            //add % unbal and max power loss diff (W/m conductor) to line table

            foreach (DataRow dRow in lineTable.Rows)
            {
                int id = (int)dRow["ID"];
                var line = System.Lines[id] as RenvarenLine;

                float currA = (float)dRow["CurrA"];
                float currB = (float)dRow["CurrB"];
                float currC = (float)dRow["CurrC"];

                // currMin ends as the smallest non-zero phase current, because a zero start is
                // replaced by the next phase whatever its value. For A=0, B=10, C=5 it becomes 10,
                // then 5; currMax is 10, so Unbalance is (10-5)/10*100 = 50%.
                float currMin = currA;
                if (currMin == 0 || (currB > 0 && currB < currMin)) currMin = currB;
                if (currMin == 0 || (currC > 0 && currC < currMin)) currMin = currC;

                float currMax = global::System.Math.Max(global::System.Math.Max(currA, currB), currC);

                // The 1e-10 term keeps an all-zero line at 0% instead of dividing zero by zero.
                dRow["Unbalance"] = (currMax - currMin) / (currMax + 1e-10f) * 100.0f;

                // Lines without a map line keep whatever LossDiff the table already held.
                if (line == null || line.MapLine == null) continue;

                // Difference of the squared max and min currents times the real part of the
                // positive-sequence impedance, divided by 1000 to match the kW label used when
                // shown.
                dRow["LossDiff"] = (float)((currMax * currMax - currMin * currMin) * line.ConductorRef.PositiveImp.Re / 1000.0);
            }

            // Sorted view of the updated table, largest loss difference first; the line filters
            // are applied while walking it.
            var lineView = new DataView(lineTable, "", "LossDiff DESC", DataViewRowState.CurrentRows);

            bool ShadeRow = true;

            doc.Anchor("details");
            doc.Text("h2", "Line Details (by Loss Difference)");
            doc.Text("p","Loss difference is the difference in line losses per unit length between the highest and lowest loaded phase.");
            

            doc.BeginTable();
            doc.TableRowCss("header", "", "Current " + System.PhaseA.ToUpper(),
                "Current " + System.PhaseB.ToUpper(), "Current " + System.PhaseC.ToUpper(), 
                "Unbalance %", "Loss Difference");


            string style;
            foreach (DataRowView row in lineView)
            {
                int id = (int)row["ID"];
                var line = System.Lines[id] as RenvarenLine;

                id = (int)row["Node1"];
                var node1 = System.Nodes[id] as RenvarenNode;
                string node1Name = node1 == null ? id.ToString() : node1.Label;

                id = (int)row["Node2"];
                var node2 = System.Nodes[id] as RenvarenNode;
                string node2Name = node2 == null ? id.ToString() : node2.Label;
                // Node labels fall back to the raw node ID when lookup gives no RenvarenNode; the
                // line itself must resolve or the row is skipped.
                if (line == null) { continue; }
                // ignore unselected lines
                if (selectedOnly && (line.MapLine == null || line.MapLine.Selected == false)) { continue; }
                //ignore lines with less than two phases

                if (line.PhConnected.NumPhases() < 2) { continue; }

                // Rows alternate between the default and gray styles, counting only rows actually
                // written.
                style = ShadeRow ? "" : "gray";
                // The converter is set for loss units on every row before LossDiff is converted.
                UnitConverter.Type = ConversionType.Loss;
                UnitConverter.Unit = Manager.UnitPreferences[ConversionType.Loss];
                doc.TableRowCss(style, string.Format("{0} [{1} - {2}]",
                                line.Label, node1Name, node2Name),
                                    string.Format("{0:#,##0.###} A", row["CurrA"]),
                                    string.Format("{0:#,##0.###} A", row["CurrB"]),
                                    string.Format("{0:#,##0.###} A", row["CurrC"]),
                                    string.Format("{0:#0.##} %", row["Unbalance"]),
                                string.Format("{0:#0.##} kW{1}", UnitConverter.ConvertValue((float)row["LossDiff"], true), UnitConverter.UnitDescription));

                ShadeRow = !ShadeRow;
            }

            doc.EndTable();
            doc.Break();
        }


        #region Analysis Support Functions

        /// <summary>
        /// Repeats the CreateReport calculation for the bindable data, but filters first, so rows
        /// for single-phase or unselected lines are not updated. A line with no map line gets
        /// Unbalance written yet produces no item. Sets the inherited showSelected field from a
        /// fresh prompt on each call.
        /// </summary>
        IList<BindingDataItem> FormatData()
        {
            var ret = new List<BindingDataItem>();
            UnitConverter.Type = ConversionType.Loss;

            UnitConverter.Unit = Manager.UnitPreferences[ConversionType.Loss];

            if (System.SelectedObjects.Count > 0)
                showSelected =    MessageBox.Show(null, "Show report only for selected lines?", "Line Report",
                                        MessageBoxButtons.YesNo, MessageBoxIcon.Question) ==  DialogResult.Yes;

            var table = Data.Tables["Line"];

            foreach (DataRow row in table.Rows)
            {
                int id = (int)row["ID"];
                var line = System.Lines[id] as RenvarenLine;
                // ignore lines with less than two phases
                if (line == null || line.PhConnected.NumPhases() < 2 ||
                    showSelected && (line.MapLine == null || !line.MapLine.Selected)) { continue; }

                float currA = (float)row["CurrA"];
                float currB = (float)row["CurrB"];
                float currC = (float)row["CurrC"];

                float currMin = currA;
                if (currMin == 0 || (currB > 0 && currB < currMin)) currMin = currB;
                if (currMin == 0 || (currC > 0 && currC < currMin)) currMin = currC;

                float currMax = Math.Max(Math.Max(currA, currB), currC);

                row["Unbalance"] = (currMax - currMin) / (currMax + 1e-10f) * 100.0f;

                if (line ==null||line.MapLine == null) continue;

                    row["LossDiff"] = (float)((currMax * currMax - currMin * currMin) * line.ConductorRef.PositiveImp.Re / 1000.0);

                    // LossDiff is converted once here and passed along with its unit text, so the
                    // item holds the converted value while the table keeps the raw one.
                    ret.Add(new CurrUnbalanceTableData(row, line, (float)UnitConverter.ConvertValue((float)row["LossDiff"], true),UnitConverter.UnitDescription));
            }

            return ret;
        }

        protected override BindingDataSet GetData()
        {
            return new TableDataSet(FormatData());
        }

        #endregion
        #endregion
    }
}
