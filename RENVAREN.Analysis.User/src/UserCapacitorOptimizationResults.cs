/*
 * Wraps capacitor optimization results for the user interface, exposing one report and one theme
 * by name and building node tooltips. Tooltips read the shared result DataSet: the NewCapacitor
 * table gives the bank rows for a node, and the Property table supplies the size per phase and
 * whether the run covered a full year, which picks energy or power units. Theme and report lookups
 * map the fixed names returned by ThemeNames and ReportNames to concrete objects.
 */
using System.Data;
using RENVAREN;
using RENVAREN.User;
using RENVAREN.Analysis;

namespace RENVAREN.Analysis.User
{
    public class UserCapacitorOptimizationResults : UserResults
    {
        public UserCapacitorOptimizationResults(Results baseResults, UserSystem system):base(baseResults, system)
        {}

        public override string Name
        {
            get { return "Capacitor Optimization"; }
        }

        public override string[] ReportNames()
        {
            return new string[] { "Capacitor Summary" };
        }

        public override string GetTooltipInfo(bool isNode, int id)
        {
            // The filter compares NodeID against the quoted id, so node 12 yields "NodeID = '12'".
            string filter = string.Format("NodeID = '{0}'", id);

            string tooltip = "";
            if (isNode)
            {
                DataRow[] caps = mResults.Data.Tables["NewCapacitor"].Select(filter);

                // A node with no new capacitor rows falls back to the base tooltip, while a
                // non-node id skips this block entirely and returns an empty string.
                if (caps.Length < 1)
                    return base.GetTooltipInfo(isNode, id);

                DataRow capSizeRow = mResults.Data.Tables["Property"].Select("Name = 'Size Per Phase'")[0];
                int capSize = int.Parse((string)capSizeRow["Value"]);
                // Total bank size multiplies the per-phase size by the number of rows for the
                // node, so a size of 300 with two rows gives 600.
                int totalCap = capSize * caps.Length;

                DataRow analysisTypeRow = mResults.Data.Tables["Property"].Select("Name = 'Full Year Analysis'")[0];
                string real, react;
                // A full-year run reports savings as energy units, otherwise as power units.
                if ((string)analysisTypeRow["Value"] == "True")
                {
                    real = "kWh";
                    react = "kVArh";
                }
                else
                {
                    real = "kW";
                    react = "kVAr";
                }

                tooltip += string.Format("Capacitor Bank: {0} kVAr   {1} kVAr   {2} kVAr\n\n", totalCap, totalCap, totalCap);

                foreach (DataRow cap in caps)
                {
                    tooltip += string.Format("Bank Ranking: {0}\n", (int)cap["Order"]);
                    tooltip += string.Format("Incremental Savings: {0:#,##0.##} {1}  {2:#,##0.##} {3}\n", (float)cap["IncrRealSavings"], real, (float)cap["IncrReactiveSavings"], react);
                    tooltip += string.Format("Total Savings: {0:#,##0.##} {1}  {2:#,##0.##} {3}\n", (float)cap["TotalRealSavings"], real, (float)cap["TotalReactiveSavings"], react);
                    // Switched banks show their on percentage, and any other bank is labelled
                    // Fixed.
                    if ((bool)cap["Switched"])
                        tooltip += string.Format("Switched, Percent On: {0:0.##} %\n\n", (float)cap["OnPercent"]);
                    else
                        tooltip += "Fixed\n\n";
                }
            }
            return tooltip;
        }

        public override string[] ThemeNames()
        {
            return new string[] { "Capacitor Optimization" };
        }

        public override Theme GetTheme(string name)
        {
            switch (name)
            {
                case "Capacitor Optimization":
                    return new CapacitorOptimizationTheme(this);
                default:
                    return base.GetTheme(name);
            }
        }

        public override string InitialTheme()
        {
            return "Capacitor Optimization";
        }

        public override BaseReport GetReport(string name)
        {
            switch (name)
            {
                case "Capacitor Summary":
                    return new ReportCapacitorSummary(mSystem, mResults.Data);
                default:
                    // Unknown report names return null, whereas GetTheme defers unknown names to
                    // the base class.
                    return null;
            }
        }
    }
}
