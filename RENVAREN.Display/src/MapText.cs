using System;
using System.Drawing;

namespace RENVAREN.Display
{
   /// <summary>
   /// Provides a layer on which to draw text.
   /// </summary>
   /// <remarks>
   /// Each instance of this class is a text label.
   /// </remarks>
   public class MapText : MapObject, System.ICloneable
   {
      #region Fields

      private DPoint mPt;
      private TextPosition mPosition;
      private float mTextHeight;
      private string mText;
      private float mRotation;
      private TextStyle mStyle;

      private DPointCollection mBoundPts;
      private bool mBoundsCalculated;
      private DRectangle mEnvelope;
      private DRectangle mTextRectangle;


      #endregion

      #region "Constructors"

      /// <summary>
      /// Constructor
      /// </summary>
      public MapText()
      {
         mPosition = TextPosition.BottomLeft;
         mBoundsCalculated = false;
      }
      /// <summary>
      /// Constructor
      /// </summary>
      /// <param name="text"></param>
      /// <param name="location"></param>
      /// <param name="style"></param>
      /// <param name="height"></param>
      public MapText(string text, DPoint location, TextStyle style, float height)
         : this()
      {
         mPt = location;
         mTextHeight = height;
         mText = text;
         mStyle = style;
      }
      #endregion

      #region "Properties"

      /// <summary>
      /// Gets or sets the anchor point for the text label.
      /// </summary>
      /// <remarks>
      /// <para>
      /// Text labels are in world coordinates and are attached to <see cref="Layer"/> objects.
      /// </para>
      /// <para>
      /// The anchor point is specified relative to the <see cref="Position"/> of the text in the label.
      /// For example if <see cref="Position"/> is <see cref="TextPosition.BottomRight"/>, the <see cref="Point"/>
      /// refers to the bottom right of the text label.
      /// </para>
      /// </remarks>
      public DPoint Point
      {
         get { return mPt; }
         set
         {
            DRectangle env = this.Envelope;
            mPt = value;
            mBoundsCalculated = false;
            // The envelope is read before and after the change so that the region passed to
            // OnGeometryChanged covers both the old and the new footprint of the label; reading it
            // only afterwards would leave the old area unrefreshed.
            OnGeometryChanged(DRectangle.CombineEnvelopes(env, this.Envelope));
         }
      }

      /// <summary>
      /// Gets or sets the height of the text characters.
      /// </summary>
      /// <remarks>
      /// The value is in world coordinates.  
      /// </remarks>
      public float Height
      {
         get { return mTextHeight; }
         set
         {
            DRectangle env = this.Envelope;
            mTextHeight = value;
            mBoundsCalculated = false;
            OnGeometryChanged(DRectangle.CombineEnvelopes(env, this.Envelope));
         }
      }

      /// <summary>
      /// Gets or sets the position of the text label relative to the <see cref="Point"/>.
      /// </summary>
      public TextPosition Position
      {
         get { return mPosition; }
         set
         {
            DRectangle env = this.Envelope;
            mPosition = value;
            mBoundsCalculated = false;
            OnGeometryChanged(DRectangle.CombineEnvelopes(env, this.Envelope));
         }
      }

      /// <summary>
      /// Gets or sets the text of the text label.
      /// </summary>
      public string Text
      {
         get { return mText; }
         set
         {
            DRectangle env = this.Envelope;
            mText = value;
            mBoundsCalculated = false;
            OnGeometryChanged(DRectangle.CombineEnvelopes(env, this.Envelope));
         }
      }


      /// <summary>
      /// Gets or sets the <see cref="TextStyle"/> for the text.
      /// </summary>
      /// <remarks>
      /// <para>
      /// When <see cref="MapObject"/>s are attached to <see cref="Layer"/>s that define their own
      /// <see cref="Layer.LayerStyle"/>, that style takes precedence.
      /// When set to <see langword="null"/>, the <see cref="Layer"/>'s <see cref="Layer.DefaultTextStyle"/>
      /// is used.
      /// </para>
      /// </remarks>
      public virtual TextStyle Style
      {
         get
         {
            // A copy is returned so that callers cannot change the stored style without going
            // through the setter.
            return mStyle == null ? null : this.mStyle.Clone() as TextStyle;
         }
         set
         {
            DRectangle env = this.Envelope;
            // When attached, the layer gets to replace the requested style, so the stored style
            // can differ from the value assigned.
            mStyle = IntLayer == null ? value : IntLayer.LayerStyle(value) as TextStyle;
            mBoundsCalculated = false;
            OnGeometryChanged(DRectangle.CombineEnvelopes(env, this.Envelope));
         }
      }

      /// <summary>
      /// Gets or sets the way the text label is rotated.
      /// </summary>
      public float Rotation
      {
         get { return mRotation; }
         set
         {
            DRectangle env = this.Envelope;
            mRotation = value;
            mBoundsCalculated = false;
            OnGeometryChanged(DRectangle.CombineEnvelopes(env, this.Envelope));
         }
      }

      /// <inheritdoc/>
      public override MapObjectType Type
      {
         get { return MapObjectType.Text; }
      }

