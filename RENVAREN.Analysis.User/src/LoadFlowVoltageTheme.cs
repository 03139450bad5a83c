/*
 * Colors each node of a load-flow result by its lowest non-zero voltage expressed per unit of its
 * nominal voltage. The constructor captures the results' "Node" table and a range table, either
 * saved under IniPath or built by DefaultTheme. NodeStyle reads phase-to-ground columns for
 * secondary-layer nodes and phase-pair columns for all other nodes. It keeps the smallest non-zero
 * value and divides by NomVolt; for secondary-layer nodes it also applies the 1.7325 factor. The
 * result is matched against the ranges in order. SetLegend titles the legend and lists the same
 * ranges.
 */
using System;
using RENVAREN.Display;
using RENVAREN.User;
using RENVAREN.Util;
using System.Data;

namespace RENVAREN.Analysis.User
{
    /// <inheritdoc/>
    /// <summary>
    /// A class that inherits from <see cref="Theme"/> and provides
    /// utilities for coloring the nodes.
    /// </summary>
    /// <seealso cref="Theme" />
    public class LoadFlowVoltageTheme : Theme
    {
        #region Public Fields

        /// <summary>
        /// The ini path for this theme.
        /// </summary>
        public static string IniPath = "Results.Themes.Load_Flow.Voltage";

        #endregion

        #region Private Fields

        /// <summary>
        /// Node results table searched by node ID for each styled node.
        /// </summary>
        private DataTable mNodeTable;
        /// <summary>
        /// Voltage bands fixed at construction and shared by the legend and NodeStyle.
        /// </summary>
        private ThemeRangeInfo mInfo;

        #endregion

        #region Constructors

        /// <inheritdoc/>
        /// <summary>
        /// Initializes a new instance of the <see cref="T:DESS.Analysis.User.LoadFlowVoltageTheme" /> class.
        /// </summary>
        /// <param name="results">The results.</param>
        public LoadFlowVoltageTheme(UserResults results) :
            base(results.UserSystem)
        {
            mNodeTable = results.BaseResults.Data.Tables["Node"];

            XmlIni ini = new XmlIni();
            // The saved bands are used only if a ".Number" entry is present; otherwise the
            // defaults apply.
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
                // A new table on every get. Range 0 (below 0.01) catches nodes whose every phase
                // reads zero, because minVal then stays 0. The last bound, 10E49, catches every
                // other finite value.
                ThemeRangeInfo info = new ThemeRangeInfo(6);
                info.StyleType = typeof(PointStyle);
                info.SetRangeItem(0, "Deenergized", new PointStyle("DessSym", 6, 35, global::System.Drawing.Color.LightGray), .01);
                info.SetRangeItem(1, "Very Low", new PointStyle("DessSym", 12, 35, global::System.Drawing.Color.Blue), .875);
                info.SetRangeItem(2, "Low", new PointStyle("DessSym", 12, 35, global::System.Drawing.Color.Green), .925);
                info.SetRangeItem(3, "Acceptable", new PointStyle("DessSym", 11, 35, global::System.Drawing.Color.Yellow), .95);
                info.SetRangeItem(4, "Good", new PointStyle("DessSym", 11, 35, global::System.Drawing.Color.Orange), 1);
                info.SetRangeItem(5, "High", new PointStyle("DessSym", 10, 35, global::System.Drawing.Color.Red), 10E49);
                return info;
            }
        }

        /// <inheritdoc/>
        public override ThemeType ThemeType
        {
            get
            {
                return ThemeType.Nodes;
            }
        }

        #endregion

        #region Public Methods

        /// <inheritdoc/>
        public override void SetLegend(Legend legend, ThemeType type)
        {
            legend.AddTitle("Node Voltages (p.u.)");

            mInfo.SetLegend(legend);
        }

        /// <inheritdoc/>
        public override PointStyle NodeStyle(DessNode node)
        {
            float val;
            float minVal = 0;
            // Only the first matching row is read.
            DataRow[] rows = mNodeTable.Select(string.Format("ID = '{0}'", node.ID));
            DataRow row = (rows.Length > 0) ? rows[0] : null;
            // Unlike most themes here, a node with no result row gets a newly built light-gray
            // symbol rather than the base class style.
            if (row == null)
                return new PointStyle("DessSym", 6, 35, global::System.Drawing.Color.LightGray);

            if (node.LayerRef.Type == LayerType.Secondary)
            {
                //Use line to ground voltages
                val = (float)row["VoltA"];
                // Zero readings are skipped. minVal takes the first non-zero value, then any
                // smaller non-zero one, so it stays 0 only when all three are zero.
                if (val != 0 && (minVal == 0 || val < minVal))
                    minVal = val;
                val = (float)row["VoltB"];
                if (val != 0 && (minVal == 0 || val < minVal))
                    minVal = val;
                val = (float)row["VoltC"];
                if (val != 0 && (minVal == 0 || val < minVal))
                    minVal = val;
                // The multiplier 1.7325 / NomVolt is computed first, in float because one operand
                // is float. Example: minVal 114 with NomVolt 208 gives 114 × 1.7325 / 208 ≈
                // 0.9495. That is below 0.95, so range 3 ("Acceptable") is chosen.
                minVal *= (float)1.7325 / (int)row["NomVolt"];
            }
            else
            {
                //Use line to line voltages
                val = (float)row["VoltAB"];
                if (val != 0 && (minVal == 0 || val < minVal))
                    minVal = val;
                val = (float)row["VoltBC"];
                if (val != 0 && (minVal == 0 || val < minVal))
                    minVal = val;
                val = (float)row["VoltAC"];
                if (val != 0 && (minVal == 0 || val < minVal))
                    minVal = val;
                // NomVolt must hold a boxed int for the cast. The division is done in float.
                // Example: 12200 / 12470 ≈ 0.978 falls in range 4 ("Good").
                minVal /= (int)row["NomVolt"];
            }
            
            // The first range whose upper bound exceeds the per-unit value wins, so the bounds
            // must ascend.
            for (int i = 0; i < mInfo.NumRanges; i++)
            {
                if (minVal < (mInfo.GetUpperBound(i)))
                    return mInfo.GetStyle(i) as PointStyle;
            }

            // Returned when no bound exceeds the value.
            return null;
        }

        #endregion
    }
}
