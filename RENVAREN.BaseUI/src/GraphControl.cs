using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using RENVAREN.Detailed;

namespace RENVAREN.BaseUI
{
	/// <summary>One daily curve drawn by a GraphControl, as bars or as a line.</summary>
	public class Curve2D
	{
		/// <summary>
		/// A new curve draws as steel-blue bars with a solid fill.
		/// </summary>
		public Curve2D(DailyCurve curve)
		{
			Curve = curve;
			CurveColor1 = Color.SteelBlue;
			CurveColor2 = Color.LightSteelBlue;
			CurveType = CurveType.Bar;
		}

		public DailyCurve Curve { get; set; }
		public Color CurveColor1 { get; set; }
		public Color CurveColor2 { get; set; }
		public CurveType CurveType { get; set; }
		public bool IsGradientFill { get; set; }
		public object Tag { get; set; }
	}

	/// <summary>The curves of a GraphControl, in drawing order.</summary>
	public class Curve2DCollection : List<Curve2D>
	{
		/// <summary>Moves the curve to the start, so it is drawn first, under the others.</summary>
		public void SendToBottom(Curve2D curve)
		{
			// A curve that is not in the collection is not added, because Remove returns false.
			if (Remove(curve))
				Insert(0, curve);
		}
	}

	/// <summary>
	/// Graph of 24 hourly values per curve between Minimum and Maximum. A click picks an hour of
	/// the active curve (BarSelected); dragging sets that hour's value (BarValueChanged, sent by
	/// the curve).
	/// </summary>
	public class GraphControl : Control
	{
		private const int Hours = 24;
		private Curve2DCollection mCurves = new Curve2DCollection();
		/// <summary>
		/// -1 means no hour is selected. A click sets 0..23.
		/// </summary>
		private int mSelectedBar = -1;
		private bool mDragging;

		public event EventHandler BarSelected;
		public event EventHandler BarValueChanged;

		public GraphControl()
		{
			DoubleBuffered = true;
			Minimum = 0;
			Maximum = 1;
			BackgroundColor1 = Color.White;
			BackgroundColor2 = Color.Azure;
			ShowAxis = true;
		}

		public Curve2DCollection Curves { get { return mCurves; } }
		public Curve2D ActiveCurve { get; set; }
		public float Minimum { get; set; }
		public float Maximum { get; set; }
		public Color BackgroundColor1 { get; set; }
		public Color BackgroundColor2 { get; set; }
		public bool BackgroundIsGradient { get; set; }
		public bool ShowAxis { get; set; }

		public int SelectedBar
		{
			get { return mSelectedBar; }
			set { mSelectedBar = value; Invalidate(); }
		}

		private Rectangle PlotArea
		{
			get
			{
				// The left margin is 30 px when axis labels are shown. At 300x300 with ShowAxis
				// the plot is (30, 4, 266, 280).
				int left = ShowAxis ? 30 : 2;
				return new Rectangle(left, 4, Math.Max(1, Width - left - 4), Math.Max(1, Height - (ShowAxis ? 20 : 6)));
			}
		}

		private float ToY(float v, Rectangle r)
		{
			float range = Maximum - Minimum;
			// If Maximum <= Minimum the range is taken as 1, so the division cannot be by zero or
			// negative.
			if (range <= 0) range = 1;
			// With Minimum 0, Maximum 1 and a plot from top 4 with height 280, the value 0.5 maps
			// to y = 284 - 140 = 144.
			return r.Bottom - (v - Minimum) / range * r.Height;
		}

		private float FromY(int y, Rectangle r)
		{
			float range = Maximum - Minimum;
			if (range <= 0) range = 1;
			float v = Minimum + (r.Bottom - y) * range / r.Height;
			// The result is clamped, so dragging above or below the plot gives Maximum or Minimum.
			return Math.Max(Minimum, Math.Min(Maximum, v));
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			Graphics g = e.Graphics;
			Rectangle r = PlotArea;
			if (BackgroundIsGradient)
				using (Brush b = new LinearGradientBrush(ClientRectangle, BackgroundColor1, BackgroundColor2, LinearGradientMode.Vertical))
					g.FillRectangle(b, ClientRectangle);
			else
				g.Clear(BackgroundColor1);

			float w = r.Width / (float)Hours;
			foreach (Curve2D c in mCurves)
			{
				if (c.Curve == null)
					continue;
				if (c.CurveType == CurveType.Bar)
				{
					// Bars grow from zero. If zero is outside the range, they grow from the nearer
					// limit.
					float y0 = ToY(Math.Max(Minimum, Math.Min(Maximum, 0f)), r);
					for (int h = 0; h < Hours; h++)
					{
						float y = ToY(c.Curve[h], r);
						// The bar is w - 2 wide, leaving a 1 px gap on each side. It is at least 1
						// px high, so a zero value still shows.
						RectangleF bar = new RectangleF(r.Left + h * w + 1, Math.Min(y, y0), Math.Max(1, w - 2), Math.Max(1, Math.Abs(y0 - y)));
						Color fill = (c == ActiveCurve && h == mSelectedBar) ? Color.Orange : c.CurveColor1;
						using (Brush b = c.IsGradientFill ? (Brush)new LinearGradientBrush(bar, fill, c.CurveColor2, LinearGradientMode.Vertical) : new SolidBrush(fill))
							g.FillRectangle(b, bar);
					}
				}
				else
				{
					PointF[] pts = new PointF[Hours];
					for (int h = 0; h < Hours; h++)
						pts[h] = new PointF(r.Left + (h + 0.5f) * w, ToY(c.Curve[h], r));
					using (Pen p = new Pen(c.CurveColor1, 2))
						g.DrawLines(p, pts);
				}
			}

			if (ShowAxis)
			{
				g.DrawRectangle(Pens.Gray, r);
				g.DrawString(Maximum.ToString("0.##"), Font, Brushes.Black, 0, r.Top);
				g.DrawString(Minimum.ToString("0.##"), Font, Brushes.Black, 0, r.Bottom - Font.Height);
				for (int h = 0; h < Hours; h += 6)
					g.DrawString(h.ToString(), Font, Brushes.Black, r.Left + h * w, r.Bottom + 2);
			}
			base.OnPaint(e);
		}

		protected override void OnMouseDown(MouseEventArgs e)
		{
			base.OnMouseDown(e);
			Rectangle r = PlotArea;
			// Only the left button and the horizontal plot range are checked. A click above or
			// below the plot still selects an hour.
			if (e.Button != MouseButtons.Left || e.X < r.Left || e.X >= r.Right)
				return;
			// With a plot 240 wide, x offset 125 gives 125 * 24 / 240 = 12.5, which becomes hour
			// 12. The Min keeps the result at 23 or less.
			mSelectedBar = Math.Min(Hours - 1, (int)((e.X - r.Left) * Hours / (float)r.Width));
			// Without an active curve a click only selects. Dragging changes nothing.
			mDragging = ActiveCurve != null;
			Invalidate();
			if (BarSelected != null)
				BarSelected(this, EventArgs.Empty);
		}

		protected override void OnMouseMove(MouseEventArgs e)
		{
			base.OnMouseMove(e);
			if (!mDragging || ActiveCurve == null || mSelectedBar < 0)
				return;
			ActiveCurve.Curve[mSelectedBar] = FromY(e.Y, PlotArea);
			Invalidate();
			if (BarValueChanged != null)
				BarValueChanged(ActiveCurve, EventArgs.Empty);
		}

		protected override void OnMouseUp(MouseEventArgs e)
		{
			base.OnMouseUp(e);
			mDragging = false;
		}
	}
}
