using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using RENVAREN.User;

namespace RENVAREN.Analysis.User
{
    /// <summary>
    /// Specific short circuit results: per-phase minimum and maximum fault voltages at nodes and
    /// fault currents in lines. Phases that are not attached or connected are blanked.
    /// </summary>
    public class UserSingleFaultResults : UserResults
    {
        public UserSingleFaultResults(Results baseResults, UserSystem system)
            : base(baseResults, system)
        {
        }

        public override string Name
        {
            get
            {
                return "Specific Short Circuit";
            }
        }

        public override string[] ReportNames()
        {
            return new string[] { "Line Currents", "Node Voltages" };
        }

        public override string GetTooltipInfo(bool isNode, int id)
        {
            DataRow[] drs;
            DataRow dr;
            string filter;
            string result = "";

            filter = string.Format("ID = '{0}'", id);
            if (isNode)
            {
                // mSystem must be a PowerSystem, or the cast throws. The node is fetched from the
                // system before the result row is checked.
                Node n = ((PowerSystem)mSystem).Nodes[id];
                // p[0], p[1] and p[2] are phases A, B and C. An absent phase prints a placeholder
                // string, which ignores the numeric format and is only padded to the column width.
                Phasing p = n.AttachedPhasing();
                drs = mResults.Data.Tables["Node"].Select(filter);
                if (drs.Length != 1)
                    return base.GetTooltipInfo(isNode, id);
                dr = drs[0];

                result += "Fault Voltages:\n";
                // Each column is right-aligned in 8 characters, and the percent format multiplies
                // by 100, so 0.9512 prints as 95.12%.
                result += string.Format("Min:  {0,8:0.00%}  {1,8:0.00%}  {2,8:0.00%} \n",
                    p[0] ? dr["MinVoltagePU_A"] : " --- ", p[1] ? dr["MinVoltagePU_B"] : " --- ", p[2] ? dr["MinVoltagePU_C"] : " --- ");
                result += string.Format("Max: {0,8:0.00%}  {1,8:0.00%}  {2,8:0.00%} \n",
                    p[0] ? dr["MaxVoltagePU_A"] : " --- ", p[1] ? dr["MaxVoltagePU_B"] : " --- ", p[2] ? dr["MaxVoltagePU_C"] : "---- ");
            }
            else
            {
                Line l = ((PowerSystem)mSystem).Lines[id];
                drs = mResults.Data.Tables["Line"].Select(filter);
                if (drs.Length != 1)
                    return base.GetTooltipInfo(isNode, id);
                dr = drs[0];

                result += "Fault Currents:\n";
                // "0A" rounds to whole amps and appends a literal A, so 123.6 prints as 124A.
                result += string.Format("Min:  {0,8:0A}  {1,8:0A}  {2,8:0A} \n",
                    l.PhConnected[0] ? dr["MinCurrent_A"] : " --- ",
                    l.PhConnected[1] ? dr["MinCurrent_B"] : " --- ",
                    l.PhConnected[2] ? dr["MinCurrent_C"] : " --- ");
                result += string.Format("Max: {0,8:0A}  {1,8:0A}  {2,8:0A} \n",
                    l.PhConnected[0] ? dr["MaxCurrent_A"] : " --- ",
                    l.PhConnected[1] ? dr["MaxCurrent_B"] : " --- ",
                    l.PhConnected[2] ? dr["MaxCurrent_C"] : " --- ");

            }
            return result;
        }

        /// <summary>
        /// Get the list of the names of all the themes defineded by this user results.
        /// These names will then be passed to GetTheme to actually theme the results.
        /// </summary>
        /// <returns>a string array of theme names</returns>
        public override string[] ThemeNames()
        {
            return new string[] { "Max Fault Current" };
        }

