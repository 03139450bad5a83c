/*
 * Colours each node by voltage in per unit, using the lowest non-zero value of its three phases
 * from the Node results table, scaled by the node's nominal voltage. themeChoice selects the
 * maximum, average or minimum fields, and a modal dialog asks for the choice when it is negative.
 * The ranges come from the XML ini when a stored theme exists, and otherwise from DefaultTheme.
 */
using System;
using System.Linq;
using System.Drawing;

using RENVAREN;
using RENVAREN.Analysis;
using RENVAREN.Analysis.User;
using RENVAREN.BaseUI;
using RENVAREN.Display;
using RENVAREN.Util;
using RENVAREN.User;
using System.Data;

using Telerik.WinControls.UI;

namespace RENVAREN.Analysis.User
{
  public class YearlyLoadFlowVoltageTheme : Theme
  {
    public static string IniPath = "Results.Themes.Load_Flow.Voltage";

    private DataTable mNodeTable;
    private ThemeRangeInfo mInfo;
    private int mThemeChoice;

    /// <summary>
    /// Constructor
    /// </summary>
    public YearlyLoadFlowVoltageTheme(UserResults results, int themeChoice) : base (results.UserSystem)
    {
      // Values other than 0 and 1 read the minimum field set.
      if (themeChoice >= 0)
        mThemeChoice = themeChoice;
      else
      {
        FrmRadioButtons form = new FrmRadioButtons("Choose Voltage Theme", new string[] { "Maximum Voltage", "Average Voltage", "Minimum Voltage" });
        form.ShowDialog();
        mThemeChoice = form.Choice;
      }
      mNodeTable = results.BaseResults.Data.Tables["Node"];
      XmlIni ini = new XmlIni();

      if (ini.Exists(IniPath + ".Number"))
        mInfo = ThemeRangeInfo.FromIni(ini, IniPath);
      else
        mInfo = DefaultTheme;
    }

    public static ThemeRangeInfo DefaultTheme 
    {
      get
      {
        ThemeRangeInfo info = new ThemeRangeInfo(6);
        info.StyleType = typeof(PointStyle);
        info.SetRangeItem(0, "Deenergized", new PointStyle("DessSym", 6, 35, Color.LightGray), 0.01);
        info.SetRangeItem(1, "Very Low", new PointStyle("DessSym", 12, 35, Color.Blue), 0.875f);
        info.SetRangeItem(2, "Low",  new PointStyle("DessSym", 12, 35, Color.Green),   0.925);
        info.SetRangeItem(3, "Acceptable", new PointStyle("DessSym", 11, 35, Color.Yellow),  0.950);
        info.SetRangeItem(4, "Good", new PointStyle("DessSym", 11, 35, Color.Orange), 1.0f);
        info.SetRangeItem(5, "High", new PointStyle("DessSym", 10, 35, Color.Red), 1e50);
        return info;
      }
    }

    /// <summary>
    /// Return the node style for a particular node
    /// </summary>
    /// <param name="node">the node</param>
    public override PointStyle NodeStyle(DessNode node)
    {
      DataRow[] rows = mNodeTable.Select(String.Format("ID = '{0}'", node.ID));
      DataRow row = (rows.Length == 0) ? null : rows[0];
      // Nodes with no result row fall back to the base theme's style.
      if (row == null)
        return base.NodeStyle(node);

      String fieldOne, fieldTwo, fieldThree;

      if (mThemeChoice == 0)
      {
        fieldOne = "MaxVoltA";
        fieldTwo = "MaxVoltB";
        fieldThree = "MaxVoltC";
      }
      else if (mThemeChoice == 1)
      {
        fieldOne = "AvgVoltA";
        fieldTwo = "AvgVoltB";
        fieldThree = "AvgVoltC";
      }
      else
      {
        fieldOne = "MinVoltA";
        fieldTwo = "MinVoltB";
        fieldThree = "MinVoltC";
      }

      float dataValue;
      // Zero phases are skipped, so a dead phase does not pull the value down. Example: A=0, B=235
      // and C=231 give 231. If all three phases are 0, the value stays 0 and lands in Deenergized
      // (below 0.01) in the default ranges.
      float data = 0.0f;

      dataValue = (float)row[fieldOne];
      if (dataValue != 0 && (data == 0 || dataValue < data))
        data = dataValue;

      dataValue = (float)row[fieldTwo];
      if (dataValue != 0 && (data == 0 || dataValue < data))
        data = dataValue;

      dataValue = (float)row[fieldThree];
      if (dataValue != 0 && (data == 0 || dataValue < data))
        data = dataValue;

      // Example: 230 times 1.7325, divided by a nominal voltage of 400, gives about 0.996. The
      // default ranges place that in Good (0.95 up to 1.0).
      data = data * (1.7325f / node.NomVoltage);

      // The first range whose bound exceeds the value wins. The result is null when no bound does.
      for (int i=0; i<mInfo.NumRanges; i++)
        if (data < mInfo.GetUpperBound(i))
          return mInfo.GetStyle(i) as PointStyle;

      return null;
    }

    /// <summary>
    /// Returns the type of theme
    /// </summary>
    public override ThemeType ThemeType
    {
      get
      {
        return ThemeType.Node;
      }
    }

    /// <summary>
    /// Set the legend
    /// </summary>
    public override void SetLegend(Legend legend, ThemeType type)
    {
      // The same rule as NodeStyle applies: anything other than 0 or 1 is titled Minimum Voltage.
      switch (mThemeChoice)
      {
        case 0:
          legend.AddTitle("Maximum Voltage (p.u.)");
          break;
        case 1:
          legend.AddTitle("Average Voltage (p.u.)");
          break;
        default:
          legend.AddTitle("Minimum Voltage (p.u.)");
          break;
      }
      mInfo.SetLegend(legend);
    }
  }
}
