using System;
using System.Collections.Generic;
using System.Drawing;

namespace RENVAREN.Display
{
	/// <summary>
	/// A layer of map objects with its visibility, zoom range, transparency and default styles
	/// </summary>
	public class MapLayer
	{
		private MapObjectCollection mObjects = new MapObjectCollection();
		private Dictionary<Style, Style> mStyles = new Dictionary<Style, Style>();
		private LayerVisibility mVisibility = LayerVisibility.On;
		private int mAlpha = 255;
		private bool mShowLabels = true;

		public MapLayer()
		{
			Name = "";
			Selectable = true;
			MaximumZoom = float.MaxValue;
			DefaultPointStyle = new PointStyle();
			DefaultLineStyle = new LineStyle();
			DefaultRegionStyle = new RegionStyle();
			DefaultTextStyle = new TextStyle();
			SelectedBrush = new SolidBrush(Color.FromArgb(128, Color.Cyan));
		}

		/// <summary>
		/// The map showing the layer (the last one it was added to), or null
		/// </summary>
		public Map Map
		{
			get { return IntMap; }
		}

		internal Map IntMap { get; set; }

		public string Name { get; set; }

		public object Tag { get; set; }

		public bool Selectable { get; set; }

		public float MinimumZoom { get; set; }

		public float MaximumZoom { get; set; }

		public PointStyle DefaultPointStyle { get; set; }
		public LineStyle DefaultLineStyle { get; set; }
		public RegionStyle DefaultRegionStyle { get; set; }
		public TextStyle DefaultTextStyle { get; set; }

		/// <summary>
		/// Brush laid over selected objects
		/// </summary>
		public Brush SelectedBrush { get; set; }

		public LayerVisibility Visibility
		{
			get { return mVisibility; }
			set
			{
				if (mVisibility == value)
					return;
				mVisibility = value;
				Redraw();
			}
		}

		public bool ShowLabels
		{
			get { return mShowLabels; }
			set
			{
				if (mShowLabels == value)
					return;
				mShowLabels = value;
				Redraw();
			}
		}

		/// <summary>
		/// Opacity of the layer's objects, 0..255
		/// </summary>
		public int Alpha
		{
			get { return mAlpha; }
			set
			{
				if (mAlpha == value)
					return;
				mAlpha = Math.Max(0, Math.Min(255, value));
				Redraw();
			}
		}

		/// <summary>
		/// True when the layer is shown at the map's present zoom
		/// </summary>
		public bool IsVisible
		{
			get
			{
				if (mVisibility == LayerVisibility.Off)
					return false;
				if (mVisibility == LayerVisibility.Zoom && IntMap != null)
					return IntMap.Zoom >= MinimumZoom && IntMap.Zoom <= MaximumZoom;
				return true;
			}
		}

		public int Count
		{
			get { return mObjects.Count; }
		}

		public DRectangle Envelope
		{
			get
			{
				DRectangle env = DRectangle.Empty;
				foreach (MapObject o in mObjects)
					env = DRectangle.CombineEnvelopes(env, o.Envelope);
				return env;
			}
		}

		/// <summary>
		/// The layer's own list of objects
		/// </summary>
		public MapObjectCollection MapObjects()
		{
			return mObjects;
		}

		public void Add(MapObject obj)
		{
			if (obj.IntLayer != null && obj.IntLayer != this)
				obj.IntLayer.Remove(obj);
			obj.IntLayer = this;
			mObjects.Add(obj);
			obj.OnLayerAdded();
			obj.OnApperanceChanged();
		}

		public void Remove(MapObject obj)
		{
			if (!mObjects.Remove(obj))
				return;
			obj.OnApperanceChanged();
			obj.IntLayer = null;
		}

		/// <summary>
		/// Objects lying within rect (entirely) or meeting it (not entirely)
		/// </summary>
		public MapObjectCollection InRectangle(DRectangle rect, bool entirely)
		{
			MapObjectCollection res = new MapObjectCollection();
			foreach (MapObject o in mObjects)
			{
				DRectangle env = o.Envelope;
				if (entirely ? DRectangle.ContainedRectangle(rect, env) : !DRectangle.Intersect(rect, env).IsEmpty)
					res.Add(o);
			}
			return res;
		}

		public MapObjectCollection SelectedObjects
		{
			get
			{
				MapObjectCollection res = new MapObjectCollection();
				foreach (MapObject o in mObjects)
					if (o.Selected)
						res.Add(o);
				return res;
			}
		}

		public void ClearSelection()
		{
			foreach (MapObject o in mObjects)
				o.Selected = false;
		}

		/// <summary>
		/// The object of the given type nearest to pt within the map's snap distance, or null
		/// </summary>
		public MapObject ObjectAtPoint(DPoint pt, MapObjectType type)
		{
			return ObjectAtPoint(pt, type, IntMap == null ? new DSize(0, 0) : IntMap.SnapSize, null);
		}

		/// <summary>
		/// The object of the type nearest to pt within proximity; points hidden at the zoom of
		/// visibleOn (when given) are left out
		/// </summary>
		internal MapObject ObjectAtPoint(DPoint pt, MapObjectType type, DSize proximity, Map visibleOn)
		{
			MapObject best = null;
			double bestDist = double.MaxValue;
			foreach (MapObject o in mObjects)
			{
				if (!Map.TypeMatches(o, type) || !o.IsCloseToPoint(pt, proximity))
					continue;
				if (visibleOn != null && o is MapPoint && !(o as MapPoint).IsVisible(visibleOn.Zoom))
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
		/// A copy of the layer's settings, with clones of its objects when withObjects is set
		/// </summary>
		public MapLayer Clone(bool withObjects)
		{
			MapLayer l = (MapLayer)MemberwiseClone();
			l.IntMap = null;
			l.mObjects = new MapObjectCollection();
			l.mStyles = new Dictionary<Style, Style>();
			if (withObjects)
				foreach (MapObject o in mObjects)
				{
					MapObject c = (o as ICloneable).Clone() as MapObject;
					c.Tag = o.Tag;
					l.Add(c);
				}
			return l;
		}

		/// <summary>
		/// The layer's shared copy of a style equal to the given one, so that objects of equal style
		/// share one instance (with its pen, brush or font)
		/// </summary>
		public Style LayerStyle(Style style)
		{
			if (style == null)
				return null;
			Style shared;
			if (!mStyles.TryGetValue(style, out shared))
			{
				shared = style.Clone() as Style ?? style;
				mStyles[shared] = shared;
			}
			return shared;
		}

		private void Redraw()
		{
			if (IntMap != null)
				IntMap.Redraw();
		}

		public override string ToString()
		{
			return Name;
		}
	}
}
