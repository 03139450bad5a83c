/*
 * Produces a load-flow summary from the System and Region tables of the results DataSet, both as
 * an HTML page and as a chart data set. WriteLFSummaryRow renders one row's supplied power, load
 * and loss breakdown. CreateReport calls it for the first System row and then once per Region row.
 * GetData builds the chart set: one RegionChartData per region for bars and tooltips, a table copy
 * with the system row placed first for CSV export, and three system-wide strings in ExtraData.
 */
using RENVAREN.Util;
using System;
using RENVAREN.User;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

namespace RENVAREN.Analysis.User
{
    public class ReportLoadFlowSummary : BaseReport
    {
        public ReportLoadFlowSummary(UserSystem system, DataSet data)
            : base(system, data)
        {
        }

        protected override void CreateReport(Html doc)
        {
            //Summary Page
            doc.Text("h1", "Load Flow Summary");
            doc.Text("p", DateTime.Now.ToLongDateString() + "  " + DateTime.Now.ToLongTimeString());
            doc.Line();

            SubReportProperties subReport = new SubReportProperties(System, Data);
            subReport.Manager = Manager;

            doc.Text("h2", "Analysis Properties");
            doc.Raw(subReport.ReportBody());
            doc.Line();

            doc.Text("h2", "System Summary");
            // Only the first row of the System table is used.
            WriteLFSummaryRow(System, doc, Data.Tables["System"].Rows[0]);
            doc.Line();

            doc.Text("h2", "Region Summaries");
            doc.Line();
            foreach (DataRow row in Data.Tables["Region"].Rows)
            {
                WriteLFSummaryRow(System, doc, row);
                doc.Line();
            }

        }

        /// <summary>
        /// Renders one System or Region row as a set of small tables. It reads the row's power,
        /// load and loss columns by name.
        /// </summary>
        internal static void WriteLFSummaryRow(UserSystem system, Html doc, DataRow row)
        {
            int id = (int)row["ID"];

            // A positive ID is looked up as a Source in Elements[1, id], and its parent node's
            // label is printed. Other IDs print no source line.
            if (id > 0)
            {
                var node = system.Elements[1, id] as Source;
                doc.BeginTable();
                doc.TableRow("Source Node:", (node.ParentNode as RenvarenNode).Label);
                doc.EndTable();
            }
            doc.BeginTable();
            doc.TableRowCss("header", "Power");
            // Power factor is cos(atan(Q/P)). For example, 400 kW and 300 kVAr give atan(0.75) and
            // 0.8 p.f.
            doc.TableRow(
                "Supplied Power:",
                String.Format("{0:#,##0} kW   {1:#,##0} kVAr   {2:#.##} p.f.",
                              row["RealTotal"], row["ReactTotal"],
                              Math.Cos(Math.Atan((Single)row["ReactTotal"] / (Single)row["RealTotal"]))));
            doc.TableRow("Load:",
                         String.Format("{0:#,##0} kW   {1:#,##0} kVAr", row["RealLoad"], row["ReactLoad"]));
            doc.EndTable();

            doc.BeginTable();
            doc.TableRowCss("header", "Losses");
            // The total adds line real loss plus the series and no-load losses of both transformer
            // kinds; reactive losses are not part of it.
            doc.TableRow(
                "Total Losses:",
                String.Format("{0:#,##0.##} kW",
                              (Single)row["RealLoss"] + (Single)row["DistTransRealSeriesLoss"]
                              + (Single)row["DistTransShuntLoss"] + (Single)row["PowerTransRealSeriesLoss"]
                              + (Single)row["PowerTransShuntLoss"]));
            doc.TableRow(
                "Line Losses:",
                String.Format("{0:#,##0.##} kW   {1:#,##0.##} kVAr",
                              row["RealLoss"], row["ReactLoss"]));
            doc.EndTable();

            doc.BeginTable();
            doc.TableRowCss("header", "Power Transformer");
            doc.TableRow("Series Losses:",
                         String.Format("{0:#,##0.##} kW   {1:#,##0.##} kVAr",
                                       row["PowerTransRealSeriesLoss"], row["PowerTransReactSeriesLoss"]));
            doc.TableRow("No-Load Losses:", String.Format("{0:#,##0.##} kW", row["PowerTransShuntLoss"]));
            doc.EndTable();

            doc.BeginTable();
            doc.TableRowCss("header", "Distribution Transformer");
            doc.TableRow("Series Losses:",
                         String.Format("{0:#,##0.##} kW   {1:#,##0.##} kVAr",
                                       row["DistTransRealSeriesLoss"], row["DistTransReactSeriesLoss"]));
            doc.TableRow("No-Load Losses:", String.Format("{0:#,##0.##} kW", row["DistTransShuntLoss"]));
            doc.EndTable();

            doc.BeginTable();
            doc.TableRowCss("header", "Distributed Generation");
            doc.TableRow("Generator Load:",
                         String.Format("{0:#,##0.##} kW   {1:#,##0.##} kVAr",
                                       row["GeneratorRealPower"], row["GeneratorReactPower"]));
            doc.TableRow("Capacitor Load:",
                         String.Format("{0:#,##0.##} kW   {1:#,##0.##} kVAr",
                                       row["CapacitorRealPower"], row["CapacitorReactPower"]));

            doc.EndTable();
        }

