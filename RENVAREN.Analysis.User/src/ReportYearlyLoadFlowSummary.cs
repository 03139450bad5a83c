/*
 * Builds the annual load flow summary report from the first row of the "System" table.
 * CreateReport writes an HTML page containing a timestamp, the analysis properties taken from a
 * SubReportProperties report, and tables of power, load and loss figures. GetData packages the
 * same row as two chart series and hands them to a ChartDataSet, which also keeps the whole table
 * for CSV export. The first series holds power and load levels from GetPowerData, and the second
 * holds average losses from GetLossesData. Every read casts cells directly to float or int, so the
 * row's columns must hold exactly those types.
 */
using System;
using System.Collections.Generic;
using System.Data;
using RENVAREN.BaseUI;
using RENVAREN.Detailed;
using RENVAREN.Util;
using RENVAREN.User;
namespace RENVAREN.Analysis.User
{
    /// <summary>
    /// Every method here reads Rows[0] of Data.Tables["System"], so a missing or empty System table
    /// makes it throw before any output is produced.
    /// </summary>
    public class ReportYearlyLoadFlowSummary : BaseReport
    {
        public ReportYearlyLoadFlowSummary(UserSystem system, DataSet data)
            : base(system, data) 
        { 
        }

        /// <summary>
        /// Sections are written in a fixed order, and each table is closed with EndTable before the
        /// next Line separator; the last section ends without a separator.
        /// </summary>
        protected override void CreateReport(Html doc)
        {
            DataTable table = Data.Tables["System"];
            DataRow row = table.Rows[0];

            doc.Text("h1", "Annual Load Flow System Summary");
            // The timestamp is the moment the report is generated, in the current culture's long
            // date and time formats, and does not come from the data.
            doc.Text("p", DateTime.Now.ToLongDateString() + "  " + DateTime.Now.ToLongTimeString());
            doc.Line();

            // Manager is copied before ReportBody runs because SubReportProperties reads
            // Manager.UnitPreferences whenever a Temperature property is present.
            BaseReport sub = new SubReportProperties(this.System, this.Data);
            sub.Manager = this.Manager;
            
            doc.Text("h2", "Analysis Properties");
            doc.Raw(sub.ReportBody());
            doc.Line();

            // The pattern #,###,##0 rounds to whole numbers and groups thousands, so 1234567.6
            // prints as 1,234,568 and zero prints as 0; the unit suffix is literal text.
            string p = "{0:#,###,##0} kW";
            string q = "{0:#,###,##0} kVAr";
            string w = "{0:#,###,##0} Mwh";
            // Unboxing with (float) throws InvalidCastException unless the cell holds exactly a
            // float, so a double column would fail here. Dividing by 1000 scales each total for
            // the Mwh label: a stored 2,500,000 becomes 2,500 and prints as 2,500 Mwh.
            float realEnergy = (float)row["RealEnergy"];
            realEnergy /= 1000;
            float loadEnergy = (float)row["LoadEnergy"];
            loadEnergy /= 1000;
            float lineLossEnergy = (float)row["LineLossEnergy"];
            lineLossEnergy /= 1000;
            float dtsLossEnergy = (float)row["DTSeriesLossEnergy"];
            dtsLossEnergy /= 1000;
            float dtshLossEnergy = (float)row["DTShuntLossEnergy"];
            dtshLossEnergy /= 1000;
            float ptsLossEnergy = (float)row["PTSeriesLossEnergy"];
            ptsLossEnergy /= 1000;
            float ptshLossEnergy = (float)row["PTShuntLossEnergy"];
            ptshLossEnergy /= 1000;
            
            doc.Text("h2", "Power");
            doc.BeginTable();
            // Power rows have four cells: label, real value, an empty spacer and reactive value;
            // the energy row has only two.
            doc.TableRow(new string[] {
                "Maximum Power:", string.Format(p, row["MaxRealPower"]),"", string.Format(q, row["MaxReactPower"]) });
            doc.TableRow(new string[] {
                "Minimum Power:", string.Format(p, row["MinRealPower"]),"", string.Format(q, row["MinReactPower"]) });
            doc.TableRow(new string[] {
                "Average Power:", string.Format(p, row["AvgRealPower"]),"", string.Format(q, row["AvgReactPower"]) });
            doc.TableRow(new string[] {
                "Annual Real Energy:", string.Format(w, realEnergy) });
            doc.EndTable();
            doc.Line();

            doc.Text("h2", "Maximum Power");
            doc.BeginTable();
            doc.TableRow(new string[] {
                "Maximum Power-Hour:", string.Format("{0:00}:00", row["MaxPowerHour"]) });
            doc.TableRow(new string[] {
                "Maximum Power-Day:", Week.IndexToDescription((int)row["MaxPowerDay"]) });
            doc.TableRow(new string[] {
                "Maximum Power-Month:", Season.IndexToDescription((int)row["MaxPowerMonth"]) });
            doc.EndTable();
            doc.Line();

            doc.Text("h2", "Loads");
            doc.BeginTable();
            // Load rows mirror the power rows, but use a single-space spacer cell.
            doc.TableRow(new string[] {
                "Maximum Load:", string.Format(p, row["MaxRealLoad"]), " ", string.Format(q, row["MaxReactLoad"]) });
            doc.TableRow(new string[] {
                "Minimum Load:", string.Format(p, row["MinRealLoad"]), " ", string.Format(q, row["MinReactLoad"]) });
            doc.TableRow(new string[] {
                "Average Load:", string.Format(p, row["AvgRealLoad"]), " ", string.Format(q, row["AvgReactLoad"]) });
            doc.TableRow(new string[] {
                "Annual Load Energy:", string.Format(w, loadEnergy) });
            doc.EndTable();
            doc.Line();

            doc.Text("h2", "Line Losses");
            doc.BeginTable();
            // Loss sections show real power only; no reactive column is read for any loss.
            doc.TableRow(new string[] {
                "Maximum Losses:", string.Format(p, row["MaxRealLineLoss"]) });
            doc.TableRow(new string[] {
                "Minimum Losses:", string.Format(p, row["MinRealLineLoss"]) });
            doc.TableRow(new string[] {
                "Average Losses:", string.Format(p, row["AvgRealLineLoss"]) });
            doc.TableRow(new string[] {
                "Annual Line Energy Loss:", string.Format(w, lineLossEnergy) });
            doc.EndTable();
            doc.Line();

            doc.Text("h2", "Distribution Series Loss");
            doc.BeginTable();
            doc.TableRow(new string[] {
                "Maximum Loss:", string.Format(p, row["MaxRealDTSeriesLoss"]) });
            doc.TableRow(new string[] {
                "Minimum Loss:", string.Format(p, row["MinRealDTSeriesLoss"]) });
            doc.TableRow(new string[] {
                "Average Loss:", string.Format(p, row["AvgRealDTSeriesLoss"]) });
            doc.TableRow(new string[] {
                "Annual Energy Loss:", string.Format(w, dtsLossEnergy) });
            doc.EndTable();
            doc.Line();

            doc.Text("h2", "Distribution Shunt Loss");
            doc.BeginTable();
            doc.TableRow(new string[] {
                "Maximum Loss:", string.Format(p, row["MaxRealDTShuntLoss"]) });
            doc.TableRow(new string[] {
                "Minimum Loss:", string.Format(p, row["MinRealDTShuntLoss"]) });
            doc.TableRow(new string[] {
                "Average Loss:", string.Format(p, row["AvgRealDTShuntLoss"]) });
            doc.TableRow(new string[] {
                "Annual Energy Loss:", string.Format(w, dtshLossEnergy) });
            doc.EndTable();
            doc.Line();

            doc.Text("h2", "Power Transformer Series");
            doc.BeginTable();
            doc.TableRow(new string[] {
                "Maximum Loss:", string.Format(p, row["MaxRealPTSeriesLoss"]) });
            doc.TableRow(new string[] {
                "Minimum Loss:", string.Format(p, row["MinRealPTSeriesLoss"]) });
            doc.TableRow(new string[] {
                "Average Loss:", string.Format(p, row["AvgRealPTSeriesLoss"]) });
            doc.TableRow(new string[] {
                "Annual Power Energy Loss:", string.Format(w, ptsLossEnergy) });
            doc.EndTable();
            doc.Line();

            doc.Text("h2", "Power Tranformer Shunt Loss");
            doc.BeginTable();
            doc.TableRow(new string[] {
                "Maximum Loss:", string.Format(p, row["MaxRealPTShuntLoss"]) });
            doc.TableRow(new string[] {
                "Minimum Loss:", string.Format(p, row["MinRealPTShuntLoss"]) });
            doc.TableRow(new string[] {
                "Average Loss:", string.Format(p, row["AvgRealPTShuntLoss"]) });
            doc.TableRow(new string[] {
                "Power Shunt Energy Loss:", string.Format(w, ptshLossEnergy) });
            doc.EndTable();
        }

