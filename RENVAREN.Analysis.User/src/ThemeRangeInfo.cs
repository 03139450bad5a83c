using System;
using System.Collections;

using RENVAREN.Display;
using RENVAREN.Util;

namespace RENVAREN.Analysis.User
{
  /// <summary>
  /// Holds information related to a 'range'-style theme.
  /// </summary>
  public class ThemeRangeInfo
  {
    /// <summary>
    /// Every list always holds exactly mNumRanges entries, and the last boundary is set to 1e50 as
    /// a catch-all upper limit.
    /// </summary>
    private int mNumRanges;
    private Type mStyleType;
    private ArrayList mDescriptions, mStyles, mBoundaries;

    #region Constructor

    /// <summary>
    /// Constructor - specify a number of ranges
    /// </summary>
    /// <param name="numRanges">number of ranges</param>
    public ThemeRangeInfo(int numRanges)
    {
      mNumRanges = numRanges;
      mStyleType = typeof(PointStyle);

      mDescriptions = new ArrayList();
      mStyles = new ArrayList();
      mBoundaries = new ArrayList();

      for (int i=0; i<numRanges; i++)
      {
        mDescriptions.Add("");
        mStyles.Add(null);
        mBoundaries.Add(0.0);
      }

      // With zero ranges there is no catch-all entry. FromIni relies on this before it sets the
      // real count.
      if (numRanges > 0)
        mBoundaries[numRanges-1] = 1e50;
    }
    #endregion

    #region Properties, settings/gettings

    /// <summary>
    /// Number of ranges
    /// </summary>
    public int NumRanges
    {
      get
      {
        return mNumRanges;
      }

      set
      {
        if (value == mNumRanges)
          return;

        // Only counts from 2 to 7 are accepted here, although the constructor takes any count.
        if (value < 2 || value > 7)
          throw new ArgumentOutOfRangeException("NumRanges", value, "Number of ranges must be between 2 and 7");

        // Shrinking drops the highest ranges. Growing appends empty ranges with bound 0. In both
        // cases the new last bound is reset to 1e50.
        if (value < mNumRanges)
        {
          mDescriptions.RemoveRange(value, mNumRanges - value);
          mStyles.RemoveRange(value, mNumRanges - value);
          mBoundaries.RemoveRange(value, mNumRanges - value);
        }

        if (value > mNumRanges)
        {
          for (int i=mNumRanges; i<value; i++)
          {
            mDescriptions.Add("");
            mStyles.Add(null);
            mBoundaries.Add(0.0);
          }
        }

        mBoundaries[value-1] = 1e50;
        mNumRanges = value;
      }
    }

    /// <summary>
    /// Style type this theme applies to
    /// </summary>
    public Type StyleType
    {
      get
      {
        return mStyleType;
      }
      set
      {
        // Only direct subclasses of Style pass this check. A type deriving from Style through
        // another class is rejected.
        if (value.BaseType != typeof(Style))
          throw new ArgumentOutOfRangeException("StyleType", value, "Type must be a style");

        mStyleType = value;
      }
    }

    /// <summary>
    /// Description of a certain range
    /// </summary>
    /// <param name="index">the range</param>
    public String GetDescription (int index)
    {
      if (index < 0 || index >= mNumRanges)
        throw new ArgumentOutOfRangeException("index", index, "Invalid index");

      return mDescriptions[index] as String;
    }

    /// <summary>
    /// Description of a certain range
    /// </summary>
    /// <param name="index">the range</param>
    public void SetDescription (int index, String description)
    {
      if (index < 0 || index >= mNumRanges)
        throw new ArgumentOutOfRangeException("index", index, "Invalid index");

      mDescriptions[index] = description;
    }

    /// <summary>
    /// Style of a certain range
    /// </summary>
    /// <param name="index">the range</param>
    public Style GetStyle (int index)
    {
      if (index < 0 || index >= mNumRanges)
        throw new ArgumentOutOfRangeException("index", index, "Invalid index");

      return mStyles[index] as Style;
    }

    /// <summary>
    /// Style of a certain range
    /// </summary>
    /// <param name="index">the range</param>
    public void SetStyle (int index, Style style)
    {
      if (index < 0 || index >= mNumRanges)
        throw new ArgumentOutOfRangeException("index", index, "Invalid index");

      // A null style is replaced by a new instance of StyleType, which therefore needs a public
      // parameterless constructor.
      mStyles[index] = (style == null) ?
        this.StyleType.GetConstructor(Type.EmptyTypes).Invoke(null) : style;
    }

