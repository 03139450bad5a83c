/*
 * Holds the tool name with the clicked point in screen pixels and its map coordinate, for both
 * single and double clicks.
 */
using System.Drawing;

namespace RENVAREN.Display
{
	/// <summary>
	/// Summary description for PointToolEventArgs.
	/// </summary>
	public class PointToolEventArgs
	{
		public string Name;
		public Point ScreenPoint;
		public DPoint MapPoint;

		public PointToolEventArgs(string name, Point scrnPoint, DPoint mapPoint)
		{
			Name = name;
			ScreenPoint = scrnPoint;
			MapPoint = mapPoint;
		}
	}
}