        /// <summary>
        /// Gets the theme searching for the theme by name in this user results and its baseResults.
        /// </summary>
        /// <param name="name">the theme name</param>
        public override RENVAREN.User.Theme GetTheme(string name)
        {
            switch (name)
            {
                case "Max Fault Current":
                    return new SingleFaultLineCurrentTheme(this);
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
            return "Max Fault Current";
        }

        /// <summary>
        /// Get a list of the names of the labels defined by this user results object.
        /// These labels are displayed in the Labels menu of the user interface.
        /// They will then be passed to TextLabel to actually get the text data.
        /// </summary>
        /// <param name="isNode">true if we're getting node theme names, false for lines</param>
        /// <returns>a string array of label names</returns>
        public override List<string> LabelNames(bool isNode)
        {
            List<string> lrs = base.LabelNames(isNode);
            if (isNode)
            {
                lrs.Add("Maximum Fault Voltage");
                lrs.Add("Maximum Fault Voltage - All Phases");
                lrs.Add("Minimum Fault Voltage");
                lrs.Add("Minimum Fault Voltage - All Phases");
            }
            else
            {
                lrs.Add("Maximum Fault Current");
                lrs.Add("Maximum Fault Current - All Phases");
                lrs.Add("Minimum Fault Current");
                lrs.Add("Minimum Fault Current - All Phases");
            }
            return lrs;
        }

        /// <summary>
        /// Gets a text label to display next to a DESS object given its object type and ID.
        /// </summary>
        /// <param name="themeName">the name of the them that contains the label</param>
        /// <param name="dessObject">the DESS object</param>
        /// <returns>the string to display</returns>
        public override string TextLabel(string themeName, DessObject dessObject)
        {
            // Any object that is not a Node is treated as a Line, so dessObject must be one or the
            // other.
            if (dessObject is Node)
            {
                DataRow row = GetRow("Node", "ID", dessObject.ID);
                Phasing p = (dessObject as Node).AttachedPhasing();
                if (row == null)
                    return base.TextLabel(themeName, dessObject);

                switch (themeName)
                {
                    case "Maximum Fault Voltage":
                        // The single-value label takes the smallest of all three phase values,
                        // attached or not. All three columns must therefore hold float values.
                        return string.Format("{0:p2}", Math.Min((float)row["MaxVoltagePU_A"],
                            Math.Min((float)row["MaxVoltagePU_B"], (float)row["MaxVoltagePU_C"])));
                    case "Maximum Fault Voltage - All Phases":
                        // An unattached phase still gets its own line, with the phase name
                        // followed by a blank value.
                        return string.Format("{0}: {1:0.00%} \n{2}: {3:0.00%} \n{4}: {5:0.00%} ",
                            UserSystem.PhaseA, p[0] ? row["MaxVoltagePU_A"] : "",
                            UserSystem.PhaseB, p[1] ? row["MaxVoltagePU_B"] : "",
                            UserSystem.PhaseC, p[2] ? row["MaxVoltagePU_C"] : "");
                    case "Minimum Fault Voltage":
                        return string.Format("{0:p2}", Math.Min((float)row["MinVoltagePU_A"],
                            Math.Min((float)row["MinVoltagePU_B"], (float)row["MinVoltagePU_C"])));
                    case "Minimum Fault Voltage - All Phases":
                        return string.Format("{0}: {1:0.00%} \n{2}: {3:0.00%} \n{4}: {5:0.00%} ",
                            UserSystem.PhaseA, p[0] ? row["MinVoltagePU_A"] : "",
                            UserSystem.PhaseB, p[1] ? row["MinVoltagePU_B"] : "",
                            UserSystem.PhaseC, p[2] ? row["MinVoltagePU_C"] : "");
                    default:
                        return base.TextLabel(themeName, dessObject);
                }
            }
            else
            {
                DataRow row = GetRow("Line", "ID", dessObject.ID);
                Phasing p = (dessObject as Line).PhConnected;
                if (row == null)
                    return base.TextLabel(themeName, dessObject);

                switch (themeName)
                {
                    case "Maximum Fault Current":
                        // "0." rounds to whole amps, so 412.6 prints as 413A.
                        return string.Format("{0:0.}A", Math.Max((float)row["MaxCurrent_A"],
                            Math.Max((float)row["MaxCurrent_B"], (float)row["MaxCurrent_C"])));
                    case "Maximum Fault Current - All Phases":
                        return string.Format("{0}: {1:0A} \n{2}: {3:0A} \n{4}: {5:0A} ",
                            UserSystem.PhaseA, p[0] ? row["MaxCurrent_A"] : "",
                            UserSystem.PhaseB, p[1] ? row["MaxCurrent_B"] : "",
                            UserSystem.PhaseC, p[2] ? row["MaxCurrent_C"] : "");
                    case "Minimum Fault Current":
                        // This label shows the largest of the three phase minimum currents, taken
                        // over all phases whether connected or not.
                        return string.Format("{0:0.}A", Math.Max((float)row["MinCurrent_A"],
                            Math.Max((float)row["MinCurrent_B"], (float)row["MinCurrent_C"])));
                    case "Minimum Fault Current - All Phases":
                        return string.Format("{0}: {1:0A} \n{2}: {3:0A} \n{4}: {5:0A} ",
                            UserSystem.PhaseA, p[0] ? row["MinCurrent_A"] : "",
                            UserSystem.PhaseB, p[1] ? row["MinCurrent_B"] : "",
                            UserSystem.PhaseC, p[2] ? row["MinCurrent_C"] : "");
                    default:
                        return base.TextLabel(themeName, dessObject);
                }
            }
        }
        
        public override BaseReport GetReport(string name)
        {
            switch(name)
            {
                case "Line Currents":
                     return new ReportSingleFaultCurrent(UserSystem, BaseResults.Data);
                case "Node Voltages":
                     return new ReportSingleFaultVoltage(UserSystem, BaseResults.Data);
                default:
                    return null;
            }
        }
    }
}
