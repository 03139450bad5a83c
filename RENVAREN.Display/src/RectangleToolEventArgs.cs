/*
 * Holds a rectangle tool's name with the finished rectangle in screen and map units; it has no
 * Cancel field, so completion cannot be vetoed.
 */
using System.Drawing;

namespace RENVAREN.Display
{
	/// <summary>
	/// Summary description for RectangleToolEventArgs.
	/// </summary>
	public class RectangleToolEventArgs
	{
		public string Name;
		public RectangleF ScreenRect;
		public DRectangle MapRect;

		public RectangleToolEventArgs(string name, RectangleF scrnRect, DRectangle mapRect)
		{
			Name = name;
			ScreenRect = scrnRect;
			MapRect = mapRect;
		}
	}
}
