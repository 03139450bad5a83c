/*
 * Builds and paints a map legend: an ordered list of titles and style samples with descriptions,
 * drawn in a box anchored to one corner of the map. Each property setter or list change takes the
 * legend's screen rectangle, before and after where the position can move, and passes it to
 * SetDirty, which flags the cached layout and asks the map to repaint that area. CalculateSize
 * measures every entry against a Graphics, stores each entry's position relative to the box and
 * caches the total size. LegendRect places that size at the chosen corner, and Draw paints the
 * background, border, a sample of each style and its text. There are two LegendRect/Draw pairs:
 * one places the box against a Transform's ScreenRect and recalculates only when dirty; the other
 * places it against the Map's display origin and Size and recalculates on every call.
 */
using System;
using System.Drawing;

namespace RENVAREN.Display {

    /// <summary>
    /// This class is used to store the legend settings.
    /// </summary>
	public class Legend {
        /// <summary>
        /// Owning map: its BackColor fills the background, its CoordinateTransform converts sample
        /// positions between screen and map coordinates, and it receives the repaint requests from
        /// SetDirty.
        /// </summary>
        private Map mMap;
        /// <summary>
        /// Holds LegendTitle and LegendItem objects in display order, top to bottom. Sizing and
        /// drawing code treats every element that is not a LegendTitle as a LegendItem.
        /// </summary>
        private System.Collections.Generic.List<object> mItems;
		#region private properties
		/// <summary>
		/// When false, both LegendRect overloads return an empty rectangle and both Draw methods
		/// return before painting anything.
		/// </summary>
		private bool mVisible;
		/// <summary>
		/// Alpha component, 0 to 255, combined with the map's BackColor to fill the legend box.
		/// </summary>
		private int mBackOpacity;
		private LegendPosition mPosition;
		/// <summary>
		/// Pixel gap between the legend box and the two map edges of its corner; the setter accepts
		/// 0 to 100.
		/// </summary>
		private int mMargin;
        /// <summary>
        /// mTextStyle gives the font and colour of item descriptions, mTitleStyle those of titles;
        /// both are also used to measure text in CalculateSize.
        /// </summary>
        private TextStyle mTextStyle, mTitleStyle;
        #endregion

        #region private internal members
        /// <summary>
        /// Set by SetDirty and cleared at the end of CalculateSize; only the Transform overload of
        /// LegendRect reads it to skip recalculation.
        /// </summary>
        private bool mIsDirty;
        /// <summary>
        /// Total legend size in pixels, padding included, cached by CalculateSize and read by both
        /// LegendRect overloads.
        /// </summary>
        private System.Drawing.Size mLegendSize;
        /// <summary>
        /// One legend entry. StyleCenter and DescriptionRect are relative to the legend box's
        /// top-left corner; CalculateSize fills them and Draw adds the box origin.
        /// </summary>
        private class LegendItem {
            public Style Style;
            public PointF StyleCenter;
            public string Description;
            public RectangleF DescriptionRect;
        }
        /// <summary>
        /// Title entry; TitleRect is relative to the box's top-left corner, and Draw uses only its
        /// Location.
        /// </summary>
        private class LegendTitle {
            public string Title;
            public RectangleF TitleRect;
        }
        #endregion


        /// <summary>
        /// Initializes the Legend class.
        /// </summary>
        public Legend(Map map) {
            // The constructor reaches mMap through SetDirty, so the map must already have a usable
            // CoordinateTransform.
            mMap = map;
            mItems = new System.Collections.Generic.List<object>();
			mVisible = true;
			mBackOpacity = 255;
			mPosition = RENVAREN.Display.LegendPosition.BottomLeft;
			mMargin = 5;
			mTextStyle = new TextStyle("Arial", 8, Color.Black);
			mTitleStyle = new TextStyle("Arial", 11, Color.Black, FontStyle.Underline);

            // Sets the dirty flag so the first LegendRect call measures the layout; the empty
            // rectangle becomes a 4 by 4 area around the origin after SetDirty inflates it.
            SetDirty(Rectangle.Empty);
		}

