/*
 * Colors each line of a load-flow result by its worst phase loss, scaled per unit of line length.
 * The constructor captures the results' "Line" table and a range table. The range table is read
 * from settings when a count is stored under IniPath, and otherwise built by DefaultTheme.
 * LineStyle finds the line's row, takes the largest of LossPA, LossPB and LossPC, and multiplies
 * it by 1000 divided by the line length. It then returns the style of the first range whose upper
 * bound exceeds that figure. SetLegend titles the legend and lets the same range table list its
 * bands.
 */
using System.Data;
using RENVAREN.Display;
using RENVAREN.User;
using RENVAREN.Util;

namespace RENVAREN.Analysis.User
{
    /// <inheritdoc/>
    /// <summary>
    /// A class that inherits from <see cref="Theme"/> and provides
    /// utilities for coloring the lines.
    /// </summary>
    /// <seealso cref="Theme" />
    public class LoadFlowLineLossesTheme : Theme
    {
        #region Public Fields

        /// <summary>
        /// The ini path for this theme.
        /// </summary>
        public static string IniPath = "Results.Themes.Load_Flow.Line_Losses";

        #endregion

        #region Private Fields

        /// <summary>
        /// Results table that is searched by line ID on every LineStyle call.
        /// </summary>
        private DataTable mLineTable;
        /// <summary>
        /// Range table fixed at construction; the legend and the style lookup both read it, so they
        /// always show the same bands.
        /// </summary>
        private ThemeRangeInfo mInfo;

        #endregion

        #region Constructors

        /// <inheritdoc/>
        /// <summary>
        /// Initializes a new instance of the <see cref="T:DESS.Analysis.User.LoadFlowLineLossesTheme" /> class.
        /// </summary>
        /// <param name="results">The results.</param>
        public LoadFlowLineLossesTheme(UserResults results) :
            base(results.UserSystem)
        {
            mLineTable = results.BaseResults.Data.Tables["Line"];

            // The ".Number" key alone decides between stored ranges and the built-in defaults;
            // nothing else in the section is checked before FromIni reads it.
            XmlIni ini = new XmlIni();
            if (ini.Exists(IniPath + ".Number"))
                mInfo = ThemeRangeInfo.FromIni(ini, IniPath);
            else
                mInfo = DefaultTheme;
        }

        #endregion

        #region Public Properties

        /// <summary>
        /// Gets the default theme.
        /// </summary>
        /// <value>The default theme.</value>
        public static ThemeRangeInfo DefaultTheme
        {
            get
            {
                // Builds a new six-range table on every get, so a caller may change the result
                // without affecting later defaults. The bounds must ascend because the lookup
                // takes the first range whose bound exceeds the value. The 10E49 bound in the last
                // entry leaves no finite value unmatched.
                ThemeRangeInfo info = new ThemeRangeInfo(6);
                info.StyleType = typeof(LineStyle);
                info.SetRangeItem(0, "None", new LineStyle(1, null, global::System.Drawing.Color.Gray), .010);
                info.SetRangeItem(1, "Very Low", new LineStyle(1, null, global::System.Drawing.Color.Blue), .300);
                info.SetRangeItem(2, "Low", new LineStyle(2, null, global::System.Drawing.Color.LimeGreen), .600);
                info.SetRangeItem(3, "Medium", new LineStyle(2, null, global::System.Drawing.Color.Yellow), .900);
                info.SetRangeItem(4, "High", new LineStyle(3, null, global::System.Drawing.Color.Orange), 1.500);
                info.SetRangeItem(5, "Very High", new LineStyle(4, null, global::System.Drawing.Color.Red), 10E49);
                return info;
            }
        }

        /// <inheritdoc/>
        public override ThemeType ThemeType
        {
            get
            {
                return ThemeType.Lines;
            }
        }

        #endregion

        #region Public Methods

        /// <inheritdoc/>
        public override void SetLegend(Legend legend, ThemeType type)
        {
            legend.AddTitle("Line Losses (kW/km/ph)");

            mInfo.SetLegend(legend);
        }

        /// <inheritdoc/>
        public override LineStyle LineStyle(DessLine line)
        {
            float val;
            float maxVal = 0;

            // Only the first matching row is used; a line with no row falls back to the base class
            // style.
            DataRow[] rows = mLineTable.Select(string.Format("ID = '{0}'", line.ID));
            DataRow row = (rows.Length > 0) ? rows[0] : null;
            if (row == null)
                return (base.LineStyle(line));

            // Direct unboxing: each loss column must hold a boxed float, or the cast throws
            // InvalidCastException. Because maxVal starts at 0, negative phase values never raise
            // it.
            val = (float)row["LossPA"];
            if (val > maxVal)
                maxVal = val;
            val = (float)row["LossPB"];
            if (val > maxVal)
                maxVal = val;
            val = (float)row["LossPC"];
            if (val > maxVal)
                maxVal = val;
            
            for (int i = 0; i < mInfo.NumRanges; i++)
            {
                // Example: a largest phase loss of 0.45 on a line of length 1000 gives 1000 × 0.45
                // / 1000 = 0.45. That is not below 0.300 but is below 0.600, so range 2 ("Low") is
                // returned.
                if (1000f * maxVal / line.Length < (mInfo.GetUpperBound(i)))
                    return mInfo.GetStyle(i) as LineStyle;
            }
            // Reached when no upper bound exceeds the value, in which case the caller receives
            // null.
            return null;
        }

        #endregion
    }
}
