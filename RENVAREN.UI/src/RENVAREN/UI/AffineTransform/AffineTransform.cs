using System;
using System.Collections;
using System.Collections.Generic;

using RENVAREN;
using RENVAREN.Display;


namespace RENVAREN.UI.AffineTransform
{
	/// <summary>
	/// Affine transformation to a 2D space
	/// http://en.wikipedia.org/wiki/Affine_transformation
	/// </summary>
	public class AffineTransform
	{
		/// <summary>
		/// Maps x' = mA*x + mB*y + mC and y' = mD*x + mE*y + mF.
		/// </summary>
		double mA;
		double mB;
		double mC;
		double mD;
		double mE;
		double mF;
		/// <summary>
		/// Axis-aligned scale plus offset; no rotation or shear terms.
		/// </summary>
		public AffineTransform(double a, double c, double e, double f)
		{
			mA = a;
			mB = 0;
			mC = c;
			mD = 0;
			mE = e;
			mF = f;
		}

		public AffineTransform(double a, double b, double c, double d, double e, double f)
		{
			mA = a;
			mB = b;
			mC = c;
			mD = d;
			mE = e;
			mF = f;
		}

		/// <summary>
		/// Fits scale and offset per axis from two point pairs; p1 and p2 must differ in both X and
		/// Y or a division by zero occurs. Example: (0,0)-&gt;(1,1) and (2,2)-&gt;(5,5) gives mA =
		/// mE = 2, mC = mF = 1.
		/// </summary>
		public AffineTransform(DPoint p1, DPoint p1New, DPoint p2, DPoint p2New)
		{
			mA = (p1New.X - p2New.X) / (p1.X - p2.X);
			mB = 0.0;
			mC = p1New.X - mA * p1.X;
			mD = 0.0;
			mE = (p1New.Y - p2New.Y) / (p1.Y - p2.Y);
			mF = p1New.Y - mE * p1.Y;
		}

		/// <summary>
		/// Solves the full six-term transform from three point pairs; the divisors need p1.X !=
		/// p2.X, p2.X != p3.X and three non-collinear points.
		/// </summary>
		public AffineTransform(DPoint p1, DPoint p1New, DPoint p2, DPoint p2New, DPoint p3, DPoint p3New)
		{
			mB = ((p1New.X - p2New.X) * (p2.X - p3.X) - (p2New.X - p3New.X) * (p1.X - p2.X)) / ((p1.Y - p2.Y) * (p2.X - p3.X) - (p2.Y - p3.Y)*(p1.X - p2.X));
			mA = ((p1New.X - p2New.X) * (p2.X - p3.X) - mB * (p1.Y - p2.Y)* (p2.X - p3.X))/ ((p1.X - p2.X) * (p2.X - p3.X));
			mC = p1New.X - mA * p1.X - mB * p1.Y;
			mE = ((p1New.Y - p2New.Y) * (p2.X - p3.X) - (p2New.Y - p3New.Y) * (p1.X - p2.X)) / ((p1.Y - p2.Y) * (p2.X - p3.X) - (p2.Y - p3.Y) * (p1.X - p2.X));
			mD = ((p1New.Y - p2New.Y) * (p2.X - p3.X) - mE * (p1.Y - p2.Y) * (p2.X - p3.X)) / ((p1.X - p2.X) * (p2.X - p3.X));
			mF = p1New.Y - mD  * p1.X - mE * p1.Y;
		}

		public DPoint Transform(DPoint pt)
		{
			return new DPoint(mA * pt.X + mB * pt.Y + mC, mD * pt.X +mE * pt.Y + mF);
		}
	}

	/// <summary>
	/// Circle that goes through three points
	/// </summary>
	public class Circle
	{
		DPoint mCenter;
		double mRadius;
		public Circle (DPoint center, double radius)
		{
			mCenter = center;
			mRadius = radius;
		}

