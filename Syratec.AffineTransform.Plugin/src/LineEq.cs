/*
 * Represents a straight line as y = slope·x + intercept, built from two points or from a slope and
 * a point, with static helpers for the perpendicular bisector of two points and the intersection
 * of two lines.
 */
using System;
using RENVAREN.Display;

namespace Syratec.AffineTransform.Plugin
{
    public class LineEq
    {
        private double mSlope;
        private double mInt;

        public LineEq(DPoint pt1, DPoint pt2)
        {
            // Equal X would divide by zero, so a vertical segment gets slope 1.0e20.
            if (pt1.X == pt2.X)
                mSlope = 1.0e20;
            else
                mSlope = (pt2.Y - pt1.Y) / (pt2.X - pt1.X);

            mInt = pt1.Y - (mSlope * pt1.X);
        }

        public LineEq(double slope, DPoint pt)
        {
            mSlope = slope;
            mInt = pt.Y - (slope * pt.X);
        }

        public double Slope
        {
            get { return mSlope; }
            set { mSlope = value; }
        }

        public double Intercept
        {
            get { return mInt; }
            set { mInt = value; }
        }

        public static LineEq PerpBisector(DPoint pt1, DPoint pt2)
        {
            LineEq line = new LineEq(pt1, pt2);
            DPoint pt = new DPoint((pt1.X + pt2.X) / 2.0, (pt1.Y + pt2.Y) / 2.0);
            // Uses the negative reciprocal; a horizontal input (slope 0) gets 1.0e20 instead.
            double slope = line.Slope == 0.0 ? 1.0e20 : -1 / line.Slope;
            return new LineEq(slope, pt);
        }

        public static DPoint Intersection(LineEq l1, LineEq l2)
        {
            if (l1.Slope == l2.Slope)
                throw new InvalidOperationException("No intersection for parallel lines");

            // Solves m1·x + b1 = m2·x + b2; slopes 1 and -1 with intercepts 0 and 2 give x = 2 / 2
            // = 1, y = 1.
            double x = (l2.Intercept - l1.Intercept) / (l1.Slope - l2.Slope);
            // y uses the line with the smaller absolute slope, keeping a 1.0e20 slope out of it.
            return new DPoint(x, Math.Abs(l1.Slope) <= Math.Abs(l2.Slope) ? l1.Slope * x + l1.Intercept : l2.Slope * x + l2.Intercept);
        }

    }
}
