/*
 * Builds a polyline from left clicks, drawing the fixed segments plus a rubber band segment to the
 * cursor over the cached map image on each move. Every click reports the points so far through
 * OnPolyToolClicked, whose handler may cancel. A double click reports the finished polyline
 * through OnPolyToolComplete, while Escape or deactivation drops it without an event. Points are
 * stored in map units and turned into screen points for events and drawing, through
 * GetLocationForCoordinates when IsLatLongVersion is set and through CoordinateTransform
 * otherwise.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace RENVAREN.Display
{
	/// <summary>
	/// This is an interactive tool that lets you click to add the points of a polyline,
	/// rubber banding from the last point to the cursor, and then double click to
	/// close it out and create the event.
	/// </summary>
	internal class CustomPolyTool : CustomTool
	{
		/// <summary>
		/// Map coordinates of the clicked vertices; a new collection is made on the first click of
		/// each polyline, so points from an earlier one are not carried over.
		/// </summary>
		private DPointCollection mPoints;
		/// <summary>
		/// True from the first click until a double click, Escape, cancel or deactivation; mouse
		/// move and double click do nothing while it is false.
		/// </summary>
		private bool mRubberBanding;
		private Pen mWhitePen;
		private Pen mBlackPen;

		public CustomPolyTool(Map map, string name, Cursor toolCursor) : base(map, name, toolCursor)
		{
			// Each segment is drawn twice, solid black under dashed white with 4-unit dashes and
			// gaps, so the line shows on both light and dark map areas.
			mBlackPen = new Pen(new SolidBrush(Color.Black));
			mWhitePen = new Pen(new SolidBrush(Color.White));
			mWhitePen.DashPattern = new float[]{4, 4};
		}

		public override void OnActivate()
		{
			base.OnActivate ();

			mRubberBanding = false;
		}
		public override void OnMouseDown(MouseEventArgs e)
		{
			if(e.Button != MouseButtons.Left)
				return;

			if(!mRubberBanding)
			{
				mPoints = new DPointCollection();
				mRubberBanding = true;
			}

			if (mMap.IsLatLongVersion)
			{
				// In lat-long mode the vertex comes from the map's PointedCoordinate rather than
				// from the mouse event position, and each value is narrowed to float first.
				mPoints.Add(new DPoint((float)mMap.PointedCoordinate.X, (float)mMap.PointedCoordinate.Y));
			}
			else
			{
				mPoints.Add(mMap.CoordinateTransform.ToMap(new Point(e.X, e.Y)));
			}
			
			PointF[] scrnPoints;
			if (mMap.IsLatLongVersion)
			{
				scrnPoints = new PointF[mPoints.Count];				
				for(int i = 0; i < mPoints.Count; i++)
				{
					DPoint point = new DPoint(mPoints[i].X, mPoints[i].Y);
					scrnPoints[i] = mMap.GetLocationForCoordinates(point);
				}
			}
			else
			{
				scrnPoints = mMap.CoordinateTransform.ToDevice(mPoints);
			}

			PolyToolEventArgs eventArgs = new PolyToolEventArgs(Name,
																scrnPoints,
																mPoints);
			// The handler can set Cancel to abandon the polyline; the map is then redrawn to erase
			// the rubber band, by a full render in lat-long mode and by invalidation otherwise.
			mMap.OnPolyToolClicked(eventArgs);
			if(eventArgs.Cancel)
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
		}

		public override void OnMouseMove(MouseEventArgs e)
		{
			if(!mRubberBanding)
				return;

			Graphics grfx = mMap.IntGraphics;
			// Copying the cached bitmap back first wipes the previous move's rubber band before
			// the new segments are drawn.
			grfx.DrawImage(mMap.IntBitmap, 0, 0);

			PointF[] pts;
			if (mMap.IsLatLongVersion)
			{
				pts = new PointF[mPoints.Count];				
				for(int i = 0; i < mPoints.Count; i++)
				{
					DPoint point = new DPoint(mPoints[i].X, mPoints[i].Y);
					pts[i] = mMap.GetLocationForCoordinates(point);
				}
			}
			else
			{
				pts = mMap.CoordinateTransform.ToDevice(mPoints);
			}
			// DrawLines needs at least two points, so after the first click only the rubber band
			// segment below is drawn.
			if(pts.Length > 1)
			{
				grfx.DrawLines(mBlackPen, pts);
				grfx.DrawLines(mWhitePen, pts);
			}

			// Draw a line from the last point to the current position
			PointF start = pts[pts.Length - 1];
			PointF end = new PointF(e.X, e.Y);

			grfx.DrawLine(mBlackPen, start, end);
			grfx.DrawLine(mWhitePen, start, end);
		}
		public override void OnMouseDoubleClick(EventArgs e)
		{
			if(!mRubberBanding)
				return;
		
			// Remove that last point, as it will just be the point you clicked
			// to end the tool coord
			mPoints.Remove(mPoints.Count - 1);
			mRubberBanding = false;
			PointF[] scrnPoints;

			if (mMap.IsLatLongVersion)
			{
				scrnPoints = new PointF[mPoints.Count];				
				for(int i = 0; i < mPoints.Count; i++)
				{
					DPoint point = new DPoint(mPoints[i].X, mPoints[i].Y);
					scrnPoints[i] = mMap.GetLocationForCoordinates(point);
				}
			}
			else
			{
				scrnPoints = mMap.CoordinateTransform.ToDevice(mPoints);
			}
			// Completion has no Cancel check; the render that follows wipes the rubber band from
			// the screen.
			mMap.OnPolyToolComplete(new PolyToolEventArgs(Name, scrnPoints, mPoints));
			mMap.RenderMap(true);
		}

		public override void OnKeyDown(KeyEventArgs e)
		{
			if(e.KeyCode == Keys.Escape)
			{
				// Escape drops the polyline without raising any event.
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
		}

		public override void OnDeactivate()
		{
			if(mRubberBanding)
			{
				mRubberBanding = false;
				mMap.RenderMap(true);
			}

			base.OnDeactivate ();
		}
	}
}
