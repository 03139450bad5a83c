using System;
using System.Drawing;
using System.Windows.Forms;
using WW.Math;

namespace RENVAREN.Display
{
	/// <summary>
	/// Class implementing the Select Tool
	/// </summary>
	internal class SelectTool : Tool
	{
		private System.Windows.Forms.Cursor mSelectCursor;
		private System.Windows.Forms.Cursor mSelectPlusCursor;
		private System.Windows.Forms.Cursor mSelectMinusCursor;
		private bool mIsPlus;
		private bool mIsMinus;
		private bool mIsNode;
		private bool mIsLine;
		private System.Drawing.Point mClickPt;

		/// <summary>
		/// Initialize a new instance of the SelectTool class
		/// </summary>
		/// <param name="map">Map associated with the tool</param>
		public SelectTool(Map map)
			: base(map)
		{
			System.Reflection.Assembly ass = System.Reflection.Assembly.GetCallingAssembly();
			mSelectCursor = new System.Windows.Forms.Cursor(ass.GetManifestResourceStream(@"RENVAREN.Display.Resources.Select.cur"));
			mSelectPlusCursor = new System.Windows.Forms.Cursor(ass.GetManifestResourceStream(@"RENVAREN.Display.Resources.SelectPlus.cur"));
			mSelectMinusCursor = new System.Windows.Forms.Cursor(ass.GetManifestResourceStream(@"RENVAREN.Display.Resources.SelectMinus.cur"));
			mIsPlus = false;
			mIsMinus = false;
			mIsNode = mIsLine = false;
		}

		/// <summary>
		/// Tool name
		/// </summary>
		public override string Name
		{
			get { return "Select"; }
		}

		/// <summary>
		/// Called when the tool is activated
		/// </summary>
		public override void OnActivate()
		{
			base.OnActivate();
			mMap.Cursor = mSelectCursor;
		}

		/// <summary>
		/// Called when a key is pressed
		/// </summary>
		/// <param name="e">Event details</param>
		public override void OnKeyDown(System.Windows.Forms.KeyEventArgs e)
		{
			// Ctrl switches to add-to-selection mode and Shift to remove-from-selection mode. Ctrl
			// wins if both are held.
			if (e.Control)
			{
				mMap.Cursor = mSelectPlusCursor;
				mIsPlus = true;
			}
			else if (e.Shift)
			{
				mMap.Cursor = mSelectMinusCursor;
				mIsMinus = true;
			}

			// N restricts hit testing to point objects and L restricts it to line objects. Each
			// clears the other.
			if (e.KeyCode == System.Windows.Forms.Keys.N)
			{
				mIsLine = false;
				mIsNode = true;
			}
			else if (e.KeyCode == System.Windows.Forms.Keys.L)
			{
				mIsNode = false;
				mIsLine = true;
			}

		}

		/// <summary>
		/// Called when a key is released
		/// </summary>
		/// <param name="e">Event details</param>
		public override void OnKeyUp(System.Windows.Forms.KeyEventArgs e)
		{
			// Releasing any key resets every mode to a plain select, even if a modifier is still
			// held.
			mIsPlus = false;
			mIsMinus = false;
			mIsLine = mIsNode = false;
			mMap.Cursor = mSelectCursor;
		}

		/// <summary>
		/// Selects the given object
		/// </summary>
		/// <param name="mapObj">Object to select</param>
		private void SelectObject(MapObject mapObj)
		{
			// wasSelected records that an existing selection was cleared, so the map is redrawn
			// even when nothing new was hit.
			bool wasSelected = false;

			if (mIsPlus)
			{
				if (mapObj != null)
					mapObj.Selected = true;
			}
			else if (mIsMinus)
			{
				if (mapObj != null)
					mapObj.Selected = false;
			}
			else
			{
				// In plain mode, the click replaces the whole selection. Clicking empty space just
				// clears it.
				if (mMap.SelectedObjects != null && mMap.SelectedObjects.Count > 0)
				{
					wasSelected = true;
					mMap.ClearSelection();
				}
				if (mapObj != null)
					mapObj.Selected = true;
			}

			// The map is re-rendered only when the selection may have changed.
			if (mapObj != null || wasSelected)
			{
				mMap.RenderMap(true);
			}
		}

		/// <summary>
		/// Gets the object under the last clicked point
		/// </summary>
		/// <returns>The object, or null if no object found</returns>
		private MapObject GetClickedObject()
		{
			MapObject obj = null;
			DPoint pt = mMap.ToMapPoint(mClickPt);
			if (mIsNode)
				obj = mMap.ObjectAtPoint(pt, true, true, MapObjectType.Point);
			else if (mIsLine)
				obj = mMap.ObjectAtPoint(pt, true, true, MapObjectType.Line);
			else
			{
				// With no N/L filter, a point object takes priority over a line at the same spot.
				obj = mMap.ObjectAtPoint(pt, true, true, MapObjectType.Point);
				if (obj == null)
					obj = mMap.ObjectAtPoint(pt, true, true, MapObjectType.Line);
			}
			return obj;
		}

