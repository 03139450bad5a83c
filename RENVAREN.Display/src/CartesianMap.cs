/*
 * Shows a flat, pannable and zoomable map by keeping a view center and a view width in map units,
 * which SetView pushes into CoordinateTransform before asking for a redraw. Every view change
 * marks RedrawRegion; RenderMap only invalidates the control, and Paint then redraws that region
 * onto a copy of the cached IntBitmap and draws the result. Dragging shifts a snapshot of
 * IntBitmap until DragComplete moves the center, while the wheel and rubber-band zooms build a new
 * rectangle or width and go through SetView. DrawMap draws layer objects first, then places labels
 * by priority so they do not overlap, then draws the legend.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Drawing.Drawing2D;


namespace RENVAREN.Display
{
    public class CartesianMap : MapType
    {
        private DPoint center;
		/// <summary>
		/// Wheel delta is summed here until it reaches 60 in either direction, so small steps from
		/// fine-grained wheels add up to one zoom step.
		/// </summary>
		private int unusedMouseDelta = 0;

        /// <summary>
        /// The setter calls SetView, so setting Center redraws at the current width.
        /// </summary>
        internal override DPoint Center {
            get { return center; }
            set
            {
                center = value;
                SetView(value, ZoomWidth);
            }
        }
        /// <summary>
        /// Converts SnapDistance from pixels to map units by stepping that many pixels right and
        /// down from the center's device point and measuring the map distance on each axis.
        /// </summary>
        public override DSize SnapSize 
        {
            get 
            {
                Point cPointDevice = CoordinateTransform.ToDevice(Center);
                DPoint edgeP = CoordinateTransform.ToMap(new Point(cPointDevice.X + SnapDistance, cPointDevice.Y + SnapDistance));
                return new DSize(Math.Abs(edgeP.X - Center.X), Math.Abs(edgeP.Y - Center.Y));
            }
        }
		
		private double zoomWidth = 1000; 
        public double ZoomWidth {
            get { return zoomWidth; }
            set { zoomWidth = value; SetView(Center, value); }
        }
        /// <summary>
        /// Unlike ZoomWidth, this setter only stores the value; it does not call SetView or redraw.
        /// </summary>
        internal override double Zoom {
            get { return zoomWidth; }
            set { zoomWidth = value; }
        }

        public CartesianMap(Map m)
            : base(m) {
			unusedMouseDelta = 0;
            center = new DPoint(0, 0);
        }

        internal override DPoint ToMapPoint(Point location) {
            return CoordinateTransform.ToMap(location);
        }

        /// <summary>
        /// Must run before Drag and DragComplete, which use startDragPt and dragBitmap;
        /// DragComplete disposes the bitmap.
        /// </summary>
        internal override void PreDrag(MouseEventArgs e) {
            startDragPt = new Point(e.X, e.Y);
            dragBitmap = new Bitmap(IntBitmap.Width, IntBitmap.Height);
        }

        /// <summary>
        /// Clears the scratch bitmap to white, then draws the cached map shifted by how far the
        /// mouse has moved since PreDrag, and copies the result to the control.
        /// </summary>
        internal override void Drag(MouseEventArgs e) {
            Graphics g = Graphics.FromImage(dragBitmap);
            g.FillRectangle(new SolidBrush(System.Drawing.Color.White), 0, 0, dragBitmap.Width, dragBitmap.Height);
            g.DrawImage(IntBitmap, e.X - startDragPt.X, e.Y - startDragPt.Y);
            Map.IntGraphics.DrawImage(dragBitmap, 0, 0);
        }
        internal override void DragComplete(MouseEventArgs e) {
            DPoint startpos = CoordinateTransform.ToMap(startDragPt);
            DPoint newpos = CoordinateTransform.ToMap(new Point(e.X, e.Y));
            // The center moves by start minus end in map units, so the map follows the mouse:
            // dragging 10 units to the right moves the center 10 units to the left.
            Center = new DPoint(Center.X + startpos.X - newpos.X, Center.Y + startpos.Y - newpos.Y);
            dragBitmap.Dispose();
            System.Windows.Forms.Application.DoEvents();
        }
        internal override void Map_MouseWheel(object sender, MouseEventArgs e) {
            DPoint p = CoordinateTransform.ToMap(new Point(e.X, e.Y));
            DRectangle r = CoordinateTransform.MapRect;
            unusedMouseDelta += e.Delta;
            // Partial deltas are kept in the sum, and the next wheel event can complete a step.
            if (unusedMouseDelta > -60 && unusedMouseDelta < 60) return;

            DRectangle newR;
            // The direction comes from this event's Delta, not from the sum: scrolling down
            // (negative) widens the view by 1.33, and scrolling up narrows it to 0.75.
            double f;
            if (e.Delta < 0)
            {
                f = 1.33;
            }
            else
            {
                f =  0.75;
            }
            // Each edge's distance from the cursor point is scaled by f, so the map point under
            // the cursor stays still. For example, with p.X = 50, a left edge at 0 and f = 0.75,
            // the new left edge is 12.5.
            newR = new DRectangle(p.X - (p.X - r.Left) * f, p.Y - (p.Y - r.Bottom) * f, p.X + (r.Right - p.X) * f, p.Y + (r.Top - p.Y) * f);
            SetView(newR);
			unusedMouseDelta = 0;
        }

        internal override void Paint(PaintEventArgs e) {
            // RedrawRegion is cleared before drawing, and the region is drawn onto a copy that
            // then replaces IntBitmap. The cached image is drawn every time.
            if (RedrawRegion != DRectangle.Empty && !SupressRedraw) {
                DRectangle newR = RedrawRegion;
                RedrawRegion = DRectangle.Empty;
                Bitmap dc = new Bitmap(IntBitmap);
                DrawMap(Graphics.FromImage(dc), CoordinateTransform, newR, true);
                IntBitmap.Dispose();
                IntBitmap = dc;
            }
            e.Graphics.DrawImage(IntBitmap, 0, 0);
        }

        internal override void SizeChanged() {
            // A zero size is skipped because a Bitmap cannot have a zero width or height.
            if (Width == 0 || Height == 0) return;
            this.CoordinateTransform.SetDevice(0, 0, Width, Height);
            if (this.IntBitmap != null) this.IntBitmap.Dispose();
            this.IntBitmap = new Bitmap(Width, Height);
            // The new bitmap is blank, so the whole view is marked for redraw.
            this.RedrawRegion = CoordinateTransform.MapRect;
            this.RenderMap(true);
            base.SizeChanged();
        }
        internal override DRectangle GetRect() {
            return this.CoordinateTransform.MapRect;
        }

        internal override void SetView(DPoint c, double zWidth)
        {
            center = c;
            zoomWidth = zWidth;
            // Clamps the width to between 1e-10 and 1e10 map units.
            if (zoomWidth < 1e-10) zoomWidth = 1e-10;
            if (zoomWidth > 10000000000) zoomWidth = 10000000000;
            this.CoordinateTransform.SetMapView(this.Center, this.ZoomWidth, this.Map.WidthCoordinate);
            this.RedrawRegion = CoordinateTransform.MapRect;
            RenderMap(true);
            Map.OnViewChanged();
            // Assigns each layer's Visibility to its own value, so the property setter runs again
            // after the view change.
            foreach (MapLayer l in Map.Layers) { l.Visibility = l.Visibility; }
        }

        internal override void SetView(DRectangle rect) {
			DPoint newC;
			double viewWidth;
			// Fits the rectangle inside the window. With a 100x100 rectangle and an 800x400
			// window, 1 is less than 2, so viewWidth = 100 * 800 / 400 = 200.
			if (rect.Aspect > (float)Width / (float)Height) viewWidth = rect.Width;
			else viewWidth = rect.Height * Width / Height;
			newC = rect.Center;
			double zoomX = CoordinateTransform.Distance(rect.Center.Offset(-viewWidth / 2.0, 0.0), rect.Center.Offset(viewWidth / 2.0, 0.0));
			SetView(newC, zoomX);
	    }

        internal override void ZoomOut(MouseEventArgs e, bool rubberBanding, DPoint startPt) {
            if (!rubberBanding) return;
            DPoint endPt = CoordinateTransform.ToMap(new Point(e.X, e.Y));
            Point p1 = CoordinateTransform.ToDevice(startPt);
            // A click, or a box smaller than SnapDistance on both axes, doubles the view width
            // around the click point.
            if (Math.Abs(p1.X - e.X) < SnapDistance && Math.Abs(p1.Y - e.Y) < SnapDistance) {
                SetView(endPt, ZoomWidth * 2);
            }
            else {
                double zoom;
                DRectangle r = new DRectangle(startPt, endPt);
                Rectangle area = CoordinateTransform.ToDevice(r);
                // The box axis that is tighter relative to the window decides the width, which
                // grows by window/box. A 200 px wide box in an 800 px window at width 1000 gives
                // 4000.
                if ((float)area.Height / (float)area.Width > (float)Height / (float)Width)
                    zoom = (float)Height / (float)area.Height * ZoomWidth;
                else
                    zoom = (float)Width / (float)area.Width * ZoomWidth;
				SetView(r.Center, zoom);
            }
        }
        internal override void ZoomIn(MouseEventArgs e, bool rubberBanding, DPoint startPt) {
            if (!rubberBanding) return;
            DPoint endPt = CoordinateTransform.ToMap(new Point(e.X, e.Y));
            Point p1 = CoordinateTransform.ToDevice(startPt);
            // A click halves the view width around the click point.
            if (Math.Abs(p1.X - e.X) < SnapDistance && Math.Abs(p1.Y - e.Y) < SnapDistance) {
                SetView(endPt, ZoomWidth * 0.5);
            }
            else {
                double zoom;
                DRectangle r = new DRectangle(startPt, endPt);
                Rectangle area = CoordinateTransform.ToDevice(r);
                // The width shrinks by box/window. A 200 px box in an 800 px window at width 1000
                // gives 250.
                if ((float)area.Height / (float)area.Width > (float)Height / (float)Width)
                    zoom = (float)area.Height / (float)Height * ZoomWidth;
                else
                    zoom = (float)area.Width / (float)Width * ZoomWidth;
				SetView(r.Center, zoom);
            }
        }

        internal override void ZoomToFitForVisibility(MapPoint mapPoint) {
            double zoom = 445.7;
            // Tries 445.7, 395.7 and so on down to 45.7, keeping the first width where the point
            // is visible. The next step is -4.3, which ends the loop, and 445.7 is then used.
            while(zoom >= 0)
            {
                if(mapPoint.IsVisible(zoom))
                {
                    Zoom = zoom;
                    break;
                }
                zoom -= 50;
            }
            if(zoom < 0)
                Zoom = 445.7;
            base.ZoomToFitForVisibility(mapPoint);
        }

        /// <summary>
        /// Only invalidates the control; the drawing itself happens in Paint.
        /// </summary>
        internal override void RenderMap(bool raise = true) {
            if (this.SupressRedraw) return;
            this.Map.Invalidate();
            if (raise) this.Map.OnRendered();
        }

        internal override void RenderMap(Graphics g, DRectangle rect, Transform transform) {
            DrawMap(g, transform, rect, false);
        }

        private void DrawMap(Graphics g, Transform transform, DRectangle rect, bool screenDraw) {
            g.PixelOffsetMode = PixelOffsetMode.HighQuality;
            g.SmoothingMode = SmoothingMode.HighQuality;
            g.InterpolationMode = InterpolationMode.HighQualityBicubic;
            MapObjectCollection res;
            // The area is grown by the map size of 10 pixels, so labels of objects just outside
            // the area are still found.
            DRectangle r = DRectangle.Intersect(rect, transform.MapRect);
            //extend envelope to include labels. Could be faster
            DRectangle oneUnit = transform.ToMap(new Rectangle(0, 0, 10, 10));
            r = DRectangle.EnlargeRectangle(r, oneUnit.Width, oneUnit.Height);
            Rectangle noMansLand = Map.Legend.LegendRect(g, transform);
            DRectangle DnoMansLand = transform.ToMap(noMansLand);
            // If the legend's area overlaps what is being drawn, it is added to the area so the
            // legend can be drawn again on top.
            bool legendDraw = !DnoMansLand.IsEmpty && !DRectangle.Intersect(r, DnoMansLand).IsEmpty;
            if (legendDraw) r = DRectangle.CombineEnvelopes(r, DnoMansLand);
            Rectangle eRect;
            try {
                eRect = transform.ToDevice(r);
                g.FillRectangle(new SolidBrush(Map.BackColor), eRect);
                // Clipping is set only when drawing to the screen transform. If the rectangle is
                // too large to convert to device pixels, the background fill and clip are skipped.
                if (transform == CoordinateTransform) g.SetClip(eRect);
            }
            catch (OverflowException) {
            }
            r = DRectangle.EnlargeRectangle(r, oneUnit.Width, oneUnit.Height); //extend envelope again to include labelAnchor pts
            Dictionary<int, List<MapObject>> labelLayers = new Dictionary<int, List<MapObject>>();

            // First pass
            foreach (MapLayer layer in Map.Layers) {
                // Layers that are off are skipped. Zoom-limited layers are skipped when ZoomWidth
                // is outside their minimum and maximum.
                if (layer.Visibility == LayerVisibility.Off || (layer.Visibility == LayerVisibility.Zoom && (ZoomWidth < layer.MinimumZoom || ZoomWidth > layer.MaximumZoom))) {
                    continue;
                }
                res = layer.InRectangle(r, false);
                Dictionary<int, MapObjectCollection> grpCol = res.GetGroupedCollections();
                // Groups are drawn from the highest z-order down to the lowest.
                List<int> zOrders = new List<int>(grpCol.Keys); zOrders.Sort(); zOrders.Reverse();
                foreach (int zOrder in zOrders) {
                    foreach (MapObject m in grpCol[zOrder]) {
                        m.Draw(g, transform, this.Map);
                        if (layer.ShowLabels && m.Label != null) {
                            LabelStyle ls = m.Label.Style;
                            // Labels are collected for the second pass only when they have a style
                            // and ZoomWidth is within that style's range.
                            if (ls == null || ls.MinimumZoom > ZoomWidth) continue;
                            if (ls.MaximumZoom < ZoomWidth) continue;
                            if (!labelLayers.ContainsKey(ls.Priority)) labelLayers[ls.Priority] = new List<MapObject>(1024);
                            labelLayers[ls.Priority].Add(m);
                        }
                    }
                }
            }
            // Second pass
            MapObjectRTree rtree = new MapObjectRTree();
            // The highest priority is placed first, and each list is walked backwards. A label is
            // drawn only if its pixel bounds hit no label already placed, and each placed label's
            // box is stored as a two-point line.
            List<int> priorities = new List<int>(labelLayers.Keys);
            priorities.Sort();
            priorities.Reverse();
            foreach (int priority in priorities) {
                List<MapObject> lst = labelLayers[priority];
                for (int i = lst.Count - 1; i >= 0; --i) {
                    DRectangle b = lst[i].Label.Bounds(g, transform.ToDevice(lst[i].LabelAnchor));
                    if (rtree.InRectangle(b, false).Count == 0) {
                        rtree.Add(new MapLine(new DPointCollection(new DPoint[] { 
                            b.BottomLeft, 
                            b.TopRight}), null));
                        lst[i].Label.Draw(g);
                    }
                }
            }
            // The legend is drawn last, above everything else.
            if (legendDraw)
                Map.Legend.Draw(g, transform);
            g.ResetClip();
        }
    }
}
