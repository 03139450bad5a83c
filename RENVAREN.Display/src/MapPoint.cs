using System;
using System.Drawing;

namespace RENVAREN.Display
{
	/// <summary>
	/// A point object drawn as one symbol character of its style's font
	/// </summary>
	public class MapPoint : MapObject, ICloneable
	{
		private DPoint mPt;
		private PointStyle mStyle;

		public MapPoint()
		{
		}

		public MapPoint(DPoint pt) : this(pt, null)
		{
		}

		public MapPoint(DPoint pt, PointStyle style)
		{
			mPt = pt;
			mStyle = style;
		}

		public DPoint Point
		{
			get { return mPt; }
			set
			{
				DRectangle before = Envelope;
				mPt = value;
				OnGeometryChanged(DRectangle.CombineEnvelopes(before, Envelope));
			}
		}

		/// <summary>
		/// The point as "x,y" text: system files hold it so (FrmTranslateMap finds it there), and
		/// ImportXml reads it through the descriptors as it reads any text property
		/// </summary>
		public string coordinate
		{
			get { return mPt.ToText(); }
			set { Point = DPoint.FromText(value.Trim()); }
		}

		/// <summary>
		/// The style, or null to use the layer's default
		/// </summary>
		public PointStyle Style
		{
			get { return mStyle; }
			set
			{
				mStyle = IntLayer == null ? value : IntLayer.LayerStyle(value) as PointStyle;
				OnApperanceChanged();
			}
		}

		/// <summary>
		/// Zoom-dependent visibility, or null for always visible
		/// </summary>
		public PointVisibility Visibility { get; set; }

		public bool IsVisible(double zoom)
		{
			return Visibility == null || Visibility.IsVisible(zoom);
		}

		public override MapObjectType Type
		{
			get { return MapObjectType.Point; }
		}

		public override DRectangle Envelope
		{
			get { return new DRectangle(mPt, mPt); }
		}

		public override DPoint LabelAnchor
		{
			get { return mPt; }
		}

		public override bool IsCloseToPoint(DPoint pt, DSize proximity)
		{
			return Math.Abs(pt.X - mPt.X) <= Math.Abs(proximity.Width) && Math.Abs(pt.Y - mPt.Y) <= Math.Abs(proximity.Height);
		}

		public override double DistanceToPoint(DPoint pt)
		{
			return DPoint.Distance(pt, mPt);
		}

		public override void Offset(DSize offset)
		{
			Point = mPt.Offset(offset);
		}

		internal PointStyle StyleToUse
		{
			get
			{
				if (mStyle != null)
					return mStyle;
				return IntLayer != null ? IntLayer.DefaultPointStyle : new PointStyle();
			}
		}

		internal override void Draw(Graphics g, Transform transform, Map mMap = null)
		{
			if (mMap != null && !IsVisible(mMap.Zoom))
				return;
			DrawAt(g, transform.ToDevice(mPt));
		}

		internal override void DrawLatLong(Graphics g, Map mMap)
		{
			if (!IsVisible(mMap.Zoom))
				return;
			DrawAt(g, mMap.GetLocationForCoordinatesF(mPt));
		}

		/// <summary>
		/// Draws the symbol centred on a device point, with the layer's highlight when selected
		/// </summary>
		private void DrawAt(Graphics g, PointF pt)
		{
			PointStyle style = StyleToUse;
			string symbol = new string((char)style.Symbol, 1);
			SizeF size = g.MeasureString(symbol, style.Font);
			if (Selected && IntLayer != null)
			{
				float r = Math.Max(size.Width, size.Height) / 2 + 2;
				g.FillEllipse(IntLayer.SelectedBrush, pt.X - r, pt.Y - r, 2 * r, 2 * r);
			}
			g.DrawString(symbol, style.Font, style.GetBrush(Alpha), pt.X - size.Width / 2, pt.Y - size.Height / 2);
		}

		public object Clone()
		{
			MapPoint p = new MapPoint(mPt, mStyle);
			p.ID = ID;
			p.Visibility = Visibility;
			p.Label = Label;
			return p;
		}

		public override string ToString()
		{
			return String.Format("POINT ({0} {1})", mPt.X, mPt.Y);
		}
	}
}