		/// <summary>
		/// Responds to Double Click
		/// </summary>
		/// <param name="e">Event details</param>
		public override void OnMouseDoubleClick(System.EventArgs e)
		{
			// Double click is ignored in add/remove mode, or when the last release was not a
			// usable click.
			if (mClickPt == System.Drawing.Point.Empty || mIsPlus || mIsMinus)
				return;

			//View the object:
			SelectObject(GetClickedObject());
			mMap.OnPointToolDoubleClick(new PointToolEventArgs(this.Name, mClickPt, mMap.ToMapPoint(mClickPt)));
		}

		/// <summary>
		/// Called when the mouse is pressed
		/// </summary>
		/// <param name="e">Event details</param>
		public override void OnMouseDown(System.Windows.Forms.MouseEventArgs e)
		{
			// Only left and right presses keep the stored click point. Any other button
			// invalidates it.
			if (e.Button != System.Windows.Forms.MouseButtons.Left
				&& e.Button != System.Windows.Forms.MouseButtons.Right)
				mClickPt = System.Drawing.Point.Empty;
		}

		/// <summary>
		/// Called when the mouse is released
		/// </summary>
		/// <param name="e">Event details</param>
		public override void OnMouseUp(System.Windows.Forms.MouseEventArgs e)
		{
			if (e.Button == System.Windows.Forms.MouseButtons.Left)
			{
				mClickPt = new System.Drawing.Point(e.X, e.Y);
				SelectObject(GetClickedObject());
			}
			else if (e.Button == System.Windows.Forms.MouseButtons.Right && !mIsPlus && !mIsMinus)
			{
				mClickPt = new System.Drawing.Point(e.X, e.Y);
				SelectObject(GetClickedObject());
				mMap.OnPointToolRightClick(new PointToolEventArgs(this.Name, mClickPt, mMap.ToMapPoint(mClickPt)));
			}
			else
				mClickPt = System.Drawing.Point.Empty;
		}
	}

	/// <summary>
	/// A tool for use with Map
	/// </summary>
	public abstract class Tool
	{
		private System.Windows.Forms.Cursor mOldCursor;
		protected Map mMap;

		/// <summary>
		/// Initialize a new instance of the Tool class
		/// </summary>
		/// <param name="map">Map object associated with the tool</param>
		public Tool(Map map)
		{
			mMap = map;
		}

		/// <summary>
		/// Tool name
		/// </summary>
		public virtual string Name
		{
			get { return ""; }
		}

		/// <summary>
		/// Graphics object for the Map's logical bitmap
		/// </summary>
		public Graphics MapGraphics
		{
			get { return mMap.IntGraphics; }
		}

		/// <summary>
		/// Clears the map
		/// </summary>
		public void ClearMap()
		{
			// Redrawing the stored bitmap erases any rubber band drawn over it.
			if (mMap.IntBitmap != null)
				MapGraphics.DrawImage(mMap.IntBitmap, 0, 0);
		}

		/// <summary>
		/// Called when the tool is activated
		/// </summary>
		public virtual void OnActivate()
		{
			// The cursor is saved before subclasses set their own, so OnDeactivate restores the
			// one in use before activation. Subclasses must call base.OnActivate first.
			mOldCursor = mMap.Cursor;
		}

		/// <summary>
		/// Called when the mouse is pressed
		/// </summary>
		/// <param name="e">Event details</param>
		public virtual void OnMouseDown(System.Windows.Forms.MouseEventArgs e)
		{
			// Do nothing
		}

		/// <summary>
		/// Called when the mouse is released
		/// </summary>
		/// <param name="e">Event details</param>
		public virtual void OnMouseUp(System.Windows.Forms.MouseEventArgs e)
		{
			// Do nothing
		}

		/// <summary>
		/// Called when the mouse is moved
		/// </summary>
		/// <param name="e">Event details</param>
		public virtual void OnMouseMove(System.Windows.Forms.MouseEventArgs e)
		{
			// Do nothing
		}

		/// <summary>
		/// Called when the mouse is clicked
		/// </summary>
		/// <param name="e">Event details</param>
		public virtual void OnMouseClick(System.EventArgs e)
		{
			// Do nothing
		}

		/// <summary>
		/// Called when the mouse is double clicked
		/// </summary>
		/// <param name="e">Event details</param>
		public virtual void OnMouseDoubleClick(System.EventArgs e)
		{
			// Do nothing
		}

		/// <summary>
		/// Called when a key is pressed
		/// </summary>
		/// <param name="e">Event details</param>
		public virtual void OnKeyDown(System.Windows.Forms.KeyEventArgs e)
		{
			// Do nothing
		}

