using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Windows.Forms;

namespace RENVAREN.Display
{
	/// <summary>
	/// The map control. It shows its layers through a render mode (MapType): a planar one
	/// (CartesianMap) or a lat/long one on map tiles (LatLongMap), and passes the mouse and keys
	/// to the current tool.
	/// </summary>
	public class Map : UserControl
	{
		/// <summary>
		/// Handler of CoordinatePointed
		/// </summary>
		public delegate void CoordinateHandler(DPoint coordinate);

		private MapType mMapType;
		private Legend mLegend;
		private TileHelper mTileHelper;
		private MapLayerCollection mLayers;
		private Dictionary<string, Tool> mTools = new Dictionary<string, Tool>();
		private Tool mCurrentTool;
		private Graphics mIntGraphics;
		private bool mIsLatLong;
		private CoordinateUnit mMapCoordinate = CoordinateUnit.Meters;
		private CoordinateUnit mWidthCoordinate = CoordinateUnit.Meters;
		private bool mUseOSMBackground;
		private int mSelectBatch;

		public event PointToolEventHandler PointToolClicked;
		public event PointToolEventHandler PointToolDoubleClicked;
		public event PointToolEventHandler PointToolRightClicked;
		public event LineToolEventHandler LineToolStarted;
		public event LineToolEventHandler LineToolComplete;
		public event PolyToolEventHandler PolyToolClicked;
		public event PolyToolEventHandler PolyToolComplete;
		public event RectangleToolEventHandler RectangleToolComplete;
		public event EventHandler ViewChanged;
		public event EventHandler Rendered;
		public event EventHandler AppearanceChanged;
		public event EventHandler SelectionChanged;
		public event CoordinateHandler CoordinatePointed;

		public Map()
		{
			SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint | ControlStyles.OptimizedDoubleBuffer, true);
			MaxZoomDisplay = "19";
			mLayers = new MapLayerCollection(this);
			mTileHelper = new TileHelper(this);
			mMapType = new CartesianMap(this);
			mLegend = new Legend(this);
			AddTool(new NullTool(this));
			AddTool(new SelectTool(this));
			AddTool(new ZoomInTool(this));
			AddTool(new ZoomOutTool(this));
			AddTool(new DragTool(this));
			mCurrentTool = mTools[""];
		}

		#region Parts

		public MapLayerCollection Layers
		{
			get { return mLayers; }
		}

		public Legend Legend
		{
			get { return mLegend; }
		}

		public TileHelper TileHelper
		{
			get { return mTileHelper; }
		}

		/// <summary>
		/// The render mode in use
		/// </summary>
		public MapType MapType
		{
			get { return mMapType; }
		}

		/// <summary>
		/// The transform between map and screen coordinates
		/// </summary>
		public Transform CoordinateTransform
		{
			get
			{
				SyncLatLongTransform();
				return mMapType.CoordinateTransform;
			}
		}

		/// <summary>
		/// The rendered image of the map
		/// </summary>
		public Bitmap IntBitmap
		{
			get { return mMapType.IntBitmap; }
		}

		/// <summary>
		/// Graphics drawing straight onto the control, for the tools' rubber bands
		/// </summary>
		public Graphics IntGraphics
		{
			get
			{
				if (mIntGraphics == null)
					mIntGraphics = CreateGraphics();
				return mIntGraphics;
			}
		}

		#endregion

		#region Settings

		/// <summary>
		/// True for the lat/long mode drawn on map tiles
		/// </summary>
		public bool IsLatLongVersion
		{
			get { return mIsLatLong; }
			set
			{
				if (mIsLatLong == value)
					return;
				mIsLatLong = value;
				DPoint center = mMapType.Center;
				int snap = mMapType.SnapDistance;
				bool supress = mMapType.SupressRedraw;
				mMapType = value ? (MapType)new LatLongMap(this) : new CartesianMap(this);
				mMapType.SnapDistance = snap;
				mMapType.SupressRedraw = supress;
				SetTransform();
				if (!value)
					mMapType.Center = center;
				RenderMap(true);
			}
		}

		/// <summary>
		/// Unit of the map coordinates. Lat/long switches the map to the lat/long (tile) mode.
		/// </summary>
		public CoordinateUnit MapCoordinate
		{
			get { return mMapCoordinate; }
			set
			{
				mMapCoordinate = value;
				IsLatLongVersion = value == CoordinateUnit.LatLong;
				SetTransform();
				Redraw();
			}
		}