		#region public properties
		/// <summary>
		/// Gets/Sets whether the legend should be visible.
		/// </summary>
		public bool Visible {
			get {
                return mVisible;
			}
			set {
                if (mVisible != value) {
                    // The old rectangle is taken before the change so the repaint area covers the
                    // box where it was and where it will be.
                    Rectangle oldRect = LegendRect();
                    mVisible = value;
                    SetDirty(Rectangle.Union(oldRect, LegendRect()));
                }
			}
		}
		/// <summary>
		/// Gets/Sets the opacity of the background.
		/// </summary>
		public int BackgroundOpacity {
			get {
                return mBackOpacity;
			}
			set {
                // Values outside 0 to 255 are ignored without error, leaving the current opacity
                // in place.
                if (mBackOpacity != value && value >= 0 && value <= 255) {
                    mBackOpacity = value;
                    // Only the fill changes, so the current rectangle alone is repainted.
                    SetDirty(LegendRect());
                }
			}
		}
		/// <summary>
		/// Gets/Sets the position of the legend.
		/// </summary>
		public LegendPosition LegendPosition {
			get {
                return mPosition;
			}
			set {
                if (mPosition != value) {
                    Rectangle oldRect = LegendRect();
					mPosition = value;
                    SetDirty(Rectangle.Union(oldRect, LegendRect()));
                }
			}
		}
		/// <summary>
		/// Gets/Sets the margin of the legend.
		/// </summary>
		public int Margin {
			get {
                return mMargin;
			}
			set {
                // Values outside 0 to 100 are ignored without error.
                if (mMargin != value && value >= 0 && value <= 100) {
                    Rectangle oldRect = LegendRect();
					mMargin = value;
                    SetDirty(Rectangle.Union(oldRect, LegendRect()));
                }
			}
		}

        /// <summary>
        /// Gets/sets the text style used in the legend.
        /// </summary>
		public TextStyle TextStyle {
			get {
				// Returns the result of Clone rather than the stored instance, so changes to the
				// returned object do not reach the legend until it is assigned back.
				return mTextStyle.Clone() as TextStyle;
			}
			set {
				// Null is ignored; any other value is stored as given, and the layout is
				// recalculated because the font can change text sizes.
				if (value != null) {
                    Rectangle oldRect = LegendRect();
					mTextStyle = value;
                    SetDirty(Rectangle.Union(oldRect, LegendRect()));
                }
			}
		}

        /// <summary>
        /// Gets/sets the title style used in the legend.
        /// </summary>
		public TextStyle TitleStyle {
			get {
				return mTitleStyle.Clone() as TextStyle;
			}
			set {
				if (value != null) {
                    Rectangle oldRect = LegendRect();
					mTitleStyle = value;
                    SetDirty(Rectangle.Union(oldRect, LegendRect()));
                }
			}
		}
        #endregion


        /// <summary>
        /// Resets the legend.
        /// </summary>
        public void ClearItems() {
            // Captured before clearing because LegendRect returns an empty rectangle once the list
            // is empty.
            Rectangle oldRect = LegendRect();
            mItems.Clear();
            SetDirty(oldRect);
        }

        /// <summary>
		/// Adds a Title to the legend.
		/// </summary>
		/// <param name="title">title of the legend</param>
		public void AddTitle(string title) {
            // Entries are laid out in insertion order, so a title added between items appears
            // between them.
            mItems.Add(new LegendTitle() { Title = title });
            SetDirty(LegendRect());
        }

		/// <summary>
		/// Adds an item to the legend.
		/// </summary>
		/// <param name="style">style that has been applied to the mapped objects</param>
		/// <param name="description">description of the legend entry</param>
		public void AddItem(Style style, string description) {
            mItems.Add(new LegendItem() { Style = style, Description = description });
            SetDirty(LegendRect());
        }