        /// <summary>
        /// Delegates to a new SubReportProperties with the same Manager, so the returned list
        /// matches the Analysis Properties section written by CreateReport.
        /// </summary>
        public override List<AnalysisProperty> GetAnalysisProperties()
        {
            BaseReport sub = new SubReportProperties(this.System, this.Data);
            sub.Manager = this.Manager;            
            return sub.GetAnalysisProperties();
        }

        /// <summary>
        /// Builds one chart item per loss category, valued at that category's average real loss.
        /// Its tooltip lists min, average, max and annual energy, in that order, which differs from
        /// the max, min, average order of the tables.
        /// </summary>
        private IList<BindingDataItem> GetLossesData()
        {
            List<BindingDataItem> losses = new List<BindingDataItem>();
            DataRow row = Data.Tables["System"].Rows[0];
            
            string format = "Min:\t{0:#,###,##0} kW\n" +
                "Average:\t{1:#,###,##0} kW\nMax:\t{2:#,###,##0} kW\nEnergy:\t{3:#,###,##0} Mwh";
            // Only the energy argument is cast and scaled; min, average and max are passed as
            // boxed cells and formatted as stored, so an energy of 1,200,000 shows as 1,200 Mwh.
            string tip = string.Format(format, row["MinRealLineLoss"], row["AvgRealLineLoss"], 
                row["MaxRealLineLoss"], (float)row["LineLossEnergy"]/1000.0f);
            losses.Add(new ChartData((float)row["AvgRealLineLoss"], "Line", tip));

            tip = string.Format(format, row["MinRealDTSeriesLoss"], row["AvgRealDTSeriesLoss"],
                row["MaxRealDTSeriesLoss"], (float)row["DTSeriesLossEnergy"]/1000.0f);
            losses.Add(new ChartData((float)row["AvgRealDTSeriesLoss"], "Distribution Series", tip));

            tip = string.Format(format, row["MinRealDTShuntLoss"], row["AvgRealDTShuntLoss"],
                row["MaxRealDTShuntLoss"], (float)row["DTShuntLossEnergy"]/1000.0f);
            losses.Add(new ChartData((float)row["AvgRealDTShuntLoss"], "Distribution Shunt", tip));

            tip = string.Format(format, row["MinRealPTSeriesLoss"], row["AvgRealPTSeriesLoss"],
                row["MaxRealPTSeriesLoss"], (float)row["PTSeriesLossEnergy"]/1000.0f);
            losses.Add(new ChartData((float)row["AvgRealPTSeriesLoss"], "Power Transformer Series", tip));

            tip = string.Format(format, row["MinRealPTShuntLoss"], row["AvgRealPTShuntLoss"],
                row["MaxRealPTShuntLoss"], (float)row["PTShuntLossEnergy"]/1000.0f);
            losses.Add(new ChartData((float)row["AvgRealPTShuntLoss"], "Power Transformer Shunt", tip));

            return losses;
        }

