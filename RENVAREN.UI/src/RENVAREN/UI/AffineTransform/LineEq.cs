using System;
using RENVAREN.Display;

namespace RENVAREN.UI.AffineTransform
{
	/// <summary>
	/// This class defines a mathemetical line of the form y = mx + b
	/// </summary>
	public class LineEq
	{
		/// <summary>
		/// Slope and intercept alone cannot hold a vertical line, so vertical lines carry a slope
		/// of 1e+20 and a matching huge intercept.
		/// </summary>
		double mSlope, mInt;

		/// <summary>
		/// Constructor with two supplied points that definethe line
		/// </summary>
		public LineEq(DPoint pt1, DPoint pt2)
		{
			// Calculate the slope
			if (pt1.X == pt2.X)
				mSlope = 1e+20; // This line not quite correct but it reflects the definition that a vertical line has slope = infinity
			else
				mSlope = (pt2.Y - pt1.Y) / (pt2.X - pt1.X);

			// For a vertical line through (2,0) and (2,5) this gives an intercept of 0 - 1e+20*2 =
			// -2e+20.
			mInt = pt1.Y - mSlope * pt1.X;
		}

		/// <summary>
		///  Constructor with supplied slope and a point that defines the line
		/// </summary>
		public LineEq(double slope, DPoint pt)
		{
			mSlope = slope;
			mInt = pt.Y - slope * pt.X;
		}

		/// <summary>
		/// Returns the slope of this line
		/// </summary>
		public double Slope
		{
			get { return mSlope; }
			set { mSlope = value; }
		}

		/// <summary>
		/// Returns the y-intercept of this line
		/// </summary>
		public double Intercept
		{
			get { return mInt; }
			set { mInt = value; }
		}

		/// <summary>
		/// A function the returns a line that is the perpendicular bisector
		/// of the line joing the two supplied points
		/// </summary>
		public static LineEq PerpBisector(DPoint pt1, DPoint pt2)
		{
			LineEq ln = new LineEq(pt1, pt2); // The base line
			DPoint ptMid = new DPoint((pt1.X + pt2.X)/2, (pt1.Y + pt2.Y)/2); // The mid point of the line
			// A horizontal base line has a vertical bisector, so it gets the 1e+20 slope rather
			// than dividing by zero.
			return new LineEq(ln.Slope == 0 ? 1e+20 : -1 / ln.Slope, ptMid);
		}

		/// <summary>
		/// Function to the intersection point of two lines. Throws exception if there is no intersection point.
		/// </summary>
		public static DPoint Intersection(LineEq l1, LineEq l2)
		{
			// Check for paralles lines and complain
			if (l1.Slope == l2.Slope)
				throw new InvalidOperationException("No intersection for parallel lines");

			// y = mx + b for the two lines and solving for x
			double x = (l2.Intercept - l1.Intercept) / (l1.Slope - l2.Slope);
			// Slopes 2 and -1 with intercepts 1 and 4 give x = (4-1)/(2+1) = 1 and y = 3.
			double y = Math.Abs(l1.Slope) <= Math.Abs(l2.Slope) ? l1.Slope * x + l1.Intercept : l2.Slope * x + l2.Intercept;
			return new DPoint(x, y);
		}
	}
}
