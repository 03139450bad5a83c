using System;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace RENVAREN.Display
{
	public class MapPolygon : MapObject, ICloneable
	{
		// Constructor
		public MapPolygon()
		{
			mRings=new DPointCollections();
			mRings.IntParent=this;
		}
		public MapPolygon(DPointCollection pts,LineStyle borderStyle,RegionStyle fillStyle):this()
		{
			Rings.Add(pts);
			this.mLineStyle=borderStyle;
			mRegionStyle=fillStyle;
		}
		public MapPolygon(DPointCollections rings,LineStyle borderStyle,RegionStyle fillStyle)
		{
			// This constructor does not chain to the parameterless one. The given collection
			// becomes the ring store directly and is not copied.
			mRings=rings;
			mRings.IntParent=this;
			mLineStyle=borderStyle;
			mRegionStyle=fillStyle;
		}
		
		// Data
		private DPointCollections mRings;
		private LineStyle mLineStyle;
		private RegionStyle mRegionStyle;

		// Accessors

		public DPointCollections Rings
		{
			get
			{
				return mRings;
			}
			set
			{
				if(mRings!=value) {
					// The old and new envelopes are combined so that both the vacated area and the
					// new area are reported as changed.
					DRectangle before=Envelope;
					// The old collection is detached from this object before the new one is
					// attached.
					mRings.IntParent=null;
					if(value==null) 
						mRings=new DPointCollections();
					else
						mRings=value;
					mRings.IntParent=this;
					OnGeometryChanged(DRectangle.CombineEnvelopes(before,Envelope));
				}
			}
		}
		
		virtual public LineStyle LineStyle
		{
			get
			{
				// A copy is returned so that edits by the caller cannot change the drawn style
				// without OnApperanceChanged being raised.
				return mLineStyle==null?null:mLineStyle.Clone() as LineStyle;
			}
			set
			{
				// When the object belongs to a layer, the style is passed through the layer's
				// LayerStyle before it is stored.
				mLineStyle=IntLayer==null?value:IntLayer.LayerStyle(value) as LineStyle;
				OnApperanceChanged();
			}
		}
		
		virtual public RegionStyle RegionStyle
		{
			get
			{
				return mRegionStyle==null?null:mRegionStyle.Clone() as RegionStyle;
			}
			set
			{
				mRegionStyle=IntLayer==null?value:IntLayer.LayerStyle(value) as RegionStyle;
				OnApperanceChanged();
			}
		}
		
		public override MapObjectType Type
		{
			get
			{
				return MapObjectType.Polygon;
			}
		}
		
		public override DRectangle Envelope
		{
			get
			{
				return mRings.Envelope;
			}
		}
		
		public override DPoint LabelAnchor
		{
			get
			{
				return Envelope.Center;
			}
		}

		// Helper

		// will return true if the ray from pt in positive x direction crosses segment
		private static bool CrossesSegment(DPoint pt,DPoint segPt1,DPoint segPt2)
		{
			// does the segment overlay the point?
			if(!((segPt1.Y>pt.Y&&segPt2.Y>pt.Y) || (segPt1.Y<pt.Y&&segPt2.Y<pt.Y) ||
				(segPt1.X<pt.X&&segPt2.X<pt.X)))
			{
				// does the segment end at the Y level of the point?
				if(segPt2.Y==pt.Y)
				{
					// A segment ending exactly at the ray's Y level is not counted. The next
					// segment starts at that vertex and counts it instead, so a vertex shared by
					// two segments adds one crossing, not two.
					return false;
				}
				// calculate x intersection at the Y level
				double x=(pt.Y-segPt1.Y)*(segPt2.X-segPt1.X)/(segPt2.Y-segPt1.Y)+segPt1.X;
				// Strictly greater, so an intersection exactly at pt.X is not a crossing. For
				// example, with pt (2,1) and a segment from (0,0) to (4,2), x is 2, and that
				// returns false.
				return x>pt.X;
			}
			return false;
		}

		/// <summary>
		/// Crossings are counted across all rings together with the even-odd rule. A point inside a
		/// hole crosses both the outer ring and the hole, which gives an even count, so it is
		/// treated as outside.
		/// </summary>
		internal static bool PointInPolygon(DPoint pt,DPointCollections rings)
		{
			int i,j;
			DPointCollection ring;

			int crossed=0;
			// for each ring
			for(i=0;i<rings.Count;i++)
			{
				ring=rings[i];
				// check the ring segments against the ray
				for(j=1;j<ring.Count;j++)
				{
					if( CrossesSegment(pt,ring[j-1],ring[j]))
						crossed++;
				}
			}

			// even crossings -> outside
			return crossed%2==1;
		}

		/// <summary>
		/// All points lying inside is not enough for a concave area or one with holes, because a
		/// segment between two inside points can still leave the area. The edge-intersection pass
		/// rules that out.
		/// </summary>
		internal static bool LineInPolygon(DPointCollection pts,DPointCollections rings)
		{
			// test 1 each point against polygon
			int i;
			for(i=0;i<pts.Count;i++)
				if(!PointInPolygon(pts[i],rings))
					return false;

			// test 2 each segment against outline
			for(i=1;i<pts.Count;i++)
			{
				for(int j=0;j<rings.Count;j++)
				{
					for(int k=1;k<rings[j].Count;k++)
						if(MapLine.SegmentIntersect(pts[i-1],pts[i],rings[j][k-1],rings[j][k]))
							return false;
				}
			}
			return true;
		}

		public static bool PointCloseToPolygon(DPoint pt,DPointCollections rings,DSize proximity)
		{
			// Absolute values are used so that a negative proximity still enlarges the envelope
			// rather than shrinking it.
			DRectangle aEnv=DRectangle.EnlargeRectangle(rings.Envelope,Math.Abs(proximity.Width),Math.Abs(proximity.Height));

			// Rule out completely irrelevant points
			if(!DRectangle.ContainedCoord(aEnv,pt))
				return false;

			// Is the point in the polygon?
			if(PointInPolygon(pt,rings))
				return true;

			// Is the point close to a point or a segment in the polygon?
			for(int i=0;i<rings.Count;i++)
			{
				if(MapLine.IsPointToPointsClose(pt,rings[i],proximity))
					return true;
			}
			return false;
		}

		public override bool IsCloseToPoint(DPoint pt,DSize proximity)
		{
			return PointCloseToPolygon(pt,mRings,proximity);
		}

		public override double DistanceToPoint(DPoint pt)
		{
			int i,j;
			double x,y,dist;
			// With no segments, MaxValue is returned unchanged.
			double min=Double.MaxValue;

			// Inside means zero. A point inside a hole is outside, so it gets the distance to the
			// nearest edge, which may be the hole's edge.
			if(PointInPolygon(pt,mRings))
				return 0.0;

			for(i=0;i<mRings.Count;i++)
				for(j=1;j<mRings[i].Count;j++)
				{
					DPoint p=MapLine.ClosestPointOnLineSeg(pt,mRings[i][j-1],mRings[i][j]);
					x=(p.X-pt.X);
					y=(p.Y-pt.Y);
					dist=Math.Sqrt(x*x+y*y);
					if(dist<min)
						min=dist;
				}
			return min;
		}

		public override void Offset(DSize offset)
		{
			mRings.Offset(offset);
		}

		// Drawing

		internal override void Draw(Graphics g,Transform transform,Map mMap=null)
		{
			LineStyle aStyleToUse=(mLineStyle==null)?(IntLayer==null?new LineStyle():IntLayer.DefaultLineStyle):mLineStyle;
			RegionStyle aRStyleToUse=(mRegionStyle==null)?(IntLayer==null?new RegionStyle():IntLayer.DefaultRegionStyle):mRegionStyle;
			// Objects that are not on a layer draw fully opaque.
			int aAlpha=IntLayer==null?255:IntLayer.Alpha;			

			if(mRings.Count==0)
				return;
			// if we only got one ring, we may draw it very simple
			if(mRings.Count==1)
			{
				// not a poly?
				if(mRings[0].Count<3)
					return;
				// we have at least 3 coords
				PointF[] ptsF=transform.ToDevice(mRings[0]);

				// fill it
				g.FillPolygon(aRStyleToUse.GetBrush(aAlpha),ptsF);
				// draw the border
				g.DrawPolygon(aStyleToUse.GetPen(aAlpha),ptsF);
				// highlight it
				if(Selected&&IntLayer!=null)
					g.FillPolygon(IntLayer.SelectedBrush,ptsF);
				return;
			}
			else
			{
				// more than one ring to consider, we have to look for holes
				// collect all polygons
				Pen aPen=aStyleToUse.GetPen(aAlpha);
				PointF [][] pts=new PointF[mRings.Count][];
				// GraphicsPath fills in Alternate mode by default, so areas covered by an even
				// number of rings, such as holes, stay unfilled.
				GraphicsPath path=new GraphicsPath();
				for(int r=0;r<mRings.Count;r++)
				{
					// Rings with fewer than three points are left as null entries in pts. The
					// border loop below skips the same indices.
					if(mRings[r].Count<3)
						continue;
					pts[r]=transform.ToDevice(mRings[r]);
					path.AddPolygon(pts[r]);
					path.CloseFigure();
				}
				// fill the interior
				g.FillPath(aRStyleToUse.GetBrush(aAlpha),path);
				// draw borders
				for(int r=0;r<mRings.Count;r++)
				{
					if(mRings[r].Count<3)
						continue;
					// draw the border
					g.DrawPolygon(aPen,pts[r]);
				}
				// highlight it
				if(Selected&&IntLayer!=null&&pts[0]!=null)
					g.FillPolygon(IntLayer.SelectedBrush,pts[0]);
				return;
			}
		}

		internal override void DrawLatLong(Graphics g,Map mMap)
		{
			LineStyle aStyleToUse=(mLineStyle==null)?IntLayer.DefaultLineStyle:mLineStyle;
			RegionStyle aRStyleToUse=(mRegionStyle==null)?IntLayer.DefaultRegionStyle:mRegionStyle;
			int aAlpha=IntLayer==null?255:IntLayer.Alpha;			

			if(mRings.Count==0)
				return;
			// if we only got one ring, we may draw it very simple
			if(mRings.Count==1)
			{
				// not a poly?
				if(mRings[0].Count<3)
					return;
				// we have at least 3 coords
				PointF[] ptsF = new PointF[mRings[0].Count];

				for (int i=0;i<mRings[0].Count;i++)
				{
					DPoint tmp = new DPoint(mRings[0][i].X,mRings[0][i].Y);
					ptsF[i] = (PointF)mMap.GetLocationForCoordinates(tmp);

				}

				// fill it
				g.FillPolygon(aRStyleToUse.GetBrush(aAlpha),ptsF);
				// draw the border
				g.DrawPolygon(aStyleToUse.GetPen(aAlpha),ptsF);
				// highlight it
				if(Selected&&IntLayer!=null)
					g.FillPolygon(IntLayer.SelectedBrush,ptsF);
				return;
			}
			else
			{
				// more than one ring to consider, we have to look for holes
				// collect all polygons
				Pen aPen=aStyleToUse.GetPen(aAlpha);
				PointF [][] pts=new PointF[mRings.Count][];
				GraphicsPath path=new GraphicsPath();
				for(int r=0;r<mRings.Count;r++)
				{
					if(mRings[r].Count<3)
						continue;
					pts[r] = new PointF[mRings[r].Count];
					for (int i=0;i<mRings[r].Count;i++)
					{
						DPoint tmp = new DPoint(mRings[r][i].X,mRings[r][i].Y);
						pts[r][i] = mMap.GetLocationForCoordinatesF(tmp);

					}
					path.AddPolygon(pts[r]);
					path.CloseFigure();
				}
				// fill the interior
				g.FillPath(aRStyleToUse.GetBrush(aAlpha),path);
				// draw borders
				for(int r=0;r<mRings.Count;r++)
				{
					if(mRings[r].Count<3)
						continue;
					// draw the border
					g.DrawPolygon(aPen,pts[r]);
				}
				// highlight it
				if(Selected&&IntLayer!=null&&pts[0]!=null)
					g.FillPolygon(IntLayer.SelectedBrush,pts[0]);
				return;
			}
		}

		// Layer handling

		internal override void OnLayerAdded()
		{
			// the styles may have changed!
			this.LineStyle=mLineStyle;
			this.RegionStyle=mRegionStyle;
		}

		// Cloneable realization

		public object Clone()
		{
			MapPolygon o=new MapPolygon();
			// The rings are cloned so the copy can be moved independently. The styles are then
			// assigned through the setters, which apply the layer handling there.
			o.Rings=(DPointCollections)mRings.Clone();
			o.LineStyle=mLineStyle;
			o.RegionStyle=mRegionStyle;
			return o;
		}

		// String convertion

		public override string ToString()
		{
			return String.Format("POLYGON {0}",mRings);
		}
	}
}
