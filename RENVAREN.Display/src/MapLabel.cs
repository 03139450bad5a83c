using System;
using System.Drawing;

namespace RENVAREN.Display
{
	/// <summary>
	/// A text label attached to a map object. Bounds places the label around a device point by its
	/// style; Draw then draws it there.
	/// </summary>
	public class MapLabel
	{
		private string mText;
		private LabelStyle mStyle;
		private MapObject mParent;
		private RectangleF mRect;

		public MapLabel(string text, LabelStyle style)
		{
			mText = text;
			mStyle = style;
		}

		public LabelStyle Style
		{
			get { return mStyle; }
		}

		/// <summary>
		/// The object labelled; a point's symbol size keeps the label clear of the symbol
		/// </summary>
		public void SetParent(MapObject parent)
		{
			mParent = parent;
		}

		/// <summary>
		/// Places the label around a device point and returns its device rectangle
		/// </summary>
		public DRectangle Bounds(Graphics g, Point anchor)
		{
			return Bounds(g, new PointF(anchor.X, anchor.Y));
		}

		/// <summary>
		/// Places the label around the screen position of a lat/long point
		/// </summary>
		public DRectangle BoundsLatLong(Graphics g, DPoint anchor, Map map)
		{
			return Bounds(g, map.GetLocationForCoordinatesF(anchor));
		}

		private DRectangle Bounds(Graphics g, PointF anchor)
		{
			SizeF size = g.MeasureString(mText ?? "", mStyle.TextStyle.Font);
			// Gap between anchor and label: half the parent's symbol, or 2 pixels
			float gap = 2;
			MapPoint pt = mParent as MapPoint;
			if (pt != null)
			{
				PointStyle ps = pt.StyleToUse;
				gap = g.MeasureString(new string((char)ps.Symbol, 1), ps.Font).Height / 2;
			}
			float x, y;
			switch (mStyle.HorizontalPosition)
			{
				case LabelHorizontalPos.Left: x = anchor.X - gap - size.Width; break;
				case LabelHorizontalPos.Right: x = anchor.X + gap; break;
				default: x = anchor.X - size.Width / 2; break;
			}
			switch (mStyle.VerticalPosition)
			{
				case LabelVerticalPos.Top: y = anchor.Y - gap - size.Height; break;
				case LabelVerticalPos.Bottom: y = anchor.Y + gap; break;
				default: y = anchor.Y - size.Height / 2; break;
			}
			mRect = new RectangleF(x, y, size.Width, size.Height);
			return new DRectangle(mRect.Left, mRect.Top, mRect.Right, mRect.Bottom);
		}

		/// <summary>
		/// Draws the label where the last Bounds call placed it
		/// </summary>
		public void Draw(Graphics g)
		{
			if (mStyle.BackgroundBrush != null)
				g.FillRectangle(mStyle.BackgroundBrush, mRect);
			int alpha = mParent == null ? 255 : mParent.Alpha;
			g.DrawString(mText ?? "", mStyle.TextStyle.Font, mStyle.TextStyle.GetBrush(alpha), mRect.Location);
		}
	}
}