		/// <summary>
		/// The center is where the perpendicular bisectors of two chords meet; collinear points
		/// have no such meeting point.
		/// </summary>
		public Circle(DPoint pt1, DPoint pt2, DPoint pt3)
		{
			LineEq eq1 = LineEq.PerpBisector(pt1, pt2);
			LineEq eq2 = LineEq.PerpBisector(pt2, pt3);
			mCenter = LineEq.Intersection(eq1, eq2);
			double dx = mCenter.X - pt1.X;
			double dy = mCenter.Y - pt1.Y;
			mRadius = Math.Sqrt(dx * dx + dy * dy);
		}
		
		public DPoint Center
		{
			get { return mCenter; }
			set { mCenter = value; }
		}

		public double Radius
		{
			get { return mRadius; }
			set { mRadius = value; }
		}

	}

	/// <summary>
	/// Delauney triangulation
	/// </summary>
	public class DelauneyTriangulation
	{
		private DelauneyTriangulation()
		{
		
		}
		/// <summary>
		/// Find a set of triangles that encloses a set of points
		/// </summary>
		public static ArrayList FindTriangles(DPointCollection pts)
		{
			// Bowyer-Watson style: points are inserted one by one into a super-triangle made from
			// three added points.
			ArrayList triangles = new ArrayList();
			// Create three points enclosing the set of points
			DRectangle rect = pts.Envelope;
			// Create initial three points to triangulate. Note: rect.Top/rect.Bottom are mixed up because of Direct2D flag settings
			pts.Add(new DPoint(rect.Left - 5 * rect.Width, rect.Bottom - 5 * rect.Height));
			pts.Add(new DPoint(rect.Right + 5 * rect.Width, rect.Bottom  - 5 * rect.Height));
			pts.Add(new DPoint(rect.Center.X, rect.Top + 10 * rect.Height));
			triangles.Add(new Triangle(pts, pts.Count - 1, pts.Count - 2, pts.Count - 3));
			// Only the original points are inserted; the last three are the super-triangle
			// corners.
			for (int iPt=0; iPt < pts.Count - 3; iPt++)
			{
				Hashtable htDupedEdges = new Hashtable();
				for (int i=0; i<triangles.Count;)
				{
					Triangle triang = triangles[i] as Triangle;
					Circle circle = triang.CircumCircle();
					// Triangles whose circumcircle holds the point are removed; their edges are
					// counted so that shared inner edges can be told apart.
					if (DPoint.Distance(circle.Center, pts[iPt]) < circle.Radius)
					{
						// Check triangle edges for duplicates
						foreach (TriEdge edge in triang.Edges)
						{
							if (htDupedEdges.ContainsKey(edge))
								htDupedEdges[edge] = (int)htDupedEdges[edge] + 1;
							else
								htDupedEdges[edge] = 1;
						}
						triangles.RemoveAt(i);
					}
					else
					{
						i++;
					}
				}
				// Add a triangle for each edge of the triangle that is not shared
				foreach (TriEdge edge in htDupedEdges.Keys)
					if ((int)htDupedEdges[edge] == 1)
						triangles.Add(new Triangle(pts, edge.Vertex1, edge.Vertex2, iPt));
			}
			// Remove the initial three points
			pts.Remove (pts.Count - 1);
			// The extra points were appended last, so removing the final index three times drops
			// exactly those.
			pts.Remove (pts.Count - 1);
			pts.Remove (pts.Count - 1);
			// Remove any triangles containing these points
			for (int i=0;i<triangles.Count;)
			{
				Triangle tri = triangles[i] as Triangle;
				// After removal, any index at or beyond Count refers to a super-triangle corner.
				if (tri.Vertices[0] >= pts.Count || tri.Vertices[1] >= pts.Count || tri.Vertices[2] >= pts.Count)
					triangles.RemoveAt(i);
				else
					i++;
			}
			return triangles;
		}
	}
}
