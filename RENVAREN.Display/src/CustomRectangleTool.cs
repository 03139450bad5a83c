/*
 * Lets the user drag out a rectangle with the left button, redrawing an outline on every move and
 * reporting the result through OnRectangleToolComplete on release. The start corner is kept in map
 * units. In lat-long mode both corners come from the map's PointedCoordinate and the screen
 * rectangle is built from the screen positions of the map rectangle's corners; otherwise
 * CoordinateTransform converts both ways. There is no start event or cancel step, so a press and
 * release while the tool stays active always yields one completion event.
 */
using System.Drawing;
using System.Windows.Forms;

namespace RENVAREN.Display
{
	/// <summary>
	/// This is an interactive tool that lets you press the mouse for the first corner of a
	/// rectangle, then drag the cursor until you get the rectangle you want and release
	/// to close it out and create the event.
	/// </summary>
	internal class CustomRectangleTool : CustomTool
	{
		/// <summary>
		/// Start corner in map units, set on each left press and read by move and release.
		/// </summary>
		private DPoint mStartPt;
		private bool mRubberBanding;
		private Pen mWhitePen;
		private Pen mBlackPen;

		public CustomRectangleTool(Map map, string name, Cursor toolCursor) : base(map, name, toolCursor)
		{
			mBlackPen = new Pen(new SolidBrush(Color.Black));
			mWhitePen = new Pen(new SolidBrush(Color.White));
			mWhitePen.DashPattern = new float[]{4, 4};
		}

		public override void OnActivate()
		{
			base.OnActivate ();

			mRubberBanding = false;
		}

		public override void OnMouseDown(System.Windows.Forms.MouseEventArgs e)
		{
			if(e.Button != System.Windows.Forms.MouseButtons.Left)
				return;

			// In lat-long mode the mouse event position is not used; the corner is whatever
			// PointedCoordinate holds at the press.
			if(mMap.IsLatLongVersion)
			{
				mStartPt = new DPoint(mMap.PointedCoordinate.X, mMap.PointedCoordinate.Y);
			}
			else
			{
				mStartPt = mMap.CoordinateTransform.ToMap(new Point(e.X, e.Y));
			}
			mRubberBanding = true;
		}

		public override void OnMouseUp(System.Windows.Forms.MouseEventArgs e)
		{
			if(!mRubberBanding)
				return;

			mRubberBanding = false;

			// Create the rectangle and convert it to screen coords to pass it off
			// with the map coords
			DRectangle mapRect;
			RectangleF scrnRect;
			if(mMap.IsLatLongVersion)
			{
				DPoint endPoint = new DPoint(mMap.PointedCoordinate.X, mMap.PointedCoordinate.Y);
				mapRect = new DRectangle(mStartPt, endPoint);

				DPoint upperRight = new DPoint(mapRect.TopRight.X, mapRect.TopRight.Y);
				DPoint lowerLeft = new DPoint(mapRect.BottomLeft.X, mapRect.BottomLeft.Y);

				PointF topLeft = mMap.GetLocationForCoordinatesF(upperRight);
				PointF bottomRight = mMap.GetLocationForCoordinatesF(lowerLeft);
				// Example: if the map rectangle's top right lands at screen (200, 50) and its
				// bottom left at (100, 150), the result is X 100, Y 50, width 100, height 100.
				scrnRect = new RectangleF(bottomRight.X, topLeft.Y, topLeft.X - bottomRight.X, bottomRight.Y - topLeft.Y);

				mMap.OnRectangleToolComplete(new RectangleToolEventArgs(Name, scrnRect, mapRect));
				mMap.RenderMap(true);
			}
			else
			{
				// ToDevice converts the whole map rectangle in one call, and afterward the map is
				// invalidated rather than fully re-rendered.
				mapRect = new DRectangle(mStartPt, mMap.CoordinateTransform.ToMap(new Point(e.X, e.Y)));
				scrnRect = mMap.CoordinateTransform.ToDevice(mapRect);

				mMap.OnRectangleToolComplete(new RectangleToolEventArgs(Name, scrnRect, mapRect));
				if (mMap.IsLatLongVersion)
				{
					mMap.RenderMap(true);
				}
				else
				{
					mMap.Invalidate();
				}
			}
		}

		public override void OnMouseMove(System.Windows.Forms.MouseEventArgs e)
		{
			if(!mRubberBanding)
				return;

			Graphics grfx = MapGraphics;
			// ClearMap runs before the outline is drawn on MapGraphics, in place of the IntBitmap
			// copy used by the line and poly tools.
			ClearMap();

			DRectangle mapRect;
			RectangleF scrnRect;
			if(mMap.IsLatLongVersion)
			{
				DPoint endPoint = new DPoint(mMap.PointedCoordinate.X, mMap.PointedCoordinate.Y);
				mapRect = new DRectangle(mStartPt, endPoint);

				DPoint upperRight = new DPoint(mapRect.TopRight.X, mapRect.TopRight.Y);
				DPoint lowerLeft = new DPoint(mapRect.BottomLeft.X, mapRect.BottomLeft.Y);

				PointF topLeft = mMap.GetLocationForCoordinatesF(upperRight);
				PointF bottomRight = mMap.GetLocationForCoordinatesF(lowerLeft);
				scrnRect = new RectangleF(bottomRight.X, topLeft.Y, topLeft.X - bottomRight.X, bottomRight.Y - topLeft.Y);
			}
			else
			{
				mapRect = new DRectangle(mStartPt, mMap.CoordinateTransform.ToMap(new Point(e.X, e.Y)));
				scrnRect = mMap.CoordinateTransform.ToDevice(mapRect);
			}

			// Black then dashed white, as in the other tools, so the outline shows over any
			// background.
			grfx.DrawRectangle(mBlackPen, scrnRect.X, scrnRect.Y, scrnRect.Width, scrnRect.Height);
			grfx.DrawRectangle(mWhitePen, scrnRect.X, scrnRect.Y, scrnRect.Width, scrnRect.Height);
		}

		public override void OnDeactivate()
		{
			// Deactivating mid-drag drops the rectangle without an event and redraws the map.
			if(mRubberBanding)
			{
				mRubberBanding = false;
				if (mMap.IsLatLongVersion)
				{
					mMap.RenderMap(true);
				}
				else
				{
					mMap.Invalidate();
				}
			}

			base.OnDeactivate ();
		}
	}
}