		/// <summary>
		/// Called when a key is released
		/// </summary>
		/// <param name="e">Event details</param>
		public virtual void OnKeyUp(System.Windows.Forms.KeyEventArgs e)
		{
			// Do nothing
		}

		/// <summary>
		/// Called to deactivate the tool
		/// </summary>
		public virtual void OnDeactivate()
		{
			// In the lat/long version, the overlay is not cleared on deactivation.
			mMap.Cursor = mOldCursor;
			if (mMap.IsLatLongVersion)
				return;
			ClearMap();
		}
	}

	/// <summary>
	/// Class implementing the ZoomIn tool
	/// </summary>
	internal class ZoomInTool : Tool
	{
		private DPoint mStartPt;
		private bool mRubberBanding;
		private System.Drawing.Pen mWhitePen;
		private System.Drawing.Pen mBlackPen;
		private System.Windows.Forms.Cursor mCursor;
		DPoint startLatLon;
		DPoint endLatLon;


		/// <summary>
		/// Initialize a new instance of the ZoomInTool class
		/// </summary>
		/// <param name="map">Map object associated with the tool</param>
		public ZoomInTool(Map map) : base(map)
		{
			System.Reflection.Assembly ass = System.Reflection.Assembly.GetCallingAssembly();
			mCursor = new System.Windows.Forms.Cursor(ass.GetManifestResourceStream(@"RENVAREN.Display.Resources.ZoomIn.cur"));
			mBlackPen = new System.Drawing.Pen(new System.Drawing.SolidBrush(System.Drawing.Color.Black));
			mWhitePen = new System.Drawing.Pen(new System.Drawing.SolidBrush(System.Drawing.Color.White));
			mWhitePen.DashPattern = new float[] { 4, 4 };
		}

		/// <summary>
		/// Tool name
		/// </summary>
		public override string Name
		{
			get { return "ZoomIn"; }
		}

		/// <summary>
		/// Called when the tool is activated
		/// </summary>
		public override void OnActivate()
		{
			base.OnActivate();
			mMap.Cursor = mCursor;
			mRubberBanding = false;
		}

		/// <summary>
		/// Called when the mouse is pressed
		/// </summary>
		/// <param name="e">Event details</param>
		public override void OnMouseDown(System.Windows.Forms.MouseEventArgs e)
		{
			if(e.Button != System.Windows.Forms.MouseButtons.Left)
				return;

			// The lat/long corners come from the map's pointed coordinate. The map-space start
			// point is kept for the flat zoom.
			startLatLon = mMap.PointedCoordinate;
			mStartPt = mMap.CoordinateTransform.ToMap(new System.Drawing.Point(e.X, e.Y));
			mRubberBanding = true;
		}

		/// <summary>
		/// Called when the mouse is released
		/// </summary>
		/// <param name="e">Event details</param>
		public override void OnMouseUp(System.Windows.Forms.MouseEventArgs e)
		{
			endLatLon = mMap.PointedCoordinate;
			// The lat/long path zooms to the dragged box only if both X and Y changed. A click or
			// a straight-line drag falls back to ZoomIn.
			if (mMap.IsLatLongVersion && mRubberBanding && startLatLon.X != endLatLon.X && startLatLon.Y != endLatLon.Y)
			{
				DRectangle rect = new DRectangle(startLatLon, endLatLon);
				mMap.SetView(rect);
			}
			else
			{
				mMap.ZoomIn(mRubberBanding, mStartPt, e);
			}
			mRubberBanding = false;
		}

		/// <summary>
		/// Called when the mouse is moved
		/// </summary>
		/// <param name="e">Event details</param>
		public override void OnMouseMove(System.Windows.Forms.MouseEventArgs e)
		{
			if(!mRubberBanding)
				return;

			// Each move repaints the stored bitmap first, so only the current rubber band
			// rectangle stays visible.
			Graphics gx = mMap.IntGraphics;
			gx.DrawImage(mMap.IntBitmap, 0, 0);
			DRectangle rect = new DRectangle(mStartPt,
				mMap.CoordinateTransform.ToMap(new System.Drawing.Point(e.X, e.Y)));
			System.Drawing.Rectangle dispRect = mMap.CoordinateTransform.ToDevice(rect);
			// A solid black pass followed by a dashed white pass keeps the box visible on both
			// light and dark backgrounds.
			gx.DrawRectangle(mBlackPen, dispRect);
			gx.DrawRectangle(mWhitePen, dispRect);
		}

		/// <summary>
		/// Called to deactivate the tool
		/// </summary>
		public override void OnDeactivate()
		{
			// Any half-drawn rubber band is removed by a full re-render before the base class
			// restores the cursor.
			if(mRubberBanding)
			{
				mRubberBanding = false;
				mMap.RenderMap(true);
			}

			base.OnDeactivate();
		}
	}

