using System.Drawing;
using System.Windows.Forms;

namespace RENVAREN.Display
{
	/// <summary>
	/// This is an interactive tool that lets you click for the first point of a line and
	/// then move around the cursor until you get the location you want for a line and then
	/// click to close it out and create the event.
	/// </summary>
	internal class CustomLineTool : CustomTool
	{
		/// <summary>
		/// Screen pixels; both end points are converted to map units when the events are raised.
		/// </summary>
		private Point mStartPt;
		private bool mRubberBanding;
		private Pen mWhitePen;
		private Pen mBlackPen;

		public CustomLineTool(Map map, string name, Cursor toolCursor) : base(map, name, toolCursor)
		{
			// The solid black line sits under a dashed white one, so the band shows on both dark
			// and light maps.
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

			mStartPt = new Point(e.X, e.Y);
			mRubberBanding = true;

			// Notify the parents of our starting up and see if they wish to be canceled
			LineToolEventArgs args = new LineToolEventArgs(Name, mStartPt, mMap.CoordinateTransform.ToMap(mStartPt), Point.Empty, DPoint.Empty);
			mMap.OnLineToolStarted(args);
			// A handler that sets Cancel stops the band, and the mouse-up then raises no
			// completion.
			if(args.Cancel)
				mRubberBanding = false;
		}

		public override void OnMouseUp(System.Windows.Forms.MouseEventArgs e)
		{
			Point endPt = new Point(e.X, e.Y);

			if(!mRubberBanding)
				return;

			mRubberBanding = false;

			mMap.OnLineToolComplete(new LineToolEventArgs(Name, mStartPt, mMap.CoordinateTransform.ToMap(mStartPt), endPt, mMap.CoordinateTransform.ToMap(endPt)));
			// A full render wipes the band drawn over the map image.
			mMap.RenderMap(true);
		}

		public override void OnMouseMove(System.Windows.Forms.MouseEventArgs e)
		{
			if(!mRubberBanding)
				return;

			Graphics grfx = mMap.IntGraphics;
			// The cached map image is painted first to erase the previous frame's line.
			grfx.DrawImage(mMap.IntBitmap, 0, 0);
			grfx.DrawLine(mBlackPen, mStartPt, new Point(e.X, e.Y));
			grfx.DrawLine(mWhitePen, mStartPt, new Point(e.X, e.Y));
		}

		public override void OnDeactivate()
		{
			// An unfinished line is erased without any completion event.
			if(mRubberBanding)
			{
				mRubberBanding = false;
				mMap.RenderMap(true);
			}

			base.OnDeactivate ();
		}
	}
}