      /// <inheritdoc/>
      public override DRectangle Envelope
      {
         get
         {
            if (!mBoundsCalculated)
               CalculatePosition();
            return mEnvelope;
         }
      }
      /// <inheritdoc/>
      public override DPoint LabelAnchor
      {
         get { return this.Envelope.Center; }
      }

      /// <summary>
      /// Gets the four corner points of the text label.
      /// </summary>
      public DPointCollection BoundPoints
      {
         get
         {
            if (!mBoundsCalculated)
               CalculatePosition();
            return this.mBoundPts.Clone() as DPointCollection;
         }
      }

      #endregion
      #region "Methods"

      private void TextRectangle()
      {
         float textWidth;
         // An empty text, a non-positive height or a missing style or font gives zero width, so
         // the rectangle degenerates to a vertical line at the anchor.
         if (mTextHeight <= 0 || mText == null || mText.Length == 0 || mStyle == null || mStyle.Font == null)
            textWidth = 0;
         else
         {
            Bitmap bm = new Bitmap(10, 10);
            Graphics g = Graphics.FromImage(bm);
            Size size = g.MeasureString(mText, mStyle.Font).ToSize();
            // Width is scaled from the measured string's aspect ratio, so the label keeps its
            // proportions at any world height; for example, a 100x20 pixel measurement at height 5
            // gives width 25.
            textWidth = mTextHeight * size.Width / size.Height;
         }
         // BottomLeft and any position not listed below use this rectangle, which extends right
         // and up from the anchor.
         DRectangle textRect = new DRectangle(mPt.X, mPt.Y, mPt.X + textWidth, mPt.Y + mTextHeight);
         switch (Position)
         {
            case TextPosition.BottomRight:
               textRect = new DRectangle(mPt.X, mPt.Y, mPt.X - textWidth, mPt.Y + mTextHeight);
               break;
            case TextPosition.TopLeft:
               textRect = new DRectangle(mPt.X, mPt.Y, mPt.X + textWidth, mPt.Y - mTextHeight);
               break;
            case TextPosition.TopRight:
               textRect = new DRectangle(mPt.X, mPt.Y, mPt.X - textWidth, mPt.Y - mTextHeight);
               break;
            case TextPosition.Center:
               // Center splits width and height evenly around the anchor; a 10 by 4 label at (0,0)
               // spans (-5,-2) to (5,2).
               textRect = new DRectangle(mPt.X - textWidth / 2, mPt.Y - mTextHeight / 2, mPt.X + textWidth / 2, mPt.Y + mTextHeight / 2);
               break;
         }
         mTextRectangle = textRect;
      }

      private void CalculatePosition()
      {
         TextRectangle();
         DMatrix rotMat = new DMatrix();
         // Rotation is about the anchor point, not the rectangle centre, so the anchor stays fixed
         // while the label turns.
         rotMat.RotateAt(mRotation, mPt);
         mBoundPts = new DPointCollection(4);
         mBoundPts.Add(rotMat.Transform(mTextRectangle));
         // The envelope joins two diagonal corner pairs, which covers all four rotated corners.
         mEnvelope = DRectangle.CombineEnvelopes(new DRectangle(mBoundPts[0], mBoundPts[1]),
             new DRectangle(mBoundPts[2], mBoundPts[3]));
         // Bounds stay cached until a geometry setter clears this flag; code that writes the
         // fields directly must reset it itself.
         mBoundsCalculated = true;
      }

      /// <inheritdoc/>
      public override bool IsCloseToPoint(DPoint pt, DSize proximity)
      {
         // Generate polygon for text box
         DPointCollections pts = new DPointCollections();
         if (!mBoundsCalculated)
            CalculatePosition();
         pts.Add(mBoundPts);
         return MapPolygon.PointCloseToPolygon(pt, pts, proximity);
      }

      /// <inheritdoc/>
      public override double DistanceToPoint(DPoint pt)
      {
         double dx, dy, dist, min = double.MaxValue;
         if (!mBoundsCalculated)
            CalculatePosition();
         DPoint closePt;
         int i;
         DPointCollection points = (DPointCollection)mBoundPts.Clone();
         // The first corner is appended to close the ring, so the segment loop below also measures
         // the last edge back to the start.
         points.Add(points[0]);
         // Create DPointCollections object for use with MapPolygon.PointInPolygon()
         DPointCollections ptsColl = new DPointCollections();
         ptsColl.Add(points);

         // Points inside the rotated box are at distance zero; only outside points are measured
         // against the edges.
         if (MapPolygon.PointInPolygon(pt, ptsColl))
            return 0;
         for (i = 1; i < points.Count; i++)
         {
            closePt = MapLine.ClosestPointOnLineSeg(pt, points[i - 1], points[i]);
            dx = closePt.X - pt.X;
            dy = closePt.Y - pt.Y;
            dist = Math.Sqrt(dx * dx + dy * dy);

            if (dist < min)
               min = dist;
         }
         return min;
      }

      /// <inheritdoc/>
      public override void Offset(DSize offset)
      {
         // Going through the property rather than the field clears the bound cache and raises the
         // geometry change.
         Point = mPt.Offset(offset);
      }