	/// <summary>
	/// Class implementing the ZoomOut tool
	/// </summary>
	internal class ZoomOutTool : Tool
	{
		private DPoint mStartPt;
		private bool mRubberBanding;
		private System.Drawing.Pen mWhitePen;
		private System.Drawing.Pen mBlackPen;
		private System.Windows.Forms.Cursor mCursor;

		/// <summary>
		/// Initialize a new instance of the ZoomOutTool class
		/// </summary>
		/// <param name="map">Map object associated with the tool</param>
		public ZoomOutTool(Map map) : base(map)
		{
			System.Reflection.Assembly ass = System.Reflection.Assembly.GetCallingAssembly();
			mCursor = new System.Windows.Forms.Cursor(ass.GetManifestResourceStream(@"RENVAREN.Display.Resources.ZoomOut.cur"));
			mBlackPen = new System.Drawing.Pen(new System.Drawing.SolidBrush(System.Drawing.Color.Black));
			mWhitePen = new System.Drawing.Pen(new System.Drawing.SolidBrush(System.Drawing.Color.White));
			mWhitePen.DashPattern = new float[] { 4, 4 };
		}

		/// <summary>
		/// Tool name
		/// </summary>
		public override string Name
		{
			get { return "ZoomOut"; }
		}

		/// <summary>
		/// Called when the tool is activated
		/// </summary>
		public override void OnActivate()
		{
			base.OnActivate();
			mMap.Cursor = mCursor;
			// The lat/long version never starts a rubber band in this tool.
			if (!mMap.IsLatLongVersion)
			{
				mRubberBanding = false;
			}
		}

		/// <summary>
		/// Called when the mouse is pressed
		/// </summary>
		/// <param name="e">Event details</param>
		public override void OnMouseDown(System.Windows.Forms.MouseEventArgs e)
		{
			if (!mMap.IsLatLongVersion)
			{
				if (e.Button != System.Windows.Forms.MouseButtons.Left)
					return;
				mStartPt = mMap.CoordinateTransform.ToMap(new System.Drawing.Point(e.X, e.Y));
				mRubberBanding = true;
			}
		}

		/// <summary>
		/// Called when the mouse is released
		/// </summary>
		/// <param name="e">Event details</param>
		public override void OnMouseUp(System.Windows.Forms.MouseEventArgs e)
		{
			// This runs for every button. A band-in-progress flag set by a left press tells
			// ZoomOut whether to use mStartPt.
			mMap.ZoomOut(mRubberBanding, mStartPt, e);

			mRubberBanding = false;
		}

		/// <summary>
		/// Called when the mouse is moved
		/// </summary>
		/// <param name="e">Event details</param>
		public override void OnMouseMove(System.Windows.Forms.MouseEventArgs e)
		{
			if (!mMap.IsLatLongVersion)
			{
				if (!mRubberBanding)
					return;

				Graphics gx = mMap.IntGraphics;
				gx.DrawImage(mMap.IntBitmap, 0, 0);
				DRectangle rect = new DRectangle(mStartPt,
					mMap.CoordinateTransform.ToMap(new System.Drawing.Point(e.X, e.Y)));
				System.Drawing.Rectangle dispRect = mMap.CoordinateTransform.ToDevice(rect);
				gx.DrawRectangle(mBlackPen, dispRect);
				gx.DrawRectangle(mWhitePen, dispRect);
			}
		}

		/// <summary>
		/// Called to deactivate the tool
		/// </summary>
		public override void OnDeactivate()
		{
			if (!mMap.IsLatLongVersion)
			{
				if (mRubberBanding)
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
			base.OnDeactivate();
		}
	}

	#region --- Coordinate Transform classes -----------------------------

	/// <summary>
	/// Base class for coordinate transformations
	/// </summary>
	public abstract class Transform
	{
		#region --- Data members -----------------

		protected DPoint mCenter;
		protected double mWidth;
		protected System.Drawing.Point mTL;
		protected System.Drawing.Point mBR;

		/// <summary>
		/// The coordinate unit used in this transformation
		/// </summary>
		public abstract CoordinateUnit CoordinateUnit
		{
			get;
		}

		/// <summary>
		/// Called when the view is changed
		/// </summary>
		protected abstract void ViewChanged();

		#endregion

		#region --- Methods ----------------------

		/// <summary>
		/// Set the map view for this transformation
		/// </summary>
		/// <param name="center">Center of the view in map coordinates</param>
		/// <param name="width">Width of the view in map coordinates</param>
		/// <param name="unit">Map unit</param>
		public void SetMapView(DPoint center, double width, CoordinateUnit unit)
		{
			mCenter = center;
			mWidth = width;
			// Scalings and offsets are derived fields, so they must be recomputed after every
			// change to the centre, width or device.
			ViewChanged();
		}