        /// <summary>
        /// Internal function for drawing the legend on a graphic.
        /// </summary>
        internal void Draw(Graphics g, Transform transform) {
            // Nothing is drawn when hidden or empty, matching LegendRect's empty result for the
            // same conditions.
            if (!mVisible || mItems.Count == 0)
                return;
            // May call CalculateSize if the layout is dirty, which fills the relative positions
            // used below.
            Rectangle legendRect = LegendRect(g, transform);
            // Background is the map's own colour with the configured alpha, so opacity 255 fully
            // covers the map beneath.
            Brush back = new SolidBrush(Color.FromArgb(mBackOpacity, mMap.BackColor));
            g.FillRectangle(back, legendRect);
            back.Dispose();
            using (Pen border = new Pen(Color.Black, 1F))
                g.DrawRectangle(border, legendRect);

            LegendTitle title;
            LegendItem item;
            Brush titleBrush = new SolidBrush(mTitleStyle.Color);
            Brush textBrush = new SolidBrush(mTextStyle.Color);
            foreach (object o in mItems) {
                if (o is LegendTitle) {
                    title = o as LegendTitle;
                    // Converts the title's box-relative location to screen pixels by adding the
                    // box's top-left corner.
                    PointF offset = System.Drawing.PointF.Add(title.TitleRect.Location, new SizeF(legendRect.Left, legendRect.Top));
                    g.DrawString(title.Title, mTitleStyle.Font, titleBrush, offset);
                }
                else {
                    item = o as LegendItem;

                    PointF offsetCenter = System.Drawing.PointF.Add(item.StyleCenter, new SizeF(legendRect.Left, legendRect.Top));
                    // Truncated to whole pixels because the ToMap calls below take integer Points
                    // and Rectangles.
                    Point center = new Point((int)offsetCenter.X, (int)offsetCenter.Y);
                    PointF offsetDescription = System.Drawing.PointF.Add(item.DescriptionRect.Location, new SizeF(legendRect.Left, legendRect.Top));

                    // Each sample is placed by converting a screen position to map coordinates
                    // with the map's CoordinateTransform, not the transform argument, and drawing
                    // with that same transform, so it lands back on the intended pixel.
                    if (item.Style is PointStyle){ // center the point
                        DPoint dcenter = mMap.CoordinateTransform.ToMap(center);
                        MapPoint pt = new MapPoint(dcenter, item.Style as PointStyle);
                        pt.Draw(g, mMap.CoordinateTransform, null, DrawingPhase.None);
                    } else if (item.Style is LineStyle) {
                        // A horizontal segment 20 pixels long centred on the sample point, e.g.
                        // center (16, 10) gives screen endpoints (6, 10) and (26, 10).
                        DPointCollection points = new DPointCollection(new DPoint[] { mMap.CoordinateTransform.ToMap(new Point(center.X - 10, center.Y)),
                                                                                      mMap.CoordinateTransform.ToMap(new Point(center.X + 10, center.Y))});
                        MapLine line = new MapLine(points, item.Style as LineStyle);
                        line.Draw(g, mMap.CoordinateTransform, null, DrawingPhase.None);
                    } else if (item.Style is RegionStyle) {
                        // A 20 by 10 pixel rectangle centred on the sample point, the same size
                        // CalculateSize reserves for region styles; its four corners become the
                        // polygon outline.
                        Rectangle rectWorld = new Rectangle(new Point(center.X - 10, center.Y - 5), new Size(20, 10));
                        DRectangle recDWorld = mMap.CoordinateTransform.ToMap(rectWorld);
                        DPointCollection points = new DPointCollection(new DPoint[] { new DPoint(recDWorld.Left, recDWorld.Top),
                                                                                        recDWorld.TopRight,
                                                                                        new DPoint(recDWorld.Right, recDWorld.Bottom),
                                                                                        recDWorld.BottomLeft});
                        MapPolygon rect = new MapPolygon(points, new LineStyle(), item.Style as RegionStyle);
                        rect.Draw(g, mMap.CoordinateTransform, null, DrawingPhase.None);
                    } else if (item.Style is TextStyle) {
                        // Samples the style with the string "Aa", measured so its box can be
                        // centred on the sample point; MapText is anchored at the box's
                        // bottom-left corner with its height in map units.
                        SizeF size = g.MeasureString("Aa", (item.Style as TextStyle).Font);
                        Rectangle rectWorld = new Rectangle(new Point(center.X - (int)size.Width / 2, center.Y -  (int)size.Height / 2), new Size((int)size.Width, (int)size.Height));
                        DRectangle recDWorld = mMap.CoordinateTransform.ToMap(rectWorld);
                        MapText ptxt = new MapText("Aa", recDWorld.BottomLeft, item.Style as TextStyle, (float)recDWorld.Height);
                        ptxt.Draw(g, mMap.CoordinateTransform, null, DrawingPhase.None);
                    } else if (item.Style is LabelStyle) {
                        // Builds a centred label style that keeps the item's text style and back
                        // colour, then calls Bounds at the sample point before Draw.
                        MapLabel label = new MapLabel("Aa", new LabelStyle(LabelHorizontalPos.Center, LabelVerticalPos.Center,
                            (item.Style as LabelStyle).TextStyle, 1, double.MaxValue, (item.Style as LabelStyle).BackColor));
                        label.Bounds(g, center); label.Draw(g);
                    }
                    // Description text is drawn for every item, including items whose style
                    // matches none of the branches above.
                    g.DrawString(item.Description, mTextStyle.Font, textBrush, offsetDescription);
                }
            }
            titleBrush.Dispose();
            textBrush.Dispose();
        }