		/// <summary>
		/// Unit of the view width
		/// </summary>
		public CoordinateUnit WidthCoordinate
		{
			get { return mWidthCoordinate; }
			set { mWidthCoordinate = value; }
		}

		/// <summary>
		/// Highest tile zoom level with tiles of their own, as text
		/// </summary>
		public string MaxZoomDisplay { get; set; }

		public bool UseOSMBackground
		{
			get { return mUseOSMBackground; }
			set
			{
				mUseOSMBackground = value;
				if (mIsLatLong)
					RenderMap(true);
			}
		}

		/// <summary>
		/// Opacity of the tile background, 0..100
		/// </summary>
		public int ImageOpacity
		{
			get { return mTileHelper.ImageOpacity; }
			set { mTileHelper.ImageOpacity = value; }
		}

		public int SnapDistance
		{
			get { return mMapType.SnapDistance; }
			set { mMapType.SnapDistance = value; }
		}

		/// <summary>
		/// SnapDistance pixels in map units
		/// </summary>
		public DSize SnapSize
		{
			get { return mMapType.SnapSize; }
		}

		public bool SupressRedraw
		{
			get { return mMapType.SupressRedraw; }
			set { mMapType.SupressRedraw = value; }
		}

		public bool IsDragging
		{
			get { return mMapType.IsDragging; }
		}

		#endregion

		#region View

		/// <summary>
		/// View width (planar mode) or tile zoom level (lat/long mode)
		/// </summary>
		public double Zoom
		{
			get { return mMapType.Zoom; }
			set { mMapType.Zoom = value; }
		}

		public DPoint Center
		{
			get { return mMapType.Center; }
			set { mMapType.Center = value; }
		}

		/// <summary>
		/// The last coordinate reported under the mouse
		/// </summary>
		public DPoint PointedCoordinate { get; set; }

		/// <summary>
		/// Coordinates of the top left corner of the tile view
		/// </summary>
		public DPoint TopLeftDisplay
		{
			get { return mTileHelper.TopLeftDisplay; }
		}

		/// <summary>
		/// Extent of all layers
		/// </summary>
		public DRectangle Envelope
		{
			get
			{
				DRectangle env = DRectangle.Empty;
				foreach (MapLayer l in mLayers)
					env = DRectangle.CombineEnvelopes(env, l.Envelope);
				return env;
			}
		}

		public void SetView(DRectangle rect)
		{
			if (!rect.IsEmpty)
				mMapType.SetView(rect);
		}

		public void SetView(DPoint center, double zoom)
		{
			mMapType.SetView(center, zoom);
		}

		public void ZoomIn(bool rubberBanding, DPoint startPt, MouseEventArgs e)
		{
			mMapType.ZoomIn(e, rubberBanding, startPt);
		}

		public void ZoomOut(bool rubberBanding, DPoint startPt, MouseEventArgs e)
		{
			mMapType.ZoomOut(e, rubberBanding, startPt);
		}

		/// <summary>
		/// The visible map rectangle
		/// </summary>
		public DRectangle GetRectangle()
		{
			return mMapType.GetRect();
		}

		public DPoint ToMapPoint(Point location)
		{
			return mMapType.ToMapPoint(location);
		}

		public Point GetLocationForCoordinates(DPoint coord)
		{
			return mIsLatLong ? mTileHelper.GetLocationForCoordinates(coord) : CoordinateTransform.ToDevice(coord);
		}

		public PointF GetLocationForCoordinatesF(DPoint coord)
		{
			return mIsLatLong ? mTileHelper.GetLocationForCoordinatesF(coord) : (PointF)CoordinateTransform.ToDevice(coord);
		}

		/// <summary>
		/// Gives the render mode a transform of the map's unit, sized to the control
		/// </summary>
		private void SetTransform()
		{
			Transform t = mMapCoordinate == CoordinateUnit.LatLong ? (Transform)new TransformLatLong() : new TransformCartesian(mMapCoordinate);
			t.SetDevice(0, 0, Width, Height);
			t.SetMapView(mMapType.Center, mIsLatLong || mMapType.Zoom <= 0 ? 1000 : mMapType.Zoom, mWidthCoordinate);
			mMapType.CoordinateTransform = t;
			SyncLatLongTransform();
		}

