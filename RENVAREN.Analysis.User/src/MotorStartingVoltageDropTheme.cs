/*
 * Colors each node of a motor-starting result by its largest phase voltage drop. The constructor
 * captures the results' "Node" table and a range table, either saved under IniPath or taken from
 * DefaultTheme. NodeStyle takes the largest of VoltDropA, VoltDropB and VoltDropC and returns the
 * style of the first range whose upper bound exceeds it. SetLegend titles the legend and fills it
 * from the same ranges.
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
    /// utilities for coloring the nodes.
    /// </summary>
    /// <seealso cref="Theme" />
    public class MotorStartingVoltageDropTheme : Theme
    {
        #region Public Fields

        /// <summary>
        /// The ini path.
        /// </summary>
        public static string IniPath = "Results.Themes.Motor_Starting.Voltage_Drop";

        #endregion

        #region Private Fields

        /// <summary>
        /// Node results table searched by node ID for every styled node.
        /// </summary>
        private DataTable mNodeTable;
        /// <summary>
        /// Voltage-drop bands used by both NodeStyle and SetLegend.
        /// </summary>
        private ThemeRangeInfo mInfo;

        #endregion

        #region Constructors

        /// <inheritdoc />
        /// <summary>
        /// Initializes a new instance of the <see cref="T:DESS.Analysis.User.MotorStartingVoltageDropTheme" /> class.
        /// </summary>
        /// <param name="results">The results.</param>
        public MotorStartingVoltageDropTheme(UserResults results) :
            base(results.UserSystem)
        {
            mNodeTable = results.BaseResults.Data.Tables["Node"];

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
                // Five bands rather than six, with ascending bounds of 2, 4, 6, 8 and 10E49. All
                // bands share one symbol and size and differ only in color.
                ThemeRangeInfo info = new ThemeRangeInfo(5);
                info.StyleType = typeof(PointStyle);
                info.SetRangeItem(0, "Low", new PointStyle("DessSym", 10, 33, global::System.Drawing.Color.Blue), 2);
                info.SetRangeItem(1, "Acceptable", new PointStyle("DessSym", 10, 33, global::System.Drawing.Color.Green), 4);
                info.SetRangeItem(2, "High", new PointStyle("DessSym", 10, 33, global::System.Drawing.Color.Yellow), 6);
                info.SetRangeItem(3, "Very High", new PointStyle("DessSym", 10, 33, global::System.Drawing.Color.Orange), 8);
                info.SetRangeItem(4, "Extreme", new PointStyle("DessSym", 10, 33, global::System.Drawing.Color.Red), 10E49);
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
            legend.AddTitle("Voltage Drop (%)");

            mInfo.SetLegend(legend);
        }

        /// <inheritdoc />
        public override PointStyle NodeStyle(DessNode node)
        {
            float val;
            // The first row with a matching ID is used; nodes without one keep the base class
            // style.
            DataRow[] rows = mNodeTable.Select(string.Format("ID = '{0}'", node.ID));
            DataRow row = (rows.Length > 0) ? rows[0] : null;
            if (row == null)
                return (base.NodeStyle(node));

            // Starts from phase A rather than zero, so a negative value can be the result if all
            // three phases are negative. Each column must hold a boxed float.
            val = (float)row["VoltDropA"];
            if ((float)row["VoltDropB"] > val)
                val = (float)row["VoltDropB"];

            if ((float)row["VoltDropC"] > val)
                val = (float)row["VoltDropC"];

            // Example: drops of 3.1, 5.2 and 4.0 give 5.2. That is not below 4 but is below 6, so
            // range 2 ("High") is returned.
            for (int i = 0; i < mInfo.NumRanges; i++)
            {
                if (val < (mInfo.GetUpperBound(i)))
                    return mInfo.GetStyle(i) as PointStyle;
            }

            // Reached only when no upper bound exceeds the drop.
            return null;
        }

        #endregion
    }
}