		/// <summary>
		/// Set the device rectangle for this transformation
		/// </summary>
		/// <param name="left">Left edge of the rectangle</param>
		/// <param name="top">Top edge of the rectangle</param>
		/// <param name="right">Right edge of the rectangle</param>
		/// <param name="bottom">Bottom edge of the rectangle</param>
		public void SetDevice(int left, int top, int right, int bottom)
		{
			mTL = new System.Drawing.Point(left, top);
			mBR = new System.Drawing.Point(right, bottom);
			// A zero-width device makes the derived scalings meaningless, since the width is used
			// as a divisor.
			ViewChanged();
		}

		/// <summary>
		/// Get the bounding rectangle in the map coordinate system
		/// </summary>
		public DRectangle MapRect
		{
			get { return new DRectangle(ToMap(mTL), ToMap(mBR)); }
		}

		/// <summary>
		/// Gets the bounding rectangle in the screen coordinate space
		/// </summary>
		public System.Drawing.Rectangle ScreenRect
		{
			get { return new System.Drawing.Rectangle(mTL.X, mTL.Y, mBR.X - mTL.X, mBR.Y - mTL.Y); }
		}

		/// <summary>
		/// Convert from the map coordinate system to the screen coordinate space
		/// </summary>
		public abstract System.Drawing.Point ToDevice(DPoint mapPt);

		/// <summary>
		/// Convert multiple points from the map coordinate system to the screen coordinate space
		/// </summary>
		public System.Drawing.PointF[] ToDevice(DPointCollection points)
		{
			System.Drawing.PointF[] array = new System.Drawing.PointF[points.Count];
			for (int i = 0; i < points.Count; ++i)
				array[i] = ToDevice(points[i]);
			return array;
		}

		/// <summary>
		/// Convert a rectangle from the map coordinate system to the screen coordinate space
		/// </summary>
		public System.Drawing.Rectangle ToDevice(DRectangle mapRect)
		{
			// Because the Y axis is flipped, the map bottom-left corner gives the screen left and
			// bottom. The map top-right corner gives the screen right and top. The height is
			// therefore p1.Y - p2.Y.
			System.Drawing.Point p1 = ToDevice(mapRect.BottomLeft);
			System.Drawing.Point p2 = ToDevice(mapRect.TopRight);
			return new System.Drawing.Rectangle(p1.X, p2.Y, p2.X - p1.X, p1.Y - p2.Y);
		}

		/// <summary>
		/// Convert from the screen coordinate space to the map coordinate system
		/// </summary>
		public abstract DPoint ToMap(System.Drawing.Point devicePt);

		/// <summary>
		/// Convert a bounding rectangle from the screen coordinate space to the map coordinate system
		/// </summary>
		public DRectangle ToMap(System.Drawing.Rectangle devRect)
		{
			// The screen bottom-left corner is the map bottom-left corner, and the screen
			// top-right corner is the map top-right corner. This mirrors ToDevice(DRectangle).
			return new DRectangle(ToMap(new System.Drawing.Point(devRect.Left, devRect.Bottom)),
				ToMap(new System.Drawing.Point(devRect.Right, devRect.Top)));
		}

		/// <summary>
		/// Measure the distance between two map coordinate points
		/// </summary>
		public abstract double Distance(DPoint pt1, DPoint pt2);

		/// <summary>
		/// Measure the length of a sequence of points
		/// </summary>
		public double Distance(DPointCollection points, CoordinateUnit unit)
		{
			// This sums the segment lengths in order. Fewer than two points give 0. The result is
			// in this transform's own distance units, metres for lat/long.
			double dist = 0;
			for (int i = 1; i < points.Count; ++i)
				dist += Distance(points[i], points[i - 1]);
			return dist;
		}

		/// <summary>
		/// Convert a length between two supported units
		/// </summary>
		public static double ConvertLength(double length, CoordinateUnit origUnit, CoordinateUnit newUnit)
		{
			// Latitude/longitude lengths pass through unchanged, in either direction.
			if (origUnit == CoordinateUnit.LatLong || newUnit == CoordinateUnit.LatLong)
				return length;
			else if (origUnit == newUnit)
				return length;
			else
			{
				// Convert to a common unit
				double lengthCom;
				// The first factor is metres per unit of origUnit. The second switch multiplies by
				// units of newUnit per metre. For example, 1000 ft gives 1000 * 0.3048006 * 0.001
				// ≈ 0.3048 km. An unlisted origUnit counts as metres. An unlisted newUnit leaves
				// the result in metres.
				switch (origUnit)
				{
					case CoordinateUnit.Feet:
						lengthCom = 0.3048006096012;
						break;
					case CoordinateUnit.Yards:
						lengthCom = 0.914401827036;
						break;
					case CoordinateUnit.Meters:
						lengthCom = 1;
						break;
					case CoordinateUnit.Kilometers:
						lengthCom = 1000;
						break;
					case CoordinateUnit.Miles:
						lengthCom = 1609.347218694;
						break;
					case CoordinateUnit.Centimeters:
						lengthCom = 0.01;
						break;
					case CoordinateUnit.Millimeters:
						lengthCom = 0.001;
						break;
					default:
						lengthCom = 1;
						break;
				}

				// Convert from the common unit to desired unit
				switch (newUnit)
				{
					case CoordinateUnit.Feet:
						lengthCom *= 3.28083333333354;
						break;
					case CoordinateUnit.Yards:
						lengthCom *= 1.0936111132252;
						break;
					case CoordinateUnit.Meters:
						break;
					case CoordinateUnit.Kilometers:
						lengthCom *= 0.001;
						break;
					case CoordinateUnit.Miles:
						lengthCom *= 0.00062136994949512;
						break;
					case CoordinateUnit.Centimeters:
						lengthCom *= 100;
						break;
					case CoordinateUnit.Millimeters:
						lengthCom *= 1000;
						break;
				}

				return length * lengthCom;
			}
		}