		/// <summary>
		/// In the lat/long mode, fits the transform to the present tile view so that the tools
		/// working through it see the same coordinates
		/// </summary>
		private void SyncLatLongTransform()
		{
			if (!mIsLatLong || Width == 0)
				return;
			DRectangle r = mTileHelper.GetRect();
			DPoint c = mTileHelper.Center;
			Transform t = mMapType.CoordinateTransform;
			t.SetDevice(0, 0, Width, Height);
			t.SetMapView(c, t.Distance(new DPoint(r.Left, c.Y), new DPoint(r.Right, c.Y)), mWidthCoordinate);
		}

		#endregion

		#region Rendering

		public void RenderMap(bool raise = true)
		{
			if (InvokeRequired)
			{
				BeginInvoke(new MethodInvoker(delegate { RenderMap(raise); }));
				return;
			}
			mMapType.RenderMap(raise);
		}

		/// <summary>
		/// Draws the given map area onto any Graphics through the given transform (printing)
		/// </summary>
		public void RenderMap(Graphics g, DRectangle rect, Transform transform)
		{
			mMapType.RenderMap(g, rect, transform);
		}

		/// <summary>
		/// Draws the whole map again
		/// </summary>
		public void Redraw()
		{
			if (mIsLatLong)
				RenderMap(false);
			else
				mMapType.ReDraw();
		}

		public Bitmap GetBitmap(Rectangle rect)
		{
			return mMapType.GetBitmap(rect);
		}

		protected override void OnPaintBackground(PaintEventArgs e)
		{
			// The map image covers the whole control
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			mMapType.Paint(e);
			base.OnPaint(e);
		}

		protected override void OnSizeChanged(EventArgs e)
		{
			base.OnSizeChanged(e);
			if (mMapType == null)
				return;
			if (mIntGraphics != null)
				mIntGraphics.Dispose();
			mIntGraphics = null;
			mMapType.SizeChanged();
		}

		#endregion

		#region Tools and input

		public Tool CurrentTool
		{
			get { return mCurrentTool; }
		}

		/// <summary>
		/// Name of the active tool; an unknown name or "" makes no tool active
		/// </summary>
		public string CurrentToolName
		{
			get { return mCurrentTool == null ? "" : mCurrentTool.Name; }
			set
			{
				Tool tool;
				if (value == null || !mTools.TryGetValue(value, out tool))
					tool = mTools[""];
				if (tool == mCurrentTool)
					return;
				mCurrentTool.OnDeactivate();
				mCurrentTool = tool;
				mCurrentTool.OnActivate();
			}
		}

		/// <summary>
		/// Adds a tool, or replaces the one of the same name
		/// </summary>
		public void AddTool(Tool tool)
		{
			mTools[tool.Name] = tool;
		}

		/// <summary>
		/// Adds a tool that reports a point, line, polygon or rectangle through the map's events
		/// </summary>
		public void AddTool(string name, CustomToolType type, Cursor cursor)
		{
			switch (type)
			{
				case CustomToolType.Point: AddTool(new CustomPointTool(this, name, cursor)); break;
				case CustomToolType.Line: AddTool(new CustomLineTool(this, name, cursor)); break;
				case CustomToolType.Poly: AddTool(new CustomPolyTool(this, name, cursor)); break;
				default: AddTool(new CustomRectangleTool(this, name, cursor)); break;
			}
		}

		protected override void OnMouseDown(MouseEventArgs e)
		{
			base.OnMouseDown(e);
			Focus();
			mMapType.Map_MouseDown(this, e);
		}

		protected override void OnMouseMove(MouseEventArgs e)
		{
			base.OnMouseMove(e);
			mMapType.Map_MouseMove(this, e);
		}

		protected override void OnMouseUp(MouseEventArgs e)
		{
			base.OnMouseUp(e);
			mMapType.Map_MouseUp(this, e);
		}

		protected override void OnClick(EventArgs e)
		{
			base.OnClick(e);
			mMapType.Map_Click(this, e);
		}

		protected override void OnDoubleClick(EventArgs e)
		{
			base.OnDoubleClick(e);
			mCurrentTool.OnMouseDoubleClick(e);
		}

		protected override void OnMouseWheel(MouseEventArgs e)
		{
			base.OnMouseWheel(e);
			mMapType.Map_MouseWheel(this, e);
		}

