/*
 * Holds a line tool's name and its start and end points in screen and map form; start events leave
 * the end points empty, and Cancel is read back after the handler runs.
 */
using System.Drawing;

namespace RENVAREN.Display
{
	/// <summary>
	/// Summary description for LineToolEventArgs.
	/// </summary>
	public class LineToolEventArgs
	{
		public string Name;
		public Point ScreenStartPt;
		public Point ScreenEndPt;
		public DPoint MapStartPt;
		public DPoint MapEndPt;
		public bool Cancel;

		public LineToolEventArgs(string name, Point screenStart, DPoint mapStart, Point screenEnd, DPoint mapEnd)
		{
			Name = name;
			ScreenStartPt = screenStart;
			ScreenEndPt = screenEnd;
			MapStartPt = mapStart;
			MapEndPt = mapEnd;
			Cancel = false;
		}
	}
}
