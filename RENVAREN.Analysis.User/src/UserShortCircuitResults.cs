/*
 * Formats general short-circuit results held in a data set for display. Node tooltips are built
 * from the node's Node row and, when one exists, its NodeLV row. Node labels show sequence
 * impedances, fault currents and three-phase MVA, and the class also offers two themes and two
 * reports. Impedances are per unit on a 100 MVA base, and MVA is derived as 100 / |Z1|, where Z1
 * is the positive-sequence impedance R + jX. Unknown theme, label and tooltip requests fall back
 * to the base class, but an unknown report name gives null.
 */
using System;
using System.Collections.Generic;
using System.Data;
using RENVAREN.User;

namespace RENVAREN.Analysis.User
{
    public class UserShortCircuitResults : UserResults
    {
        #region Constructors
        public UserShortCircuitResults(Results baseResults, UserSystem system)
            : base(baseResults, system)
        {
        }
        #endregion

        #region UserResult implementation
        public override string Name
        {
            get
            {
                return "General Short Circuit";
            }
        }

        public override string[] ReportNames()
        {
            return new string[] {"Fault Impedances", "Fault Currents" };
        }

        public override string GetTooltipInfo(bool isNode, int id)
        {
            DataRow[] drs;
            DataRow dr;
            string filter = string.Format("ID = '{0}'", id);
            string result = "";

            // Only nodes get a tooltip here; for a line this block is skipped and the method
            // returns an empty string.
            if (isNode)
            {
                drs = mResults.Data.Tables["Node"].Select(filter);
                // Needs exactly one Node row with this ID; with none or with duplicates, the base
                // tooltip is used instead.
                if (drs.Length != 1)
                    return base.GetTooltipInfo(isNode, id);
                dr = drs[0];
                // The "Primary Fault Details" heading is added only when a secondary NodeLV row
                // exists, so that the two sections can be told apart.
                if (mResults.Data.Tables["NodeLV"].Select(filter).Length == 1)
                    result += "Primary Fault Details\n";

                // The maximum-impedance block is paired with the minimum fault currents and
                // MinVoltFactor, since the largest impedance gives the smallest current.
                result += "Maximum Impedance:   R    ,   X\n";
                result += string.Format("Positive Sequence:   {0:0.###} , {1:0.###}  p.u. on 100 MVA\n", dr["MaxPosR"], dr["MaxPosX"]);
                result += string.Format("Negative Sequence: {0:0.###} , {1:0.###}  p.u. on 100 MVA\n", dr["MaxNegR"], dr["MaxNegX"]);
                // A zero-sequence R with magnitude above 1,000,000 is shown as "Infinite" instead
                // of numbers. The unboxing casts require these columns to hold float, or an
                // InvalidCastException is thrown.
                if (Math.Abs((float)dr["MaxZeroR"]) > 1000000.0)
                    result += "Zero Sequence:        Infinite\n";
                else
                    result += string.Format("Zero Sequence:        {0:0.###} , {1:0.###}  p.u. on 100 MVA\n", dr["MaxZeroR"], dr["MaxZeroX"]);
                result += string.Format("Minimum Fault Current at {0:0.###} p.u. voltage\n", dr["MinVoltFactor"]);
                result += string.Format("Phase - Ground:         {0:#,##0.#} A\n", dr["MinPhaseGroundCurr"]);
                result += string.Format("Phase - Phase:           {0:#,##0.#} A\n", dr["MinPhasePhaseCurr"]);
                result += string.Format("Two Phase - Ground: {0:#,##0.#} A\n", dr["MinTwoPhaseGroundCurr"]);
                // The fault MVA is 100 / sqrt(R² + X²) times the voltage factor. For example, R =
                // 0.3 and X = 0.4 give |Z| = 0.5, which gives 200, and with a factor of 0.95 gives
                // 190 MVA. R and X both zero give float infinity, not an exception.
                float mva = 100.0f / (float)Math.Sqrt((float)dr["MaxPosR"] * (float)dr["MaxPosR"] + (float)dr["MaxPosX"] * (float)dr["MaxPosX"]) * (float)dr["MinVoltFactor"];
                result += string.Format("Three Phase:             {0:#,##0.#} A  {1:#,##0.#} MVA\n\n", dr["MinThreePhaseCurr"], mva);

                // The minimum-impedance block is paired with the maximum fault currents and
                // MaxVoltFactor.
                result += "Minimum Impedance:   R    ,   X\n";
                result += string.Format("Positive Sequence:   {0:0.###} , {1:0.###}  p.u. on 100 MVA\n", dr["MinPosR"], dr["MinPosX"]);
                result += string.Format("Negative Sequence: {0:0.###} , {1:0.###}  p.u. on 100 MVA\n", dr["MinNegR"], dr["MinNegX"]);
                if (Math.Abs((float)dr["MinZeroR"]) > 1000000.0)
                    result += "Zero Sequence:        Infinite\n";
                else
                    result += string.Format("Zero Sequence:        {0:0.###} , {1:0.###}  p.u. on 100 MVA\n", dr["MinZeroR"], dr["MinZeroX"]);
                result += string.Format("Maximum Fault Current at {0:0.###} p.u. voltage\n", dr["MaxVoltFactor"]);
                result += string.Format("Phase - Ground:         {0:#,##0.#} A\n", dr["MaxPhaseGroundCurr"]);
                result += string.Format("Phase - Phase:           {0:#,##0.#} A\n", dr["MaxPhasePhaseCurr"]);
                result += string.Format("Two Phase - Ground: {0:#,##0.#} A\n", dr["MaxTwoPhaseGroundCurr"]);
                mva = 100.0f / (float)Math.Sqrt((float)dr["MinPosR"] * (float)dr["MinPosR"] + (float)dr["MinPosX"] * (float)dr["MinPosX"]) * (float)dr["MaxVoltFactor"];
                result += string.Format("Three Phase:             {0:#,##0.#} A  {1:#,##0.#} MVA\n\n", dr["MaxThreePhaseCurr"], mva);

                // The secondary section needs exactly one NodeLV row; otherwise only the primary
                // details are returned.
                drs = mResults.Data.Tables["NodeLV"].Select(filter);
                if (drs.Length != 1)
                    return result;
                dr = drs[0];

                // The secondary section reads the same column names from the NodeLV row, but it
                // prints no voltage-factor heading line, even though its MVA still uses that row's
                // voltage factors.
                result += "Secondary Fault Details\n";
                result += "Maximum Impedance:   R    ,   X\n";
                result += string.Format("Positive Sequence:   {0:0.###} , {1:0.###}  p.u. on 100 MVA\n", dr["MaxPosR"], dr["MaxPosX"]);
                result += string.Format("Negative Sequence: {0:0.###} , {1:0.###}  p.u. on 100 MVA\n", dr["MaxNegR"], dr["MaxNegX"]);
                if (Math.Abs((float)dr["MaxZeroR"]) > 1000000.0)
                    result += "Zero Sequence:        Infinite\n";
                else
                    result += string.Format("Zero Sequence:        {0:0.###} , {1:0.###}  p.u. on 100 MVA\n", dr["MaxZeroR"], dr["MaxZeroX"]);
                result += string.Format("Phase - Ground:         {0:#,##0.#} A\n", dr["MinPhaseGroundCurr"]);
                result += string.Format("Phase - Phase:           {0:#,##0.#} A\n", dr["MinPhasePhaseCurr"]);
                result += string.Format("Two Phase - Ground: {0:#,##0.#} A\n", dr["MinTwoPhaseGroundCurr"]);
                // The same MVA formula as the primary section is used, with the NodeLV row's
                // maximum impedance and MinVoltFactor.
                mva = 100.0f / (float)Math.Sqrt((float)dr["MaxPosR"] * (float)dr["MaxPosR"] + (float)dr["MaxPosX"] * (float)dr["MaxPosX"]) * (float)dr["MinVoltFactor"];
                result += string.Format("Three Phase:             {0:#,##0.#} A  {1:#,##0.#} MVA\n\n", dr["MinThreePhaseCurr"], mva);

                result += "Minimum Impedance:   R    ,   X\n";
                result += string.Format("Positive Sequence:   {0:0.###} , {1:0.###}  p.u. on 100 MVA\n", dr["MinPosR"], dr["MinPosX"]);
                result += string.Format("Negative Sequence: {0:0.###} , {1:0.###}  p.u. on 100 MVA\n", dr["MinNegR"], dr["MinNegX"]);
                if (Math.Abs((float)dr["MinZeroR"]) > 1000000.0)
                    result += "Zero Sequence:        Infinite\n";
                else
                    result += string.Format("Zero Sequence:        {0:0.###} , {1:0.###}  p.u. on 100 MVA\n", dr["MinZeroR"], dr["MinZeroX"]);
                result += string.Format("Phase - Ground:         {0:#,##0.#} A\n", dr["MaxPhaseGroundCurr"]);
                result += string.Format("Phase - Phase:           {0:#,##0.#} A\n", dr["MaxPhasePhaseCurr"]);
                result += string.Format("Two Phase - Ground: {0:#,##0.#} A\n", dr["MaxTwoPhaseGroundCurr"]);
                mva = 100.0f / (float)Math.Sqrt((float)dr["MinPosR"] * (float)dr["MinPosR"] + (float)dr["MinPosX"] * (float)dr["MinPosX"]) * (float)dr["MaxVoltFactor"];
                result += string.Format("Three Phase:             {0:#,##0.#} A  {1:#,##0.#} MVA\n\n", dr["MaxThreePhaseCurr"], mva);
            }

            // This holds the tooltip text for nodes, and is an empty string for lines.
            return result;
        }

