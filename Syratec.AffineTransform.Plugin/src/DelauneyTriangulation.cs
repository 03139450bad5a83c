/*
 * Triangulates a point collection by Bowyer-Watson insertion, temporarily appending three helper
 * points whose triangle encloses all input; each point replaces the triangles whose circumcircle
 * contains it.
 */
using System;
using System.Collections;
using RENVAREN.Display;
namespace Syratec.AffineTransform.Plugin
{
	public class DelauneyTriangulation
	{
		private DelauneyTriangulation()
		{
		}
		public static ArrayList FindTriangles(DPointCollection pts)
		{
			ArrayList triangles=new ArrayList();
			DRectangle r=pts.Envelope;
			// Offsets of five to ten envelope extents keep every input point well inside the
			// starting triangle.
			pts.Add(new DPoint(r.Left-5*r.Width,r.Bottom-5*r.Height));
			pts.Add(new DPoint(r.Right+5*r.Width,r.Bottom-5*r.Height));
			pts.Add(new DPoint(r.Center.X,r.Top+10*r.Height));
			triangles.Add(new Triangle(pts,pts.Count-1,pts.Count-2,pts.Count-3));
			Hashtable edges;
			for(int point=0;point<pts.Count-3;point++)
			{
				edges=new Hashtable();
				for(int tri=0;tri<triangles.Count;)
				{
					Triangle triangle=triangles[tri] as Triangle;
					Circle cc=triangle.CircumCircle();
					if(DPoint.Distance(cc.Center,pts[point])<cc.Radius)
					{
						foreach(TriEdge edge in triangle.Edges)
							if(edges.ContainsKey(edge))
								edges[edge]=(int)edges[edge]+1;
							else
								edges[edge]=1;
						triangles.RemoveAt(tri);
					}
					else
						tri++;
				}
				foreach(TriEdge edge in edges.Keys)
				{
					// Edges counted once bounded only one removed triangle, so they form the
					// hole's rim and are joined to the new point.
					if((int)edges[edge]==1)
						triangles.Add(new Triangle(pts,edge.Vertex1,edge.Vertex2,point));
				}
			}
			pts.Remove(pts.Count-1);
			pts.Remove(pts.Count-1);
			pts.Remove(pts.Count-1);
			for(int tri=0;tri<triangles.Count;)
			{
				Triangle triangle=triangles[tri] as Triangle;
				// Indices at or beyond pts.Count refer to the dropped helper points.
				if(triangle.Vertices[0]>=pts.Count||triangle.Vertices[1]>=pts.Count||triangle.Vertices[2]>=pts.Count)
					triangles.RemoveAt(tri);
				else
					tri++;
			}
			return triangles;
		}

	}
}