		protected override void OnKeyDown(KeyEventArgs e)
		{
			base.OnKeyDown(e);
			mCurrentTool.OnKeyDown(e);
		}

		protected override void OnKeyUp(KeyEventArgs e)
		{
			base.OnKeyUp(e);
			mCurrentTool.OnKeyUp(e);
		}

		#endregion

		#region Selection and search

		/// <summary>
		/// The selected objects of all layers
		/// </summary>
		public MapObjectCollection SelectedObjects
		{
			get
			{
				MapObjectCollection res = new MapObjectCollection();
				foreach (MapLayer l in mLayers)
					res.AddRange(l.SelectedObjects);
				return res;
			}
		}

		public void ClearSelection()
		{
			mSelectBatch++;
			foreach (MapLayer l in mLayers)
				l.ClearSelection();
			mSelectBatch--;
			OnSelectionChanged();
		}

		/// <summary>
		/// Adds the objects to the selection
		/// </summary>
		public void Select(MapObjectCollection objects)
		{
			mSelectBatch++;
			foreach (MapObject o in objects)
				o.Selected = true;
			mSelectBatch--;
			OnSelectionChanged();
		}

		internal static bool TypeMatches(MapObject o, MapObjectType type)
		{
			return type == MapObjectType.All || o.Type == type;
		}

		/// <summary>
		/// The layers searched: the given one, or all, from the top one down
		/// </summary>
		private IEnumerable<MapLayer> SearchLayers(MapLayer layer, bool selectableOnly, bool visibleOnly)
		{
			for (int i = mLayers.Count - 1; i >= 0; i--)
			{
				MapLayer l = mLayers[i];
				if ((layer == null || l == layer) && (!selectableOnly || l.Selectable) && (!visibleOnly || l.IsVisible))
					yield return l;
			}
		}

		/// <summary>
		/// The object of the type under pt (within the snap distance) on the topmost layer that has one
		/// </summary>
		public MapObject ObjectAtPoint(DPoint pt, bool selectableOnly, bool visibleOnly, MapObjectType type = MapObjectType.All)
		{
			foreach (MapLayer l in SearchLayers(null, selectableOnly, visibleOnly))
			{
				MapObject o = l.ObjectAtPoint(pt, type, SnapSize, visibleOnly ? this : null);
				if (o != null)
					return o;
			}
			return null;
		}

		/// <summary>
		/// As ObjectAtPoint, on one layer (or on all when layer is null)
		/// </summary>
		public MapObject ObjectAtPoint(DPoint pt, MapLayer layer, MapObjectType type)
		{
			foreach (MapLayer l in SearchLayers(layer, false, false))
			{
				MapObject o = l.ObjectAtPoint(pt, type, SnapSize, null);
				if (o != null)
					return o;
			}
			return null;
		}

		/// <summary>
		/// The object of the type nearest to pt, at any distance
		/// </summary>
		public MapObject ClosestObjectToPoint(DPoint pt, MapLayer layer, MapObjectType type)
		{
			MapObject best = null;
			double bestDist = double.MaxValue;
			foreach (MapLayer l in SearchLayers(layer, false, false))
				foreach (MapObject o in l.MapObjects())
				{
					if (!TypeMatches(o, type))
						continue;
					double d = o.DistanceToPoint(pt);
					if (d < bestDist)
					{
						bestDist = d;
						best = o;
					}
				}
			return best;
		}

		/// <summary>
		/// Objects of the type lying within rect (entirely) or meeting it, on the layer or on all
		/// selectable layers
		/// </summary>
		public MapObjectCollection ObjectsInRect(DRectangle rect, bool entirely, MapLayer layer, MapObjectType type)
		{
			MapObjectCollection res = new MapObjectCollection();
			foreach (MapLayer l in SearchLayers(layer, layer == null, false))
				foreach (MapObject o in l.InRectangle(rect, entirely))
					if (TypeMatches(o, type))
						res.Add(o);
			return res;
		}

