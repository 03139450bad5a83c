/*
 * Colours each line by its largest current as a percentage of the largest current in the whole
 * result, and marks the faulted node with its own symbol. The constructor reads the range settings
 * from the XML ini, or falls back to DefaultTheme, and parses the node symbol. It then finds the
 * maximum over columns 3 to 5 of every Line row and reads the faulted node ID from the Property
 * table. LineStyle and NodeStyle use only this cached state.
 */
using System;
using System.Linq;
using System.Data;
using System.Drawing;

using RENVAREN;
using RENVAREN.BaseUI;
using RENVAREN.Util;
using RENVAREN.Analysis;
using RENVAREN.Display;
using RENVAREN.Detailed;
using RENVAREN.User;

using Telerik.WinControls.UI;

namespace RENVAREN.Analysis.User
{
  public class SingleFaultLineCurrentTheme : Theme
  {
    // Ini settings
    public static string IniPath = "Results.Themes.Single_Short_Circuit.Current";
    public static string NodeIniPath = "Results.Themes.Single_Short_Circuit.ResultNode";

    // Ini default values
    public static string DefaultResultNode = "Point|size:19|font:DessSym|symbol:39|color:ffff00";

    private DataTable mLineTable;
    private int mResultNodeID;
    /// <summary>
    /// Largest value in columns 3 to 5 across all Line rows. Every line's percentage is taken
    /// against it.
    /// </summary>
    private float mMaxCurrent;

    private ThemeRangeInfo mInfo;
    private PointStyle mResultNodeStyle;

    /// <summary>
    /// Constructor
    /// </summary>
    public SingleFaultLineCurrentTheme(UserResults results) : base (results.UserSystem)
    {
      mLineTable = results.BaseResults.Data.Tables["Line"];
      XmlIni ini = new XmlIni();

      // A stored theme is recognised by its .Number key. Without that key the built-in six ranges
      // are used.
      if (ini.Exists(IniPath + ".Number"))
        mInfo = ThemeRangeInfo.FromIni(ini, IniPath);
      else
        mInfo = DefaultTheme;

      mResultNodeStyle = PointStyle.Parse(ini.GetSetting(NodeIniPath, DefaultResultNode));
      
      mMaxCurrent = 0;
      for (int i=0; i<mLineTable.Rows.Count; i++)
      {
        // Columns 3, 4 and 5 are read by position. The (float) cast unboxes, so these columns must
        // hold float values.
        for (int j=3; j<6; j++)
        {
          if ((float)mLineTable.Rows[i][j] > mMaxCurrent)
            mMaxCurrent = (float)mLineTable.Rows[i][j];
        }
      }

      // If several rows are named Analysis Node, the last one wins. With none, mResultNodeID stays
      // 0.
      foreach (DataRow row in results.BaseResults.Data.Tables["Property"].Rows) 
        if ((string)row["Name"] == "Analysis Node")
          mResultNodeID = Int32.Parse((string)row["Value"]);
    }

    public static ThemeRangeInfo DefaultTheme
    {
      get
      {
        ThemeRangeInfo info = new ThemeRangeInfo(6);
        info.StyleType = typeof(LineStyle);
        info.SetRangeItem(0, "None", new LineStyle(1, null, Color.Gray),         0.1);
        info.SetRangeItem(1, "Lower", new LineStyle(2, null, Color.Blue),   10.0f);
        info.SetRangeItem(2, "Low", new LineStyle(2, null, Color.Green),   30.0f);
        info.SetRangeItem(3, "Medium", new LineStyle(3, null, Color.Yellow),  60.0f);
        info.SetRangeItem(4, "High", new LineStyle(3, null, Color.Orange),     98.0f);
        info.SetRangeItem(5, "Maximum", new LineStyle(4, null, Color.Red), 1e20);
        return info;
      }
    }

    /// <summary>
    /// Return the line style for a particular line
    /// </summary>
    /// <param name="line">the line</param>
    /// <returns>line style</returns>
    public override LineStyle LineStyle(DessLine line)
    {
      DataRow[] rows = mLineTable.Select(String.Format("ID = '{0}'", line.ID));
      DataRow row = (rows.Length == 0) ? null : rows[0];

      float dataValue;
      if (row == null)
        dataValue = 0;
      else
      {
        dataValue = 0;
        for (int j=3; j<6; j++)
        {
          if ((float)row[j] > dataValue)
            dataValue = (float)row[j];
        }
      }

      // Example: a maximum current of 2000 and a line peak of 600 give 30%. Because 30 is not
      // below the Low bound of 30, the default ranges return Medium (below 60). A line missing
      // from the table scores 0 and falls in None.
      dataValue = (dataValue / mMaxCurrent) * 100.0f;

      // The first range whose upper bound exceeds the value wins, so the bounds must rise. The
      // result is null when no bound does.
      for (int i=0; i<mInfo.NumRanges; i++)
        if (dataValue < mInfo.GetUpperBound(i))
          return mInfo.GetStyle(i) as LineStyle;

      return null;
    }

    /// <summary>
    /// Return the node style for a particular node
    /// </summary>
    /// <param name="node">the node</param>
    /// <returns>node style</returns>
    public override PointStyle NodeStyle(DessNode node)
    {
      if (node.ID == mResultNodeID)
        return mResultNodeStyle;

        return base.NodeStyle(node);
    }

    /// <summary>
    /// Returns the type of theme
    /// </summary>
    public override ThemeType ThemeType
    {
      get
      {
        return ThemeType.Node | ThemeType.Line;
      }
    }

    /// <summary>
    /// Set the legend
    /// </summary>
    public override void SetLegend(Legend legend, ThemeType type)
    {
      // The theme reports both Node and Line, and each type is checked for equality on its own. A
      // call with a single type therefore adds only that legend section.
      if (type == ThemeType.Line)
      {
        legend.AddTitle("Relative Fault Contribution (%)");
        mInfo.SetLegend(legend);
      }

      if (type == ThemeType.Node)
      {
        legend.AddTitle("Faulted Node");
        legend.AddItem (mResultNodeStyle, "Faulted Node");
      }
   }
  }
}