        /// <summary>
        /// Returns only the shared properties, with no summary values added.
        /// </summary>
        public override List<AnalysisProperty> GetAnalysisProperties()
        {
            SubReportProperties subReport = new SubReportProperties(System, Data);
            subReport.Manager = Manager;

            return subReport.GetAnalysisProperties();
        }

        #region Tables and Reports
        /// <summary>
        /// Gives the same supplied-power text as the HTML row, for the system row only.
        /// </summary>
        private String GetSuppliedPower()
        {
            DataRow row = Data.Tables["System"].Rows[0];
            var temp = String.Format("{0:#,##0} kW   {1:#,##0} kVAr   {2:#.##} p.f.",
                                     row["RealTotal"], row["ReactTotal"],
                                     Math.Cos(Math.Atan((Single)row["ReactTotal"] / (Single)row["RealTotal"])));
            return temp;
        }

        private String GetSystemLoad()
        {
            DataRow row = Data.Tables["System"].Rows[0];
            return String.Format("{0:#,##0} kW   {1:#,##0} kVAr", row["RealLoad"], row["ReactLoad"]);
        }

        /// <summary>
        /// Unlike the HTML total, this also reports reactive losses: line plus the series reactive
        /// losses of both transformers. For example, 10 + 4 + 2 gives 16 kVAr, rounded to whole
        /// kVAr.
        /// </summary>
        private String GetLosses()
        {
            DataRow row = Data.Tables["System"].Rows[0];
            Double losses =
                (Single)row["RealLoss"] + (Single)row["DistTransRealSeriesLoss"] + (Single)row["DistTransShuntLoss"]
                + (Single)row["PowerTransRealSeriesLoss"] + (Single)row["PowerTransShuntLoss"];
            return String.Format("{0:#,##0.##} kW   {1:#,##0} kVAr",
                                 losses, (Single)row["ReactLoss"] + (Single)row["DistTransReactSeriesLoss"] +
                                 (Single)row["PowerTransReactSeriesLoss"]);
        }

        /// <summary>
        /// Exports its table to CSV as given, with no column reordering.
        /// </summary>
        public class ChartDataSet : BindingDataSet
        {
            private DataTable table;
            public ChartDataSet(IList<BindingDataItem> set1, DataTable t)
                : base((set1), null)
            {
                ReportTitle = "Load Flow Summary Report";
                this.table = t;
            }

            protected override string ToCSV()
            {
                return DataToText.TableToText(table, TextFormat.CSV, Phases);
            }
        }

        /// <summary>
        /// Creates one item per Region row, in table order; TrimExcess only shrinks the list's
        /// capacity.
        /// </summary>
        private IList<BindingDataItem> RegionChartDataList()
        {
            var list = new List<BindingDataItem>();
            foreach (DataRow row in Data.Tables["Region"].Rows)
                list.Add(new RegionChartData(System, row));

            list.TrimExcess();

            return list;
        }
        public class RegionChartData : BindingDataItem
        {

            public Single PowerVal { get; set; }
            public Single LossesVal { get; set; }
            public Single LineLossesVal { get; set; }
            public Single DistTransVal { get; set; }
            public Single PowerTransVal { get; set; }
            public Single DistGenVal { get; set; }
            public String RegionName { get; set; }
            public String ToolTipPower { get; set; }
            public String ToolTipLosses { get; set; }
            public String ToolTipLineLosses { get; set; }
            public String ToolTipDistTx { get; set; }
            public String ToolTipPowerTx { get; set; }
            public String ToolTipDistGen { get; set; }

