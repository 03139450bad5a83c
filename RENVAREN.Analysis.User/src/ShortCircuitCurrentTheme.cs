/*
 * Colors each node of a short-circuit result by one of ten fault-current measures: the largest or
 * smallest across all fault types, or one fault type's maximum or minimum. The constructor
 * captures the "Node" table and loads the range table from IniPath or DefaultTheme. It then fixes
 * the measure, either from the themeChoice argument or, when that is negative, from a modal
 * dialog. NodeStyle switches on that measure to read or combine the current columns and returns
 * the first range whose upper bound exceeds the value. SetLegend titles the legend and lists the
 * same ranges.
 */
using System;
using RENVAREN.Display;
using RENVAREN.User;
using RENVAREN.Util;
using System.Data;

namespace RENVAREN.Analysis.User
{
    /// <inheritdoc />
    /// <summary>
    /// A class that inherits from <see cref="Theme" /> and provides
    /// utilities for coloring the nodes.
    /// </summary>
    /// <seealso cref="Theme" />
    public class ShortCircuitCurrentTheme : Theme
    {
        #region Public Fields

        /// <summary>
        /// The ini path.
        /// </summary>
        public static string IniPath = "Results.Themes.General_Short_Circuit.Current";
        #endregion

        #region Private Fields

        /// <summary>
        /// Node results table searched by node ID on each NodeStyle call.
        /// </summary>
        private DataTable mNodeTable;
        /// <summary>
        /// Current bands shared by NodeStyle and the legend.
        /// </summary>
        private ThemeRangeInfo mInfo;
        /// <summary>
        /// Selects the case in NodeStyle's switch. Values 0–4 are maximum measures and 5–9 are
        /// minimum measures, in the same order as the dialog's options.
        /// </summary>
        private int mThemeChoice;

        #endregion

        #region Constructors

        /// <inheritdoc />
        /// <summary>
        /// Initializes a new instance of the <see cref="T:DESS.Analysis.User.ShortCircuitCurrentTheme" /> class.
        /// </summary>
        /// <param name="results">The results.</param>
        /// <param name="themeChoice">The theme choice; a negative value asks the user.</param>
        public ShortCircuitCurrentTheme(UserResults results, int themeChoice) :
            base(results.UserSystem)
        {
            mNodeTable = results.BaseResults.Data.Tables["Node"];

            XmlIni ini = new XmlIni();
            if (ini.Exists(IniPath + ".Number"))
                mInfo = ThemeRangeInfo.FromIni(ini, IniPath);
            else
                mInfo = DefaultTheme;

            // Zero or above is taken as given without a range check.
            if (themeChoice >= 0)
                mThemeChoice = themeChoice;
            else
            {
                // The order of these ten options must stay aligned with the switch cases in
                // NodeStyle, because the chosen index is stored as the theme choice.
                FrmRadioButtons choiceFrm = new FrmRadioButtons("Choose Current Theme",
                    "Maximum Fault Current (all types)",
                    "Maximum Three-Phase Fault Current",
                    "Maximum Two-Phase-Ground Fault Current",
                    "Maximum Phase-Phase Fault Current",
                    "Maximum Phase-Ground Fault Current",
                    "Minimum Fault Current (all types)",
                    "Minimum Three-Phase Fault Current",
                    "Minimum Two-Phase-Ground Fault Current",
                    "Minimum Phase-Phase Fault Current",
                    "Minimum Phase-Ground Fault Current");
                choiceFrm.ShowDialog();
                // Read after the dialog closes. Any value outside 0–9 leaves val at 0 in
                // NodeStyle, which lands in the first range.
                mThemeChoice = choiceFrm.Choice;
            }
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
                // A new six-band table on each get, with ascending bounds. Currents below 10 fall
                // in "None", and the 10E49 bound catches any other finite current.
                ThemeRangeInfo info = new ThemeRangeInfo(6);
                info.StyleType = typeof(PointStyle);
                info.SetRangeItem(0, "None", new PointStyle("DessSym", 6, 35, global::System.Drawing.Color.LightGray), 10);
                info.SetRangeItem(1, "Very Low", new PointStyle("DessSym", 12, 35, global::System.Drawing.Color.Blue), 1000);
                info.SetRangeItem(2, "Low", new PointStyle("DessSym", 12, 35, global::System.Drawing.Color.Green), 2500);
                info.SetRangeItem(3, "Medium", new PointStyle("DessSym", 11, 35, global::System.Drawing.Color.Yellow), 5000);
                info.SetRangeItem(4, "High", new PointStyle("DessSym", 11, 35, global::System.Drawing.Color.Orange), 10000);
                info.SetRangeItem(5, "Very High", new PointStyle("DessSym", 10, 35, global::System.Drawing.Color.Red), 10E49);
                return info;
            }
        }