    /// <summary>
    /// Boundaries of a certain range
    /// </summary>
    /// <param name="index">the range</param>
    public double GetUpperBound (int index)
    {
      if (index < 0 || index >= mNumRanges)
        throw new ArgumentOutOfRangeException("index", index, "Invalid index");

      // This unboxes a double; every boundary, including the initial 0, is stored as a double.
      return (double)mBoundaries[index];
    }

    /// <summary>
    /// Boundaries of a certain range
    /// </summary>
    /// <param name="index">the range</param>
    public void SetUpperBound (int index, double upperBound)
    {
      if (index < 0 || index >= mNumRanges)
        throw new ArgumentOutOfRangeException("index", index, "Invalid index");

      mBoundaries[index] = upperBound;
    }

    /// <summary>
    /// Set all the properties of a certain range at once
    /// </summary>
    /// <param name="index">Index number</param>
    /// <param name="description">Description</param>
    /// <param name="style">Style</param>
    /// <param name="upperBound">Upper bound</param>
    public void SetRangeItem (int index, string description, Style style, double upperBound)
    {
      this.SetDescription(index, description);
      this.SetStyle(index, style);
      this.SetUpperBound(index, upperBound);
    }
    #endregion

    /// <summary>
    /// Put this information in a legend
    /// </summary>
    /// <param name="legend">the legend</param>
    public void SetLegend(Legend legend)
    {
      string bounds;

      for (int i=0; i<mNumRanges; i++)
      {
        // Boundaries [5, 10, 1e50] give the labels "< 5", "5-10" and "> 10". The last range shows
        // the previous bound and never its own catch-all bound.
        if (i == 0)
          bounds = "< " + mBoundaries[i];
        else if (i == mNumRanges - 1)
          bounds = "> " + mBoundaries[i-1];
        else
          bounds = mBoundaries[i-1] + "-" + mBoundaries[i];

        bounds = mDescriptions[i] + " (" + bounds + ")";

        legend.AddItem(mStyles[i] as Style, bounds);
      }
    }


    /// <summary>
    /// Create from INI
    /// </summary>
    /// <param name="ini">XmlIni object</param>
    /// <param name="path">Setting path</param>
    /// <returns>new ThemeRangeInfo</returns>
    public static ThemeRangeInfo FromIni(XmlIni ini, String path)
    {
      String style, styleType;
      // The object starts with zero ranges so that setting NumRanges builds the lists. A saved
      // count outside 2 to 7 throws.
      ThemeRangeInfo info = new ThemeRangeInfo (0);

      info.NumRanges = Int32.Parse(ini.GetSetting(path+".Number", "2"));

      // Any unknown type name falls back to PointStyle, both here and when each style is parsed
      // below.
      styleType = ini.GetSetting(path+".Type", "PointStyle");
      switch (styleType)
      {
        case "LineStyle":
          info.StyleType = typeof(LineStyle);
          break;

        case "TextStyle":
          info.StyleType = typeof(TextStyle);
          break;

        case "RegionStyle":
          info.StyleType = typeof(RegionStyle);
          break;

        default:
          info.StyleType = typeof(PointStyle);
          break;
      }

      for (int i=0; i<info.NumRanges; i++)
      {
        info.SetDescription(i, ini.GetSetting(path+".Description"+i, ""));

        style = ini.GetSetting(path+".Style"+i, "");
        switch (styleType)
        {
          case "LineStyle":
            info.SetStyle(i, LineStyle.Parse(style));
            break;

          case "TextStyle":
            info.SetStyle(i, TextStyle.Parse(style));
            break;

          case "RegionStyle":
            info.SetStyle(i, RegionStyle.Parse(style));
            break;

          default:
            info.SetStyle(i, PointStyle.Parse(style));
            break;
        }

        // Saved bounds overwrite the 1e50 catch-all, so the last saved bound must be large enough
        // to take every value.
        info.SetUpperBound(i, Double.Parse(ini.GetSetting(path+".UpperBound"+i, "0.0")));
      }

      return info;
    }

    /// <summary>
    /// Set to a certain INI file
    /// </summary>
    /// <param name="ini">XmlIni object</param>
    /// <param name="path">Setting path</param>
    public void ToIni(XmlIni ini, String path)
    {
      ini.SaveSetting(path+".Number", mNumRanges.ToString());
      // The saved type name must match one of the names FromIni recognises, or the style will be
      // read back as PointStyle.
      ini.SaveSetting(path+".Type", mStyleType.Name);

      for (int i=0; i<mNumRanges; i++)
      {
        ini.SaveSetting (path+".Description"+i, mDescriptions[i] as String);
        ini.SaveSetting (path+".Style"+i, mStyles[i] == null ? "" : mStyles[i].ToString());
        ini.SaveSetting (path+".UpperBound"+i, mBoundaries[i].ToString());
      }

      ini.Save();
    }
  }
}
