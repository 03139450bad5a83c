using RENVAREN.Display;
using System.Collections;

namespace RENVAREN.UI.AffineTransform
{
	/// <summary>
	/// Represents a triangle for triangulation computations
	/// </summary>
	public class Triangle
	{
		#region fields
		/// <summary>
		/// All triangles share one point list and hold only indexes into it, so moving a point
		/// moves every triangle that uses it.
		/// </summary>
		DPointCollection mAllVerts;
		int[] mVerts;
		#endregion fields

		#region constructor
		/// <summary>
		/// Constructor. Points from supplied gridpoints at three index positions
		/// </summary>
		public Triangle(DPointCollection vertices, int v1, int v2, int v3)
		{
			mAllVerts = vertices;
			mVerts = new int[3];
			mVerts[0] = v1;
			mVerts[1] = v2;
			mVerts[2] = v3;
		}
		#endregion constructor

		#region properties
		/// <summary>
		/// Returns all vertices
		/// </summary>
		public DPointCollection AllVertices
		{
			get { return mAllVerts; }
		}

		/// <summary>
		/// Returns array of vertex indeces for this triangle
		/// </summary>
		public int[] Vertices
		{
			// The caller gets the internal array, so writing to it changes this triangle.
			get { return mVerts; }
		}
		#endregion properties

		#region methods
		/// <summary>
		/// Returns circumcircle
		/// </summary>
		public Circle CircumCircle()
		{
			// This throws for a degenerate triangle, because its two bisectors are parallel.
			return new Circle(mAllVerts[mVerts[0]], mAllVerts[mVerts[1]], mAllVerts[mVerts[2]]);
		}

		/// <summary>
		/// Determines if a point is within this triangle
		/// </summary>
		public bool PointInside(DPoint pt)
		{
			// This test works with either winding, because it only checks that the three signs
			// agree.
			DPoint v1 = mAllVerts[mVerts[0]];
			DPoint v2 = mAllVerts[mVerts[1]];
			DPoint v3 = mAllVerts[mVerts[2]];

			// Note sign indicates on which side of line on which the supplied points lies
			double sign1 = (pt.Y - v1.Y) * (v2.X - v1.X) - (pt.X - v1.X) * (v2.Y - v1.Y);
			double sign2 = (pt.Y - v2.Y) * (v3.X - v2.X) - (pt.X - v2.X) * (v3.Y - v2.Y);
			double sign3 = (pt.Y - v3.Y) * (v1.X - v3.X) - (pt.X - v3.X) * (v1.Y - v3.Y);

			// A point exactly on an edge or vertex gives a zero sign and so counts as outside.
			if (sign1*sign2 > 0 && sign2*sign3 > 0)
				// Sign all same so point is _inside_
				return true;

			return false;
		}

		/// <summary>
		/// Returns the centroid of this triangle
		/// </summary>
		public DPoint Centroid()
		{
			// Vertices at (0,0), (3,0) and (0,3) give the centroid (1,1).
			return new DPoint((mAllVerts[mVerts[0]].X + mAllVerts[mVerts[1]].X + mAllVerts[mVerts[2]].X) / 3,
				(mAllVerts[mVerts[0]].Y + mAllVerts[mVerts[1]].Y + mAllVerts[mVerts[2]].Y) / 3);
		}

		/// <summary>
		/// Return edges as another array list
		/// </summary>
		public ArrayList Edges
		{
			get
			{
				ArrayList edges = new ArrayList();
				// The edges run in a cycle, so an edge shared with a neighbouring triangle matches
				// it through TriEdge equality whatever its direction.
				edges.Add(new TriEdge(mVerts[0], mVerts[1]));
				edges.Add(new TriEdge(mVerts[1], mVerts[2]));
				edges.Add(new TriEdge(mVerts[2], mVerts[0]));
				return edges;
			}
		}
		#endregion methods
	}
}