      /// <inheritdoc/>
      internal override void Draw(Graphics g, Transform transform, Map mMap = null)
      {
         if (mText == null || mText.Length == 0)
            return;
         TextStyle style = mStyle == null ? (IntLayer == null ? new TextStyle() : IntLayer.DefaultTextStyle) : mStyle;
         Point ptPt = transform.ToDevice(mPt);
         // This uses the rectangle from the last bound calculation, so it depends on bounds having
         // been computed beforehand.
         RectangleF txtRect = (RectangleF)transform.ToDevice(mTextRectangle);
         SizeF txtSize = g.MeasureString(mText, style.Font);
         // The smaller ratio fits the font inside the device rectangle in both directions without
         // stretching.
         float scale = Math.Min(txtRect.Width / txtSize.Width, txtRect.Height / txtSize.Height);
         Font font;
         int alpha = IntLayer == null ? 255 : IntLayer.Alpha;
         // A zero or negative scaled size would be an invalid font size, so a 1 point font is used
         // instead.
         if (scale * style.Font.SizeInPoints <= 0)
            font = new Font(style.FontName, 1, style.Style);
         else
            font = new Font(style.FontName, scale * style.Size, style.Style);
         if (mRotation == 0)
            g.DrawString(mText, font, style.GetBrush(alpha), txtRect.X, txtRect.Y);
         else
         {
            g.TranslateTransform(ptPt.X, ptPt.Y);
            // The sign is negated here, the opposite sense to the bound calculation, so the drawn
            // text should match the selection outline.
            g.RotateTransform(-mRotation);
            // Coordinates are relative to the anchor because the origin was translated there
            // above.
            g.DrawString(mText, font, style.GetBrush(alpha), txtRect.X - ptPt.X, txtRect.Y - ptPt.Y);
            // The transform is reset so that later drawing on the same Graphics is not rotated.
            g.ResetTransform();
         }
         if (Selected && IntLayer != null)
         {
            PointF[] selPt = transform.ToDevice(mBoundPts);
            g.FillPolygon(IntLayer.SelectedBrush, selPt);
         }
      }

      internal override void DrawLatLong(Graphics g, Map mMap)
      {
         if (mText == null || mText.Length == 0)
            return;
         TextStyle style = mStyle == null ? IntLayer.DefaultTextStyle : mStyle;
         DPoint center = new DPoint(mPt.X, mPt.Y);
         SizeF txtSize = g.MeasureString(mText, style.Font);
         PointF pt = mMap.GetLocationForCoordinatesF(center);
         PointF pt1 = new PointF((float)pt.X, (float)pt.Y);
         // The rectangle is sized from the measured text itself, so the scale below always comes
         // out as 1.
         RectangleF txtRect = new RectangleF(pt1, txtSize);
         float scale = Math.Min(txtRect.Width / txtSize.Width, txtRect.Height / txtSize.Height);
         Font font;
         int alpha = IntLayer == null ? 255 : IntLayer.Alpha;
         if (scale * style.Font.SizeInPoints <= 0)
            font = new Font(style.FontName, 1, style.Style);
         else
            font = new Font(style.FontName, scale * style.Size, style.Style);
         g.DrawString(mText, font, style.GetBrush(alpha), txtRect.X, txtRect.Y);
         if (Selected && IntLayer != null)
         {
            PointF[] selPt = new PointF[mBoundPts.Count];

            for (var i = 0; i < mBoundPts.Count; i++)
            {
               selPt[i] = mMap.GetLocationForCoordinatesF(mBoundPts[i]);
            }
            g.FillPolygon(IntLayer.SelectedBrush, selPt);
         }
      }

      /// <inheritdoc/>
      internal override void OnLayerAdded()
      {
         // Reassigning the style once the label joins a layer lets the layer apply its own style
         // and brings the bounds up to date.
         Style = mStyle;
      }
      #endregion

      #region ICloneable Members

      /// <summary>
      /// Clones the object.
      /// </summary>
      /// <remarks>
      /// The object is copied to an unattached <see cref="MapText"/> object.
      /// To be attached to a <see cref="Layer"/>, use <see cref="Layer.AddMapObject"/>.
      /// </remarks>
      /// <returns></returns>
      public object Clone()
      {
         MapText txt = new MapText();
         txt.mPt = this.mPt;
         txt.mPosition = this.mPosition;
         txt.mTextHeight = this.mTextHeight;
         txt.mText = this.mText;
         txt.mRotation = this.mRotation;
         // Style is set through the property so that the clone's bounds are left to be
         // recalculated; the clone has no layer yet, so the value is stored unchanged.
         txt.Style = this.mStyle;
         return txt;
      }
      #endregion

      #region "ToString"

      /// <summary>
      /// Provides a string representation of the text label.
      /// </summary>
      /// <returns></returns>
      public override string ToString()
      {
         return String.Format("TEXT \"{0}\" at ({1},{2} {3})", mText, mPt.X, mPt.Y, mTextHeight);
      }
      #endregion
   }
}