        /// <summary>
        /// Get the list of the names of all the themes defineded by this user results.
        /// These names will then be passed to GetTheme to actually theme the results.
        /// </summary>
        /// <returns>a string array of theme names</returns>
        public override string[] ThemeNames()
        {
            // Only "Fault Currents" is listed, although GetTheme also accepts "Initial Fault
            // Current", which is the name InitialTheme returns.
            return new string[] { "Fault Currents" };
        }

        /// <summary>
        /// Gets the theme searching for the theme by name in this user results and its baseResults.
        /// </summary>
        /// <param name="name">the theme name</param>
        public override RENVAREN.User.Theme GetTheme(string name)
        {
            switch (name)
            {
                case "Fault Currents":
                    // Both theme names build the same theme type and differ only in the integer
                    // passed: -1 here and 0 below.
                    return new ShortCircuitCurrentTheme(this, -1);
                case "Initial Fault Current":
                    return new ShortCircuitCurrentTheme(this, 0);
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
            // This name is not in ThemeNames, but GetTheme still resolves it to the theme built
            // with 0.
            return "Initial Fault Current";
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
            // The short-circuit labels are node-only; lines get the base list unchanged.
            if (isNode)
            {
                lrs.Add("Max Positive Impedances");
                lrs.Add("Min Positive Impedances");
                lrs.Add("Max Negative Impedances");
                lrs.Add("Min Negative Impedances");
                lrs.Add("Max Zero Impedances");
                lrs.Add("Min Zero Impedances");
                lrs.Add("Max Phase - Ground Fault Current");
                lrs.Add("Min Phase - Ground Fault Current");
                lrs.Add("Min/Max Phase - Ground Fault Current");
                lrs.Add("Max Phase - Phase Fault Current");
                lrs.Add("Min Phase - Phase Fault Current");
                lrs.Add("Min/Max Phase - Phase Fault Current");
                lrs.Add("Max Two Phase - Ground Fault Current");
                lrs.Add("Min Two Phase - Ground Fault Current");
                lrs.Add("Min/Max Two Phase - Ground Fault Current");
                lrs.Add("Max Three Phase Fault Current");
                lrs.Add("Min Three Phase Fault Current");
                lrs.Add("Min/Max Three Phase Fault Current");
                lrs.Add("Max Three Phase MVA");
                lrs.Add("Min Three Phase MVA");
                lrs.Add("Min/Max Three Phase MVA");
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
            // Any label request for an object without a Node row, including a line, goes to the
            // base class.
            DataRow row = GetRow("Node", "ID", dessObject.ID);
            if (row == null)
                return base.TextLabel(themeName, dessObject);

            switch (themeName)
            {
                case "Max Positive Impedances":
                    // Impedances are shown as complex R + jX in per unit, with up to three
                    // decimals.
                    return string.Format("{0:0.###} + j{1:0.###} pu", row["MaxPosR"], row["MaxPosX"]);
                case "Min Positive Impedances":
                    return string.Format("{0:0.###} + j{1:0.###} pu", row["MinPosR"], row["MinPosX"]);
                case "Max Negative Impedances":
                    return string.Format("{0:0.###} + j{1:0.###} pu", row["MaxNegR"], row["MaxNegX"]);
                case "Min Negative Impedances":
                    return string.Format("{0:0.###} + j{1:0.###} pu", row["MinNegR"], row["MinNegX"]);
                case "Max Zero Impedances":
                    return string.Format("{0:0.###} + j{1:0.###} pu", row["MaxZeroR"], row["MaxZeroX"]);
                case "Min Zero Impedances":
                    return string.Format("{0:0.###} + j{1:0.###} pu", row["MinZeroR"], row["MinZeroX"]);
                case "Max Phase - Ground Fault Current":
                    return string.Format("{0:0.#} A", row["MaxPhaseGroundCurr"]);
                case "Min Phase - Ground Fault Current":
                    return string.Format("{0:0.#} A", row["MinPhaseGroundCurr"]);
                case "Min/Max Phase - Ground Fault Current":
                    // The combined labels put the minimum on the first line and the maximum on the
                    // second.
                    return string.Format("{0:0.#} A -\n{1:0.#} A", row["MinPhaseGroundCurr"],
                        row["MaxPhaseGroundCurr"]);
                case "Max Phase - Phase Fault Current":
                    return string.Format("{0:0.#} A", row["MaxPhasePhaseCurr"]);
                case "Min Phase - Phase Fault Current":
                    return string.Format("{0:0.#} A", row["MinPhasePhaseCurr"]);
                case "Min/Max Phase - Phase Fault Current":
                    return string.Format("{0:0.#} A -\n{1:0.#} A", row["MinPhasePhaseCurr"],
                        row["MaxPhasePhaseCurr"]);
                case "Max Two Phase - Ground Fault Current":
                    return string.Format("{0:0.#} A", row["MaxTwoPhaseGroundCurr"]);
                case "Min Two Phase - Ground Fault Current":
                    return string.Format("{0:0.#} A", row["MinTwoPhaseGroundCurr"]);
                case "Min/Max Two Phase - Ground Fault Current":
                    return string.Format("{0:0.#} A -\n{1:0.#} A", row["MinTwoPhaseGroundCurr"],
                        row["MaxTwoPhaseGroundCurr"]);
                case "Max Three Phase Fault Current":
                    return string.Format("{0:0.#} A", row["MaxThreePhaseCurr"]);
                case "Min Three Phase Fault Current":
                    return string.Format("{0:0.#} A", row["MinThreePhaseCurr"]);
                case "Min/Max Three Phase Fault Current":
                    return string.Format("{0:0.#} A -\n{1:0.#} A", row["MinThreePhaseCurr"],
                        row["MaxThreePhaseCurr"]);
                case "Max Three Phase MVA":
                    // The maximum MVA comes from the minimum positive-sequence impedance. Unlike
                    // the tooltip, no voltage factor is applied: R = 0.06 and X = 0.08 give |Z| =
                    // 0.1, which gives 1000 MVA.
                    float mvaMax = 100.0f / (float)Math.Sqrt((float)row["MinPosR"] * (float)row["MinPosR"]
                        + (float)row["MinPosX"] * (float)row["MinPosX"]);
                    return string.Format("{0:0.##} MVA", mvaMax);
                case "Min Three Phase MVA":
                    // The minimum MVA comes from the maximum positive-sequence impedance, again
                    // with no voltage factor.
                    float mvaMin = 100.0f / (float)Math.Sqrt((float)row["MaxPosR"] * (float)row["MaxPosR"]
                        + (float)row["MaxPosX"] * (float)row["MaxPosX"]);
                    return string.Format("{0:0.##} MVA", mvaMin);
                case "Min/Max Three Phase MVA":
                    // The first value uses the maximum impedance, so the smaller MVA is printed
                    // first, in the same min-then-max order as the other combined labels.
                    float mvaMMax = 100.0f / (float)Math.Sqrt((float)row["MaxPosR"] * (float)row["MaxPosR"]
                        + (float)row["MaxPosX"] * (float)row["MaxPosX"]);
                    float mvaMMin = 100.0f / (float)Math.Sqrt((float)row["MinPosR"] * (float)row["MinPosR"]
                        + (float)row["MinPosX"] * (float)row["MinPosX"]);
                    return string.Format("{0:0.##} MVA -\n{1:0.##} MVA", mvaMMax, mvaMMin);

                default:
                    return base.TextLabel(themeName, dessObject);
            }
        }

        /// <summary>
        /// Gets a report based on its name for this user results.
        /// </summary>
        /// <param name="name">the report name</param>
        public override RENVAREN.User.BaseReport GetReport(string name)
        {
            // Unlike the other lookups, an unknown report name returns null instead of deferring
            // to the base class.
            switch (name)
            {
                case "Fault Impedances":
                    // Both reports receive the system and the whole results data set.
                    return new ReportShortCircuitImpedance(mSystem, mResults.Data);
                case "Fault Currents":
                    return new ReportShortCircuitPhase(mSystem, mResults.Data);
                default:
                    return null;
            }
        }
        #endregion
    }
}