        /// <summary>
        /// Rectangle description of the legend.
        /// </summary>
        private Rectangle LegendRect() {
            // Measures with a temporary Graphics from the map, disposed on return, for callers
            // that have no Graphics of their own.
            using (Graphics g = mMap.CreateGraphics())
                return LegendRect(g, mMap.CoordinateTransform);
        }
        /// <summary>
        /// Rectangle description of the legend.
        /// </summary>
        internal Rectangle LegendRect(Graphics g, Transform transform) {
            // An empty rectangle lets callers treat a hidden or empty legend as occupying no area.
            if (!mVisible || mItems.Count == 0)
                return Rectangle.Empty;

            Rectangle screenRect = transform.ScreenRect;
            // The cached size is reused while the flag is clear.
            if (mIsDirty)
                CalculateSize(g);
            // Example: ScreenRect (0, 0, 800, 600), margin 5, size 88 by 21: BottomLeft gives (5,
            // 574), BottomRight (707, 574), TopLeft (5, 5), TopRight (707, 5).
            switch(mPosition) {
                case RENVAREN.Display.LegendPosition.BottomLeft:
                    return new Rectangle(
                        screenRect.Left + mMargin,
                        screenRect.Bottom - mMargin - mLegendSize.Height,
                        mLegendSize.Width, mLegendSize.Height);
                case RENVAREN.Display.LegendPosition.BottomRight:
                    return new Rectangle(
                        screenRect.Right - mMargin - mLegendSize.Width,
                        screenRect.Bottom - mMargin - mLegendSize.Height,
                        mLegendSize.Width, mLegendSize.Height);
                case RENVAREN.Display.LegendPosition.TopLeft:
                    return new Rectangle(
                        screenRect.Left + mMargin,
                        screenRect.Top + mMargin,
                        mLegendSize.Width, mLegendSize.Height);
                case RENVAREN.Display.LegendPosition.TopRight:
                    return new Rectangle(
                        screenRect.Right - mMargin - mLegendSize.Width,
                        screenRect.Top + mMargin,
                        mLegendSize.Width, mLegendSize.Height);
            }
            // Reached only for a LegendPosition value other than the four corners.
            throw new System.ArgumentException("Invalid legend position");
        }

