using System;
using System.Drawing;
using System.Windows.Forms;

namespace RENVAREN.Display
{
	/// <summary>
	/// This is an interactive tool that lets people click once on the screen and get
	/// an event back with the coordinates of where they clicked.
	/// </summary>
	internal class CustomPointTool : CustomTool
	{
		private Point mClickPt;

		public CustomPointTool(Map map, string name, Cursor toolCursor) : base(map, name, toolCursor)
		{
			// Point.Empty also means "no pending left press", so a click at exactly pixel (0, 0)
			// raises nothing.
			mClickPt = Point.Empty;
		}
		
		public override void OnMouseDown(MouseEventArgs e)
		{
			if(e.Button == MouseButtons.Left)
				mClickPt = new Point(e.X, e.Y);
			else
				mClickPt = Point.Empty;
		}

		public override void OnMouseClick(EventArgs e)
		{
			if(mClickPt == Point.Empty)
				return;

			DPoint coord = mMap.CoordinateTransform.ToMap(mClickPt);
			mMap.OnPointToolClick(new PointToolEventArgs(Name, mClickPt, coord));
		}

		public override void OnMouseDoubleClick(EventArgs e)
		{
			if(mClickPt == Point.Empty)
				return;

			DPoint coord = mMap.CoordinateTransform.ToMap(mClickPt);
			mMap.OnPointToolDoubleClick(new PointToolEventArgs(Name, mClickPt, coord));
		}
	}
}
