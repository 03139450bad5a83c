using System;
using System.Data;

namespace RENVAREN.Analysis.User
{
    /// <summary>
    /// Phase balancing results. Each node or line row carries a change number that links it to one
    /// PhasingChange row, and that row holds the ranking, the savings and the new phasing.
    /// </summary>
    public class UserPhaseBalancingResults : UserResults
    {
        #region Constructors
        public UserPhaseBalancingResults(Results baseResults, RENVAREN.User.UserSystem system)
            : base(baseResults, system)
        {
        }
        #endregion

        #region User Results Overrides
        public override string Name
        {
            get { return "Phase Balancing"; }
        }

        public override string[] ReportNames()
        {
            return new string[] {"Phase Balancing Summary" };
        }

        public override string GetTooltipInfo(bool isNode, int id)
        {
            string r = "";
            string filter;
            DataRow[] drs;

            filter = string.Format("ID = '{0}'", id);
            string tableName = isNode ? "Node" : "Line";
            drs = mResults.Data.Tables[tableName].Select(filter);
            // An object with no row in its Node or Line table falls back to the base tooltip.
            if (drs.Length < 1)
                return base.GetTooltipInfo(isNode, id);

            // The second column of the first matching row is read as the change number, so it must
            // hold a boxed int. Any further rows with the same ID are ignored.
            filter = string.Format("ChangeNum = '{0}'", (int)drs[0][1]);
            // Indexing [0] throws if no PhasingChange row has this number, so every ranked object
            // needs a matching change row.
            DataRow dr = mResults.Data.Tables["PhasingChange"].Select(filter)[0];

            r += string.Format("{0} Phase Change Ranking: {1}\n",
                isNode ? "Transformer" : "Spur",
                (int)dr["ChangeNum"]);
            r += string.Format("Incremental Savings: {0:#,##0.##} kW {1:#,##0.##} kVAr\n",
                (float)dr["IncrRealSavings"], (float)dr["IncrReactiveSavings"]);
            r += string.Format("Total Savings: {0:#,##0.##} kW {1:#,##0.##} kVAr\n",
                (float)dr["TotalRealSavings"], (float)dr["TotalReactiveSavings"]);
            // One line per phase, in the order A, B, C. A phase with an empty new-phase
            // description adds nothing.
            r += OutputPhasing(PhaseType.A, dr["NewPhaseA"] as string);
            r += OutputPhasing(PhaseType.B, dr["NewPhaseB"] as string);
            r += OutputPhasing(PhaseType.C, dr["NewPhaseC"] as string);
            return r + "\n";
        }

        /// <summary>
        /// The new description must be the exact name of a PhaseType member, or Enum.Parse throws.
        /// </summary>
        private string OutputPhasing(PhaseType origType, string newPhaseDesc)
        {
            if (newPhaseDesc == "")
                return "";
            PhaseType newType = (PhaseType)Enum.Parse(typeof(PhaseType), newPhaseDesc);
            if (newType == origType)
                return string.Format("{0}: no change\n", mSystem.PhaseName((Phasing)origType));
            return string.Format("{0}: changed to {1}\n",
                mSystem.PhaseName((Phasing)origType), mSystem.PhaseName((Phasing)newType));
        }

        /// <summary>
        /// Get the list of the names of all the themes defineded by this user results.
        /// These names will then be passed to GetTheme to actually theme the results.
        /// </summary>
        /// <returns>a string array of theme names</returns>
        public override string[] ThemeNames()
        {
            return new string[] { "Phase Balancing" };
        }

        /// <summary>
        /// Gets the theme searching for the theme by name in this user results and its baseResults.
        /// </summary>
        /// <param name="name">the theme name</param>
        /// <returns>the theme</returns>
        public override RENVAREN.User.Theme GetTheme(string name)
        {
            switch (name)
            {
                case "Phase Balancing":
                    return new PhaseBalancingTheme(this);
                default:
                    return base.GetTheme(name);
            }
        }

        /// <summary>
        /// Gets the theme name that should be used initially when results are applied.
        /// </summary>
        /// <returns>the theme</returns>
        public override string InitialTheme()
        {
            return "Phase Balancing";
        }

        /// <summary>
        /// Gets a report based on its name for this user results.
        /// </summary>
        /// <param name="name">the report name</param>
        public override RENVAREN.User.BaseReport GetReport(string name)
        {
            switch (name)
            {
                case "Phase Balancing Summary":
                    return new ReportPhaseBalancingSummary(mSystem, mResults.Data);
                default:
                    return null;
            }
        }

        #endregion
    }
}