        /// <summary>
        /// Internal function for drawing the legend on a graphic.
        /// </summary>
        internal void Draw(Graphics g, Map mMap) {
            // The parameter named mMap hides the field, so within this method every use of mMap,
            // including the transform for samples, refers to the passed map.
            if (!mVisible || mItems.Count == 0)
                return;

            // Uses the Map overload of LegendRect, which recalculates the layout on every call.
            RectangleF legendRect = LegendRect(g, mMap);
            Brush back = new SolidBrush(Color.FromArgb(mBackOpacity, mMap.BackColor));
            g.FillRectangle(back, legendRect);
            back.Dispose();
            using (Pen border = new Pen(Color.Black, 1F))
                g.DrawRectangle(border, legendRect.Left, legendRect.Top, legendRect.Width, legendRect.Height);

            LegendTitle title;
            LegendItem item;
            Brush titleBrush = new SolidBrush(mTitleStyle.Color);
            Brush textBrush = new SolidBrush(mTextStyle.Color);
            foreach (object o in mItems) {
                if (o is LegendTitle) {
                    title = o as LegendTitle;
                    PointF offset = PointF.Add(title.TitleRect.Location, new SizeF(legendRect.Left, legendRect.Top));
                    g.DrawString(title.Title, mTitleStyle.Font, titleBrush, offset);
                } else {
                    item = o as LegendItem;

                    PointF offsetCenter = PointF.Add(item.StyleCenter, new SizeF(legendRect.Left, legendRect.Top));
                    Point center = new Point((int)offsetCenter.X, (int)offsetCenter.Y);
                    PointF offsetDescription = PointF.Add(item.DescriptionRect.Location, new SizeF(legendRect.Left, legendRect.Top));

                    if (item.Style is PointStyle) {// center the point
                        DPoint dcenter = mMap.CoordinateTransform.ToMap(center);
                        MapPoint pt = new MapPoint(dcenter, item.Style as PointStyle);
                        pt.Draw(g, mMap.CoordinateTransform, null, DrawingPhase.None);
                    } else if (item.Style is LineStyle) {
                        DPointCollection points = new DPointCollection(new DPoint[] { mMap.CoordinateTransform.ToMap(new Point(center.X - 10, center.Y)),
                                                                                      mMap.CoordinateTransform.ToMap(new Point(center.X + 10, center.Y))});
                        MapLine line = new MapLine(points, item.Style as LineStyle);
                        line.Draw(g, mMap.CoordinateTransform, null, DrawingPhase.None);
                    } else if (item.Style is RegionStyle) {
                        Rectangle rectWorld = new Rectangle(new Point(center.X - 10, center.Y - 5), new Size(20, 10));
                        DRectangle recDWorld = mMap.CoordinateTransform.ToMap(rectWorld);
                        DPointCollection points = new DPointCollection(new DPoint[] { new DPoint(recDWorld.Left, recDWorld.Top),
                                                                                        recDWorld.TopRight,
                                                                                        new DPoint(recDWorld.Right, recDWorld.Bottom),
                                                                                        recDWorld.BottomLeft});
                        MapPolygon rect = new MapPolygon(points, new LineStyle(), item.Style as RegionStyle);
                        rect.Draw(g, mMap.CoordinateTransform, null, DrawingPhase.None);
                    } else if (item.Style is TextStyle) {
                        SizeF size = g.MeasureString("Aa", (item.Style as TextStyle).Font);
                        Rectangle rectWorld = new Rectangle(new Point(center.X - (int)size.Width / 2, center.Y - (int)size.Height / 2), new Size((int)size.Width, (int)size.Height));
                        DRectangle recDWorld = mMap.CoordinateTransform.ToMap(rectWorld);
                        MapText ptxt = new MapText("Aa", recDWorld.BottomLeft, item.Style as TextStyle, (float)recDWorld.Height);
                        ptxt.Draw(g, mMap.CoordinateTransform, null, DrawingPhase.None);
                    } else if (item.Style is LabelStyle) {
                        MapLabel label = new MapLabel("Aa", new LabelStyle(LabelHorizontalPos.Center, LabelVerticalPos.Center,
                            (item.Style as LabelStyle).TextStyle, 1, double.MaxValue, (item.Style as LabelStyle).BackColor));
                        label.Bounds(g, center); label.Draw(g);
                    }
                    g.DrawString(item.Description, mTextStyle.Font, textBrush, offsetDescription);
                }
            }
            titleBrush.Dispose();
            textBrush.Dispose();
        }

