using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace RENVAREN.Detailed
{
	public enum TCGCrossHairStyle { Horizontal, Vertical, Horizontalandvertical }

	/// <summary>Crosshair lines drawn through Location (control coordinates).</summary>
	public class TCGCrossHair
	{
		public TCGCrossHair(TCGCrossHairStyle style, PointF location, Color color, int width)
		{
			Style = style;
			Location = location;
			Color = color;
			Width = width;
			Visible = true;
		}

		public TCGCrossHairStyle Style { get; set; }
		public PointF Location { get; set; }
		public Color Color { get; set; }
		public int Width { get; set; }
		public bool Visible { get; set; }
	}

	/// <summary>A curve or region of (current, time) points on a TimeCurrentGraph.</summary>
	public class TCGShape
	{
		public TCGShape(object tag, PointF[] points, Pen pen, Brush brush, bool fill)
		{
			Tag = tag;
			// Null points become an empty array, so Points can always be enumerated.
			Points = points ?? new PointF[0];
			Pen = pen;
			Brush = brush;
			Fill = fill;
		}

		/// <summary>The curve of a time-current element at a time dial; closed elements are filled.</summary>
		public TCGShape(int tag, TCElement element, float timeDial, Pen pen, Brush brush)
			: this(tag, (PointF[])element.Points(timeDial), pen, brush, element.ClosedCurve)
		{
		}

		public object Tag { get; set; }
		public PointF[] Points { get; set; }
		public Pen Pen { get; set; }
		public Brush Brush { get; set; }
		public bool Fill { get; set; }
	}

	public class TimeCurrentMouseArgs : EventArgs
	{
		/// <summary>
		/// Control values are pixels, world values are amps and seconds. Shape is set only when
		/// IsOnGraph is true.
		/// </summary>
		public float ControlX, ControlY, WorldX, WorldY;
		public bool IsOnGraph;
		public TCGShape Shape;
	}

	public delegate void TimeCurrentMouseHandler(object sender, TimeCurrentMouseArgs e);

	/// <summary>
	/// Log-log graph of time (s) against current (A), with titles, decade grid, shapes and
	/// crosshairs. XMin..XMax and YMin..YMax are the shown world ranges.
	/// </summary>
	public class TimeCurrentGraph : Control
	{
		private List<TCGShape> mShapes = new List<TCGShape>();
		private List<TCGCrossHair> mCrossHairs = new List<TCGCrossHair>();

		public event TimeCurrentMouseHandler TCMouseMove;
		public event TimeCurrentMouseHandler TCMouseDown;
		public event TimeCurrentMouseHandler ShapeDoubleClicked;

		public TimeCurrentGraph()
		{
			DoubleBuffered = true;
			Title = "";
			XAxisTitle = "";
			YAxisTitle = "";
			TitleFont = AxisTitleFont = AxisLabelFont = Control.DefaultFont;
			// These defaults (0.1 A to 100 kA, 0.01 s to 1000 s) match the AutoScale fallback.
			XMin = 0.1f; XMax = 100000f;
			YMin = 0.01f; YMax = 1000f;
		}

		public string Title { get; set; }
		public string XAxisTitle { get; set; }
		public string YAxisTitle { get; set; }
		public Font TitleFont { get; set; }
		public Font AxisTitleFont { get; set; }
		public Font AxisLabelFont { get; set; }
		public float XMin { get; set; }
		public float XMax { get; set; }
		public float YMin { get; set; }
		public float YMax { get; set; }
		public List<TCGShape> Shapes { get { return mShapes; } }
		public List<TCGCrossHair> CrossHairs { get { return mCrossHairs; } }

		/// <summary>The plot rectangle inside the titles and labels.</summary>
		private Rectangle GraphArea
		{
			get
			{
				// The margins leave room for the title above, the rotated axis title and 40 px of
				// tick labels on the left, the labels and axis title below, and 24 px on the
				// right.
				int top = Padding.Top + TitleFont.Height + 6;
				int left = Padding.Left + AxisTitleFont.Height + 40;
				int bottom = Padding.Bottom + AxisTitleFont.Height + AxisLabelFont.Height + 8;
				return new Rectangle(left, top, Math.Max(1, Width - left - Padding.Right - 24), Math.Max(1, Height - top - bottom));
			}
		}

		/// <summary>
		/// Fits the ranges to whole decades around the shapes' points; extreme values (such as
		/// full-height bands) are left out. With none, the default ranges are used.
		/// </summary>
		public void AutoScale(bool decades)
		{
			// x1 and y1 stay 0 when no point passes the filters below, and that selects the
			// defaults.
			float x0 = float.MaxValue, x1 = 0, y0 = float.MaxValue, y1 = 0;
			foreach (TCGShape s in mShapes)
				foreach (PointF p in s.Points)
				{
					// Only currents between 1e-3 and 1e8 and times between 1e-4 and 1e5 count.
					if (p.X > 1e-3f && p.X < 1e8f) { x0 = Math.Min(x0, p.X); x1 = Math.Max(x1, p.X); }
					if (p.Y > 1e-4f && p.Y < 1e5f) { y0 = Math.Min(y0, p.Y); y1 = Math.Max(y1, p.Y); }
				}
			if (x1 <= 0) { x0 = 0.1f; x1 = 100000f; }
			if (y1 <= 0) { y0 = 0.01f; y1 = 1000f; }
			if (decades)
			{
				// Rounding out to decades turns x0 = 0.35 and x1 = 4200 into 0.1 .. 10000.
				x0 = (float)Math.Pow(10, Math.Floor(Math.Log10(x0)));
				x1 = (float)Math.Pow(10, Math.Ceiling(Math.Log10(x1)));
				y0 = (float)Math.Pow(10, Math.Floor(Math.Log10(y0)));
				y1 = (float)Math.Pow(10, Math.Ceiling(Math.Log10(y1)));
			}
			// If the ends coincide, for example a single current of 100 A, the range becomes 100
			// .. 1000.
			XMin = x0; XMax = x1 > x0 ? x1 : x0 * 10;
			YMin = y0; YMax = y1 > y0 ? y1 : y0 * 10;
			Invalidate();
		}

		/// <summary>World (current, time) to control coordinates.</summary>
		public PointF ToGraph(PointF world)
		{
			Rectangle r = GraphArea;
			// Values <= 0 are raised to 1e-12, so Log10 never gives -Infinity or NaN.
			double lx = Math.Log10(Math.Max(world.X, 1e-12f)), ly = Math.Log10(Math.Max(world.Y, 1e-12f));
			// The fraction is 0 at XMin and 1 at XMax. Over 0.1 .. 100000 (6 decades), 100 A gives
			// (2 + 1) / 6 = 0.5, the middle.
			double fx = (lx - Math.Log10(XMin)) / (Math.Log10(XMax) - Math.Log10(XMin));
			double fy = (ly - Math.Log10(YMin)) / (Math.Log10(YMax) - Math.Log10(YMin));
			// Results are clamped to ±1e6 px, so points far outside the range stay within drawable
			// coordinates.
			return new PointF((float)Math.Max(-1e6, Math.Min(1e6, r.Left + fx * r.Width)), (float)Math.Max(-1e6, Math.Min(1e6, r.Bottom - fy * r.Height)));
		}

		/// <summary>Control coordinates to world (current, time).</summary>
		private PointF ToWorld(PointF control)
		{
			Rectangle r = GraphArea;
			// This is the inverse of ToGraph with no clamping. Positions outside the plot give
			// values outside the ranges.
			double lx = Math.Log10(XMin) + (control.X - r.Left) / r.Width * (Math.Log10(XMax) - Math.Log10(XMin));
			double ly = Math.Log10(YMin) + (r.Bottom - control.Y) / r.Height * (Math.Log10(YMax) - Math.Log10(YMin));
			return new PointF((float)Math.Pow(10, lx), (float)Math.Pow(10, ly));
		}

		private PointF[] ToGraph(PointF[] pts)
		{
			List<PointF> list = new List<PointF>();
			foreach (PointF p in pts)
				if (p.X > 0 && p.Y > 0)
					list.Add(ToGraph(p));
			return list.ToArray();
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			Graphics g = e.Graphics;
			Rectangle r = GraphArea;
			g.Clear(BackColor);
			using (StringFormat center = new StringFormat { Alignment = StringAlignment.Center })
			{
				g.DrawString(Title, TitleFont, Brushes.Black, new RectangleF(0, Padding.Top + 2, Width, TitleFont.Height + 2), center);
				g.DrawString(XAxisTitle, AxisTitleFont, Brushes.Black, new RectangleF(r.Left, r.Bottom + AxisLabelFont.Height + 4, r.Width, AxisTitleFont.Height + 2), center);
				// The transform is saved and restored around the rotation, so later drawing is not
				// rotated.
				var state = g.Save();
				g.TranslateTransform(Padding.Left + 2, r.Top + r.Height / 2f);
				g.RotateTransform(-90);
				g.DrawString(YAxisTitle, AxisTitleFont, Brushes.Black, new RectangleF(-r.Height / 2f, 0, r.Height, AxisTitleFont.Height + 2), center);
				g.Restore(state);
			}

			// Decade grid with labels
			for (double d = Math.Ceiling(Math.Log10(XMin)); d <= Math.Log10(XMax) + 1e-6; d++)
			{
				// Lines start at the first whole decade at or above XMin. The 1e-6 lets a maximum
				// that falls on a decade get its line, so 0.1 .. 100000 gives 7 lines.
				float x = ToGraph(new PointF((float)Math.Pow(10, d), YMin)).X;
				g.DrawLine(Pens.LightGray, x, r.Top, x, r.Bottom);
				g.DrawString(Math.Pow(10, d).ToString("G4"), AxisLabelFont, Brushes.Black, x - 10, r.Bottom + 2);
			}
			for (double d = Math.Ceiling(Math.Log10(YMin)); d <= Math.Log10(YMax) + 1e-6; d++)
			{
				float y = ToGraph(new PointF(XMin, (float)Math.Pow(10, d))).Y;
				g.DrawLine(Pens.LightGray, r.Left, y, r.Right, y);
				string s = Math.Pow(10, d).ToString("G4");
				// Time labels are right-aligned 2 px left of the plot and centred on their line.
				g.DrawString(s, AxisLabelFont, Brushes.Black, r.Left - g.MeasureString(s, AxisLabelFont).Width - 2, y - AxisLabelFont.Height / 2f);
			}
			g.DrawRectangle(Pens.Black, r);

			// Shapes and crosshairs are clipped to the plot. The clip is reset before
			// base.OnPaint.
			g.SetClip(r);
			g.SmoothingMode = SmoothingMode.AntiAlias;
			foreach (TCGShape s in mShapes)
			{
				PointF[] pts = ToGraph(s.Points);
				// DrawLines needs at least 2 points.
				if (pts.Length < 2)
					continue;
				// A fill needs at least 3 points, and it also needs a brush.
				if (s.Fill && s.Brush != null && pts.Length > 2)
					g.FillPolygon(s.Brush, pts);
				if (s.Pen != null)
					g.DrawLines(s.Pen, pts);
			}
			g.SmoothingMode = SmoothingMode.Default;
			foreach (TCGCrossHair c in mCrossHairs)
				if (c.Visible)
					using (Pen p = new Pen(c.Color, c.Width))
					{
						// Horizontalandvertical draws both lines.
						if (c.Style != TCGCrossHairStyle.Vertical)
							g.DrawLine(p, r.Left, c.Location.Y, r.Right, c.Location.Y);
						if (c.Style != TCGCrossHairStyle.Horizontal)
							g.DrawLine(p, c.Location.X, r.Top, c.Location.X, r.Bottom);
					}
			g.ResetClip();
			base.OnPaint(e);
		}

		/// <summary>The last drawn shape under the point (control coordinates), or null.</summary>
		private TCGShape ShapeAt(PointF pt)
		{
			// The search runs from last to first, so the shape drawn on top wins.
			for (int i = mShapes.Count - 1; i >= 0; i--)
			{
				PointF[] pts = ToGraph(mShapes[i].Points);
				if (pts.Length < 2)
					continue;
				using (GraphicsPath path = new GraphicsPath())
				using (Pen wide = new Pen(Color.Black, 6))
				{
					path.AddLines(pts);
					// && binds tighter than ||, so the inside test applies only to filled shapes.
					if (path.IsOutlineVisible(pt, wide) || mShapes[i].Fill && pts.Length > 2 && path.IsVisible(pt))
						return mShapes[i];
				}
			}
			return null;
		}

		private TimeCurrentMouseArgs Args(MouseEventArgs e)
		{
			PointF w = ToWorld(new PointF(e.X, e.Y));
			// World values are computed everywhere, but shapes are searched only inside the plot.
			bool on = GraphArea.Contains(e.Location);
			return new TimeCurrentMouseArgs { ControlX = e.X, ControlY = e.Y, WorldX = w.X, WorldY = w.Y, IsOnGraph = on, Shape = on ? ShapeAt(e.Location) : null };
		}

		protected override void OnMouseMove(MouseEventArgs e)
		{
			base.OnMouseMove(e);
			if (TCMouseMove != null) TCMouseMove(this, Args(e));
		}

		protected override void OnMouseDown(MouseEventArgs e)
		{
			base.OnMouseDown(e);
			if (TCMouseDown != null) TCMouseDown(this, Args(e));
		}

		protected override void OnMouseDoubleClick(MouseEventArgs e)
		{
			base.OnMouseDoubleClick(e);
			TimeCurrentMouseArgs a = Args(e);
			// The event is raised only when a double click lands on a shape.
			if (a.Shape != null && ShapeDoubleClicked != null) ShapeDoubleClicked(this, a);
		}

		protected override void OnResize(EventArgs e)
		{
			base.OnResize(e);
			// GraphArea depends on the size, so the whole control is redrawn after a resize.
			Invalidate();
		}
	}
}
