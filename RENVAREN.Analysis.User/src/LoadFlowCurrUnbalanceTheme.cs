/*
 * Colors each line by a rate computed from its load-flow phase currents, choosing one of several
 * ranges. The constructor takes the results' Line table and loads the ranges from the ini settings
 * when a range count is stored there, otherwise from six built-in bands. LineStyle finds the
 * line's row by ID, and SetLegend lists the same ranges under a title. Lines without a row keep
 * the base style, and lines with fewer than two phases get the first range.
 */
using System;
using System.Data;
using System.Drawing;

using RENVAREN.Display;
using RENVAREN.User;
using RENVAREN.Util;

namespace RENVAREN.Analysis.User {

    /// <summary>
    /// Theme for LoadFlow Current Unbalance
    /// </summary>
    public class LoadFlowCurrUnbalanceTheme : Theme {

        /// <summary>
        /// Ini file path for visualize settings
        /// </summary>
        public static string IniPath = "Results.Themes.Load_Flow.Current_Unbalance";

        /// <summary>
        /// A new ThemeRangeInfo is built on each get; LineStyle picks the first range whose upper
        /// bound exceeds the rate, so the last bound of 1e+50 catches any larger value.
        /// </summary>
        public static ThemeRangeInfo DefaultTheme {
            get {
                ThemeRangeInfo info = new ThemeRangeInfo(6);
                info.StyleType = typeof(LineStyle);
                info.SetRangeItem(0, "None", new LineStyle(1, null, Color.Gray), 0.1);
                info.SetRangeItem(1, "Low", new LineStyle(2, null, Color.Blue), 1);
                info.SetRangeItem(2, "Medium", new LineStyle(2, null, Color.Green), 10);
                info.SetRangeItem(3, "High", new LineStyle(3, null, Color.Yellow), 40);
                info.SetRangeItem(4, "Very High", new LineStyle(3, null, Color.Orange), 80);
                info.SetRangeItem(5, "Extremely High", new LineStyle(4, null, Color.Red), 1e+50);
                return info;
            }
        }

        private DataTable mLineTable;
        private ThemeRangeInfo mInfo;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="results">LoadFlow results</param>
        public LoadFlowCurrUnbalanceTheme(UserResults results)
            : base(results.UserSystem) {

            mLineTable = results.BaseResults.Data.Tables["Line"];

            XmlIni ini = new XmlIni();
            // Ini ranges are used only when the Number key exists under the path.
            if (ini.Exists(IniPath + ".Number"))
                mInfo = ThemeRangeInfo.FromIni(ini, IniPath);
            else
                mInfo = DefaultTheme;
        }

        public override ThemeType ThemeType { get { return ThemeType.Line; } }

        public override void SetLegend(Legend legend, ThemeType type) {

            legend.AddTitle("Current Imbalance (%)");
            mInfo.SetLegend(legend);
        }

        public override LineStyle LineStyle(DessLine line) {
            DataRow[] rows = mLineTable.Select(string.Format("ID = '{0}'", line.ID));
            DataRow curRow = (rows.Length > 0) ? rows[0] : null;
            if (curRow == null)
                return base.LineStyle(line);
            // Lines with fewer than two phases go straight to the first range, without computing a
            // rate.
            if (((Line)line).PhConnected.NumPhases() < 2)
                return mInfo.GetStyle(0) as LineStyle;

            float ia = (float)curRow["CurrA"];
            // min ends as the smallest nonzero current: e.g. ia=0, ib=50, ic=40 replaces 0 with
            // 50, then 40.
            float min = ia;
            float ib = (float)curRow["CurrB"];
            if (min == 0 || ib > 0 && ib < min)
                min = ib;
            float ic = (float)curRow["CurrC"];
            if (min == 0 || ic > 0 && ic < min)
                min = ic;
            float max = Math.Max(Math.Max(ia, ib), ic);
            // Rate is (max² − min²) times the real part of PositiveImp over 1000; e.g. max 50, min
            // 40, real part 0.5 gives 900 × 0.5 / 1000 = 0.45, which falls in the default Low
            // band.
            float rate = (max * max - min * min) * (float)((Line)line).ConductorRef.PositiveImp.Re / 1000;
            for (int i = 0; i < mInfo.NumRanges; ++i)
                if (rate < mInfo.GetUpperBound(i))
                    return mInfo.GetStyle(i) as LineStyle;
            return null; // should not reach here
        }
    }
}
