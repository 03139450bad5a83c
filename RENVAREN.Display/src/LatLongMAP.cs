/*
 * Displays the map in latitude/longitude through tiles, handing center and zoom to the owning
 * Map's TileHelper and converting screen pixels to coordinates by going through tile coordinates
 * and TileCoordinatesConverter. RenderMap(bool) builds IntBitmap from the tile background, the
 * visible layers' objects in the current view, non-overlapping labels and the legend, and Paint
 * copies that bitmap to the screen. Setting Center always re-renders, but setting ZoomLevel does
 * not, so callers that change both set the zoom first. Dragging is handled by PreDrag, Drag and
 * DragComplete, which share the oldCenter anchor.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using System.Reflection;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace RENVAREN.Display {
    /// <summary>
    /// The mode of a map that uses LatLong for coordinates
    /// </summary>
    public class LatLongMap : MapType {
        /// <summary>
        /// Setting the center re-renders the whole bitmap, so each pan or recenter costs one full
        /// redraw.
        /// </summary>
        internal override DPoint Center {
            get { return TileHelper.Center; }
            set {
                TileHelper.Center = value;
                RenderMap(true);
            }
        }

        /// <summary>
        /// Zoom level of the tile map; higher levels are closer
        /// </summary>
        public int ZoomLevel {
            // The setter only stores the level and does not redraw; a later Center assignment or
            // RenderMap call is needed for the change to appear.
            get { return TileHelper.ZoomLevel; }
            set {
                    TileHelper.ZoomLevel = value;
            }
        }

        
        /// <summary>
        /// gets the tile manager
        /// </summary>
        public TileManagerAsync MapTileManager {
            get { return TileHelper.MapTileManager; }
        }

        /// <summary>
        /// Gets the Tile Helper
        /// </summary>
        public TileHelper TileHelper { get { return Map.TileHelper; } }

        /// <summary>
        /// Exposes the integer tile level as a double; the setter truncates, so 12.7 becomes level
        /// 12.
        /// </summary>
        internal override double Zoom {
            get { return TileHelper.ZoomLevel; }
            set { TileHelper.ZoomLevel = (int)value; }
        }

        /// <summary>
        /// Gives the coordinate size of SnapDistance pixels at the current zoom, found by
        /// converting pixel (0,0) and pixel (SnapDistance, SnapDistance) to coordinates and
        /// subtracting; with SnapDistance 5 this is the coordinate span of a 5-pixel square, which
        /// shrinks as the zoom rises.
        /// </summary>
        public override DSize SnapSize {
            get {
                DPoint snapMin = TileCoordinatesConverter.GetCoordinates(ZoomLevel, TileHelper.GetTileCoordinatesFromLocation(new Point(0, 0)));
                DPoint snapPt = TileCoordinatesConverter.GetCoordinates(ZoomLevel, TileHelper.GetTileCoordinatesFromLocation(new Point(SnapDistance, SnapDistance)));

                DSize snapSize = new DSize(snapPt.X - snapMin.X, snapPt.Y - snapMin.Y);
                return snapSize;
            }
        }

        /// <summary>
        /// Coordinate grabbed when a drag starts; (0,0) means no anchor yet, which DragComplete
        /// restores and Drag checks for.
        /// </summary>
        DPoint oldCenter = new DPoint(0, 0);

        /// <summary>
        /// Creates a new instance of the LatLong map type
        /// </summary>
        /// <param name="m"></param>
        public LatLongMap(Map m) : base(m) { }

        /// <summary>
        /// Copies the prebuilt bitmap without scaling; any exception, such as IntBitmap being null,
        /// is discarded, so that paint draws nothing.
        /// </summary>
        internal override void Paint(PaintEventArgs e) {
            try {
                e.Graphics.DrawImageUnscaled(IntBitmap, 0, 0);
            }
            catch {
            }
        }
        
        /// <summary>
        /// Converts a pixel to a map coordinate in two steps, pixel to tile coordinates and then
        /// tile coordinates to coordinates at the current zoom.
        /// </summary>
        internal override DPoint ToMapPoint(Point location) {
            DPoint tileCoords = TileHelper.GetTileCoordinatesFromLocation(location);
            return TileCoordinatesConverter.GetCoordinates(ZoomLevel, tileCoords); 
        }

        /// <summary>
        /// Reports the coordinate under the cursor to the Map before the base class routes the move
        /// to dragging or to the current tool.
        /// </summary>
        internal override void Map_MouseMove(object sender, MouseEventArgs e) {
                Map.OnCoordinatePointed(ToMapPoint(e.Location));
                base.Map_MouseMove(sender, e);
        }

        /// <summary>
        /// A positive wheel delta zooms in toward the cursor, a negative one zooms out, and zero
        /// does nothing; the move handler then runs again so the reported coordinate matches the
        /// new zoom.
        /// </summary>
        internal override void Map_MouseWheel(object sender, MouseEventArgs e) {
            if (e.Delta > 0) ZoomIn(e, true, default(DPoint));
            if (e.Delta < 0) ZoomOut(e, true, default(DPoint));
            Map_MouseMove(sender, e);
        }

        /// <summary>
        /// Restores the "no anchor" sentinel so the next drag starts fresh.
        /// </summary>
        internal override void DragComplete(MouseEventArgs e) {
            oldCenter = new DPoint(0, 0);  
        }
        /// <summary>
        /// Anchors the drag on the coordinate under the cursor at the moment the drag begins.
        /// </summary>
        internal override void PreDrag(MouseEventArgs e) {
            DPoint tileCoords = TileHelper.GetTileCoordinatesFromLocation(e.Location);
            oldCenter = TileCoordinatesConverter.GetCoordinates(ZoomLevel, tileCoords);
        }
        /// <summary>
        /// Moves the center by the difference between the anchored coordinate and the one now under
        /// the cursor; moving the cursor so it lands on 9.5 where the anchor was 10 adds 0.5 to the
        /// center. A missing anchor is taken from the current position, which makes the first shift
        /// zero.
        /// </summary>
        internal override void Drag(MouseEventArgs e) {
            DPoint tileCoords = TileHelper.GetTileCoordinatesFromLocation(e.Location);
            DPoint theCenter = TileCoordinatesConverter.GetCoordinates(ZoomLevel, tileCoords);
            if (oldCenter == new DPoint(0, 0)) {
                oldCenter = theCenter;
            }
            Center = new DPoint(Center.X + (oldCenter.X - theCenter.X), Center.Y + (oldCenter.Y - theCenter.Y));
        }
        
        /// <summary>
        /// The tile set must be recomputed for the new size before the base class re-renders, or
        /// the redraw would use tiles laid out for the old size.
        /// </summary>
        internal override void SizeChanged() {
            TileHelper.SetTilesForCenterAndZoom();
            base.SizeChanged();
        }
        internal override DRectangle GetRect() {
            return TileHelper.GetRect();
        }

        /// <summary>
        /// Finds the deepest zoom at which a view centered on rect's center contains rect. It
        /// starts at 25 with a zero-size rectangle at the current center and drops one level per
        /// pass. Each pass rebuilds the view from the target center's tile index plus or minus half
        /// the view size in tiles; a 1024x768 map with 256-pixel tiles spans 4x3 tiles, so the
        /// offsets are 2 and 1.5. The loop stops once rect fits, or when the conversion returns
        /// infinity or NaN. If the seed already contains rect, the zoom stays 25.
        /// </summary>
        internal override void SetView(DRectangle rect) {
            DRectangle tileRect = new DRectangle(Center.X, Center.Y, Center.X, Center.Y);
            int tileZoom = 25;
            DPoint tileCenter = new DPoint(rect.Center.X, rect.Center.Y);
            while ((tileRect.Bottom > rect.Bottom || tileRect.Top < rect.Top || tileRect.Right < rect.Right || tileRect.Left > rect.Left))
            {
                tileZoom--;

                DPoint tilIndex = TileCoordinatesConverter.GetTileIndex(tileZoom, tileCenter);
                SizeF widthAndHeight = new SizeF((float)Width / (float)MapTileManager.TileSize.Width, (float)Height / (float)MapTileManager.TileSize.Height);

                DPoint tileLowerLeft = TileCoordinatesConverter.GetCoordinates(tileZoom, new DPoint(tilIndex.X - (widthAndHeight.Width / 2), tilIndex.Y - (widthAndHeight.Height / 2)));
                DPoint tileUpperRight = TileCoordinatesConverter.GetCoordinates(tileZoom, new DPoint(tilIndex.X + (widthAndHeight.Width / 2), tilIndex.Y + (widthAndHeight.Height / 2)));

                tileRect = new DRectangle(tileLowerLeft.X, tileLowerLeft.Y, tileUpperRight.X, tileUpperRight.Y);
                   
                if(double.IsInfinity(tileLowerLeft.X) || double.IsInfinity(tileLowerLeft.Y) || double.IsInfinity(tileUpperRight.X) || double.IsInfinity(tileUpperRight.Y) || double.IsNaN(tileLowerLeft.X) || double.IsNaN(tileLowerLeft.Y) || double.IsNaN(tileUpperRight.X) || double.IsNaN(tileUpperRight.Y))
                {
                    break;
                }

            }

            // The zoom is set before the center because the Center setter is what triggers the
            // render.
            ZoomLevel = tileZoom;
            Center = tileCenter;
        }

        internal override void SetView(DPoint center, double zoom)
        {
            // The zoom is truncated to an integer level and applied before the center, so the
            // render triggered by the center uses the new level.
            ZoomLevel = (int)zoom;
            Center = center;
        }


       
        internal override void ZoomOut(MouseEventArgs e, bool mRubberBanding = true, DPoint mStartPt = default(DPoint)) {
            // Level 7 is the floor; an explicit render is needed because changing ZoomLevel alone
            // does not redraw, and zooming out keeps the current center.
            if (ZoomLevel > 7) ZoomLevel--;
            RenderMap(true);
        }

        internal override void ZoomIn(MouseEventArgs e, bool mRubberBanding = true, DPoint mStartPt = default(DPoint)) {
            // The level is capped at MaxOverZoomDisplay; the map then recenters on the coordinate
            // computed for the cursor location, and the Center setter performs the redraw. This
            // recentering happens even when the cap stopped the zoom.
            if (ZoomLevel < TileHelper.MaxOverZoomDisplay) ZoomLevel += 1;
            Center = TileCoordinatesConverter.GetCoordinates(ZoomLevel, TileHelper.GetTileCoordinatesFromLocation(e.Location));
        }

        /// <summary>
        /// Picks the lowest level from 18 up to MaxOverZoomDisplay at which the point reports
        /// itself visible, falling back to 18 when none does, including when the cap is below 18.
        /// The base class then either just recenters or calls SetView, which can replace this zoom.
        /// </summary>
        internal override void ZoomToFitForVisibility(MapPoint mapPoint) {
            int z = 18;
            for (; z <= TileHelper.MaxOverZoomDisplay; z++) {
                if (mapPoint.IsVisible(z)) {
                    Zoom = z;
                    break;
                }
            }
            if (z > TileHelper.MaxOverZoomDisplay) Zoom = 18;
            base.ZoomToFitForVisibility(mapPoint);
        }

        /// <summary>
        /// Renders into a caller's Graphics: the background for rect, then every object of every
        /// visible layer (not limited to the view), then labels and the legend.
        /// </summary>
        internal override void RenderMap(Graphics g, DRectangle rect, Transform transform) {

            TileHelper.DrawBackground(g, rect);

            Dictionary<int, List<MapObject>> priorityLabels = new Dictionary<int, List<MapObject>>();
            foreach (MapLayer l in Map.Layers) {
                if (!l.IsVisible) continue;
                MapObjectCollection mapObjects = l.MapObjects();
                foreach (MapObject mo in mapObjects) {
                    try {
                        // An OverflowException from one object is discarded so the rest of the
                        // layer still draws.
                        mo.DrawLatLong(g, Map);
                    }
                    catch (System.OverflowException) {
                    }
                    if (l.ShowLabels && mo.Label != null) {
                        LabelStyle ls = mo.Label.Style;
                        if (ls == null) continue;
                        if (!priorityLabels.ContainsKey(ls.Priority)) priorityLabels[ls.Priority] = new List<MapObject>(1024);
                        priorityLabels[ls.Priority].Add(mo);
                    }
                }
            }
            // Holds the bounds of labels already placed; a label is drawn only if its bounds
            // intersect none of them. Higher priority numbers are placed first, so they win any
            // overlap.
            MapObjectRTree labelTree = new MapObjectRTree();

            List<int> priorities = new List<int>(priorityLabels.Keys);
            priorities.Sort();
            priorities.Reverse();

            foreach (int p in priorities) {
                List<MapObject> labels = priorityLabels[p];
                for (int i = labels.Count - 1; i >= 0; i--) { //reverse looping in order to get the latest objects to be drawn first
                    DRectangle dR = labels[i].Label.BoundsLatLong(g, labels[i].LabelAnchor, Map);
                    if (labelTree.InRectangle(dR, false).Count == 0) {
                        // The label box is stored as a two-point line along its diagonal so that
                        // the tree can find it by the same rectangle.
                        labelTree.Add(new MapLine(new DPointCollection(new DPoint[] { dR.BottomLeft, dR.TopRight }), null));
                        labels[i].Label.Draw(g);
                    }
                }
            }

            Map.Legend.Draw(g, Map);
        }

        /// <summary>
        /// Rebuilds IntBitmap at the control's size and requests a repaint. Nothing happens while
        /// redraws are suppressed or when either dimension is zero, since a zero-sized Bitmap
        /// cannot be created. Any exception stops the render without being raised to the caller.
        /// </summary>
        internal override void RenderMap(bool raise = true) {
            try {
                if (SupressRedraw) return;
                if (Width != 0 && Height != 0) {
                    // The previous bitmap is disposed before it is replaced, because it holds GDI
                    // resources.
                    if (IntBitmap != null) {
                        IntBitmap.Dispose();
                    }
                    IntBitmap = new Bitmap(this.Width, this.Height);
                    Graphics g = Graphics.FromImage(IntBitmap);
                    g.PixelOffsetMode = PixelOffsetMode.HighQuality;
                    g.SmoothingMode = SmoothingMode.HighQuality;
                    g.InterpolationMode = InterpolationMode.HighQualityBicubic;

                    TileHelper.DrawBackground(g);

                    Dictionary<int, List<MapObject>> priorityLabels = new Dictionary<int, List<MapObject>>();

                    foreach (MapLayer l in Map.Layers) {
                        // A layer is skipped when it is Off, or when it is in Zoom mode and the
                        // level falls outside its inclusive range; with MinimumZoom 10 and
                        // MaximumZoom 14, level 15 skips it.
                        if (l.Visibility == LayerVisibility.Off || (l.Visibility == LayerVisibility.Zoom && (ZoomLevel < l.MinimumZoom || ZoomLevel > l.MaximumZoom))) continue;
                        MapObjectCollection mapObjects = l.InRectangle(GetRect(), false);
                        // Objects in the view are split into groups, and the group keys are drawn
                        // in descending order.
                        Dictionary<int, MapObjectCollection> byGroups = mapObjects.GetGroupedCollections();
                        List<int> priorities = new List<int>(byGroups.Keys);
                        priorities.Sort();
                        priorities.Reverse();

                        foreach (int priority in priorities) {
                            MapObjectCollection objectCollection = byGroups[priority];
                            foreach (MapObject mo in objectCollection) {
                                try {
                                    mo.DrawLatLong(g, Map);
                                }
                                catch (System.OverflowException) {
                                }

                                if (l.ShowLabels && mo.Label != null) {
                                    LabelStyle ls = mo.Label.Style;
                                    if (ls == null) continue;
                                    // Labels are gathered across all layers by style priority, so
                                    // the overlap test below applies to every layer together.
                                    if (!priorityLabels.ContainsKey(ls.Priority)) priorityLabels[ls.Priority] = new List<MapObject>(1024);
                                    priorityLabels[ls.Priority].Add(mo);
                                }
                            }
                        }
                    }
                    MapObjectRTree labelTree = new MapObjectRTree();

                    List<int> priorities2 = new List<int>(priorityLabels.Keys);
                    priorities2.Sort();
                    priorities2.Reverse();

                    foreach (int p in priorities2) {
                        List<MapObject> labels = priorityLabels[p];
                        for (int i = labels.Count - 1; i >= 0; i--) { //reverse looping in order to get the latest objects to be drawn first
                            DRectangle dR = labels[i].Label.BoundsLatLong(g, labels[i].LabelAnchor, Map);
                            if (labelTree.InRectangle(dR, false).Count == 0) {
                                labelTree.Add(new MapLine(new DPointCollection(new DPoint[] { dR.BottomLeft, dR.TopRight }), null));
                                labels[i].Label.Draw(g);
                            }
                        }
                    }

                    Map.Legend.Draw(g, Map);

                    g.Dispose();

                    // Invalidate marks the control for repaint, and Invoke runs Update on the
                    // control's thread and waits, so Paint copies the new bitmap right away.
                    Map.Invalidate();
                    Map.Invoke(new MethodInvoker(delegate() { Map.Update(); }));
                    if (raise) Map.OnRendered();
                }
            }
            catch (Exception e) {
                string message = e.Message;
            }
        }

        /// <summary>
        /// Renders the whole map into a bitmap of the requested size, with every object of every
        /// visible layer. The background is drawn before the offset is applied, and everything
        /// after it is shifted so that the current screen view sits centered in the bitmap.
        /// </summary>
        internal override Bitmap GetBitmap(Rectangle rect) {
            Bitmap bitmap = new Bitmap(rect.Width, rect.Height);
            Graphics g = Graphics.FromImage(bitmap);

            TileHelper.DrawBackground(g, rect);

            Dictionary<int, List<MapObject>> priorityLabels = new Dictionary<int, List<MapObject>>();

            Matrix oldMatrix = g.Transform.Clone();
            // A 2000-pixel-wide request over a 1000-pixel-wide screen gives an offset of 500.
            double offsetX = rect.Width / 2 - this.Map.CoordinateTransform.ScreenRect.Width / 2;
            double offsetY = rect.Height / 2 - this.Map.CoordinateTransform.ScreenRect.Height / 2;
            g.TranslateTransform((float)offsetX, (float)offsetY);

            foreach (MapLayer l in Map.Layers) {
                if (!l.IsVisible) continue;
                MapObjectCollection mapObjects = l.MapObjects();
                foreach (MapObject mo in mapObjects) {
                    try {
                        mo.DrawLatLong(g, Map);
                    }
                    catch (System.OverflowException) {
                    }
                    if (l.ShowLabels && mo.Label != null) {
                        LabelStyle ls = mo.Label.Style;
                        if (ls == null) continue;
                        if (!priorityLabels.ContainsKey(ls.Priority)) priorityLabels[ls.Priority] = new List<MapObject>(1024);
                        priorityLabels[ls.Priority].Add(mo);
                    }
                }
            }
            MapObjectRTree labelTree = new MapObjectRTree();

            List<int> priorities = new List<int>(priorityLabels.Keys);
            priorities.Sort();
            priorities.Reverse();

            foreach (int p in priorities) {
                List<MapObject> labels = priorityLabels[p];
                for (int i = labels.Count - 1; i >= 0; i--) { //reverse looping in order to get the latest objects to be drawn first
                    DRectangle dR = labels[i].Label.BoundsLatLong(g, labels[i].LabelAnchor, Map);
                    if (labelTree.InRectangle(dR, false).Count == 0) {
                        labelTree.Add(new MapLine(new DPointCollection(new DPoint[] { dR.BottomLeft, dR.TopRight }), null));
                        labels[i].Label.Draw(g);
                    }
                }
            }

            Map.Legend.Draw(g, Map);

            g.Dispose();
            return bitmap;
        }
    }
}
