/*
 * Adds load-loss output on top of the inherited load-flow results. The constructor reads the added
 * load's node ID and phasing from the first "Loss" row. The overrides add a "Load Losses" report
 * and theme, make that theme the initial one, and extend node and branch tooltips with loss
 * percentages. The name "Load Losses" must match in ReportNames, ThemeNames, GetTheme and
 * GetReport for the entries to resolve.
 */
using System;
using System.Collections;
using System.Data;

using RENVAREN;
using RENVAREN.Analysis;
using RENVAREN.User;

namespace RENVAREN.Analysis.User {
    /// <summary>
    /// Extends the UserLoadFlow Results by adding user defined load losses.
    /// </summary>
    public class UserLoadLossResults : UserLoadFlowResults {
        /// <summary>
        /// Node carrying the added load; only this node's tooltip gets the system loss line.
        /// </summary>
        private int         mLossNodeID;
        private Phasing     mLoadPhasing;

        public UserLoadLossResults(Results baseResults, RENVAREN.User.UserSystem system) : base(baseResults, system) {
            // Requires at least one row in the "Loss" table, since Rows[0] throws on an empty
            // table.
            DataRow lossRow = baseResults.Data.Tables["Loss"].Rows[0];

            mLossNodeID = (int)lossRow["ID"];
            // The column value is unboxed to int before the enum cast, so the column must hold
            // Int32 values.
            mLoadPhasing = (Phasing)(int)lossRow["Phasing"];
        }

        public override string Name {
            get { return "Load Loss"; }
        }

        public override string[] ReportNames() {
            var reportNames = new ArrayList(base.ReportNames());
            reportNames.Add("Load Losses");

            return (string[])reportNames.ToArray(typeof(string));
        }

        public override string GetTooltipInfo(bool isNode, int id) {
            string info;
            info = base.GetTooltipInfo(isNode, id);

            if (isNode) {
                if (id == mLossNodeID) {
                    DataRow lossRow = BaseResults.Data.Tables["Loss"].Rows[0];
                    // Rates are fractions scaled to percent, so 0.0125 shows as 1.250 %.
                    info += String.Format("\nSystem Loss for Added Load on {0}   R: {1:f3} %   X: {2:f3} %\n", mSystem.PhaseName(mLoadPhasing), (float)lossRow["RealLossRate"]*100, (float)lossRow["ReactLossRate"]*100);
                }
            } else { //branch
                // A branch with no matching row in the "Line" table keeps only the base tooltip.
                string filter = String.Format("ID = '{0}'", id);
                DataRow[] lineRows = mResults.Data.Tables["Line"].Select(filter);
                if (lineRows.Length > 0) {
                    info += String.Format("\nLoss per km on {0}: {1:f3} %\n", mSystem.PhaseName(mLoadPhasing), (float)lineRows[0]["LossPerKwKmPhase"] * 100);
                }
            }

            return info;
        }

        public override string[] ThemeNames() {
            var themeNames = new ArrayList(base.ThemeNames());
            themeNames.Add("Load Losses");

            return (string[])themeNames.ToArray(typeof(string));
        }

        public override Theme GetTheme(string name) {
            switch (name) {
                case "Load Losses":
                    return new LoadLossTheme(this);
                default:
                    return base.GetTheme(name);
            }
        }

        public override string InitialTheme() {
            return "Load Losses";
        }


        public override BaseReport GetReport(string name) {
            switch (name) {
                case "Load Losses":
                    return new ReportLoadLoss(mSystem, mResults.Data);
                default: return base.GetReport(name);
            }
        }
    }
}