        /// <summary>
        /// Returns six items, three power levels followed by three load levels, each group in min,
        /// average, max order.
        /// </summary>
        private IList<BindingDataItem> GetPowerData()
        {
            List<BindingDataItem> power = new List<BindingDataItem>();
            DataRow row = Data.Tables["System"].Rows[0];
            string format = "{0:#,###,##0} kW {1:#,###,##0} kVAr";
            string energy = "{0:#,###,##0} Mwh";
            
            // One tooltip string is built per group and shared by its three items, so hovering any
            // power bar shows all the power statistics.
            string tip = string.Format("Min:\t" + format, row["MinRealPower"], row["MinReactPower"]) + "\n";
            tip += string.Format("Average:\t" + format, row["AvgRealPower"], row["AvgReactPower"]) + "\n";
            tip += string.Format("Max:\t" + format, row["MaxRealPower"], row["MaxReactPower"]) + "\n";
            // The energy line has no trailing newline and ends the tooltip.
            tip += string.Format("Energy:\t" + energy, (float)row["RealEnergy"] / 1000.0f);
            
            power.Add(new ChartData((float)row["MinRealPower"], "Min Power", tip));
            power.Add(new ChartData((float)row["AvgRealPower"], "Average Power", tip));
            power.Add(new ChartData((float)row["MaxRealPower"], "Max Power", tip));

            tip = string.Format("Min:\t" + format, row["MinRealLoad"], row["MinReactLoad"]) + "\n";
            tip += string.Format("Average:\t" + format, row["AvgRealLoad"], row["AvgReactLoad"]) + "\n";
            tip += string.Format("Max:\t" + format, row["MaxRealLoad"], row["MaxReactLoad"]) + "\n";
            tip += string.Format("Energy:\t" + energy, (float)row["LoadEnergy"]/1000.0f);

            power.Add(new ChartData((float)row["MinRealLoad"], "Min Load", tip));
            power.Add(new ChartData((float)row["AvgRealLoad"], "Average Load", tip));
            power.Add(new ChartData((float)row["MaxRealLoad"], "Max Load", tip));

            return power;
        }
        
