/*
 * Builds an optimization summary report from a DataSet with "OriginalSystem", "System" and
 * "SwitchChange" tables, both as an HTML document and as bindable data items. CreateReport writes
 * a timestamped heading, embeds the analysis-properties subreport, computes the series loss
 * reduction from the first rows of the two system tables, writes before and after load flow
 * summaries, then tabulates the switching changes. GetData turns the same rows into
 * OptimizationReportData items and two SystemData snapshots, wrapped in an
 * OptimizationReportDataSet. A switch row whose NodeID is 0 names an opened line, and any other
 * row names a node that was opened or closed.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using RENVAREN.User;
using RENVAREN.Util;
using System.Data;

namespace RENVAREN.Analysis.User
{
    public class ReportOptimizationSummary : BaseReport
    {
        public ReportOptimizationSummary(UserSystem system, DataSet data)
            : base(system, data)
        {
        }

        protected override void CreateReport(Html doc)
        {
            doc.Text("h1", "Optimization Summary");
            doc.Text("p",
                DateTime.Now.ToLongDateString() +
                "  " +
                DateTime.Now.ToLongTimeString());
            doc.Line();

            // The subreport receives this report's Manager before its body is rendered, and that
            // HTML is inserted as-is under the "Analysis Properties" heading.
            RENVAREN.User.BaseReport sub = new SubReportProperties(System, Data);
            sub.Manager = Manager;
            doc.Text("h2", "Analysis Properties");
            doc.Raw(sub.ReportBody());
            doc.Line();

            doc.Text("h2", "Series Loss Reduction Summary");
            // Both system tables must hold at least one row, since Rows[0] throws on an empty
            // table, and the unboxing casts below need the loss columns stored as float.
            DataRow origs = Data.Tables["OriginalSystem"].Rows[0];
            DataRow news = Data.Tables["System"].Rows[0];
            // Reduction is (original line loss + power transformer series loss) minus the same sum
            // after optimization, e.g. original 120 + 30 and new 100 + 25 give 25 kW. A positive
            // value means the optimized system loses less, and distribution transformer and shunt
            // losses are not counted.
            float origKw = (float)origs["RealLoss"] + (float)origs["PowerTransRealSeriesLoss"] - (float)news["RealLoss"] - (float)news["PowerTransRealSeriesLoss"];
            float origKVAr = (float)origs["ReactLoss"] + (float)origs["PowerTransReactSeriesLoss"] - (float)news["ReactLoss"] - (float)news["PowerTransReactSeriesLoss"];
            doc.Text("p", string.Format("{0:#,##0.##} kW   {1:#,##0.##} kVAr", origKw, origKVAr));

            doc.Text("h2", "System Summary Before Optimization");
            ReportLoadFlowSummary.WriteLFSummaryRow(System, doc, Data.Tables["OriginalSystem"].Rows[0]);
            doc.Line();

            doc.Text("h2", "System Summary After Optimization");
            ReportLoadFlowSummary.WriteLFSummaryRow(System, doc, Data.Tables["System"].Rows[0]);
            doc.Line();

            doc.Text("h2", "Switching Changes");
            doc.BeginTable();
            foreach (DataRow row in Data.Tables["SwitchChange"].Rows)
            {
                // A NodeID of 0 means the row refers to the line in LineID, and its Opened column
                // is not read, so it is always reported as an opened line.
                if ((int)row["NodeID"] == 0)
                {
                    DessLine line = System.Lines[(int)row["LineID"]] as DessLine;
                    doc.TableRow(
                        string.Format("{0} [Nodes {1} - {2}]", line.Label, line.Node1.ID, line.Node2.ID),
                        "Opened Line");
                }
                else
                {
                    DessNode node = System.Nodes[(int)row["NodeID"]] as DessNode;
                    doc.TableRow(
                        node.Label,
                        ((bool)row["Opened"]) ? "Opened" : "Closed");
                }
            }
            doc.EndTable();
        }

        #region Binding data

        /// <summary>
        /// Formats one system row as display strings, mirroring the load flow summary for binding.
        /// </summary>
        public class SystemData : BindingDataItem
        {
            public string SuppliedPower { get; set; }
            public string Load { get; set; }
            public string TotalLosses { get; set; }
            public string LineLosses { get; set; }
            public string PowerSeriesLosses { get; set; }
            public string PowerNoLoadLosses { get; set; }
            public string DistributionSeriesLosses { get; set; }
            public string DistributionNoLoadLosses { get; set; }
            public string GeneratorLoad { get; set; }
            public string CapacitorLoad { get; set; }

            public SystemData(UserSystem sys, DataRow row)
            {
                // Power factor is cos(atan(Q/P)): 800 kW and 600 kVAr give atan(0.75) and cos =
                // 0.8, which the "#.##" format prints as ".8" because a leading # drops the zero.
                SuppliedPower = string.Format("{0:#,##0} kW   {1:#,##0} kVAr   {2:#.##} p.f.", 
                    row["RealTotal"], row["ReactTotal"], Math.Cos(Math.Atan((float)row["ReactTotal"] / (float)row["RealTotal"])));
                Load = string.Format("{0:#,##0} kW   {1:#,##0} kVAr",
                    row["RealLoad"], row["ReactLoad"]);
                // Total real losses add the line loss to the series and shunt losses of both
                // distribution and power transformers, while reactive losses are left out of this
                // total.
                TotalLosses = string.Format("{0:#,##0.##} kW",
                    (float)row["RealLoss"] +
                    (float)row["DistTransRealSeriesLoss"] + (float)row["DistTransShuntLoss"] +
                    (float)row["PowerTransRealSeriesLoss"] + (float)row["PowerTransShuntLoss"]);
                LineLosses = string.Format("{0:#,##0.##} kW   {1:#,##0.##} kVAr",
                    row["RealLoss"], row["ReactLoss"]);
                PowerSeriesLosses = string.Format("{0:#,##0.##} kW   {1:#,##0.##} kVAr",
                    row["PowerTransRealSeriesLoss"], row["PowerTransReactSeriesLoss"]);
                PowerNoLoadLosses = string.Format("{0:#,##0.##} kW",
                    row["PowerTransShuntLoss"]);
                DistributionSeriesLosses = string.Format("{0:#,##0.##} kW   {1:#,##0.##} kVAr",
                    row["DistTransRealSeriesLoss"], row["DistTransReactSeriesLoss"]);
                DistributionNoLoadLosses = string.Format("{0:#,##0.##} kW",
                    row["DistTransShuntLoss"]);
                GeneratorLoad = string.Format("{0:#,##0.##} kW   {1:#,##0.##} kVAr",
                    row["GeneratorRealPower"], row["GeneratorReactPower"]);
                CapacitorLoad = string.Format("{0:#,##0.##} kW   {1:#,##0.##} kVAr",
                    row["CapacitorRealPower"], row["CapacitorReactPower"]);
            }
        }

        /// <summary>
        /// Carries the switch-change items plus the before and after snapshots; the base class gets
        /// the item list and null for its second argument.
        /// </summary>
        public class OptimizationReportDataSet : BindingDataSet
        {
            private IList<BindingDataItem> mBindingData;
            public SystemData OldSystem { get; set; }
            public SystemData NewSystem { get; set; }

            public OptimizationReportDataSet(IList<BindingDataItem> set1, SystemData OldSystem, SystemData NewSystem)
                : base(set1, null)
            {
                this.OldSystem = OldSystem;
                this.NewSystem = NewSystem;
                this.mBindingData = set1;
            }

            /// <summary>
            /// CSV output covers only the switch-change items, one line each. Every item must be an
            /// OptimizationReportData, or the cast in the foreach throws; the items built by
            /// FormatData always are.
            /// </summary>
            protected override string ToCSV()
            {
                StringBuilder csv = new StringBuilder();
                foreach (OptimizationReportData di in mBindingData)
                    csv.Append(di.ToCsvRow() + Environment.NewLine);
                return csv.ToString();
            }
        }

        public class OptimizationReportData : BindingDataItem
        {
            public string ID { get; set; }
            public string Opened { get; set; }

            /// <summary>
            /// Applies the same NodeID rule as CreateReport, so bound data and HTML describe each
            /// change identically.
            /// </summary>
            public OptimizationReportData(UserSystem sys, DataRow row)
            {
                if ((int)row["NodeID"] == 0)
                {
                    DessLine line = sys.Lines[(int)row["LineID"]] as DessLine;
                    ID = string.Format("{0} [Nodes {1} - {2}]", line.Label, line.Node1.ID, line.Node2.ID);
                    Opened = "Opened Line";
                }
                else
                {
                    DessNode node = sys.Nodes[(int)row["NodeID"]] as DessNode;
                    ID = node.Label;
                    Opened = ((bool)row["Opened"]) ? "Opened" : "Closed";
                }
            }

            public override string ToCsvRow()
            {
                // Emits the two fields as quoted values separated by a comma and a space.
                return "\"" + ID +
                    "\", \"" + Opened +
                    "\"";
            }
        }


        /// <summary>
        /// Builds one item per SwitchChange row, keeping the table's row order.
        /// </summary>
        private IList<BindingDataItem> FormatData()
        {
            List<BindingDataItem> rows = new List<BindingDataItem>();
            // add switch diffs
            foreach (DataRow row in Data.Tables["SwitchChange"].Rows)
            {
                rows.Add(new OptimizationReportData(System, row));
            }
            return rows;
        }

        protected override BindingDataSet GetData()
        {
            // The first argument holds the switch changes, followed by snapshots of the original
            // and the optimized system, each read from row 0 of its table.
            return new OptimizationReportDataSet(FormatData(), 
                new SystemData(System, Data.Tables["OriginalSystem"].Rows[0]),
                new SystemData(System, Data.Tables["System"].Rows[0]));
        }

        #endregion Binding data

        /// <summary>
        /// A fresh SubReportProperties with the same Manager supplies the properties, so they match
        /// the ones rendered in the report body.
        /// </summary>
        public override List<AnalysisProperty> GetAnalysisProperties()
        {
            RENVAREN.User.BaseReport sub = new SubReportProperties(System, Data);
            sub.Manager = Manager;
            return sub.GetAnalysisProperties();
        }
    }
}
