/*
 * Renders yearly load-flow current and loading statistics for each DessLine in the "Line" table,
 * both as an HTML table and as CSV items. CreateReport writes a title, a timestamp and the
 * analysis properties taken from a SubReportProperties sub-report. It then writes three rows per
 * line, one per phase, with current and loading maxima, minima and averages and the hour, day and
 * month when loading peaked and bottomed. GetData goes through FormatData, which walks the same
 * ID-sorted view and wraps each row in a TableData whose nested Phase and TimePeriod objects each
 * print their own CSV fields.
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
    public class ReportYearlyLoadFlowLineLoading : BaseReport
    {
        public ReportYearlyLoadFlowLineLoading(UserSystem system, DataSet data) :
            base(system, data)
        { }

        protected override void CreateReport(Html doc)
        {
            doc.Text("h1", "Annual Load Flow Line Loading and Current");
            doc.Text("p", DateTime.Now.ToLongDateString() + "  " + DateTime.Now.ToLongTimeString());
            doc.Line();

            // The sub-report is built over this report's system and data, and Manager is copied
            // onto it before ReportBody runs so it renders with the same manager.
            BaseReport subReport = new SubReportProperties(this.System, this.Data);
            subReport.Manager = this.Manager;
            doc.Text("h2", "Analysis Properties");
            doc.Raw(subReport.ReportBody());

            doc.Line();

            DataTable table = Data.Tables["Line"];
            DataView view = new DataView(table);

            // An empty filter keeps every row, sorting on ID gives ascending line order, and
            // CurrentRows leaves out deleted rows while showing modified ones at their current
            // values.
            view.RowFilter = "";
            view.Sort = "ID";
            view.RowStateFilter = DataViewRowState.CurrentRows;

            doc.BeginTable();
            // Holds the stripe colour; it flips only after a line is written, so lines skipped
            // below do not break the alternation.
            bool even = true;

            // The header has eleven columns: label, phase, three current statistics, three loading
            // statistics, a caption cell, and the max and min time cells that the three phase rows
            // fill in.
            doc.TableRowCss("header", "Line ID:", "", "Max Current:", "Min Current:", "Avg Current:", "Max Loading:", "Min Loading:", "Avg Loading:", "", "Max Loading:", "Min Loading:");

            foreach (DataRowView row in view)
            {
                // This is an unboxing cast, so the ID column must hold int values; a DBNull or a
                // value of another type throws InvalidCastException.
                int id = (int)row["ID"];
                // Rows whose system line is not a DessLine produce no output.
                DessLine line = System.Lines[id] as DessLine;
                if (line == null)
                    continue;

                string rowCss = (even) ? "" : "gray";

                // "#0.#####" keeps at least one integer digit and up to five decimals, so
                // 12.3456789 becomes "12.34568 A" and 0.5 becomes "0.5 A".
                string flt1 = "{0:#0.#####} A";
                string flt2 = "{0:#0.#####} %";

                // The A row carries the hour of maximum and minimum loading; "##" prints no digits
                // for zero, so hour 7 shows "7:00" and hour 0 shows ":00".
                doc.TableRowCss(rowCss, line.Label, " A",
                    string.Format(flt1, row["MaxCurrentA"]),
                    string.Format(flt1, row["MinCurrentA"]),
                    string.Format(flt1, row["AvgCurrentA"]),
                    string.Format(flt2, row["MaxLoadingA"]),
                    string.Format(flt2, row["MinLoadingA"]),
                    string.Format(flt2, row["AvgLoadingA"]),
                    "Hour:",
                    string.Format("{0:##}:00", row["MaxLoadingHour"]),
                    string.Format("{0:##}:00", row["MinLoadingHour"]));
                // The B row carries the weekday of each extreme, turned into text from its int
                // index by Week.IndexToDescription.
                doc.TableRowCss(rowCss, "", "B",
                    string.Format(flt1, row["MaxCurrentB"]),
                    string.Format(flt1, row["MinCurrentB"]),
                    string.Format(flt1, row["AvgCurrentB"]),
                    string.Format(flt2, row["MaxLoadingB"]),
                    string.Format(flt2, row["MinLoadingB"]),
                    string.Format(flt2, row["AvgLoadingB"]),
                    "Day:",
                    Week.IndexToDescription((int)row["MaxLoadingDay"]),
                    Week.IndexToDescription((int)row["MinLoadingDay"]));
                // The C row carries the month of each extreme, turned into text by
                // Season.IndexToDescription.
                doc.TableRowCss(rowCss, "", "C",
                    string.Format(flt1, row["MaxCurrentC"]),
                    string.Format(flt1, row["MinCurrentC"]),
                    string.Format(flt1, row["AvgCurrentC"]),
                    string.Format(flt2, row["MaxLoadingC"]),
                    string.Format(flt2, row["MinLoadingC"]),
                    string.Format(flt2, row["AvgLoadingC"]),
                    "Month:",
                    Season.IndexToDescription((int)row["MaxLoadingMonth"]),
                    Season.IndexToDescription((int)row["MinLoadingMonth"]));

                even = !even;
            }

            doc.EndTable();
        }

        /// <summary>
        /// Delegates to a fresh SubReportProperties over the same system, data and Manager, so the
        /// list matches the properties printed in the HTML body.
        /// </summary>
        public override List<BaseReport.AnalysisProperty> GetAnalysisProperties()
        {
            BaseReport report = new SubReportProperties(this.System, this.Data);
            report.Manager = this.Manager;

            return report.GetAnalysisProperties();
        }

        /// <summary>
        /// Builds the CSV items from the same sorted view. Rows with no matching DessLine are
        /// dropped, as in the HTML path.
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
                // This is the same DessLine test that CreateReport uses, written as a type check,
                // so the CSV and the HTML list the same lines.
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
        /// The header holds {0} to {2} placeholders. Its 25 fields must stay in step with ToCsvRow:
        /// the ID, nine current values, nine loading values, then the max and min hour, day and
        /// month.
        /// </summary>
        public class TableDataSet : BindingDataSet
        {
            public TableDataSet(IList<BindingDataItem> set1)
                : base(set1, null)
            {
                ReportTitle = "Annual Load Flow Line Loading and Current Report";
                CSVHeaders = "ID,MaxCurrent{0},MinCurrent{0},AvgCurrent{0},MaxCurrent{1},MinCurrent{1},AvgCurrent{1},MaxCurrent{2},MinCurrent{2},AvgCurrent{2},MaxLoading{0},MinLoading{0},AvgLoading{0},MaxLoading{1},MinLoading{1},AvgLoading{1},MaxLoading{2},MinLoading{2},AvgLoading{2},MaxHour,MaxDay,MaxMonth,MinHour,MinDay,MinMonth\n";
            }
        }

        /// <summary>
        /// Produces one CSV record per line: the ID, then for phases A to C the current max, min
        /// and average, then the loading max, min and average, then the two periods.
        /// </summary>
        public class TableData : BindingLineDataItem
        {
            public Phase CurrA { get; set; }
            public Phase CurrB { get; set; }
            public Phase CurrC { get; set; }

            public Phase LoadA { get; set; }
            public Phase LoadB { get; set; }
            public Phase LoadC { get; set; }

            public TimePeriod MaxPeriod { get; set; }
            public TimePeriod MinPeriod { get; set; }

            /// <summary>
            /// The line must be a DessLine, which FormatData checks before calling; otherwise the
            /// Name read throws NullReferenceException.
            /// </summary>
            public TableData(DataRowView row, Line line)
            {
                ID = line.ID;
                Name = (line as DessLine).Name;

                CurrA = new Phase(row, "CurrentA");
                CurrB = new Phase(row, "CurrentB");
                CurrC = new Phase(row, "CurrentC");

                LoadA = new Phase(row, "LoadingA");
                LoadB = new Phase(row, "LoadingB");
                LoadC = new Phase(row, "LoadingC");

                MaxPeriod = new TimePeriod(row, "Max");
                MinPeriod = new TimePeriod(row, "Min");
            }

            /// <summary>
            /// Nine format slots expand into 25 fields, because each Phase and each TimePeriod
            /// prints three comma-separated values: 1 + 6×3 + 2×3 = 25.
            /// </summary>
            public override string ToCsvRow()
            {
                return string.Format("{0},{1},{2},{3},{4},{5},{6},{7},{8}\n",
                ID,
                CurrA, CurrB, CurrC,
                LoadA, LoadB, LoadC,
                MaxPeriod, MinPeriod
                );
            }

            /// <summary>
            /// Hour stays a raw int, while Day and Month are mapped to DayType and MonthType, so
            /// the CSV shows what those types print rather than the stored indexes.
            /// </summary>
            public class TimePeriod
            {
                public int Hour { get; set; }
                public DayType Day { get; set; }
                public MonthType Month { get; set; }

                public TimePeriod(DataRowView row, string type)
                {
                    // type is "Max" or "Min", so this reads MaxLoadingHour, MaxLoadingDay and
                    // MaxLoadingMonth, or the Min counterparts.
                    Hour = (int)row[type + "LoadingHour"];
                    Day = Week.IndexToDay((int)row[type + "LoadingDay"]);
                    Month = Season.IndexToMonth((int)row[type + "LoadingMonth"]);
                }
                public override string ToString()
                {
                    return Hour + "," + Day + "," + Month;
                }
            }

            /// <summary>
            /// The unboxing casts need the Max, Min and Avg columns to hold float (Single) values.
            /// ToString uses the invariant culture so the decimal separator is always a period,
            /// never a comma that would split a CSV field.
            /// </summary>
            public class Phase
            {
                public float Max { get; set; }
                public float Min { get; set; }
                public float Average { get; set; }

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
