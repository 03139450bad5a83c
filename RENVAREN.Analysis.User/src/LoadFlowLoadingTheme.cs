/*
 * Colors each line of a load-flow result by its most heavily loaded phase. The constructor
 * captures the results' "Line" table and a range table. The range table comes from settings when
 * IniPath holds a ".Number" entry, and otherwise from DefaultTheme. LineStyle takes the largest of
 * LoadingA, LoadingB and LoadingC and returns the style of the first range whose upper bound
 * exceeds it. SetLegend titles the legend and fills it from the same range table, so the legend
 * matches the colors drawn.
 */
using RENVAREN.Display;
using RENVAREN.User;
using RENVAREN.Util;
using System.Data;

namespace RENVAREN.Analysis.User
{
    /// <inheritdoc/>
    /// <summary>
    /// A class that inherits from <see cref="Theme"/> and provides
    /// utilities for coloring the lines.
    /// </summary>
    /// <seealso cref="Theme" />
    public class LoadFlowLoadingTheme : Theme
    {
        #region Public Fields

        /// <summary>
        /// The ini path for this theme.
        /// </summary>
        public static string IniPath = "Results.Themes.Load_Flow.Loading";

        #endregion

        #region Private Fields

        /// <summary>
        /// Results table searched by line ID for every line that is styled.
        /// </summary>
        private DataTable mLineTable;
        /// <summary>
        /// Band definitions shared by SetLegend and LineStyle; they are set once in the
        /// constructor.
        /// </summary>
        private ThemeRangeInfo mInfo;

        #endregion

        #region Constructors

        /// <inheritdoc/>
        /// <summary>
        /// Initializes a new instance of the <see cref="T:DESS.Analysis.User.LoadFlowLoadingTheme" /> class.
        /// </summary>
        /// <param name="results">The results.</param>
        public LoadFlowLoadingTheme(UserResults results) :
            base(results.UserSystem)
        {
            mLineTable = results.BaseResults.Data.Tables["Line"];

            // A stored range count switches to the saved bands; without it the built-in defaults
            // apply.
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
                // Returns a new six-band table on each get. The bounds ascend so that the
                // first-match lookup yields contiguous bands: below 0.1, below 20, below 40, below
                // 60, below 100, and everything else.
                ThemeRangeInfo info = new ThemeRangeInfo(6);
                info.StyleType = typeof(LineStyle);
                info.SetRangeItem(0, "None", new LineStyle(1, null, global::System.Drawing.Color.Gray), 0.1);
                info.SetRangeItem(1, "Very Low", new LineStyle(1, null, global::System.Drawing.Color.Blue), 20);
                info.SetRangeItem(2, "Low", new LineStyle(1, null, global::System.Drawing.Color.Green), 40);
                info.SetRangeItem(3, "Medium", new LineStyle(2, null, global::System.Drawing.Color.Yellow), 60);
                info.SetRangeItem(4, "High", new LineStyle(2, null, global::System.Drawing.Color.Orange), 100);
                info.SetRangeItem(5, "Overloaded", new LineStyle(3, null, global::System.Drawing.Color.Red), 10E49);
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
            legend.AddTitle("Line Loading (%)");

            mInfo.SetLegend(legend);
        }

        /// <inheritdoc/>
        public override LineStyle LineStyle(DessLine line)
        {
            float val;
            float maxVal = 0;

            // Takes the first row whose ID matches; a line without a result row keeps the base
            // class style.
            DataRow[] rows = mLineTable.Select(string.Format("ID = '{0}'", line.ID));
            DataRow row = (rows.Length > 0) ? rows[0] : null;
            if (row == null)
                return (base.LineStyle(line));

            // The loading columns must hold boxed floats for these unboxing casts to succeed.
            // maxVal starts at 0, so the chosen value is never negative.
            val = (float)row["LoadingA"];
            if (val > maxVal)
                maxVal = val;
            val = (float)row["LoadingB"];
            if (val > maxVal)
                maxVal = val;
            val = (float)row["LoadingC"];
            if (val > maxVal)
                maxVal = val;
                        
            for (int i = 0; i < mInfo.NumRanges; i++)
            {
                // Example: loadings of 35, 72 and 50 give maxVal 72. 72 is not below 60 but is
                // below 100, so range 4 ("High") is returned.
                if (maxVal < (mInfo.GetUpperBound(i)))
                    return mInfo.GetStyle(i) as LineStyle;
            }

            // Only reached when the value is not below any upper bound; the caller then gets null.
            return null;
        }

        #endregion
    }
}