        /// <inheritdoc />
        public override ThemeType ThemeType
        {
            get
            {
                return ThemeType.Nodes;
            }
        }

        #endregion

        #region Public Methods

        /// <inheritdoc />
        public override void SetLegend(Legend legend, ThemeType type)
        {
            legend.AddTitle("Fault Current (A)");

            mInfo.SetLegend(legend);
        }

        /// <inheritdoc />
        public override PointStyle NodeStyle(DessNode node)
        {
            float val = 0;

            // Only the first matching row is used; nodes with no row keep the base class style.
            DataRow[] rows = mNodeTable.Select(string.Format("ID = '{0}'", node.ID));
            DataRow row = (rows.Length > 0) ? rows[0] : null;
            if (row == null)
                return (base.NodeStyle(node));

            // val starts at 0, so an unmatched choice value styles every node with a row using the
            // first range.
            switch(mThemeChoice)
            {
                case 0:
                    // Largest of the four maximum fault currents. All columns must hold boxed
                    // floats.
                    val = Math.Max(Math.Max((float)row["MaxThreePhaseCurr"], (float)row["MaxTwoPhaseGroundCurr"]),
                        Math.Max((float)row["MaxPhasePhaseCurr"], (float)row["MaxPhaseGroundCurr"]));
                    break;
                case 1:
                    val = (float)row["MaxThreePhaseCurr"];
                    break;
                case 2:
                    val = (float)row["MaxTwoPhaseGroundCurr"];
                    break;
                case 3:
                    val = (float)row["MaxPhasePhaseCurr"];
                    break;
                case 4:
                    val = (float)row["MaxPhaseGroundCurr"];
                    break;
                case 5:
                    // Smallest non-zero minimum: a zero running value is always replaced, and a
                    // later value replaces it only if it is positive and smaller. Example: 0,
                    // 1500, 1200 and 0 gives 0 → 1500 → 1200 → 1200. That falls below 2500, so
                    // range 2 ("Low") is returned.
                    val = (float)row["MinThreePhaseCurr"];
                    float temp = (float)row["MinTwoPhaseGroundCurr"];
                    if (val == 0 || (temp > 0 && temp < val))
                        val = temp;
                    temp = (float)row["MinPhasePhaseCurr"];
                    if (val == 0 || (temp > 0 && temp < val))
                        val = temp;
                    temp = (float)row["MinPhaseGroundCurr"];
                    if (val == 0 || (temp > 0 && temp < val))
                        val = temp;
                    break;
                case 6:
                    val = (float)row["MinThreePhaseCurr"];
                    break;
                case 7:
                    val = (float)row["MinTwoPhaseGroundCurr"];
                    break;
                case 8:
                    val = (float)row["MinPhasePhaseCurr"];
                    break;
                case 9:
                    val = (float)row["MinPhaseGroundCurr"];
                    break;
            }
            
            // Ranges are tested in index order, and the first upper bound above val wins.
            for (int i = 0; i < mInfo.NumRanges; i++)
            {
                if (val < (mInfo.GetUpperBound(i)))
                    return mInfo.GetStyle(i) as PointStyle;
            }

            // Returned when no range's upper bound exceeds the current.
            return null;
        }

        #endregion
    }
}