		/// <summary>
		/// Gets the short name of a coordinate unit type
		/// </summary>
		/// <returns>Short name of the coordinate unit type</returns>
		public static string UnitShortName(CoordinateUnit unit)
		{
			switch (unit)
			{
				case CoordinateUnit.Feet:
					return "ft";
				case CoordinateUnit.Kilometers:
					return "km";
				case CoordinateUnit.Meters:
					return "m";
				case CoordinateUnit.Centimeters:
					return "cm";
				case CoordinateUnit.Millimeters:
					return "mm";
				case CoordinateUnit.Miles:
					return "mi";
				case CoordinateUnit.Yards:
					return "yd";
				case CoordinateUnit.LatLong:
					return "deg";
				default:
					// Units not listed here have no short name.
					return "";
			}
		}

		/// <summary>
		/// Create a copy of this transform
		/// </summary>
		public abstract Transform Copy();

		/// <summary>
		/// Copy values from another transform
		/// </summary>
		/// <param name="otherTrans"></param>
		public void CopyFrom(Transform otherTrans)
		{
			mCenter = otherTrans.mCenter;
			mWidth = otherTrans.mWidth;
			mBR = otherTrans.mBR;
			mTL = otherTrans.mTL;
			// Only the view inputs are copied, so ViewChanged rebuilds this transform's own
			// scalings from them.
			ViewChanged();
		}

		#endregion
	}

	/// <summary>
	/// Class representing a cartesian coordinate system
	/// </summary>
	public class TransformCartesian : Transform
	{
		private double mXOffset;
		private double mYOffset;
		private double mScaling;
		private CoordinateUnit mCoordUnit;

		/// <summary>
		/// Initialize a new instance of the TransformCartesian class
		/// </summary>
		/// <param name="coordUnit">Coordinate unit</param>
		public TransformCartesian(CoordinateUnit coordUnit)
		{
			// A cartesian transform cannot carry lat/long units. Use TransformLatLong for those.
			if (coordUnit == CoordinateUnit.LatLong)
				throw new ArgumentOutOfRangeException("Cannot use latitude/longitude coordinates in a cartesian transformation");
			mCoordUnit = coordUnit;
		}

		/// <summary>
		/// The coord unit
		/// </summary>
		public override CoordinateUnit CoordinateUnit
		{
			get { return mCoordUnit; }
		}

		/// <summary>
		/// Derives the linear map from map units to pixels. mScaling is pixels per map unit, taken
		/// from the device width over the view width. h is the map height that keeps the device
		/// aspect ratio. The offsets put mCenter at the middle of the device rectangle. For a
		/// device of 0..800 by 0..600, width 400 and centre (1000, 2000): mScaling = 2, h = 300,
		/// mXOffset = -1600, mYOffset = -3700.
		/// </summary>
		protected override void ViewChanged()
		{
			double w, h;

			w = mWidth;
			mScaling = (mBR.X - mTL.X) / w;
			h = w * (mBR.Y - mTL.Y) / (mBR.X - mTL.X);
			mXOffset = mTL.X - mScaling * (mCenter.X - w / 2);
			mYOffset = mTL.Y - mScaling * (mCenter.Y - h / 2);
		}

		/// <summary>
		/// Convert from the map coordinate system to the screen coordinate space
		/// </summary>
		public override System.Drawing.Point ToDevice(DPoint mapPt)
		{
			// Screen Y grows downward while map Y grows upward, so the Y value is mirrored inside
			// the device rectangle with mTL.Y + mBR.Y. With the example view, the centre (1000,
			// 2000) maps to pixel (400, 300). The int casts truncate toward zero.
			return new System.Drawing.Point((int)(mapPt.X * mScaling + mXOffset),
				(int)(mTL.Y + mBR.Y - (mapPt.Y * mScaling + mYOffset)));
		}

