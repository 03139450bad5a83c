/*
 * Turns the yearly load-flow results held in a results data set into the text that views show:
 * hover tooltips, per-element map labels, colouring themes and named reports. Tooltips and labels
 * look up a single row by element ID in the "Node" or "Line" table and format its per-phase A, B
 * and C columns. The name lists returned by ReportNames, ThemeNames and LabelNames must match the
 * case strings in GetReport, GetTheme and TextLabel exactly. A name that is not matched falls
 * through to the base class, or to null for reports and labels.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using RENVAREN;
using RENVAREN.User;
using RENVAREN.Util;
using RENVAREN.Detailed;

namespace RENVAREN.Analysis.User
{
  /// <summary>
  /// Results adapter for the yearly load-flow study, built over a base Results object and the
  /// UserSystem it was computed for.
  /// </summary>
  public class UserYearlyLoadFlowResults : UserResults
  {
    /// <summary>
    /// Both arguments go straight to UserResults, which keeps them as mResults and mSystem for the
    /// methods below.
    /// </summary>
    public UserYearlyLoadFlowResults(Results baseResults, UserSystem system) :
      base(baseResults, system) { }

    /// <summary>
    /// Display title of this result set.
    /// </summary>
    public override string Name
    {
      get
      {
        return "Annual Load Flow";
      }
    }

    /// <summary>
    /// Report titles offered to the user; each must be handled by a case in GetReport, or GetReport
    /// returns null for it.
    /// </summary>
    public override string[] ReportNames()
    {
      return new string[] { "Summary",
                            "Node Voltages",
                            "Node Loads",
                            "Line Loading and Current",
                            "Line Losses",
                            "Energy"};
    }

    #region Tooltips

    /// <summary>
    /// Builds a multi-line tooltip for a node or a line by reading its row from the "Node" or
    /// "Line" table and printing the maximum, minimum and average for each of the three phases.
    /// Each value is read with a direct cast, so the columns must hold float (or int for the month,
    /// day and hour indexes).
    /// </summary>
    public override string GetTooltipInfo(bool isNode, int id)
    {
      DataRow row;
      string text = "";
      if (isNode)
      {
        row = GetRow("Node", "ID", id);
        // With no result row for this node, the base class tooltip is used instead of an empty
        // string.
        if (row == null) return base.GetTooltipInfo(isNode, id);
        // The ID is also used to index mSystem.Nodes, and the entry is read as a DessNode for its
        // nominal voltage.
        DessNode node = mSystem.Nodes[id] as DessNode;
        // Voltages are divided by this factor, which equals voltage × 173.2 / NomVoltage, so they
        // print as percentages. For example, NomVoltage 12470 gives a factor of about 72.0, and a
        // stored 7200 V then shows as about 100.0 %.
        float phaseFactor = node.NomVoltage / 173.2f;
        text += string.Format("Maximum LN Voltage: {0:f1} %   {1:f1} %   {2:f1} %\n", (float)row["MaxVoltA"] / phaseFactor, (float)row["MaxVoltB"] / phaseFactor, (float)row["MaxVoltC"] / phaseFactor);
        text += string.Format("Minimum LN Voltage: {0:f1} %   {1:f1} %   {2:f1} %\n", (float)row["MinVoltA"] / phaseFactor, (float)row["MinVoltB"] / phaseFactor, (float)row["MinVoltC"] / phaseFactor);
        text += string.Format("Average LN Voltage: {0:f1} %   {1:f1} %   {2:f1} %\n",(float)row["AvgVoltA"] / phaseFactor, (float)row["AvgVoltB"] / phaseFactor, (float)row["AvgVoltC"] / phaseFactor);
        // The month and day of the extreme voltage are stored as indexes and converted for display
        // by Season.IndexToMonth and Week.IndexToDay; the hour is printed as stored.
        text += string.Format("Maximum Voltage Month:{0}, Day:{1}, Hour:{2}\n", Season.IndexToMonth((int)row["MaxVoltMonth"]).ToString(), Week.IndexToDay((int)row["MaxVoltDay"]).ToString(), (int)row["MaxVoltHour"]);
        text += string.Format("Minimum Voltage Month:{0}, Day:{1}, Hour:{2}\n\n", Season.IndexToMonth((int)row["MinVoltMonth"]).ToString(), Week.IndexToDay((int)row["MinVoltDay"]).ToString(), (int)row["MinVoltHour"]);
        text += string.Format("Maximum Real Load: {0:f1} kW     {1:f1} kW    {2:f1} kW\n", (float)row["MaxRealLoadA"], (float)row["MaxRealLoadB"], (float)row["MaxRealLoadC"]);
        text += string.Format("Minimum Real Load: {0:f1} kW     {1:f1} kW    {2:f1} kW\n", (float)row["MinRealLoadA"], (float)row["MinRealLoadB"], (float)row["MinRealLoadC"]);
        text += string.Format("Average Real Load: {0:f1} kW     {1:f1} kW    {2:f1} kW\n\n", (float)row["AvgRealLoadA"], (float)row["AvgRealLoadB"], (float)row["AvgRealLoadC"]);
        text += string.Format("Maximum Imag Load: {0:f1} kVAr   {1:f1} kVAr  {2:f1} kVAr\n", (float)row["MaxReactLoadA"], (float)row["MaxReactLoadB"], (float)row["MaxReactLoadC"]);
        text += string.Format("Minimum Imag Load: {0:f1} kVAr   {1:f1} kVAr  {2:f1} kVAr\n", (float)row["MinReactLoadA"], (float)row["MinReactLoadB"], (float)row["MinReactLoadC"]);
        text += string.Format("Average Imag Load: {0:f1} kVAr   {1:f1} kVAr  {2:f1} kVAr\n\n", (float)row["AvgReactLoadA"], (float)row["AvgReactLoadB"], (float)row["AvgReactLoadC"]);
        // Stored energy is divided by 1000 before it is printed as MWh with thousands separators
        // and no decimals, so a stored 2500000 shows as "2,500" (separator depends on culture).
        text += string.Format("Load Annual Energy: {0:n0} MWh  {1:n0} MWh  {2:n0} MWh\n", (float)row["LoadEnergyA"] / (float)1000, (float)row["LoadEnergyB"] / (float)1000, (float)row["LoadEnergyC"] / (float)1000);
      }
      else
      {
        row = GetRow("Line", "ID", id);
        // Lines without a result row also fall back to the base tooltip.
        if (row == null) return base.GetTooltipInfo(isNode, id);
        text += string.Format("Maximum Current: {0:f1} A   {1:f1} A   {2:f1} A\n", (float)row["MaxCurrentA"], (float)row["MaxCurrentB"], (float)row["MaxCurrentC"]);
        text += string.Format("Minimum Current: {0:f1} A   {1:f1} A   {2:f1} A\n", (float)row["MinCurrentA"], (float)row["MinCurrentB"], (float)row["MinCurrentC"]);
        text += string.Format("Average Current: {0:f1} A   {1:f1} A   {2:f1} A\n\n", (float)row["AvgCurrentA"], (float)row["AvgCurrentB"], (float)row["AvgCurrentC"]);
        // Loading values are printed as stored with a % sign; no scaling is applied here, unlike
        // the node voltages.
        text += string.Format("Maximum Loading: {0:f2} % {1:f2} % {2:f2} %\n", (float)row["MaxLoadingA"], (float)row["MaxLoadingB"], (float)row["MaxLoadingC"]);
        text += string.Format("Minimum Loading: {0:f2} % {1:f2} % {2:f2} %\n", (float)row["MinLoadingA"], (float)row["MinLoadingB"], (float)row["MinLoadingC"]);
        text += string.Format("Average Loading: {0:f2} % {1:f2} % {2:f2} %\n", (float)row["AvgLoadingA"], (float)row["AvgLoadingB"], (float)row["AvgLoadingC"]);
        text += string.Format("Maximum Loading Month:{0}, Day:{1}, Hour:{2}\n", Season.IndexToMonth((int)row["MaxLoadingMonth"]).ToString(), Week.IndexToDay((int)row["MaxLoadingDay"]).ToString(), (int)row["MaxLoadingHour"]);
        text += string.Format("Minimum Loading Month:{0}, Day:{1}, Hour:{2}\n\n", Season.IndexToMonth((int)row["MinLoadingMonth"]).ToString(), Week.IndexToDay((int)row["MinLoadingDay"]).ToString(), (int)row["MinLoadingHour"]);
        text += string.Format("Maximum Losses Current: {0:f2} kW   {1:f2} kW   {2:f2} kW\n", (float)row["MaxRealLossesA"], (float)row["MaxRealLossesB"], (float)row["MaxRealLossesC"]);
        text += string.Format("Minimum Losses Current: {0:f2} kW   {1:f2} kW   {2:f2} kW\n", (float)row["MinRealLossesA"], (float)row["MinRealLossesB"], (float)row["MinRealLossesC"]);
        text += string.Format("Average Losses Current: {0:f2} kW   {1:f2} kW   {2:f2} kW\n\n", (float)row["AvgRealLossesA"], (float)row["AvgRealLossesB"], (float)row["AvgRealLossesC"]);
        // Line loss energy gets the same divide-by-1000 step as node load energy, but is shown
        // with two decimals.
        text += string.Format("Annual Energy Losses: {0:f2} MWh   {1:f2} MWh   {2:f2} MWh\n", (float)row["LossesEnergyA"] / (float)1000, (float)row["LossesEnergyB"] / (float)1000, (float)row["LossesEnergyC"] / (float)1000);
      }
      return text;
    }

    #endregion

    #region Themes

    /// <summary>
    /// Only these two themes are offered in the theme list; the starting theme is reachable through
    /// GetTheme without being listed here.
    /// </summary>
    public override string[] ThemeNames()
    {
      return new string[] {"Node Voltages",
                           "Line Loading"
                          };
    }

    /// <summary>
    /// Creates a fresh theme object on every call; the second constructor argument is -1 for the
    /// listed themes and 0 for "Initial Voltage". Unknown names are passed to the base class.
    /// </summary>
    public override Theme GetTheme(string name)
    {
      switch (name)
      {
        case "Node Voltages" :
          return new YearlyLoadFlowVoltageTheme(this, -1);
        case "Initial Voltage" :
          return new YearlyLoadFlowVoltageTheme(this, 0);
        case "Line Loading" : 
          return new YearlyLoadFlowLoadingTheme(this, -1);
        default:
          return base.GetTheme(name);
      }
    }

    /// <summary>
    /// Names the theme shown first; it must stay a case in GetTheme, otherwise the base class
    /// handles it.
    /// </summary>
    public override string InitialTheme()
    {
      return "Initial Voltage";
    }

    #endregion

    #region Labels

    /// <summary>
    /// Appends this study's label choices to the base list for nodes or lines; each added string is
    /// matched literally by a case in TextLabel.
    /// </summary>
    public override List<string> LabelNames(bool isNode)
    {
      List<string> texts = base.LabelNames(isNode);
      if (isNode)
      {
        texts.Add("Max Voltages");
        texts.Add("Average Voltages");
        texts.Add("Min Voltages");

        texts.Add("Max Loads");
        texts.Add("Average Loads");
        texts.Add("Min Loads");

        texts.Add("Load Energy");
      }
      else
      {
        texts.Add("Max Currents");
        texts.Add("Average Currents");
        texts.Add("Min Currents");

        texts.Add("Max Loading");
        texts.Add("Average Loading");
        texts.Add("Min Loading");

        texts.Add("Loss Energy");
      }
      return texts;
    }

    /// <summary>
    /// Returns the map label for one element: three lines, one per phase A, B, C, with "---"
    /// standing in for a phase with no value. It returns null when the element has no result row or
    /// the label name is not one of these cases, so the caller must handle null.
    /// </summary>
    public override string TextLabel(string themeName, DessObject dessObject)
    {
      DataRow row;
      switch (themeName)
      {
        case "Max Voltages":
          // Node labels read from the "Node" table by the object's ID.
          row = GetRow("Node", "ID", dessObject.ID);
          if (row != null)
          {
            string a = "---\n";
            string b = "---\n";
            string c = "---";
            // For node labels, a phase counts as absent when its stored value is exactly 0. A
            // present value is formatted with at most one decimal, so 7203.46 becomes "7203.5V".
            if ((float)row["MaxVoltA"] != 0)
              a = String.Format("{0:0.#}V\n", row["MaxVoltA"]);
            if ((float)row["MaxVoltB"] != 0)
              b = String.Format("{0:0.#}V\n", row["MaxVoltB"]);
            if ((float)row["MaxVoltC"] != 0)
              c = String.Format("{0:0.#}V", row["MaxVoltC"]);
            // If all three phases are zero the label is not returned; control breaks out and the
            // method ends with null instead of "---" three times.
            if (a != "---\n" || b != "---\n" || c != "---")
              return a + b + c;
          }
          break;
        case "Average Voltages":
          row = GetRow("Node", "ID", dessObject.ID);
          if (row != null)
          {
            string a = "---\n";
            string b = "---\n";
            string c = "---";
            if ((float)row["AvgVoltA"] != 0)
              a = String.Format("{0:0.#}V\n", row["AvgVoltA"]);
            if ((float)row["AvgVoltB"] != 0)
              b = String.Format("{0:0.#}V\n", row["AvgVoltB"]);
            if ((float)row["AvgVoltC"] != 0)
              c = String.Format("{0:0.#}V", row["AvgVoltC"]);
            if (a != "---\n" || b != "---\n" || c != "---")
              return a + b + c;
          }
          break;
        case "Min Voltages":
          row = GetRow("Node", "ID", dessObject.ID);
          if (row != null)
          {
            string a = "---\n";
            string b = "---\n";
            string c = "---";
            if ((float)row["MinVoltA"] != 0)
              a = String.Format("{0:0.#}V\n", row["MinVoltA"]);
            if ((float)row["MinVoltB"] != 0)
              b = String.Format("{0:0.#}V\n", row["MinVoltB"]);
            if ((float)row["MinVoltC"] != 0)
              c = String.Format("{0:0.#}V", row["MinVoltC"]);
            if (a != "---\n" || b != "---\n" || c != "---")
              return a + b + c;
          }
          break;
        case "Max Loads":
          row = GetRow("Node", "ID", dessObject.ID);
          if (row != null)
          {
            string a = "---\n";
            string b = "---\n";
            string c = "---";
            // A load phase is shown when either its real or its reactive part is non-zero, so a
            // phase with 0 kW and 3 kVAr prints as "0 kW / 3 kVAr".
            if ((float)row["MaxRealLoadA"] != 0 || (float)row["MaxReactLoadA"] != 0)
              a = String.Format("{0:0.##} kW / {1:0.##} kVAr\n",
                row["MaxRealLoadA"], row["MaxReactLoadA"]);
            if ((float)row["MaxRealLoadB"] != 0 || (float)row["MaxReactLoadB"] != 0)
              b = String.Format("{0:0.##} kW / {1:0.##} kVAr\n",
                row["MaxRealLoadB"], row["MaxReactLoadB"]);
            if ((float)row["MaxRealLoadC"] != 0 || (float)row["MaxReactLoadC"] != 0)
              c = String.Format("{0:0.##} kW / {1:0.##} kVAr",
                row["MaxRealLoadC"], row["MaxReactLoadC"]);
            if (a != "---\n" || b != "---\n" || c != "---")
              return a + b + c;
          }
          break;
        case "Average Loads":
          row = GetRow("Node", "ID", dessObject.ID);
          if (row != null)
          {
            string a = "---\n";
            string b = "---\n";
            string c = "---";
            if ((float)row["AvgRealLoadA"] != 0 || (float)row["AvgReactLoadA"] != 0)
              a = String.Format("{0:0.##} kW / {1:0.##} kVAr\n",
                row["AvgRealLoadA"], row["AvgReactLoadA"]);
            if ((float)row["AvgRealLoadB"] != 0 || (float)row["AvgReactLoadB"] != 0)
              b = String.Format("{0:0.##} kW / {1:0.##} kVAr\n",
                row["AvgRealLoadB"], row["AvgReactLoadB"]);
            if ((float)row["AvgRealLoadC"] != 0 || (float)row["AvgReactLoadC"] != 0)
              c = String.Format("{0:0.##} kW / {1:0.##} kVAr",
                row["AvgRealLoadC"], row["AvgReactLoadC"]);
            if (a != "---\n" || b != "---\n" || c != "---")
              return a + b + c;
          }
          break;
        case "Min Loads":
          row = GetRow("Node", "ID", dessObject.ID);
          if (row != null)
          {
            string a = "---\n";
            string b = "---\n";
            string c = "---";
            if ((float)row["MinRealLoadA"] != 0 || (float)row["MinReactLoadA"] != 0)
              a = String.Format("{0:0.##} kW / {1:0.##} kVAr\n",
                row["MinRealLoadA"], row["MinReactLoadA"]);
            if ((float)row["MinRealLoadB"] != 0 || (float)row["MinReactLoadB"] != 0)
              b = String.Format("{0:0.##} kW / {1:0.##} kVAr\n",
                row["MinRealLoadB"], row["MinReactLoadB"]);
            if ((float)row["MinRealLoadC"] != 0 || (float)row["MinReactLoadC"] != 0)
              c = String.Format("{0:0.##} kW / {1:0.##} kVAr",
                row["MinRealLoadC"], row["MinReactLoadC"]);
            if (a != "---\n" || b != "---\n" || c != "---")
              return a + b + c;
          }
          break;
        case "Load Energy":
          row = GetRow("Node", "ID", dessObject.ID);
          if (row != null)
          {
            string a = "---\n";
            string b = "---\n";
            string c = "---";
            // Energy is divided by 1000 as in the tooltip, so a stored 1234 prints as "1.23 MWh".
            if ((float)row["LoadEnergyA"] != 0)
              a = String.Format("{0:0.##} MWh\n",
                (float)row["LoadEnergyA"] / (float)1000);
            if ((float)row["LoadEnergyB"] != 0)
              b = String.Format("{0:0.##} MWh\n",
                (float)row["LoadEnergyB"] / (float)1000);
            if ((float)row["LoadEnergyC"] != 0)
              c = String.Format("{0:0.##} MWh",
                (float)row["LoadEnergyC"] / (float)1000);
            if (a != "---\n" || b != "---\n" || c != "---")
              return a + b + c;
          }
          break;

        case "Max Currents":
          // Line labels read from the "Line" table, and the object is used as a Line to reach its
          // phase list.
          row = GetRow("Line", "ID", dessObject.ID);
          if (row != null)
          {
            string a = "---\n";
            string b = "---\n";
            string c = "---";
            // For line labels the choice of phase depends on whether the line carries that phase,
            // not on the value. A phase the line has is printed even when it is 0, and a phase it
            // lacks stays "---".
            if ((dessObject as Line).PhLine.Contains(PhaseType.A))
              a = String.Format("{0:0.##} A\n",
                row["MaxCurrentA"]);
            if ((dessObject as Line).PhLine.Contains(PhaseType.B))
              b = String.Format("{0:0.##} A\n",
                row["MaxCurrentB"]);
            if ((dessObject as Line).PhLine.Contains(PhaseType.C))
              c = String.Format("{0:0.##} A",
                row["MaxCurrentC"]);
            // Unlike the node cases, a line label is always returned once the row exists, even if
            // every phase shows "---".
            return a + b + c;
          }
          break;
        case "Average Currents":
          row = GetRow("Line", "ID", dessObject.ID);
          if (row != null)
          {
            string a = "---\n";
            string b = "---\n";
            string c = "---";
            if ((dessObject as Line).PhLine.Contains(PhaseType.A))
              a = String.Format("{0:0.##} A\n",
                row["AvgCurrentA"]);
            if ((dessObject as Line).PhLine.Contains(PhaseType.B))
              b = String.Format("{0:0.##} A\n",
                row["AvgCurrentB"]);
            if ((dessObject as Line).PhLine.Contains(PhaseType.C))
              c = String.Format("{0:0.##} A",
                row["AvgCurrentC"]);
            return a + b + c;
          }
          break;
        case "Min Currents":
          row = GetRow("Line", "ID", dessObject.ID);
          if (row != null)
          {
            string a = "---\n";
            string b = "---\n";
            string c = "---";
            if ((dessObject as Line).PhLine.Contains(PhaseType.A))
              a = String.Format("{0:0.##} A\n",
                row["MinCurrentA"]);
            if ((dessObject as Line).PhLine.Contains(PhaseType.B))
              b = String.Format("{0:0.##} A\n",
                row["MinCurrentB"]);
            if ((dessObject as Line).PhLine.Contains(PhaseType.C))
              c = String.Format("{0:0.##} A",
                row["MinCurrentC"]);
            return a + b + c;
          }
          break;

        // Loading is printed as stored with up to two decimals and a % sign.
        case "Max Loading":
          row = GetRow("Line", "ID", dessObject.ID);
          if (row != null)
          {
            string a = "---\n";
            string b = "---\n";
            string c = "---";
            if ((dessObject as Line).PhLine.Contains(PhaseType.A))
              a = String.Format("{0:0.##} %\n",
                row["MaxLoadingA"]);
            if ((dessObject as Line).PhLine.Contains(PhaseType.B))
              b = String.Format("{0:0.##} %\n",
                row["MaxLoadingB"]);
            if ((dessObject as Line).PhLine.Contains(PhaseType.C))
              c = String.Format("{0:0.##} %",
                row["MaxLoadingC"]);
            return a + b + c;
          }
          break;
        case "Average Loading":
          row = GetRow("Line", "ID", dessObject.ID);
          if (row != null)
          {
            string a = "---\n";
            string b = "---\n";
            string c = "---";
            if ((dessObject as Line).PhLine.Contains(PhaseType.A))
              a = String.Format("{0:0.##} %\n",
                row["AvgLoadingA"]);
            if ((dessObject as Line).PhLine.Contains(PhaseType.B))
              b = String.Format("{0:0.##} %\n",
                row["AvgLoadingB"]);
            if ((dessObject as Line).PhLine.Contains(PhaseType.C))
              c = String.Format("{0:0.##} %",
                row["AvgLoadingC"]);
            return a + b + c;
          }
          break;
        case "Min Loading":
          row = GetRow("Line", "ID", dessObject.ID);
          if (row != null)
          {
            string a = "---\n";
            string b = "---\n";
            string c = "---";
            if ((dessObject as Line).PhLine.Contains(PhaseType.A))
              a = String.Format("{0:0.##} %\n",
                row["MinLoadingA"]);
            if ((dessObject as Line).PhLine.Contains(PhaseType.B))
              b = String.Format("{0:0.##} %\n",
                row["MinLoadingB"]);
            if ((dessObject as Line).PhLine.Contains(PhaseType.C))
              c = String.Format("{0:0.##} %",
                row["MinLoadingC"]);
            return a + b + c;
          }
          break;
        case "Loss Energy":
          row = GetRow("Line", "ID", dessObject.ID);
          if (row != null)
          {
            string a = "---\n";
            string b = "---\n";
            string c = "---";
            // Loss energy uses the same per-phase test and divide-by-1000 step as the other line
            // and energy labels.
            if ((dessObject as Line).PhLine.Contains(PhaseType.A))
              a = String.Format("{0:0.##} MWh\n",
                (float)row["LossesEnergyA"] / (float)1000);
            if ((dessObject as Line).PhLine.Contains(PhaseType.B))
              b = String.Format("{0:0.##} MWh\n",
                (float)row["LossesEnergyB"] / (float)1000);
            if ((dessObject as Line).PhLine.Contains(PhaseType.C))
              c = String.Format("{0:0.##} MWh",
                (float)row["LossesEnergyC"] / (float)1000);
            return a + b + c;
          }
          break;
      }
      // Reached for an unknown label name, a missing row, or a node label whose three phases are
      // all zero.
      return null;
    }

#endregion

    #region Reports

    /// <summary>
    /// Builds a new report object for each request, passing the system and the raw result data. The
    /// case strings must equal the titles from ReportNames.
    /// </summary>
    public override BaseReport GetReport(string name)
    {
      switch (name)
      {
        case "Summary":
          return new ReportYearlyLoadFlowSummary(mSystem, mResults.Data);
        case "Node Voltages":
          return new ReportYearlyLoadFlowNodeVoltages(mSystem, mResults.Data);
        case "Node Loads":
          return new ReportYearlyLoadFlowNodeLoads(mSystem, mResults.Data);
        case "Line Loading and Current":
          return new ReportYearlyLoadFlowLineLoading(mSystem, mResults.Data);
        case "Line Losses":
          return new ReportYearlyLoadFlowLineLosses(mSystem, mResults.Data);
        case "Energy":
          return new ReportYearlyLoadFlowEnergy(mSystem, mResults.Data);
        // Unlike themes, unknown report names are not passed to the base class; the caller
        // receives null.
        default:
          return null;
      }
    }

    #endregion
  }
}
