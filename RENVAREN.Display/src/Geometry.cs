using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;

namespace RENVAREN.Display
{
	/// <summary>
	/// A point in map coordinates
	/// </summary>
	[Serializable]
	public struct DPoint
	{
		/// <summary>
		/// Public fields, so that a local point can be filled in coordinate by coordinate
		/// </summary>
		public double X;
		public double Y;

		public DPoint(double x, double y)
		{
			X = x;
			Y = y;
		}

		/// <summary>
		/// The point (0,0)
		/// </summary>
		public static readonly DPoint Empty = new DPoint(0, 0);

		/// <summary>
		/// Returns a new point moved by dx, dy; this point is unchanged
		/// </summary>
		public DPoint Offset(double dx, double dy)
		{
			return new DPoint(X + dx, Y + dy);
		}

		public DPoint Offset(DSize size)
		{
			return new DPoint(X + size.Width, Y + size.Height);
		}

		public static double Distance(DPoint p1, DPoint p2)
		{
			double dx = p1.X - p2.X;
			double dy = p1.Y - p2.Y;
			return Math.Sqrt(dx * dx + dy * dy);
		}

		public static bool operator ==(DPoint a, DPoint b)
		{
			return a.X == b.X && a.Y == b.Y;
		}

		public static bool operator !=(DPoint a, DPoint b)
		{
			return !(a == b);
		}

		public override bool Equals(object obj)
		{
			return obj is DPoint && (DPoint)obj == this;
		}

		public override int GetHashCode()
		{
			return X.GetHashCode() ^ (Y.GetHashCode() * 31);
		}

		public override string ToString()
		{
			return String.Format("({0},{1})", X, Y);
		}

		/// <summary>
		/// "x,y" in the invariant culture, the form in which system files hold map points
		/// </summary>
		internal string ToText()
		{
			return X.ToString("R", CultureInfo.InvariantCulture) + "," + Y.ToString("R", CultureInfo.InvariantCulture);
		}

		internal static DPoint FromText(string text)
		{
			string[] xy = text.Split(',');
			return new DPoint(double.Parse(xy[0], CultureInfo.InvariantCulture), double.Parse(xy[1], CultureInfo.InvariantCulture));
		}
	}

	/// <summary>
	/// A size in map coordinates
	/// </summary>
	[Serializable]
	public struct DSize
	{
		private double mWidth;
		private double mHeight;

		public DSize(double width, double height)
		{
			mWidth = width;
			mHeight = height;
		}

		public double Width
		{
			get { return mWidth; }
			set { mWidth = value; }
		}

		public double Height
		{
			get { return mHeight; }
			set { mHeight = value; }
		}
	}

	/// <summary>
	/// A rectangle in map coordinates, Y up (Top > Bottom). default(DRectangle) is the empty rectangle.
	/// </summary>
	[Serializable]
	public struct DRectangle
	{
		private double mLeft, mBottom, mRight, mTop;
		private bool mNotEmpty;

		/// <summary>
		/// The corners may come in any order; they are sorted so that Left &lt;= Right and Bottom &lt;= Top.
		/// </summary>
		public DRectangle(double left, double bottom, double right, double top)
		{
			mLeft = Math.Min(left, right);
			mRight = Math.Max(left, right);
			mBottom = Math.Min(bottom, top);
			mTop = Math.Max(bottom, top);
			mNotEmpty = true;
		}

		/// <summary>
		/// Rectangle spanned by any two opposite corners
		/// </summary>
		public DRectangle(DPoint p1, DPoint p2) : this(p1.X, p1.Y, p2.X, p2.Y)
		{
		}

		public static readonly DRectangle Empty = new DRectangle();

		public double Left { get { return mLeft; } }
		public double Right { get { return mRight; } }
		public double Top { get { return mTop; } }
		public double Bottom { get { return mBottom; } }
		public double Width { get { return mRight - mLeft; } }
		public double Height { get { return mTop - mBottom; } }
		public double Area { get { return Width * Height; } }
		public double Aspect { get { return Width / Height; } }
		public bool IsEmpty { get { return !mNotEmpty; } }
		public DPoint Center { get { return new DPoint((mLeft + mRight) / 2, (mBottom + mTop) / 2); } }
		public DPoint TopRight { get { return new DPoint(mRight, mTop); } }
		public DPoint BottomLeft { get { return new DPoint(mLeft, mBottom); } }

