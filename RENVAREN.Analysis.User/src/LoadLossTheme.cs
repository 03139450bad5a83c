/*
 * Styles a loss-analysis result in two ways. Each line is colored by its loss per kW per km per
 * phase, shown as a percentage, and one designated node is marked with a fixed symbol. The
 * constructor captures the "Line" table and takes the marked node's ID from the first row of the
 * "Loss" table. It loads the line ranges from LinePath or DefaultTheme, and parses the node style
 * from NodePath with DefaultNode as the fallback. LineStyle and NodeStyle read only these fields.
 * SetLegend writes the node section or the line section depending on the requested type.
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
    /// utilities for coloring the lines and nodes.
    /// </summary>
    /// <seealso cref="Theme" />
    public class LoadLossTheme : Theme
    {
        #region Public Fields

        /// <summary>
        /// The line ini path.
        /// </summary>
        public static string LinePath = "Results.Themes.Load_Loss.LineLosses";
        
        /// <summary>
        /// The node ini path.
        /// </summary>
        public static string NodePath = "Results.Themes.Load_Loss.LossNode";
        
        /// <summary>
        /// The default node.
        /// </summary>
        public static string DefaultNode = "Point|size:17|font:DessSym|symbol:33|color:0000ff";

        #endregion

        #region Private Fields

        /// <summary>
        /// Line results table searched by line ID on each LineStyle call.
        /// </summary>
        private DataTable mLineTable;
        /// <summary>
        /// ID of the single node that gets mLossNodeStyle; every other node keeps the base style.
        /// </summary>
        private int mLossNodeID;
        /// <summary>
        /// Line loss bands shared by LineStyle and the line section of the legend.
        /// </summary>
        private ThemeRangeInfo mLineInfo;
        /// <summary>
        /// Parsed once in the constructor and returned unchanged for the loss node.
        /// </summary>
        private PointStyle mLossNodeStyle;

        #endregion

        #region Constructors

        /// <inheritdoc/>
        /// <summary>
        /// Initializes a new instance of the <see cref="T:DESS.Analysis.User.LoadLossTheme" /> class.
        /// </summary>
        /// <param name="results">The results.</param>
        public LoadLossTheme(UserResults results) :
            base(results.UserSystem)
        {
            mLineTable = results.BaseResults.Data.Tables["Line"];
            // Requires the "Loss" table to have at least one row, and its ID column to hold a
            // boxed int; only row 0 is read.
            mLossNodeID = (int)results.BaseResults.Data.Tables["Loss"].Rows[0]["ID"];

            XmlIni ini = new XmlIni();
            // Stored line bands are used only when LinePath has a ".Number" entry.
            if (ini.Exists(LinePath + ".Number"))
                mLineInfo = ThemeRangeInfo.FromIni(ini, LinePath);
            else
                mLineInfo = DefaultTheme;
            // The node style always comes from one parsed string: the setting under NodePath, with
            // DefaultNode passed as the fallback value.
            mLossNodeStyle = PointStyle.Parse(ini.GetSetting(NodePath, DefaultNode));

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
                // A new six-band table on each get, with ascending bounds in percent. The last
                // bound, 10E49, matches any finite value.
                ThemeRangeInfo info = new ThemeRangeInfo(6);
                info.StyleType = typeof(LineStyle);
                info.SetRangeItem(0, "None", new LineStyle(1, null, global::System.Drawing.Color.Gray), 0.1);
                info.SetRangeItem(1, "Very Low", new LineStyle(1, null, global::System.Drawing.Color.Blue), 0.4);
                info.SetRangeItem(2, "Low", new LineStyle(1, null, global::System.Drawing.Color.Green), 0.8);
                info.SetRangeItem(3, "Medium", new LineStyle(2, null, global::System.Drawing.Color.Yellow), 2.0);
                info.SetRangeItem(4, "High", new LineStyle(2, null, global::System.Drawing.Color.Orange), 5.0);
                info.SetRangeItem(5, "Very High", new LineStyle(3, null, global::System.Drawing.Color.Red), 10E49);
                return info;
            }
        }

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
            // Only the Nodes and Lines values add anything; any other ThemeType value, including
            // Both, leaves the legend untouched.
            switch (type)
            {
                case ThemeType.Nodes:
                    legend.AddTitle("Nodes");
                    legend.AddItem(mLossNodeStyle, "Loss Node");
                    break;
                case ThemeType.Lines:
                    legend.AddTitle("Losses (%/km)");
                    mLineInfo.SetLegend(legend);
                    break;
            }
        }

        /// <inheritdoc/>
        public override LineStyle LineStyle(DessLine line)
        {
            float val;

            // Only the first matching row is used; lines with no row keep the base class style.
            DataRow[] rows = mLineTable.Select(string.Format("ID = '{0}'", line.ID));
            DataRow row = (rows.Length > 0) ? rows[0] : null;
            if (row == null)
                return (base.LineStyle(line));

            // Converts the stored ratio to a percentage. Example: 0.005 becomes 0.5, which is not
            // below 0.4 but is below 0.8, so range 2 ("Low") is returned.
            val = (float)row["LossPerKwKmPhase"] * 100f;

            for (int i = 0; i < mLineInfo.NumRanges; i++)
            {
                if (val < (mLineInfo.GetUpperBound(i)))
                    return mLineInfo.GetStyle(i) as LineStyle;
            }

            return null;
        }

        /// <inheritdoc/>
        public override PointStyle NodeStyle(DessNode node)
        {
            // Compared as a number against the ID read from the "Loss" table.
            if(node.ID == mLossNodeID)
                return mLossNodeStyle;
            return base.NodeStyle(node);
        }

        #endregion
    }
}