		/// <summary>
		/// Convert from the screen coordinate space to the map coordinate system
		/// </summary>
		public override DPoint ToMap(System.Drawing.Point devicePt)
		{
			// This is the exact inverse of ToDevice, including the Y mirror, except that ToDevice
			// truncated to whole pixels.
			return new DPoint((devicePt.X - mXOffset) / mScaling,
				(mTL.Y + mBR.Y - devicePt.Y - mYOffset) / mScaling);
		}

		/// <summary>
		/// Measure the distance between two map coordinate points
		/// </summary>
		public override double Distance(DPoint pt1, DPoint pt2)
		{
			double dx = pt1.X - pt2.X;
			double dy = pt1.Y - pt2.Y;
			double dist = System.Math.Sqrt(dx * dx + dy * dy);
			return dist;
		}

		/// <summary>
		/// Create a copy of this transform
		/// </summary>
		public override Transform Copy()
		{
			TransformCartesian newTrans = new TransformCartesian(mCoordUnit);
			newTrans.mCenter = this.mCenter;
			newTrans.mWidth = this.mWidth;
			newTrans.mBR = this.mBR;
			newTrans.mTL = this.mTL;
			// The derived fields are not copied; they are rebuilt from the copied view.
			newTrans.ViewChanged();
			return newTrans;
		}
	}

	/// <summary>
	/// Class implementing a latitude/longitude map coordinate system
	/// </summary>
	public class TransformLatLong : Transform
	{
		private double mXOffset;
		private double mYOffset;
		private double mXScaling;
		private double mYScaling;
		/// <summary>
		/// Metres per degree of latitude. This is also the equatorial metres per degree of
		/// longitude, which cos(lat) then scales.
		/// </summary>
		private const double mMetresPerDegreeLat = 111317.0997;

		/// <summary>
		/// Initialize a new instance of the TransformLatLong class
		/// </summary>
		public TransformLatLong()
		{
		}

		/// <summary>
		/// The coord unit
		/// </summary>
		public override CoordinateUnit CoordinateUnit
		{
			get { return CoordinateUnit.LatLong; }
		}

		/// <summary>
		/// Called when the view is changed
		/// </summary>
		protected override void ViewChanged()
		{
			// mWidth is taken as metres here. It is turned into degrees of longitude using the
			// metres per degree at the centre latitude. The view height in degrees of latitude is
			// shrunk by cos(lat), so ground distances look equal on both axes. At latitude 60, c
			// is about 55658.55. A width of 55658.55 m on an 800x400 device then gives w = 1
			// degree, h = 0.25 degree, mXScaling = 800 and mYScaling = 1600.
			double w, h;

			double centerLatRad = mCenter.Y * System.Math.PI / 180.0;
			double cosCenterLat = System.Math.Cos(centerLatRad);
			double c = mMetresPerDegreeLat * cosCenterLat;
			w = mWidth / c;
			h = w * cosCenterLat * (mBR.Y - mTL.Y) / (mBR.X - mTL.X);
			mXScaling = (mBR.X - mTL.X) / w;
			mYScaling = (mBR.Y - mTL.Y) / h;
			mXOffset = mTL.X - mXScaling * (mCenter.X - w / 2);
			mYOffset = mTL.Y - mYScaling * (mCenter.Y - h / 2);
		}

		/// <summary>
		/// Convert from the map coordinate system to the screen coordinate space
		/// </summary>
		public override System.Drawing.Point ToDevice(DPoint mapPt)
		{
			// X and Y use separate scalings. The same Y mirror as in the cartesian transform is
			// applied.
			return new System.Drawing.Point((int)(mapPt.X * mXScaling + mXOffset),
				(int)(mTL.Y + mBR.Y - (mapPt.Y * mYScaling + mYOffset)));
		}

		/// <summary>
		/// Convert from the screen coordinate space to the map coordinate system
		/// </summary>
		public override DPoint ToMap(System.Drawing.Point devicePt)
		{
			return new DPoint((devicePt.X - mXOffset) / mXScaling,
				(mTL.Y + mBR.Y - devicePt.Y - mYOffset) / mYScaling);
		}

