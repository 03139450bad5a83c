/*
 * Puts a text label on each node or on each line, depending on the constructor flag. It uses one
 * label type, which the user picks from the names UserResults offers. The choice is made in a
 * modal dialog during construction. The chosen name is then passed back to UserResults.TextLabel
 * for every node or line drawn.
 */
using System;
using System.Linq;
using System.Drawing;
using RENVAREN;
using RENVAREN.Util;
using RENVAREN.BaseUI;
using RENVAREN.Display;
using RENVAREN.Analysis;
using RENVAREN.Analysis.User;
using RENVAREN.User;

using Telerik.WinControls.UI;

namespace RENVAREN.Analysis.User
{
  class TextLabelTheme : Theme
  {
    private UserResults mResult;
    private Boolean mIsNodeTheme;
    private String mThemeName;
    private LabelStyle mLabelStyle;

    /// <summary>
    /// Constructor
    /// </summary>
    public TextLabelTheme(UserResults results, bool isNodeTheme) : base (results.UserSystem)
    {
      mResult = results;
      mIsNodeTheme = isNodeTheme;

      // The dialog's index is applied to a second LabelNames call, so both calls must return the
      // same list in the same order.
      FrmRadioButtons form = new FrmRadioButtons("Choose the type of text label",
        mResult.LabelNames(isNodeTheme).ToArray<string>());
      form.ShowDialog();
      mThemeName = mResult.LabelNames(isNodeTheme)[form.Choice];

      TextStyle style = new TextStyle("Arial", 9, Color.Black);

      mLabelStyle = new LabelStyle(LabelHorizontalPos.Middle, LabelVerticalPos.Above,
        style, mIsNodeTheme ? 1 : 2, 1e20, Color.Transparent);
    }

    /// <summary>
    /// Set up the legend
    /// </summary>
    /// <param name="legend">DESS legend</param>
    public override void SetLegend(Display.Legend legend, ThemeType type)
    {
      // A choice of No Labels adds nothing to the legend.
      if (mThemeName == "No Labels")
        return;

      switch (type)
      {
        case ThemeType.NodeLabel:
          legend.AddTitle("Node Labels");
          legend.AddItem(mLabelStyle, mThemeName);
          break;

        case ThemeType.LineLabel:
          legend.AddTitle("Line Labels");
          legend.AddItem(mLabelStyle, mThemeName);
          break;
      }
    }

    public override RENVAREN.Display.MapLabel NodeLabel(DessNode node)
    {
      String text = mResult.TextLabel (mThemeName, node);
      // Null or empty text yields no label at all rather than an empty one.
      return (text == null || text == "") ? null : new RENVAREN.Display.MapLabel(text, mLabelStyle);
    }

    public override RENVAREN.Display.MapLabel LineLabel(DessLine line)
    {
      String text = mResult.TextLabel (mThemeName, line);
      return (text == null || text == "") ? null : new RENVAREN.Display.MapLabel(text, mLabelStyle);
    }

    public override ThemeType ThemeType
    {
      get
      {
        return mIsNodeTheme ? ThemeType.NodeLabel : ThemeType.LineLabel;
      }
    }
  }
}
