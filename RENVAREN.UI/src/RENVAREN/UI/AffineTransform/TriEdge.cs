using System;

namespace RENVAREN.UI.AffineTransform
{
	/// <summary>
	/// This class defines an edge of a triangle
	/// </summary>
	public class TriEdge
	{
		#region fields
		int mVert1; 
		int mVert2;
		#endregion fields

		#region constructor
		/// <summary>
		/// Constructor. Vertext order is important
		/// </summary>
		public TriEdge(int v1, int v2)
		{
			mVert1 = v1;
			mVert2 = v2;
		}
		#endregion constructor

		#region properties
		/// <summary>
		/// First vertex
		/// </summary>
		public int Vertex1
		{
			get { return mVert1; }
			set { mVert1 = value; }
		}

		/// <summary>
		/// Second vertex
		/// </summary>
		public int Vertex2
		{
			get { return mVert2; }
			set { mVert2 = value; }
		}
		#endregion properties

		#region methods
		/// <summary>
		/// Overridden equals
		/// </summary>
		public override bool Equals(object obj)
		{
			// An edge matches its reverse, so (3,5) equals (5,3). This lets shared edges be found
			// without sorting the vertices.
			if (obj is TriEdge == false)
				return false;

			// First check if they match in the same order
			if (mVert1 == (obj as TriEdge).mVert1 && mVert2 == (obj as TriEdge).mVert2)
				return true;

			if (mVert1 == (obj as TriEdge).mVert2 && mVert2 == (obj as TriEdge).mVert1)
				return true;

			return false;
		}

		/// <summary>
		/// Overriden has function
		/// </summary>
		/// <returns></returns>
		public override int GetHashCode()
		{
			// Min and Max make the hash the same in both directions, as Equals requires. The shift
			// binds tighter than ^, so (3,5) hashes to 3 ^ (5<<16) = 327683.
			return Math.Min(mVert1, mVert2) ^ Math.Max(mVert1, mVert2) << 16;
		}
		#endregion methods
	}
}
