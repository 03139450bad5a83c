/*
 * Provides the base for map display modes: it holds the owning Map, the drag state, the cursors,
 * redraw suppression, the snap distance, the rendered bitmap and the coordinate transform, and it
 * routes mouse events. A middle-button press starts a drag at once. A left press with the "Select"
 * tool only arms one, and the drag begins on the first move away from the press point. While a
 * drag runs, moves go to Drag rather than to the tool, and the mouse-up restores the cursor and
 * calls DragComplete. Subclasses supply the coordinate conversion, zoom, view and rendering
 * members.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Reflection;
using System.Drawing.Imaging;
using System.IO.Compression;
using System.Xml.Serialization;
using System.Data.OleDb;
using System.Windows.Forms;

namespace RENVAREN.Display {
    /// <summary>
    /// Base class for map rendering types.
    /// </summary>
    public abstract class MapType {
        #region Fields
        #region Protected fields
        //used in Drag
        protected System.Drawing.Point startDragPt;
        /// <summary>
        /// Cursor shown during a drag; prevCursor keeps the cursor to restore when the drag ends.
        /// </summary>
        protected Cursor closedHandCursor;
        protected Cursor prevCursor;
        //used to suppress redraws (such as when doing overlays)
        private bool supressRedraw;
        //set if we are currently moving the map
        protected bool preDraggingMap = false;
        /// <summary>
        /// True while the map is being dragged; while it is set, move, up and click events are not
        /// passed to the tool.
        /// </summary>
        protected bool draggingMap = false;
        //canvas that will contain the drag bitmap
        protected Bitmap dragBitmap = null;
        protected bool realtime = false;
        private int snapDistance = 5;
        #endregion
        #endregion

        #region Constructors
        /// <summary>
        /// Map must be assigned first, because Width, Height and the subclass's Center getter all
        /// read through it.
        /// </summary>
        public MapType(Map m) {
            Map = m;
            // The closed-hand cursor is loaded from an embedded resource stream in this assembly.
            closedHandCursor = new Cursor(Assembly.GetExecutingAssembly().GetManifestResourceStream("RENVAREN.Display.Resources.ClosedHand.cur"));
            supressRedraw = false;
            CoordinateTransform = new TransformCartesian(CoordinateUnit.Meters);
            CoordinateTransform.SetDevice(0, 0, Width, Height);
            CoordinateTransform.SetMapView(Center, 1000.0, Map.WidthCoordinate);
            RedrawRegion = CoordinateTransform.MapRect;
            IntBitmap = new Bitmap(Width, Height);
        }
        #endregion

        #region Protected abstract methods
        internal abstract double Zoom { get; set; }
        internal abstract DPoint Center { get; set; }
        public abstract DSize SnapSize { get; }
        internal abstract DPoint ToMapPoint(System.Drawing.Point location);

        internal abstract void Map_MouseWheel(object sender, MouseEventArgs e);
        internal abstract void PreDrag(MouseEventArgs e);
        internal abstract void Drag(MouseEventArgs e);
        internal abstract void DragComplete(MouseEventArgs e);

        internal abstract void Paint(PaintEventArgs e);

        internal abstract void ZoomOut(MouseEventArgs e, bool mRubberBanding, DPoint mStartPt);
        internal abstract void ZoomIn(MouseEventArgs e, bool mRubberBanding, DPoint mStartPt);
        internal abstract void RenderMap(bool raise = true);
        internal abstract void RenderMap(Graphics g, DRectangle rect, Transform transform);
        internal abstract void SetView(DRectangle rect);
        internal abstract void SetView(DPoint center, double zoom);
        internal abstract DRectangle GetRect();
        #endregion
        #region Protected properties
        /// <summary>
        /// The Map to which this belongs
        /// </summary>
        protected Map Map { get; set; }
        /// <summary>
        /// The current width
        /// </summary>
        protected int Width {
            get { return Map.Width; }
        }
        /// <summary>
        /// the current height
        /// </summary>
        protected int Height {
            get { return Map.Height; }
        }
        /// <summary>
        /// the tool
        /// </summary>
        protected Tool CurrentTool {
            get { return Map.CurrentTool; }
        }
        /// <summary>
        /// the region that needs redrawing
        /// </summary>
        protected DRectangle RedrawRegion { get; set; }
        #endregion
        #region Public properties
        /// <summary>
        /// Clamped to the range 2 to 25 pixels, so 1 is stored as 2 and 40 as 25.
        /// </summary>
        public int SnapDistance {
            get { return snapDistance; }
            set {
                snapDistance = value;
                if (snapDistance < 2) snapDistance = 2;
                if (snapDistance > 25) snapDistance = 25;
            }
        }
        /// <summary>
        /// The transform from map coordinates to the screen
        /// </summary>
        internal Transform CoordinateTransform { get; set; }
        /// <summary>
        /// The bitmap for the ENTIRE Map
        /// </summary>
        public Bitmap IntBitmap {
            get; set;
        }
        /// <summary>
        /// If set will supress all redraws
        /// </summary>
        public virtual bool SupressRedraw {
            get { return supressRedraw; }
            // Clearing the flag immediately performs a full render to catch up on skipped redraws;
            // setting it renders nothing.
            set {
                supressRedraw = value;
                if (!value) RenderMap();
            }
        }
        /// <summary>
        /// Returns true if a drag operation is takinf place, otherwise returns false.
        /// </summary>
        public bool IsDragging {
            get { return draggingMap; }
        }
        #endregion

        #region "Buffer Management"
        /// <summary>
        /// Forces a redraw of the ENTIRE buffer
        /// </summary>
        internal void ReDraw() {
            // Resets the pending region to the whole map rect before the repaint.
            RedrawRegion = CoordinateTransform.MapRect;
            Map.Invalidate();
        }
        internal void AppreanceChanged(DRectangle rect) {
            // Grows the pending region to include rect, so several changes build up into one
            // redraw.
            RedrawRegion = DRectangle.CombineEnvelopes(RedrawRegion, rect);
            Map.Invalidate();
        }
        #endregion

        #region "Event Handling"

        /// <summary>
        /// The press point is recorded for every button, because a move is compared to it before an
        /// armed drag starts. The tool receives the mouse-down even when the middle button starts a
        /// drag.
        /// </summary>
        internal void Map_MouseDown(object sender, MouseEventArgs e) {
            startDragPt = e.Location;
            if (e.Button == MouseButtons.Middle) {
                draggingMap = true;
                prevCursor = Map.Cursor;
                Map.Cursor = closedHandCursor;
                PreDrag(e);
            }
                if (CurrentTool.Name == "Select" && e.Button == MouseButtons.Left) preDraggingMap = true;
                CurrentTool.OnMouseDown(e);
            
        }
        internal virtual void Map_MouseMove(object sender, MouseEventArgs e) {
            // An armed drag becomes real only when the cursor has left the press point and redraws
            // are not suppressed; PreDrag then anchors on this move's location, not on the press
            // point.
            if (preDraggingMap && e.Location != startDragPt && !SupressRedraw) {
                PreDrag(e);
                draggingMap = true;
                prevCursor = Map.Cursor;
                Map.Cursor = closedHandCursor;
                preDraggingMap = false;
            }
            if (draggingMap)
                Drag(e);
            else
                CurrentTool.OnMouseMove(e);
        }

        /// <summary>
        /// The armed state is always cleared; the tool gets the mouse-up only when no drag was
        /// running.
        /// </summary>
        public void Map_MouseUp(object sender, MouseEventArgs e) {
            preDraggingMap = false;
            if (draggingMap) {
                draggingMap = false;
                Map.Cursor = prevCursor;
                DragComplete(e);
            }
            else
                CurrentTool.OnMouseUp(e);
        }
        /// <summary>
        /// Clicks that arrive while a drag is active are not passed to the tool.
        /// </summary>
        internal void Map_Click(object sender, EventArgs e) {
            if (!draggingMap)
                CurrentTool.OnMouseClick(e);
        }

        /// <summary>
        /// By default a resize triggers a full re-render.
        /// </summary>
        internal virtual void SizeChanged() {
                RenderMap();
        }
        #endregion

        /// <summary>
        /// Returns null unless a subclass implements export to a bitmap.
        /// </summary>
        internal virtual Bitmap GetBitmap(Rectangle rect) {
            return null;
        }

        /// <summary>
        /// When the envelope has zero area or already lies within the visible map rect, the map
        /// only recenters and keeps its zoom; otherwise SetView fits the envelope.
        /// </summary>
        internal virtual void ZoomToFitForVisibility(MapPoint mapPoint) {
            DRectangle combined = DRectangle.CombineEnvelopes(DRectangle.Empty, mapPoint.Envelope);
            if (combined.Area == 0 || DRectangle.ContainedRectangle(Map.CoordinateTransform.MapRect, combined))
                Center = combined.Center;
            else
                SetView(combined);
        }
        internal virtual void ZoomToFitForVisibility(MapLine mapLine) {
            DRectangle combined = DRectangle.CombineEnvelopes(DRectangle.Empty, mapLine.Envelope);
            if (combined.Area == 0 || DRectangle.ContainedRectangle(Map.CoordinateTransform.MapRect, combined))
                Center = combined.Center;
            else
                SetView(combined);
        }
    }
}
