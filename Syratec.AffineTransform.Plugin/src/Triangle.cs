/*
 * Defines a triangle by three indices into a shared DPointCollection rather than by copies of
 * points, so each method reads the points currently stored at those indices. The circumcircle,
 * containment test and centroid all look points up this way, and Edges returns the index pairs as
 * TriEdge objects.
 */
using System.Collections;
using RENVAREN.Display;
using System.Windows.Forms;

namespace Syratec.AffineTransform.Plugin
{
    public class Triangle
    {
        private DPointCollection mAllVerts;
        private int[] mVerts;

        public Triangle(DPointCollection vertices, int v1, int v2, int v3)
        {
            mAllVerts = vertices;
            mVerts = new int[3];
            mVerts[0] = v1;
            mVerts[1] = v2;
            mVerts[2] = v3;
        }

        public DPointCollection AllVertices
        {
            get { return mAllVerts; }
        }

        public int[] Vertices
        {
            get { return mVerts; }
        }

        public Circle CircumCircle()
        {
            return new Circle(mAllVerts[mVerts[0]], mAllVerts[mVerts[1]], mAllVerts[mVerts[2]]);            
        }

        public bool PointInside(DPoint pt)
        {
            DPoint a = mAllVerts[mVerts[0]];
            DPoint b = mAllVerts[mVerts[1]];
            DPoint c = mAllVerts[mVerts[2]];

            // Each value is a cross product showing which side of edges a-b, b-c and c-a the point
            // lies on; it is inside when all three share a sign, for either winding, and a point
            // on an edge gives zero and counts as outside.
            double al = (pt.Y - a.Y) * (b.X - a.X) - (pt.X - a.X) * (b.Y - a.Y);
            double be = (pt.Y - b.Y) * (c.X - b.X) - (pt.X - b.X) * (c.Y - b.Y);
            double ga = (pt.Y - c.Y) * (a.X - c.X) - (pt.X - c.X) * (a.Y - c.Y);
            return (al * be > 0) && (be * ga > 0);
        }

        public DPoint Centroid()
        {
            return new DPoint((mAllVerts[mVerts[0]].X + mAllVerts[mVerts[1]].X + mAllVerts[mVerts[2]].X) / 3.0,
                              (mAllVerts[mVerts[0]].Y + mAllVerts[mVerts[1]].Y + mAllVerts[mVerts[2]].Y) / 3.0);
        }

        public ArrayList Edges
        {
            get
            {
                // Builds a new list on each call; the third edge wraps from the last vertex back
                // to the first.
                return new ArrayList()
                {
                    new TriEdge(mVerts[0], mVerts[1]),
                    new TriEdge(mVerts[1], mVerts[2]),
                    new TriEdge(mVerts[2], mVerts[0])
                };
            }
        }

    }
}
