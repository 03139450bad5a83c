/*
 * Colours each line by its loading in percent, using the highest of the three phase values in the
 * Line results table. The fields read are the maximum, average or minimum set. The caller's
 * themeChoice picks the set, or a modal dialog shown at construction picks it when themeChoice is
 * negative. Range bounds and styles come from the XML ini when a stored theme exists, and
 * otherwise from DefaultTheme.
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
  public class YearlyLoadFlowLoadingTheme : Theme
  {
    public static string IniPath = "Results.Themes.Load_Flow.Loading";

    private DataTable mLineTable;
    private ThemeRangeInfo mInfo;
    private int mThemeChoice;

    /// <summary>
    /// Constructor
    /// </summary>
    public YearlyLoadFlowLoadingTheme(UserResults results, int themeChoice) : base (results.UserSystem)
    {
      // Any non-negative value is kept as given. Only 0 and 1 have their own field sets; every
      // other value reads the minimum fields.
      if (themeChoice >= 0)
        mThemeChoice = themeChoice;
      else
      {
        FrmRadioButtons form = new FrmRadioButtons("Choose Loading Theme", new string[] { "Maximum Loading", "Average Loading", "Minimum Loading" });
        form.ShowDialog();
        mThemeChoice = form.Choice;
      }

      mLineTable = results.BaseResults.Data.Tables["Line"];
      XmlIni ini = new XmlIni();

      if (ini.Exists(IniPath + ".Number"))
        mInfo = ThemeRangeInfo.FromIni(ini, IniPath);
      else
        mInfo = DefaultTheme;
    }

    /// <summary>
    /// Six ranges run from None below 0.1 up to Overloaded at 100 and above. The last bound, 1e50,
    /// catches every larger value.
    /// </summary>
    public static ThemeRangeInfo DefaultTheme 
    {
      get
      {
        ThemeRangeInfo info = new ThemeRangeInfo(6);
        info.StyleType = typeof(LineStyle);
        info.SetRangeItem(0, "None",  new LineStyle(1, null, Color.Gray),         0.1);
        info.SetRangeItem(1, "Very Low",  new LineStyle(1, null, Color.Blue),   20.0f);
        info.SetRangeItem(2, "Low",  new LineStyle(1, null, Color.Green),   40.0f);
        info.SetRangeItem(3, "Medium", new LineStyle(2, null, Color.Yellow),  60.0f);
        info.SetRangeItem(4, "High", new LineStyle(2, null, Color.Orange),     100.0f);
        info.SetRangeItem(5, "Overloaded", new LineStyle(3, null, Color.Red), 1e50);
        return info;
      }
    }

    /// <summary>
    /// Return the line style for a particular line
    /// </summary>
    /// <param name="line">the line</param>
    public override LineStyle LineStyle(DessLine line)
    {
      DataRow[] rows = mLineTable.Select(String.Format("ID = '{0}'", line.ID));
      DataRow row = (rows.Length == 0) ? null : rows[0];
      // Lines with no result row get the base theme's style instead of a range style.
      if (row == null)
        return base.LineStyle(line);

      String fieldOne, fieldTwo, fieldThree;

      if (mThemeChoice == 0)
      {
        fieldOne = "MaxLoadingA";
        fieldTwo = "MaxLoadingB";
        fieldThree = "MaxLoadingC";
      }
      else if (mThemeChoice == 1)
      {
        fieldOne = "AvgLoadingA";
        fieldTwo = "AvgLoadingB";
        fieldThree = "AvgLoadingC";
      }
      else
      {
        fieldOne = "MinLoadingA";
        fieldTwo = "MinLoadingB";
        fieldThree = "MinLoadingC";
      }

      float dataValue;
      // Starting at 0 means negative phase values never count. Example: phases of 45, 62 and 58
      // give 62, which the default ranges put in High (below 100).
      float data = 0;

      dataValue = (float)row[fieldOne];
      if (dataValue > data)
        data = dataValue;

      dataValue = (float)row[fieldTwo];
      if (dataValue > data)
        data = dataValue;

      dataValue = (float)row[fieldThree];
      if (dataValue > data)
        data = dataValue;

      // The first range whose bound exceeds the value wins. A value at or above every bound
      // returns null.
      for (int i=0; i<mInfo.NumRanges; i++)
        if (data < mInfo.GetUpperBound(i))
          return mInfo.GetStyle(i) as LineStyle;

      return null;
    }

    /// <summary>
    /// Returns the type of theme
    /// </summary>
    public override ThemeType ThemeType
    {
      get
      {
        return ThemeType.Line;
      }
    }

    /// <summary>
    /// Set the legend
    /// </summary>
    public override void SetLegend(Legend legend, ThemeType type)
    {
      // The title follows the same rule as LineStyle, so choices other than 0 and 1 show Minimum.
      switch (mThemeChoice)
      {
        case 0:
          legend.AddTitle("Maximum Loading (%)");
          break;
        case 1:
          legend.AddTitle("Average Loading (%)");
          break;
        default:
          legend.AddTitle("Minimum Loading (%)");
          break;
      }
      mInfo.SetLegend(legend);
    }
  }
}