		/// <summary>
		/// Union of two rectangles; an empty rectangle adds nothing
		/// </summary>
		public static DRectangle CombineEnvelopes(DRectangle a, DRectangle b)
		{
			if (a.IsEmpty)
				return b;
			if (b.IsEmpty)
				return a;
			return new DRectangle(Math.Min(a.mLeft, b.mLeft), Math.Min(a.mBottom, b.mBottom),
				Math.Max(a.mRight, b.mRight), Math.Max(a.mTop, b.mTop));
		}

		/// <summary>
		/// Overlap of two rectangles, or Empty when they do not meet
		/// </summary>
		public static DRectangle Intersect(DRectangle a, DRectangle b)
		{
			if (a.IsEmpty || b.IsEmpty)
				return Empty;
			double l = Math.Max(a.mLeft, b.mLeft), r = Math.Min(a.mRight, b.mRight);
			double bt = Math.Max(a.mBottom, b.mBottom), t = Math.Min(a.mTop, b.mTop);
			if (l > r || bt > t)
				return Empty;
			return new DRectangle(l, bt, r, t);
		}

		/// <summary>
		/// Grows each side by dx (left and right) and dy (bottom and top)
		/// </summary>
		public static DRectangle EnlargeRectangle(DRectangle r, double dx, double dy)
		{
			if (r.IsEmpty)
				return r;
			return new DRectangle(r.mLeft - dx, r.mBottom - dy, r.mRight + dx, r.mTop + dy);
		}

		public static bool ContainedCoord(DRectangle r, DPoint pt)
		{
			return !r.IsEmpty && pt.X >= r.mLeft && pt.X <= r.mRight && pt.Y >= r.mBottom && pt.Y <= r.mTop;
		}

		public static bool ContainedRectangle(DRectangle outer, DRectangle inner)
		{
			return !outer.IsEmpty && !inner.IsEmpty && inner.mLeft >= outer.mLeft && inner.mRight <= outer.mRight &&
				inner.mBottom >= outer.mBottom && inner.mTop <= outer.mTop;
		}

		public static bool operator ==(DRectangle a, DRectangle b)
		{
			if (a.IsEmpty || b.IsEmpty)
				return a.IsEmpty == b.IsEmpty;
			return a.mLeft == b.mLeft && a.mRight == b.mRight && a.mTop == b.mTop && a.mBottom == b.mBottom;
		}

		public static bool operator !=(DRectangle a, DRectangle b)
		{
			return !(a == b);
		}

		public override bool Equals(object obj)
		{
			return obj is DRectangle && (DRectangle)obj == this;
		}

		public override int GetHashCode()
		{
			return mLeft.GetHashCode() ^ mRight.GetHashCode() ^ mTop.GetHashCode() ^ mBottom.GetHashCode();
		}

		public override string ToString()
		{
			return IsEmpty ? "EMPTY" : String.Format("({0},{1})-({2},{3})", mLeft, mBottom, mRight, mTop);
		}
	}

	/// <summary>
	/// An ordered list of points (a line or a ring)
	/// </summary>
	[Serializable]
	public class DPointCollection : IEnumerable<DPoint>, ICloneable
	{
		private List<DPoint> mPoints;

		public DPointCollection()
		{
			mPoints = new List<DPoint>();
		}

		public DPointCollection(int capacity)
		{
			mPoints = new List<DPoint>(capacity);
		}

		public DPointCollection(DPoint[] points)
		{
			mPoints = new List<DPoint>(points);
		}

		public DPointCollection(DPoint p1, DPoint p2) : this(new DPoint[] { p1, p2 })
		{
		}

		public int Count
		{
			get { return mPoints.Count; }
		}

		public DPoint this[int index]
		{
			get { return mPoints[index]; }
			set { mPoints[index] = value; }
		}

		public void Add(DPoint pt)
		{
			mPoints.Add(pt);
		}

		public void Add(DPoint[] pts)
		{
			mPoints.AddRange(pts);
		}

		/// <summary>Appends the points of another collection (the clean-up joins lines with it)</summary>
		public void Add(DPointCollection pts)
		{
			mPoints.AddRange(pts);
		}

		/// <summary>
		/// Removes the point at the given index
		/// </summary>
		public void Remove(int index)
		{
			mPoints.RemoveAt(index);
		}

		public DRectangle Envelope
		{
			get
			{
				if (mPoints.Count == 0)
					return DRectangle.Empty;
				double l = double.MaxValue, b = double.MaxValue, r = double.MinValue, t = double.MinValue;
				foreach (DPoint p in mPoints)
				{
					l = Math.Min(l, p.X); r = Math.Max(r, p.X);
					b = Math.Min(b, p.Y); t = Math.Max(t, p.Y);
				}
				return new DRectangle(l, b, r, t);
			}
		}