		/// <summary>
		/// Objects of the type lying inside the polygon, on the layer or on all selectable layers
		/// </summary>
		public MapObjectCollection ObjectsInPolygon(DPointCollection polygon, MapLayer layer, MapObjectType type)
		{
			MapObjectCollection res = new MapObjectCollection();
			if (polygon.Count < 3)
				return res;
			DPointCollection ring = (DPointCollection)polygon.Clone();
			ring.Add(ring[0]);
			DPointCollections rings = new DPointCollections();
			rings.Add(ring);
			foreach (MapLayer l in SearchLayers(layer, layer == null, false))
				foreach (MapObject o in l.InRectangle(ring.Envelope, true))
				{
					if (!TypeMatches(o, type))
						continue;
					bool inside;
					if (o is MapLine)
						inside = MapPolygon.LineInPolygon((o as MapLine).Points, rings);
					else if (o is MapPolygon)
					{
						inside = true;
						foreach (DPointCollection r in (o as MapPolygon).Rings)
							inside &= MapPolygon.LineInPolygon(r, rings);
					}
					else
						inside = MapPolygon.PointInPolygon(o.LabelAnchor, rings);
					if (inside)
						res.Add(o);
				}
			return res;
		}

		#endregion

		#region Events

		internal void OnSelectionChanged()
		{
			if (mSelectBatch == 0 && SelectionChanged != null)
				SelectionChanged(this, EventArgs.Empty);
		}

		internal void OnPointToolClick(PointToolEventArgs e)
		{
			if (PointToolClicked != null)
				PointToolClicked(this, e);
		}

		internal void OnPointToolDoubleClick(PointToolEventArgs e)
		{
			if (PointToolDoubleClicked != null)
				PointToolDoubleClicked(this, e);
		}

		internal void OnPointToolRightClick(PointToolEventArgs e)
		{
			if (PointToolRightClicked != null)
				PointToolRightClicked(this, e);
		}

		public bool IsPointToolDoubleClickedNull()
		{
			return PointToolDoubleClicked == null;
		}

		internal void OnLineToolStarted(LineToolEventArgs e)
		{
			if (LineToolStarted != null)
				LineToolStarted(this, e);
		}

		internal void OnLineToolComplete(LineToolEventArgs e)
		{
			if (LineToolComplete != null)
				LineToolComplete(this, e);
		}

		internal void OnPolyToolClicked(PolyToolEventArgs e)
		{
			if (PolyToolClicked != null)
				PolyToolClicked(this, e);
		}

		internal void OnPolyToolComplete(PolyToolEventArgs e)
		{
			if (PolyToolComplete != null)
				PolyToolComplete(this, e);
		}

		internal void OnRectangleToolComplete(RectangleToolEventArgs e)
		{
			if (RectangleToolComplete != null)
				RectangleToolComplete(this, e);
		}

		/// <summary>
		/// Marks a map area for redrawing and tells the listeners
		/// </summary>
		internal void OnAppearanceChanged(DRectangle rect)
		{
			if (mMapType != null)
				mMapType.AppreanceChanged(rect);
			if (AppearanceChanged != null)
				AppearanceChanged(this, EventArgs.Empty);
		}

		internal void OnCoordinatePointed(DPoint coordinate)
		{
			PointedCoordinate = coordinate;
			if (CoordinatePointed != null)
				CoordinatePointed(coordinate);
		}

		internal void OnRendered()
		{
			if (Rendered != null)
				Rendered(this, EventArgs.Empty);
		}

		public void OnViewChanged()
		{
			if (ViewChanged != null)
				ViewChanged(this, EventArgs.Empty);
		}

		#endregion
	}

	/// <summary>
	/// The layers of a map, bottom first
	/// </summary>
	public class MapLayerCollection : Collection<MapLayer>
	{
		private Map mMap;

		internal MapLayerCollection(Map map)
		{
			mMap = map;
		}

		protected override void InsertItem(int index, MapLayer item)
		{
			item.IntMap = mMap;
			base.InsertItem(index, item);
			mMap.Redraw();
		}

		protected override void SetItem(int index, MapLayer item)
		{
			item.IntMap = mMap;
			base.SetItem(index, item);
			mMap.Redraw();
		}

		protected override void RemoveItem(int index)
		{
			if (this[index].IntMap == mMap)
				this[index].IntMap = null;
			base.RemoveItem(index);
			mMap.Redraw();
		}

		protected override void ClearItems()
		{
			foreach (MapLayer l in this)
				if (l.IntMap == mMap)
					l.IntMap = null;
			base.ClearItems();
			mMap.Redraw();
		}
	}
}