		/// <summary>
		/// Measure the distance between two map coordinate points
		/// <remarks>
		/// For points separated by less than 0.02 degrees in both directions, the earth is
		/// treated as flat.  If the points are further apart, then the longer spherical
		/// calculation is used.
		/// 
		/// The 2 conversions are (approx)
		/// one degree of latitude = 111.32 km
		/// one degree of longitude = cos(latitude)*111.32 km
		/// </remarks>
		/// </summary>
		public override double Distance(DPoint pt1, DPoint pt2)
		{
			const double pidiv180 = System.Math.PI / 180.0;
			double dist;

			double dx = System.Math.Abs(pt1.X - pt2.X);
			double dy = System.Math.Abs(pt1.Y - pt2.Y);
			// Below 0.02 degrees on both axes, a flat approximation is used, scaled by the cosine
			// of the mean latitude. For example, 0.01 degree of latitude gives about 1113 m.
			if (dx < .02 && dy < .02)
			{
				double meanLat = (pt1.Y + pt2.Y) / 2.0 * pidiv180;
				double metresPerDegreeLong = mMetresPerDegreeLat * System.Math.Cos(meanLat);
				double y = dy * mMetresPerDegreeLat;
				double x = dx * metresPerDegreeLong;
				dist = System.Math.Sqrt(x * x + y * y);
			}
			else
			{
				//Use the spherical form for points far apart:
				double latRad1 = pt1.Y * pidiv180;
				double longRad1 = pt1.X * pidiv180;
				double latRad2 = pt2.Y * pidiv180;
				double longRad2 = pt2.X * pidiv180;

				const double earthRadius = 6378000; //Radius of the earth in metres
				// This is the spherical law of cosines, giving the great-circle distance in
				// metres.
				dist = earthRadius * System.Math.Acos(
					  System.Math.Sin(latRad1) * System.Math.Sin(latRad2)
					+ System.Math.Cos(latRad1) * System.Math.Cos(latRad2) * System.Math.Cos(longRad1 - longRad2));
			}

			return dist;
		}

		/// <summary>
		/// Create a copy of this transform
		/// </summary>
		public override Transform Copy()
		{
			TransformLatLong newTrans = new TransformLatLong();
			newTrans.mCenter = this.mCenter;
			newTrans.mWidth = this.mWidth;
			newTrans.mBR = this.mBR;
			newTrans.mTL = this.mTL;
			newTrans.ViewChanged();
			return newTrans;
		}
	}

	#endregion

	#region --- Enum types ---

	/// <summary>
	/// Enumeration of coordinate units
	/// </summary>
	public enum CoordinateUnit
	{
		Meters,
		Feet,
		Yards,
		Kilometers,
		Miles,
		LatLong,
		Centimeters,
		Millimeters,
		Unknown,
		UTM,
		SPC_NAD27,
		SPC_NAD27m,
		SPC_NAD83m,
		Decimal,
		Model,
		Millers,
		None,
		Pixels,
		LatitudeLongitude = LatLong,
		LongitudeLatitude = LatLong,
		Lat_Lon = LatLong,
		METRE = Meters,
		SI = Meters
	}

	/// <summary>
	/// Enumeration of graphical object types
	/// </summary>
	public enum MapObjectType
	{
		None,
		Point,
		Line,
		Polygon,
		Text,
		All,
		Node = Point,
		MapPoint = Point,
		TYPE_MAP_POINT = Point
	}

	/// <summary>
	/// Enumeration of text positioning
	/// </summary>
	public enum TextPosition
	{
		Center,
		TopLeft,
		BottomLeft,
		TopRight,
		BottomRight
	}

	/// <summary>
	/// Enumeration of horizontal label positioning
	/// </summary>
	public enum LabelHorizontalPos
	{
		Left,
		Center,
		Right,
		Middle = Center
	}

	/// <summary>
	/// Enumeration of vertical label positioning
	/// </summary>
	public enum LabelVerticalPos
	{
		Top,
		Center,
		Bottom,
		Above = Top
	}

	/// <summary>
	/// Enumeration of layer visibilities
	/// </summary>
	public enum LayerVisibility
	{
		On,
		Off,
		Zoom,
		Anywhere = On,
		Full = On,
		Hidden = Off,
		ZoomOnly = Zoom
	}

	/// <summary>
	/// Enumeration of legend positions
	/// </summary>
	public enum LegendPosition
	{
		TopLeft,
		TopRight,
		BottomLeft,
		BottomRight
	}

	/// <summary>
	/// Enumeration of custom tool types
	/// </summary>
	public enum CustomToolType
	{
		Point,
		Rectangle,
		Line,
		Poly,
		Toggle = Point,
		Placement = Point,
		Once = Rectangle,
		RectangleSelect = Rectangle,
		LeftDrag = Poly,
		PolygonSelect = Poly
	}

	#endregion

	#region --- Event handlers ---

	/// <summary>
	/// Event raised for tools retrieving a point
	/// </summary>
	public delegate void PointToolEventHandler(object sender, PointToolEventArgs e);

	/// <summary>
	/// Event raised for measure tool returning rectangle
	/// </summary>
	public delegate void RectangleToolEventHandler(object sender, RectangleToolEventArgs e);

	/// <summary>
	/// Event raised for poly tool
	/// </summary>
	public delegate void PolyToolEventHandler(object sender, PolyToolEventArgs e);

	/// <summary>
	/// Event raised for line tool
	/// </summary>
	public delegate void LineToolEventHandler(object sender, LineToolEventArgs e);

	#endregion

	internal interface IGeometryParent
	{
		/// <summary>
		/// Called when the geometry of an object associated with the parent has changed
		/// </summary>
		void OnGeometryChanged(DRectangle rect);
	}
}