		internal void Offset(DSize size)
		{
			for (int i = 0; i < mPoints.Count; i++)
				mPoints[i] = mPoints[i].Offset(size);
		}

		public object Clone()
		{
			return new DPointCollection(mPoints.ToArray());
		}

		/// <summary>
		/// Copy with the points in reverse order
		/// </summary>
		public DPointCollection ReverseClone()
		{
			DPoint[] pts = mPoints.ToArray();
			Array.Reverse(pts);
			return new DPointCollection(pts);
		}

		public IEnumerator<DPoint> GetEnumerator()
		{
			return mPoints.GetEnumerator();
		}

		IEnumerator IEnumerable.GetEnumerator()
		{
			return mPoints.GetEnumerator();
		}

		public override string ToString()
		{
			return "(" + String.Join(",", mPoints.ConvertAll(p => p.X + " " + p.Y)) + ")";
		}
	}

	/// <summary>
	/// The rings of a polygon
	/// </summary>
	[Serializable]
	public class DPointCollections : IEnumerable<DPointCollection>, ICloneable
	{
		private List<DPointCollection> mRings = new List<DPointCollection>();

		/// <summary>
		/// The object told when the rings change
		/// </summary>
		internal IGeometryParent IntParent { get; set; }

		public int Count
		{
			get { return mRings.Count; }
		}

		public DPointCollection this[int index]
		{
			get { return mRings[index]; }
		}

		public void Add(DPointCollection ring)
		{
			mRings.Add(ring);
			if (IntParent != null)
				IntParent.OnGeometryChanged(ring.Envelope);
		}

		public DRectangle Envelope
		{
			get
			{
				DRectangle env = DRectangle.Empty;
				foreach (DPointCollection ring in mRings)
					env = DRectangle.CombineEnvelopes(env, ring.Envelope);
				return env;
			}
		}

		public void Offset(DSize size)
		{
			DRectangle before = Envelope;
			foreach (DPointCollection ring in mRings)
				ring.Offset(size);
			if (IntParent != null)
				IntParent.OnGeometryChanged(DRectangle.CombineEnvelopes(before, Envelope));
		}

		public object Clone()
		{
			DPointCollections c = new DPointCollections();
			foreach (DPointCollection ring in mRings)
				c.mRings.Add((DPointCollection)ring.Clone());
			return c;
		}

		public IEnumerator<DPointCollection> GetEnumerator()
		{
			return mRings.GetEnumerator();
		}

		IEnumerator IEnumerable.GetEnumerator()
		{
			return mRings.GetEnumerator();
		}

		public override string ToString()
		{
			return "(" + String.Join(",", mRings.ConvertAll(r => r.ToString())) + ")";
		}
	}

	/// <summary>
	/// A 2-D affine matrix in map coordinates (Y up)
	/// </summary>
	public class DMatrix
	{
		// x' = m11 x + m12 y + dx; y' = m21 x + m22 y + dy
		private double m11 = 1, m12 = 0, m21 = 0, m22 = 1, mDx = 0, mDy = 0;

		/// <summary>
		/// Rotates counterclockwise by the given degrees about a centre, after the present transform
		/// </summary>
		public void RotateAt(float degrees, DPoint center)
		{
			double a = degrees * Math.PI / 180.0, c = Math.Cos(a), s = Math.Sin(a);
			double n11 = c * m11 - s * m21, n12 = c * m12 - s * m22;
			double n21 = s * m11 + c * m21, n22 = s * m12 + c * m22;
			double ndx = c * (mDx - center.X) - s * (mDy - center.Y) + center.X;
			double ndy = s * (mDx - center.X) + c * (mDy - center.Y) + center.Y;
			m11 = n11; m12 = n12; m21 = n21; m22 = n22; mDx = ndx; mDy = ndy;
		}

		public DPoint Transform(DPoint p)
		{
			return new DPoint(m11 * p.X + m12 * p.Y + mDx, m21 * p.X + m22 * p.Y + mDy);
		}

		/// <summary>
		/// The four transformed corners, in ring order from the bottom left
		/// </summary>
		public DPoint[] Transform(DRectangle r)
		{
			return new DPoint[] { Transform(r.BottomLeft), Transform(new DPoint(r.Right, r.Bottom)),
				Transform(r.TopRight), Transform(new DPoint(r.Left, r.Top)) };
		}
	}

	/// <summary>
	/// Drawing phases of map objects
	/// </summary>
	public enum DrawingPhase
	{
		None
	}
}
