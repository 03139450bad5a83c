using System;
using System.Collections.Generic;
using System.Drawing;

namespace RENVAREN.Display
{
	/// <summary>
	/// A polyline object
	/// </summary>
	public class MapLine : MapObject, ICloneable
	{
		private DPointCollection mPoints;
		private LineStyle mStyle;

		public MapLine() : this(new DPointCollection(), null)
		{
		}

		public MapLine(DPointCollection points) : this(points, null)
		{
		}

		/// <summary>
		/// The line keeps the given collection itself, not a copy
		/// </summary>
		public MapLine(DPointCollection points, LineStyle style)
		{
			mPoints = points ?? new DPointCollection();
			mStyle = style;
		}

		public DPointCollection Points
		{
			get { return mPoints; }
			set
			{
				DRectangle before = Envelope;
				mPoints = value ?? new DPointCollection();
				OnGeometryChanged(DRectangle.CombineEnvelopes(before, Envelope));
			}
		}

		/// <summary>
		/// The points as "x,y x,y ..." text: system files hold them so (FrmTranslateMap finds them
		/// there), and ImportXml reads them through the descriptors as it reads any text property
		/// </summary>
		public string coordinates
		{
			get
			{
				List<string> pts = new List<string>();
				foreach (DPoint pt in mPoints)
					pts.Add(pt.ToText());
				return string.Join(" ", pts.ToArray());
			}
			set
			{
				DPointCollection pts = new DPointCollection();
				foreach (string pt in value.Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries))
					pts.Add(DPoint.FromText(pt));
				Points = pts;
			}
		}

		/// <summary>
		/// The style, or null to use the layer's default
		/// </summary>
		public LineStyle Style
		{
			get { return mStyle; }
			set
			{
				mStyle = IntLayer == null ? value : IntLayer.LayerStyle(value) as LineStyle;
				OnApperanceChanged();
			}
		}

		public override MapObjectType Type
		{
			get { return MapObjectType.Line; }
		}

		public override DRectangle Envelope
		{
			get { return mPoints.Envelope; }
		}

		/// <summary>
		/// The middle of the line's middle segment
		/// </summary>
		public override DPoint LabelAnchor
		{
			get
			{
				if (mPoints.Count == 0)
					return DPoint.Empty;
				int i = mPoints.Count / 2;
				DPoint a = mPoints[i == 0 ? 0 : i - 1], b = mPoints[i];
				return new DPoint((a.X + b.X) / 2, (a.Y + b.Y) / 2);
			}
		}

		public override bool IsCloseToPoint(DPoint pt, DSize proximity)
		{
			return IsPointToPointsClose(pt, mPoints, proximity);
		}

		public override double DistanceToPoint(DPoint pt)
		{
			if (mPoints.Count == 1)
				return DPoint.Distance(pt, mPoints[0]);
			double min = double.MaxValue;
			for (int i = 1; i < mPoints.Count; i++)
				min = Math.Min(min, DPoint.Distance(pt, ClosestPointOnLineSeg(pt, mPoints[i - 1], mPoints[i])));
			return min;
		}

		public override void Offset(DSize offset)
		{
			DRectangle before = Envelope;
			mPoints.Offset(offset);
			OnGeometryChanged(DRectangle.CombineEnvelopes(before, Envelope));
		}

		/// <summary>
		/// The point of segment a-b nearest to pt
		/// </summary>
		public static DPoint ClosestPointOnLineSeg(DPoint pt, DPoint a, DPoint b)
		{
			double dx = b.X - a.X, dy = b.Y - a.Y;
			double len2 = dx * dx + dy * dy;
			if (len2 == 0)
				return a;
			double t = ((pt.X - a.X) * dx + (pt.Y - a.Y) * dy) / len2;
			if (t <= 0)
				return a;
			if (t >= 1)
				return b;
			return new DPoint(a.X + t * dx, a.Y + t * dy);
		}

		/// <summary>
		/// True when segment a1-a2 crosses segment b1-b2
		/// </summary>
		public static bool SegmentIntersect(DPoint a1, DPoint a2, DPoint b1, DPoint b2)
		{
			double d1 = Cross(b1, b2, a1), d2 = Cross(b1, b2, a2);
			double d3 = Cross(a1, a2, b1), d4 = Cross(a1, a2, b2);
			return ((d1 > 0 && d2 < 0) || (d1 < 0 && d2 > 0)) && ((d3 > 0 && d4 < 0) || (d3 < 0 && d4 > 0));
		}

