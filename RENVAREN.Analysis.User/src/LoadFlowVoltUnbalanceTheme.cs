/*
 * Colors each node of a load-flow result by how far its phase voltages spread, as a percentage of
 * the largest one. The constructor captures the results' "Node" table and a range table, either
 * saved under IniPath or taken from DefaultTheme. NodeStyle first handles nodes with no result row
 * and nodes with fewer than two connected phases. It then picks phase or phase-pair voltage
 * columns by the node's layer type and computes (max − min) / max × 100. The result is matched to
 * the first range whose upper bound exceeds it. SetLegend titles the legend and lists the same
 * ranges.
 */
using System;
using RENVAREN.Display;
using RENVAREN.User;
using RENVAREN.Util;
using System.Data;

namespace RENVAREN.Analysis.User
{
    public class LoadFlowVoltUnbalanceTheme : Theme
    {
        #region Public Fields

        public static string IniPath = "Results.Themes.Load_Flow.Voltage_Unbalance";

        #endregion

        #region Private Fields

        /// <summary>
        /// Node results table, searched by node ID on each NodeStyle call.
        /// </summary>
        private DataTable mNodeTable;
        /// <summary>
        /// Unbalance bands used both for drawing and for the legend.
        /// </summary>
        private ThemeRangeInfo mInfo;

        #endregion

        #region Constructors
        
        public LoadFlowVoltUnbalanceTheme(UserResults results) :
            base(results.UserSystem)
        {
            mNodeTable = results.BaseResults.Data.Tables["Node"];

            // Stored bands replace the defaults only when a ".Number" entry exists under IniPath.
            XmlIni ini = new XmlIni();
            if (ini.Exists(IniPath + ".Number"))
                mInfo = ThemeRangeInfo.FromIni(ini, IniPath);
            else
                mInfo = DefaultTheme;
        }

        #endregion

        #region Public Properties
        
        public static ThemeRangeInfo DefaultTheme
        {
            get
            {
                // Range 0 has an upper bound of −0.001. A computed unbalance is never negative
                // while the largest voltage is positive, so with these defaults range 0 is only
                // reached through the fewer-than-two-phases shortcut.
                ThemeRangeInfo info = new ThemeRangeInfo(6);
                info.StyleType = typeof(PointStyle);
                info.SetRangeItem(0, "None", new PointStyle("DessSym", 6, 33, global::System.Drawing.Color.LightGray), -.001);
                info.SetRangeItem(1, "Very Low", new PointStyle("DessSym", 9, 33, global::System.Drawing.Color.Blue), .01);
                info.SetRangeItem(2, "Low", new PointStyle("DessSym", 10, 33, global::System.Drawing.Color.Green), 1);
                info.SetRangeItem(3, "Medium", new PointStyle("DessSym", 11, 33, global::System.Drawing.Color.Yellow), 5);
                info.SetRangeItem(4, "High", new PointStyle("DessSym", 12, 33, global::System.Drawing.Color.Orange), 10);
                info.SetRangeItem(5, "Extremely High", new PointStyle("DessSym", 13, 33, global::System.Drawing.Color.Red), 100);
                return info;
            }
        }
        
        public override ThemeType ThemeType
        {
            get
            {
                return ThemeType.Nodes;
            }
        }

        #endregion

        #region Public Methods
        
        public override void SetLegend(Legend legend, ThemeType type)
        {
            legend.AddTitle("Voltage Imbalance (%)");

            mInfo.SetLegend(legend);
        }
        
        public override PointStyle NodeStyle(DessNode node)
        {
            float valA;
            float valB;
            float valC;
            float minVal;
            float maxVal;
            float unbalance;

            // Uses the first row with a matching ID; nodes missing from the table get the base
            // class style.
            DataRow[] rows = mNodeTable.Select(string.Format("ID = '{0}'", node.ID));
            DataRow row = (rows.Length > 0) ? rows[0] : null;
            if (row == null)
                return (base.NodeStyle(node));
            // With fewer than two connected phases there is nothing to compare, so the node gets
            // range 0's style without reading any voltages.
            if (node.PhConnected.NumPhases() < 2)
                return mInfo.GetStyle(0) as PointStyle;
            if (node.LayerRef.Type == LayerType.Secondary)
            {
                //Use line to ground voltages
                valA = (float)row["VoltA"];
                // The minimum starts at phase A even if that value is zero. A later non-zero value
                // replaces a zero minimum, so de-energized phases after A are skipped. Example: A
                // = 0, B = 118, C = 122 gives minVal 118.
                minVal = valA;
                valB = (float)row["VoltB"];
                if (valB != 0 && (minVal == 0 || valB < minVal))
                    minVal = valB;
                valC = (float)row["VoltC"];
                if (valC != 0 && (minVal == 0 || valC < minVal))
                    minVal = valC;
                // The maximum includes zero phases, but they never exceed a positive voltage.
                maxVal = Math.Max(Math.Max(valA, valB), valC);
            }
            else
            {
                //Use line to line voltages
                valA = (float)row["VoltAB"];
                minVal = valA;
                valB = (float)row["VoltBC"];
                if (valB != 0 && (minVal == 0 || valB < minVal))
                    minVal = valB;
                valC = (float)row["VoltAC"];
                if (valC != 0 && (minVal == 0 || valC < minVal))
                    minVal = valC;
                maxVal = Math.Max(Math.Max(valA, valB), valC);
            }

            // Continuing the example: (122 − 118) / 122 × 100 ≈ 3.28. That is not below 1 but is
            // below 5, so range 3 ("Medium") is returned.
            unbalance = (maxVal - minVal) / maxVal * 100f;
            for (int i = 0; i < mInfo.NumRanges; i++)
            {
                if (unbalance < (mInfo.GetUpperBound(i)))
                    return mInfo.GetStyle(i) as PointStyle;
            }

            // Reached only when no range bound exceeds the unbalance.
            return null;
        }

        #endregion
    }
}
