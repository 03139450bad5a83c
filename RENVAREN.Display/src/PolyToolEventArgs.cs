/*
 * Holds a poly tool's name with its vertices as screen points and map points in matching order; a
 * click handler sets Cancel to stop the polyline.
 */
using System.Drawing;

namespace RENVAREN.Display
{
	/// <summary>
	/// Summary description for PolyToolEventArgs.
	/// </summary>
	public class PolyToolEventArgs
	{
		public string Name;
		public PointF[] ScreenPoints;
		public DPointCollection MapPoints;
		public bool Cancel;

		public PolyToolEventArgs(string name, PointF[] scrnPoints, DPointCollection mapPoints)
		{
			Name = name;
			ScreenPoints = scrnPoints;
			MapPoints = mapPoints;
			Cancel = false;
		}
	}
}