		private static double Cross(DPoint o, DPoint a, DPoint b)
		{
			return (a.X - o.X) * (b.Y - o.Y) - (a.Y - o.Y) * (b.X - o.X);
		}

		/// <summary>
		/// True when pt lies within proximity (in X and in Y) of a point or segment of pts
		/// </summary>
		public static bool IsPointToPointsClose(DPoint pt, DPointCollection pts, DSize proximity)
		{
			double w = Math.Abs(proximity.Width), h = Math.Abs(proximity.Height);
			for (int i = 0; i < pts.Count; i++)
			{
				DPoint c = i == 0 ? pts[0] : ClosestPointOnLineSeg(pt, pts[i - 1], pts[i]);
				if (Math.Abs(c.X - pt.X) <= w && Math.Abs(c.Y - pt.Y) <= h)
					return true;
			}
			return false;
		}

		/// <summary>
		/// Splits the line at the point of it nearest to pt, and returns that point. line1 runs from
		/// the start to the split point, line2 from the split point to the end; both keep the style.
		/// </summary>
		public DPoint SplitLine(DPoint pt, out MapLine line1, out MapLine line2)
		{
			int seg = 1;
			DPoint split = mPoints.Count > 0 ? mPoints[0] : pt;
			double min = double.MaxValue;
			for (int i = 1; i < mPoints.Count; i++)
			{
				DPoint c = ClosestPointOnLineSeg(pt, mPoints[i - 1], mPoints[i]);
				double d = DPoint.Distance(c, pt);
				if (d < min)
				{
					min = d;
					split = c;
					seg = i;
				}
			}
			DPointCollection p1 = new DPointCollection(), p2 = new DPointCollection();
			for (int i = 0; i < seg && i < mPoints.Count; i++)
				p1.Add(mPoints[i]);
			p1.Add(split);
			p2.Add(split);
			for (int i = seg; i < mPoints.Count; i++)
				p2.Add(mPoints[i]);
			line1 = new MapLine(p1, mStyle);
			line2 = new MapLine(p2, mStyle);
			return split;
		}

		/// <summary>
		/// The point at the given distance along the line, measured with the transform from the first
		/// point (fromStart) or from the last; past the end it is the end point
		/// </summary>
		public DPoint DistanceAlongLine(bool fromStart, double distance, Transform transform, CoordinateUnit unit)
		{
			DPointCollection pts = fromStart ? mPoints : mPoints.ReverseClone();
			if (pts.Count == 0)
				return DPoint.Empty;
			double left = distance;
			for (int i = 1; i < pts.Count; i++)
			{
				double seg = transform.Distance(pts[i - 1], pts[i]);
				if (seg >= left && seg > 0)
				{
					double t = left / seg;
					return new DPoint(pts[i - 1].X + t * (pts[i].X - pts[i - 1].X), pts[i - 1].Y + t * (pts[i].Y - pts[i - 1].Y));
				}
				left -= seg;
			}
			return pts[pts.Count - 1];
		}

		internal LineStyle StyleToUse
		{
			get
			{
				if (mStyle != null)
					return mStyle;
				return IntLayer != null ? IntLayer.DefaultLineStyle : new LineStyle();
			}
		}

		internal override void Draw(Graphics g, Transform transform, Map mMap = null)
		{
			if (mPoints.Count < 2)
				return;
			DrawPoints(g, transform.ToDevice(mPoints));
		}

		internal override void DrawLatLong(Graphics g, Map mMap)
		{
			if (mPoints.Count < 2)
				return;
			PointF[] pts = new PointF[mPoints.Count];
			for (int i = 0; i < pts.Length; i++)
				pts[i] = mMap.GetLocationForCoordinatesF(mPoints[i]);
			DrawPoints(g, pts);
		}

		private void DrawPoints(Graphics g, PointF[] pts)
		{
			LineStyle style = StyleToUse;
			if (Selected && IntLayer != null)
				using (Pen hl = new Pen(IntLayer.SelectedBrush, style.Width + 6))
					g.DrawLines(hl, pts);
			g.DrawLines(style.GetPen(Alpha), pts);
		}

		public object Clone()
		{
			MapLine l = new MapLine((DPointCollection)mPoints.Clone(), mStyle);
			l.ID = ID;
			l.Label = Label;
			return l;
		}

		public override string ToString()
		{
			return String.Format("LINESTRING {0}", mPoints);
		}
	}
}
