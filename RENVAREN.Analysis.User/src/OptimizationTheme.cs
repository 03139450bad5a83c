using RENVAREN.Display;
using RENVAREN.User;
using RENVAREN.Util;
using System.Data;

namespace RENVAREN.Analysis.User
{
    /// <inheritdoc/>
    /// <summary>
    /// A class that inherits from <see cref="Theme"/> and provides
    /// utilities for coloring the lines and nodes.
    /// </summary>
    /// <seealso cref="Theme" />
    public class OptimizationTheme : Theme
    {
        #region Public Fields

        /// <summary>
        /// The flow change ini path.
        /// </summary>
        public static string PathFlowChange = "Results.Themes.Optimization.FlowChange";

        /// <summary>
        /// The open node ini path.
        /// </summary>
        public static string PathOpen = "Results.Themes.Optimization.Open";

        /// <summary>
        /// The closed node ini path.
        /// </summary>
        public static string PathClosed = "Results.Themes.Optimization.Closed";

        /// <summary>
        /// The open line ini path.
        /// </summary>
        public static string PathOpenLine = "Results.Themes.Optimization.OpenLine";

        /// <summary>
        /// The default flow change.
        /// </summary>
        public static string DefaultFlowChange = "Line|width:4|dashes:2,0.5|color:ffff00";

        /// <summary>
        /// The default open node.
        /// </summary>
        public static string DefaultOpen = "Point|size:19|font:DessSym|symbol:37|color:ff0000";

        /// <summary>
        /// The default closed node.
        /// </summary>
        public static string DefaultClosed = "Point|size:19|font:DessSym|symbol:39|color:00ff00";

        /// <summary>
        /// The default open line.
        /// </summary>
        public static string DefaultOpenLine = "Line|width:6|dashes:|color:ff0000";

        #endregion

        #region Private Fields

        /// <summary>
        /// Both tables are looked up on every draw call. SwitchChange is matched by LineID for
        /// lines and by NodeID for nodes.
        /// </summary>
        private DataTable mSwitchChangeTab;
        private DataTable mLineFlowChangeTab;
        private LineStyle mFlowChangeStyle;
        private LineStyle mOpenLineStyle;
        private PointStyle mOpenStyle;
        private PointStyle mClosedStyle;
        #endregion

        #region Constructors

        /// <inheritdoc/>
        /// <summary>
        /// Initializes a new instance of the <see cref="T:DESS.Analysis.User.OptimizationTheme" /> class.
        /// </summary>
        /// <param name="results">The results.</param>
        public OptimizationTheme(UserResults results) :
            base(results.UserSystem)
        {
            // Either table may be indexed by name. If one is missing here, the Select calls below
            // fail on a null table.
            mSwitchChangeTab = results.BaseResults.Data.Tables["SwitchChange"];
            mLineFlowChangeTab = results.BaseResults.Data.Tables["LineFlowChange"];

            XmlIni ini = new XmlIni();
            // Each style is parsed from its setting, or from the matching Default string if that
            // setting is absent.
            mFlowChangeStyle = RENVAREN.Display.LineStyle.Parse(ini.GetSetting(PathFlowChange, DefaultFlowChange));
            mOpenStyle = PointStyle.Parse(ini.GetSetting(PathOpen, DefaultOpen));
            mClosedStyle = PointStyle.Parse(ini.GetSetting(PathClosed, DefaultClosed));
            mOpenLineStyle = RENVAREN.Display.LineStyle.Parse(ini.GetSetting(PathOpenLine, DefaultOpenLine));
        }

        #endregion

        #region Public Properties

        /// <inheritdoc/>
        public override ThemeType ThemeType
        {
            get
            {
                return ThemeType.Both;
            }
        }

        #endregion

        #region Public Methods

        /// <inheritdoc/>
        public override void SetLegend(Legend legend, ThemeType type)
        {
            // Only Nodes and Lines fill the legend. Other ThemeType values add nothing.
            switch (type)
            {
                case ThemeType.Nodes:
                    legend.AddTitle("Nodes");
                    legend.AddItem(mOpenStyle, "Opened Switches");
                    legend.AddItem(mClosedStyle, "Closed Switches");
                    break;
                case ThemeType.Lines:
                    legend.AddTitle("Lines");
                    legend.AddItem(mOpenLineStyle, "Opened Line");
                    legend.AddItem(mFlowChangeStyle, "Flow Direction Changed");
                    break;
            }
        }

        /// <inheritdoc/>
        public override LineStyle LineStyle(DessLine line)
        {
            DataRow[] rows;

            // A switch change takes priority over a flow change, so a line listed in both tables
            // shows only the opened style.
            rows = mSwitchChangeTab.Select(string.Format("LineID = '{0}'", line.ID));
            if (rows.Length > 0)
                return mOpenLineStyle;

            rows = mLineFlowChangeTab.Select(string.Format("LineID = '{0}'", line.ID));
            if (rows.Length > 0)
                return mFlowChangeStyle;

            return base.LineStyle(line);
        }

        /// <inheritdoc/>
        public override PointStyle NodeStyle(DessNode node)
        {
            DataRow[] rows = mSwitchChangeTab.Select(string.Format("NodeID = '{0}'", node.ID));
            if (rows.Length > 0)
                return ((bool)rows[0]["Opened"]) ? mOpenStyle : mClosedStyle;

            return base.NodeStyle(node);
        }

        #endregion
    }
}