            /// <summary>
            /// The region row's ID must resolve to a Source in Elements[1, id]. The region name is
            /// taken from that source's parent node's Name.
            /// </summary>
            public RegionChartData(UserSystem system, DataRow row)
            {
                var source = system.Elements[1, (int)row["ID"]] as Source;

                RegionName = (source.ParentNode as RenvarenNode).Name;

                PowerVal = (Single)row["RealTotal"];
                // Same five-term total as the Total Losses row in the HTML report.
                LossesVal = (Single)row["RealLoss"] + (Single)row["DistTransRealSeriesLoss"] +
                            (Single)row["DistTransShuntLoss"] + (Single)row["PowerTransRealSeriesLoss"] +
                            (Single)row["PowerTransShuntLoss"];
                LineLossesVal = (Single)row["RealLoss"];
                // The transformer bars hold only series real loss; no-load losses appear in the
                // tooltips instead.
                DistTransVal = (Single)row["DistTransRealSeriesLoss"];
                PowerTransVal = (Single)row["PowerTransRealSeriesLoss"];
                // Absolute values keep a negative reading from shrinking the bar. For example,
                // generator -50 kW and capacitor 5 kW give 55.
                DistGenVal = Math.Abs((Single)row["GeneratorRealPower"]) + Math.Abs((Single)row["CapacitorRealPower"]);

                ToolTipPower = String.Format("Supplied Power:\t{0:#,##0} kW   {1:#,##0} kVAr   {2:#.##} p.f.\n",
                                             row["RealTotal"], row["ReactTotal"],
                                             Math.Cos(
                                                 Math.Atan((Single)row["ReactTotal"] / (Single)row["RealTotal"])));
                ToolTipPower += String.Format("Load:\t\t{0:#,##0} kW   {1:#,##0} kVAr",
                                              row["RealLoad"], row["ReactLoad"]);
                ToolTipLosses = String.Format("Total Losses:\t{0:#,##0.##} kW", LossesVal);
                ToolTipLineLosses = String.Format("Line Losses:\t{0:#,##0.##} kW   {1:#,##0.##} kVAr",
                                                  row["RealLoss"], row["ReactLoss"]);
                ToolTipPowerTx = String.Format("Series Losses: {0:#,##0.##} kW   {1:#,##0.##} kVAr\n",
                                               row["PowerTransRealSeriesLoss"], row["PowerTransReactSeriesLoss"]);
                ToolTipPowerTx += String.Format("No-Load Losses: {0:#,##0.##} kW", row["PowerTransShuntLoss"]);
                ToolTipDistTx = String.Format("Series Losses: {0:#,##0.##} kW   {1:#,##0.##} kVAr\n",
                                              row["DistTransRealSeriesLoss"], row["DistTransReactSeriesLoss"]);
                ToolTipDistTx += String.Format("No-Load Losses: {0:#,##0.##} kW", row["DistTransShuntLoss"]);
                // The tooltips also show absolute values, to match DistGenVal.
                ToolTipDistGen = String.Format("Generator: {0:#,##0.##} kW   {1:#,##0.##} kVAr\n",
                                               Math.Abs((Single)row["GeneratorRealPower"]),
                                               Math.Abs((Single)row["GeneratorReactPower"]));
                ToolTipDistGen += String.Format("Capacitor: {0:#,##0.##} kW   {1:#,##0.##} kVAr",
                                                Math.Abs((Single)row["CapacitorRealPower"]),
                                                Math.Abs((Single)row["CapacitorReactPower"]));
            }
        }

        

        protected override BindingDataSet GetData()
        {
            // The copy keeps the inserted system row out of Data.
            DataTable lf = Data.Tables["Region"].Copy();
            var lf2 = Data.Tables["System"].Rows[0];
            var row = lf.NewRow();
            // Values are assigned by position, so each System value lands in the Region column at
            // the same index. Inserting at 0 puts the system row first in the CSV.
            row.ItemArray = lf2.ItemArray.Clone() as object[];
            lf.Rows.InsertAt(row, 0);

            ChartDataSet dataSet = new ChartDataSet(RegionChartDataList(), lf);
            // These system-wide strings travel with the chart data under fixed keys.
            dataSet.ExtraData.Add("Losses", GetLosses());
            dataSet.ExtraData.Add("Power", GetSuppliedPower());
            dataSet.ExtraData.Add("Load", GetSystemLoad());

            return dataSet;
        }
        #endregion
    }
}
