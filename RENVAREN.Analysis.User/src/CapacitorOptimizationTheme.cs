////////////////////////////////////////////////////////////////////////////////////////////////////
// Dess Analysis User Theme - Capacitor Optimization Theme
// Generates theme from results
////////////////////////////////////////////////////////////////////////////////////////////////////

using System.Data;
using System.Drawing;

using RENVAREN.Display;
using RENVAREN.User;
using RENVAREN.Util;

namespace RENVAREN.Analysis.User {

    /// <summary>
    /// summary description for the Capacitor optimization theme
    /// </summary>
    public class CapacitorOptimizationTheme : Theme {

        /// <summary>
        /// Settings keys read from XmlIni in the constructor; each has a matching default style
        /// string below, used when the key has no value.
        /// </summary>
        public static string PathSinglePhaseLine = "Results.Themes.Capacitor_Optimization.SinglePhaseLine";
        public static string PathNewCap = "Results.Themes.Capacitor_Optimization.NewCapacitor";
        public static string PathSinglePhase = "Results.Themes.Capacitor_Optimization.SinglePhase";

        public static string DefaultSinglePhaseLine = "Line|width:1|dashes:1,1|color:dddddd";
        public static string DefaultNewCap = "Point|size:16|font:DessSym|symbol:39|color:ffff00";
        public static string DefaultSinglePhase = "Point|size:5|font:DessSym|symbol:37|color:dddddd";

        private DataTable mNewCapTab;
        private LineStyle mSinglePhaseLineStyle;
        private PointStyle mNewCapStyle;
        private PointStyle mSinglePhaseStyle;

        public CapacitorOptimizationTheme(UserResults results)
            : base(results.UserSystem) {

            // NodeStyle selects rows of this results table by NodeID and counts them, so one node
            // can match several rows.
            mNewCapTab = results.BaseResults.Data.Tables["NewCapacitor"];
            XmlIni ini = new XmlIni();
            // Each style is read and parsed once here, from the ini value at its path or else the
            // default string, and then reused for every element drawn.
            mSinglePhaseLineStyle = RENVAREN.Display.LineStyle.Parse(ini.GetSetting(PathSinglePhaseLine, DefaultSinglePhaseLine));
            mNewCapStyle = PointStyle.Parse(ini.GetSetting(PathNewCap, DefaultNewCap));
            mSinglePhaseStyle = PointStyle.Parse(ini.GetSetting(PathSinglePhase, DefaultSinglePhase));
        }

        public override ThemeType ThemeType { get { return ThemeType.Node | ThemeType.Line; } }

        /// <summary>
        /// Legend entries depend on which of the two flags is passed; any other type adds nothing
        /// to the legend.
        /// </summary>
        public override void SetLegend(Legend legend, ThemeType type) {

            switch (type) {
                case ThemeType.Node:
                    legend.AddTitle("Nodes");
                    legend.AddItem(mNewCapStyle, "New Capacitor");
                    legend.AddItem(mSinglePhaseStyle, "Single Phase Node");
                    break;
                case ThemeType.Line:
                    legend.AddTitle("Lines");
                    legend.AddItem(mSinglePhaseLineStyle, "Single Phase Line");
                    break;
            }
        }

        public override LineStyle LineStyle(DessLine line) {

            // Only fully three-phase lines keep the base style; any other phase connection gets
            // the single-phase line style.
            if (((Line)line).PhConnected == PhaseType.ABC)
                return base.LineStyle(line);
            return mSinglePhaseLineStyle;
        }

        public override PointStyle NodeStyle(DessNode node) {

            DataRow[] newRows = mNewCapTab.Select(string.Format("NodeID = '{0}'", node.ID));
            // The clone is what gets resized, so the shared mNewCapStyle keeps its configured size
            // for later nodes.
            PointStyle pointStyle = mNewCapStyle.Clone() as PointStyle;
            if (newRows.Length > 0) {
                // Buses with more than one new capacitors get a bigger size
                pointStyle.Size = mNewCapStyle.Size + (newRows.Length - 1) * 2;
                return pointStyle;
            }
            // A new capacitor outranks phase, so only nodes without one reach this check.
            if (((Node)node).PhConnected == PhaseType.ABC)
                return base.NodeStyle(node);
            return mSinglePhaseStyle;
        }
    }
}