        /// <summary>
        /// Power data is passed as the first set and losses as the second, and the System table
        /// goes along for CSV export.
        /// </summary>
        protected override BindingDataSet GetData()
        {
            return new ChartDataSet(GetPowerData(), GetLossesData(), Data.Tables["System"]);
        }


        /// <summary>
        /// Pairs the two chart series with the raw table, so ToCSV writes the table's rows rather
        /// than the chart items.
        /// </summary>
        public class ChartDataSet : BindingDataSet
        {
            private DataTable table;
            public ChartDataSet(IList<BindingDataItem> set1, IList<BindingDataItem> set2, DataTable t)
                : base(set1, set2)
            {
                ReportTitle = "Annual Load Flow System Summary";
                table = t;
            }

            protected override string ToCSV()
            {
                // Phases comes from the base data set and is passed unchanged to the text
                // conversion.
                return DataToText.TableToText(table, TextFormat.CSV, Phases);
            }
        }

        /// <summary>
        /// Holds one chart point: YValue is the bar height, Category its label and ToolTip the
        /// hover text built by GetPowerData or GetLossesData.
        /// </summary>
        public class ChartData : BindingDataItem
        {
            public float YValue { get; set; }
            public string Category {get; set;}
            public string ToolTip {get; set;}
            public ChartData(float y, string c, string t)
            {
                YValue = y;
                Category = c;
                ToolTip = t;
            }
        }
    }
}