        /// <summary>
        /// Rectangle description of the legend.
        /// </summary>
        internal RectangleF LegendRect(Graphics g, Map mMap) {
            if (!mVisible || mItems.Count == 0)
                return Rectangle.Empty;

            // The box is placed relative to the screen location of the map's top-left display
            // coordinate and the map's Size.
            PointF topLeft = mMap.GetLocationForCoordinatesF(mMap.TopLeftDisplay);
            Size rectSize = mMap.Size;
            RectangleF mapRect = new RectangleF(topLeft, rectSize);
            // Called unconditionally, so this overload never relies on the dirty flag.
            CalculateSize(g);
            switch (mPosition) {
                case RENVAREN.Display.LegendPosition.BottomLeft:
                    return new RectangleF(
                        mapRect.Left + mMargin,
                        mapRect.Bottom - mMargin - mLegendSize.Height,
                        mLegendSize.Width, mLegendSize.Height);
                case RENVAREN.Display.LegendPosition.BottomRight:
                    return new RectangleF(
                        mapRect.Right - mMargin - mLegendSize.Width,
                        mapRect.Bottom - mMargin - mLegendSize.Height,
                        mLegendSize.Width, mLegendSize.Height);
                case RENVAREN.Display.LegendPosition.TopLeft:
                    return new RectangleF(
                        mapRect.Left + mMargin,
                        mapRect.Top + mMargin,
                        mLegendSize.Width, mLegendSize.Height);
                case RENVAREN.Display.LegendPosition.TopRight:
                    return new RectangleF(
                        mapRect.Right - mMargin - mLegendSize.Width,
                        mapRect.Top + mMargin,
                        mLegendSize.Width, mLegendSize.Height);
            }
            throw new System.ArgumentException("Invalid position");
        }

        /// <summary>
        /// This functions set the legend to dirty (recalculation of the size).
        /// </summary>
        /// <param name="affectedRect"></param>
        private void SetDirty(Rectangle affectedRect) {
            // Only the flag is set; the size is recalculated later, when a LegendRect call next
            // needs it.
            mIsDirty = true;
            // Grows the area by 2 pixels on every side, e.g. (5, 574, 88, 21) becomes (3, 572, 92,
            // 25), so the 1-pixel border drawn on the edge is included in the repaint.
            affectedRect.Inflate(2, 2);
            mMap.OnAppearanceChanged(mMap.CoordinateTransform.ToMap(affectedRect));
        }

