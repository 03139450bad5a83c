using System;
using System.Collections.Generic;
using System.Drawing;

namespace RENVAREN.Display
{
	/// <summary>
	/// Base class of everything drawn on a map layer
	/// </summary>
	public abstract class MapObject : IGeometryParent
	{
		private bool mSelected;
		private MapLabel mLabel;

		/// <summary>
		/// The layer holding the object, or null
		/// </summary>
		internal MapLayer IntLayer { get; set; }

		public MapLayer Layer
		{
			get { return IntLayer; }
		}

		public int ID { get; set; }

		public object Tag { get; set; }

		public bool Selected
		{
			get { return mSelected; }
			set
			{
				if (mSelected == value)
					return;
				mSelected = value;
				OnApperanceChanged();
				if (IntLayer != null && IntLayer.Map != null)
					IntLayer.Map.OnSelectionChanged();
			}
		}

		/// <summary>
		/// The label drawn at LabelAnchor, or null
		/// </summary>
		public MapLabel Label
		{
			get { return mLabel; }
			set
			{
				mLabel = value;
				if (mLabel != null)
					mLabel.SetParent(this);
				OnApperanceChanged();
			}
		}

		public abstract MapObjectType Type { get; }
		public abstract DRectangle Envelope { get; }
		public abstract DPoint LabelAnchor { get; }
		public abstract bool IsCloseToPoint(DPoint pt, DSize proximity);
		public abstract double DistanceToPoint(DPoint pt);
		public abstract void Offset(DSize offset);

		internal abstract void Draw(Graphics g, Transform transform, Map mMap = null);
		internal abstract void DrawLatLong(Graphics g, Map mMap);

		public void Draw(Graphics g, Transform transform, Map mMap, DrawingPhase phase)
		{
			Draw(g, transform, mMap);
		}

		/// <summary>
		/// Called after the object joins a layer, so it can take the layer's styles
		/// </summary>
		internal virtual void OnLayerAdded()
		{
		}

		/// <summary>
		/// Tells the map that the given area has to be drawn again
		/// </summary>
		internal void OnGeometryChanged(DRectangle rect)
		{
			if (IntLayer != null && IntLayer.Map != null)
				IntLayer.Map.OnAppearanceChanged(rect);
		}

		void IGeometryParent.OnGeometryChanged(DRectangle rect)
		{
			OnGeometryChanged(rect);
		}

		internal void OnApperanceChanged()
		{
			OnGeometryChanged(Envelope);
		}

		/// <summary>
		/// Alpha of the owning layer, or opaque
		/// </summary>
		internal int Alpha
		{
			get { return IntLayer == null ? 255 : IntLayer.Alpha; }
		}
	}

	/// <summary>
	/// A list of map objects
	/// </summary>
	public class MapObjectCollection : List<MapObject>
	{
		public MapObjectCollection()
		{
		}

		public MapObjectCollection(int capacity) : base(capacity)
		{
		}

		/// <summary>
		/// The objects grouped by drawing order: the key is the object type, and the map draws the
		/// highest key first, so points end up above lines and lines above polygons.
		/// </summary>
		public Dictionary<int, MapObjectCollection> GetGroupedCollections()
		{
			Dictionary<int, MapObjectCollection> groups = new Dictionary<int, MapObjectCollection>();
			foreach (MapObject o in this)
			{
				int key = (int)o.Type;
				MapObjectCollection c;
				if (!groups.TryGetValue(key, out c))
					groups[key] = c = new MapObjectCollection();
				c.Add(o);
			}
			return groups;
		}
	}

	/// <summary>
	/// Spatial index of map objects by envelope. Objects are kept in buckets of a grid whose cell
	/// size follows the first object added; a query visits only the cells its rectangle covers.
	/// </summary>
	public class MapObjectRTree
	{
		private const long Big = long.MinValue;
		private Dictionary<long, List<MapObject>> mCells = new Dictionary<long, List<MapObject>>();
		private double mCellW, mCellH;

		public void Add(MapObject obj)
		{
			DRectangle env = obj.Envelope;
			if (env.IsEmpty)
				return;
			if (mCellW == 0)
			{
				mCellW = env.Width > 0 ? env.Width * 4 : 1;
				mCellH = env.Height > 0 ? env.Height * 4 : 1;
			}
			foreach (long key in Cells(env))
			{
				List<MapObject> l;
				if (!mCells.TryGetValue(key, out l))
					mCells[key] = l = new List<MapObject>();
				l.Add(obj);
			}
		}

		/// <summary>
		/// Objects whose envelope lies within rect (entirely) or meets it (not entirely)
		/// </summary>
		public MapObjectCollection InRectangle(DRectangle rect, bool entirely)
		{
			MapObjectCollection res = new MapObjectCollection();
			if (rect.IsEmpty || mCellW == 0)
				return res;
			List<long> keys = new List<long>(Cells(rect));
			// A rectangle too large for the grid looks at every bucket, a small one also at the
			// bucket of large objects
			if (keys[0] == Big)
				keys = new List<long>(mCells.Keys);
			else
				keys.Add(Big);
			HashSet<MapObject> seen = new HashSet<MapObject>();
			foreach (long key in keys)
			{
				List<MapObject> l;
				if (!mCells.TryGetValue(key, out l))
					continue;
				foreach (MapObject o in l)
				{
					if (!seen.Add(o))
						continue;
					if (entirely ? DRectangle.ContainedRectangle(rect, o.Envelope) : !DRectangle.Intersect(rect, o.Envelope).IsEmpty)
						res.Add(o);
				}
			}
			return res;
		}

		private IEnumerable<long> Cells(DRectangle r)
		{
			double x0 = Math.Floor(r.Left / mCellW), x1 = Math.Floor(r.Right / mCellW);
			double y0 = Math.Floor(r.Bottom / mCellH), y1 = Math.Floor(r.Top / mCellH);
			if ((x1 - x0 + 1) * (y1 - y0 + 1) > 1024 || Math.Abs(x0) > 1e6 || Math.Abs(y0) > 1e6)
			{
				yield return Big;
				yield break;
			}
			for (long x = (long)x0; x <= (long)x1; x++)
				for (long y = (long)y0; y <= (long)y1; y++)
					yield return x * 4000037L + y;
		}
	}

	/// <summary>
	/// Visibility of a point depending on the zoom
	/// </summary>
	public class PointVisibility
	{
		public PointVisibility()
		{
			Visibility = LayerVisibility.On;
			MaximumZoom = float.MaxValue;
		}

		private LayerVisibility mVisibility;
		private float mMinimumZoom, mMaximumZoom;

		/// <summary>
		/// Raised when the visibility or a zoom limit changes
		/// </summary>
		public event EventHandler Changed;

		public LayerVisibility Visibility { get { return mVisibility; } set { mVisibility = value; OnChanged(); } }
		public float MinimumZoom { get { return mMinimumZoom; } set { mMinimumZoom = value; OnChanged(); } }
		public float MaximumZoom { get { return mMaximumZoom; } set { mMaximumZoom = value; OnChanged(); } }

		private void OnChanged()
		{
			if (Changed != null)
				Changed(this, EventArgs.Empty);
		}

		/// <summary>
		/// True when a point with this visibility is shown at the given zoom
		/// </summary>
		public bool IsVisible(double zoom)
		{
			if (Visibility == LayerVisibility.Off)
				return false;
			if (Visibility == LayerVisibility.Zoom)
				return zoom >= MinimumZoom && zoom <= MaximumZoom;
			return true;
		}

	}
}
