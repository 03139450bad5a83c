/*
 * Marks the parts of the network whose phase assignment a phase-balancing result changed. A line
 * or node is highlighted purely because its ID appears in the results' "Line" or "Node" table; no
 * column values are read. The constructor captures both tables and parses the two highlight styles
 * from settings, passing the built-in strings as fallbacks. LineStyle and NodeStyle return a
 * highlight style or defer to the base class. SetLegend adds the matching legend entry for the
 * requested section.
 */
using RENVAREN.User;
using RENVAREN.Util;
using System.Data;
using RENVAREN.Display;

namespace RENVAREN.Analysis.User
{
    /// <inheritdoc/>
    /// <summary>
    /// A class that inherits from <see cref="Theme"/> and provides
    /// utilities for coloring the lines and nodes.
    /// </summary>
    /// <seealso cref="Theme" />
    public class PhaseBalancingTheme : Theme
    {
        #region Public Fields

        /// <summary>
        /// The changed spur ini path.
        /// </summary>
        public static string PathChangedSpurStyle = "Results.Themes.Phase_Balancing.ChangedSpur";

        /// <summary>
        /// The changed trans ini path.
        /// </summary>
        public static string PathChangedTransStyle = "Results.Themes.Phase_Balancing.ChangedTrans";

        /// <summary>
        /// The default changed spur.
        /// </summary>
        public static string DefaultChangedSpurStyle = "Line|width:5|dashes:2,0.5|color:ffff00";

        /// <summary>
        /// The default changed trans.
        /// </summary>
        public static string DefaultChangedTransStyle = "Point|size:20|font:DessSym|symbol:39|color:ffff00";

        #endregion

        #region Private Fields

        /// <summary>
        /// Lines listed here get the changed-spur style.
        /// </summary>
        private DataTable mLineTab;
        /// <summary>
        /// Nodes listed here get the changed-transformer style.
        /// </summary>
        private DataTable mNodeTab;
        private LineStyle mChangedSpurStyle;
        private PointStyle mChangedTransStyle;

        #endregion

        #region Constructors

        /// <inheritdoc/>
        /// <summary>
        /// Initializes a new instance of the <see cref="T:DESS.Analysis.User.PhaseBalancingTheme" /> class.
        /// </summary>
        /// <param name="results">The results.</param>
        public PhaseBalancingTheme(UserResults results) :
            base(results.UserSystem)
        {
            mNodeTab = results.BaseResults.Data.Tables["Node"];
            mLineTab = results.BaseResults.Data.Tables["Line"];

            XmlIni ini = new XmlIni();
            // Both styles are parsed once here, so changes to the settings take effect only for a
            // newly built theme.
            mChangedSpurStyle = RENVAREN.Display.LineStyle.Parse(ini.GetSetting(PathChangedSpurStyle, DefaultChangedSpurStyle));
            mChangedTransStyle = PointStyle.Parse(ini.GetSetting(PathChangedTransStyle, DefaultChangedTransStyle));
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
        public override void SetLegend(RENVAREN.Display.Legend legend, ThemeType type)
        {
            // Only the Nodes and Lines values write entries; any other ThemeType value adds
            // nothing.
            switch (type)
            {
                case ThemeType.Nodes:
                    legend.AddTitle("Nodes");
                    legend.AddItem(mChangedTransStyle, "Transformer Phase Change");
                    break;
                case ThemeType.Lines:
                    legend.AddTitle("Lines");
                    legend.AddItem(mChangedSpurStyle, "Spur Phase Change");
                    break;
            }
        }

        /// <inheritdoc/>
        public override LineStyle LineStyle(DessLine line)
        {
            // Any matching row at all selects the highlight; the row's contents are ignored.
            DataRow[] rows = mLineTab.Select(string.Format("ID='{0}'", line.ID));
            if (rows.Length > 0)
                return mChangedSpurStyle;
            return base.LineStyle(line);
        }

        /// <inheritdoc/>
        public override PointStyle NodeStyle(DessNode node)
        {
            // Same presence test as for lines, run against the node table.
            DataRow[] rows = mNodeTab.Select(string.Format("ID='{0}'", node.ID));
            if (rows.Length > 0)
                return mChangedTransStyle;
            return base.NodeStyle(node);
        }

        #endregion
    }
}