        /// <summary>
        /// Calculates the size of the legend.
        /// </summary>
        private void CalculateSize(Graphics g) {
            // calculate the maximum width of the description strings
            SizeF maxTextSize = SizeF.Empty;
            SizeF maxStyleSize = SizeF.Empty;
            SizeF maxTitleSize = SizeF.Empty;
            // Padding in pixels: 6 horizontally between the edge, sample column and text column, 4
            // vertically at the top and bottom.
            SizeF dimensions = new System.Drawing.Size(6, 4);
            foreach (object o in mItems) {
                if (o is LegendTitle) {
                    LegendTitle item = o as LegendTitle;
                    SizeF size = g.MeasureString(item.Title, mTitleStyle.Font);
                    maxTitleSize = new SizeF(Math.Max(maxTitleSize.Width, size.Width), Math.Max(maxTitleSize.Height, size.Height));
                } else {
                    LegendItem item = o as LegendItem;
                    SizeF size = g.MeasureString(item.Description, mTextStyle.Font);
                    maxTextSize = new SizeF(Math.Max(maxTextSize.Width, size.Width), Math.Max(maxTextSize.Height, size.Height));

                    if (item.Style is PointStyle){
                        size = g.MeasureString(new string((char)(item.Style as PointStyle).Symbol, 1), (item.Style as PointStyle).Font);
                    } else if (item.Style is LineStyle) {
                        // A line sample reserves 20 pixels plus twice the line width across and
                        // the line width in height.
                        size = new Size(20 + (item.Style as LineStyle).Width * 2, (item.Style as LineStyle).Width);
                    } else if (item.Style is RegionStyle) {
                        size = new Size(20, 10);
                    } else if (item.Style is TextStyle) {
                        size = g.MeasureString("Aa", (item.Style as TextStyle).Font);
                    } else if (item.Style is LabelStyle) {
                        size = g.MeasureString("Aa", (item.Style as LabelStyle).TextStyle.Font);
                    }
                    // If the style matches no branch, size still holds the description's
                    // measurement, and that value feeds the sample column's width and height.
                    maxStyleSize = new SizeF(Math.Max(maxStyleSize.Width, size.Width), Math.Max(maxStyleSize.Height, size.Height));
                }
            }

            // Example with sample column 20 by 10 and text 50 by 13, no titles: xCenter = 6 + 10 =
            // 16, xDescription = 12 + 20 = 32, width = 50 + 6 + 20 = 76.
            float xCenter = dimensions.Width + maxStyleSize.Width /2;
            float xDescription = dimensions.Width * 2 + maxStyleSize.Width;
            float xTitle = dimensions.Width;
            // width of the complete legend
            float width = Math.Max(maxTextSize.Width + dimensions.Width + maxStyleSize.Width, maxTitleSize.Width);

            // Each item row is as tall as the larger of the sample and text heights, 13 in the
            // example.
            float heightInternal = Math.Max(maxStyleSize.Height, maxTextSize.Height);
            // Both factors are zero, so item rows are stacked with no extra spacing before or
            // after them.
            float heightTitle = heightInternal * 0f;
            float heightExternalItem = heightInternal * 0f;
            // Titles get 20% of the title height above and 10% below, e.g. a 20-pixel title
            // advances y by 4 + 20 + 2 = 26.
            float heightExternalTitle = maxTitleSize.Height * 0.2F;
            float heightAfterTitle = maxTitleSize.Height * 0.1F;
            float y = dimensions.Height;

            foreach (object o in mItems) {
                if (o is LegendTitle) {
                    LegendTitle item = o as LegendTitle;
                    y += heightExternalTitle;
                    // Title rows start at the left padding and span the full content width.
                    item.TitleRect = new System.Drawing.RectangleF(xTitle, y, width, maxTitleSize.Height);
                    y += maxTitleSize.Height + heightAfterTitle;
                } else {
                    LegendItem item = o as LegendItem;
                    y += heightTitle;
                    // Continuing the example, the first row starts at y = 4, giving StyleCenter
                    // (16, 10.5) and DescriptionRect (32, 4, 50, 13), with the text vertically
                    // centred on the row.
                    item.StyleCenter = new System.Drawing.PointF(xCenter, y + heightInternal /2);
                    item.DescriptionRect = new System.Drawing.RectangleF(xDescription, y + heightInternal /2 - maxTextSize.Height/2, maxTextSize.Width, maxTextSize.Height);
                    y += heightInternal + heightExternalItem;
                }
            }

            // Adds the side padding twice and the bottom padding once; the example gives (int)(76
            // + 12) = 88 by (int)(17 + 4) = 21, truncated to whole pixels.
            mLegendSize = new System.Drawing.Size((int)(width + 2f * dimensions.Width), (int)(y + dimensions.Height));
            // Cleared only after every entry's position has been updated, so the cached size and
            // positions always come from the same pass.
            mIsDirty = false;
        }
    }
}
