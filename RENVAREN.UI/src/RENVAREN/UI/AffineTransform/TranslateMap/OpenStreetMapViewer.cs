/*
 * Draws a map control by asking the shared tile manager, on each paint, for every tile the control
 * spans around the center coordinate and drawing the ones already loaded, then the overlay lines
 * and marker icons placed through ToScreen. Missing tiles are fetched in the background, and the
 * manager's completion event is passed back to the UI thread to repaint. Pointer moves and button
 * releases become coordinates through ToCoordinate, and the wheel steps the zoom one level at a
 * time within 1 to 18. ToScreen, ToCoordinate and OnPaint all measure from the middle of the
 * control at 256 pixels per tile.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using RENVAREN.Display;

namespace RENVAREN.UI.AffineTransform.TranslateMap
{
	/// <summary>
	/// A marker drawn on the viewer at a longitude (X) / latitude (Y) coordinate.
	/// </summary>
	public class OverlayItem
	{
		public PointF Coord { get; set; }
		public Image Icon { get; set; }
		/// <summary>The icon pixel that sits on the coordinate.</summary>
		public Point Offset { get; set; }
		public string Name { get; set; }
	}

	/// <summary>
	/// Shows OpenStreetMap tiles around a center coordinate with marker and line overlays.
	/// Reports the coordinate under the pointer while it moves (CoordinatePointed) and where a button
	/// is released (CoordinateClicked); the wheel zooms.
	/// </summary>
	public class OpenStreetMapViewer : Control
	{
		public delegate void CoordinateHandler(PointF coord);

		public event CoordinateHandler CoordinateClicked;
		public event CoordinateHandler CoordinatePointed;

		/// <summary>
		/// Static, so all viewers share one memory cache and one set of pending downloads; the
		/// first viewer constructed creates it.
		/// </summary>
		private static TileManagerAsync tileManager;
		private List<OverlayItem> overlayItems = new List<OverlayItem>();
		private List<OverlayLine> overlayLines = new List<OverlayLine>();
		private PointF centerCoord;
		private int zoom = 1;

		public OpenStreetMapViewer()
		{
			DoubleBuffered = true;
			if (tileManager == null)
				tileManager = new TileManagerAsync("http://tile.openstreetmap.org/", "Tiles");
			// Every viewer subscribes to the shared manager, so one finished download repaints all
			// live viewers; Dispose removes the handler again.
			tileManager.DownloadTileComplete += TileArrived;
		}

		public List<OverlayItem> OverlayItems { get { return overlayItems; } }
		public List<OverlayLine> OverlayLines { get { return overlayLines; } }

		/// <summary>Longitude (X) and latitude (Y) shown at the middle of the control.</summary>
		public PointF CenterCoord
		{
			get { return centerCoord; }
			set { centerCoord = value; Invalidate(); }
		}

		/// <summary>Tile zoom level, 1 to 18.</summary>
		public int Zoom
		{
			get { return zoom; }
			// Clamped, so setting 20 gives 18 and 0 gives 1; the control then repaints at the new
			// level.
			set { zoom = Math.Max(1, Math.Min(18, value)); Invalidate(); }
		}

		public BorderStyle BorderStyle { get; set; }
		public string CSS { get; set; }
		public Keys MarkModifiers { get; set; }
		public Keys MoveModifiers { get; set; }

		/// <summary>
		/// Adding does not repaint, unlike the Clear methods; call RenderMap after a batch of
		/// additions.
		/// </summary>
		public void AddOverlayItem(OverlayItem item) { overlayItems.Add(item); }
		public void AddOverlayLine(OverlayLine line) { overlayLines.Add(line); }
		public void ClearOverlayItems() { overlayItems.Clear(); Invalidate(); }
		public void ClearOverlayLines() { overlayLines.Clear(); Invalidate(); }

		public OverlayItem GetItem(string name)
		{
			return overlayItems.Find(i => i.Name == name);
		}

		public OverlayLine GetLine(string name)
		{
			return overlayLines.Find(l => l.Name == name);
		}

		/// <summary>Moves every marker and line vertex by the given offset (degrees).</summary>
		public void RelocatePoints(float xMod, float yMod)
		{
			foreach (OverlayItem item in overlayItems)
				item.Coord = new PointF(item.Coord.X + xMod, item.Coord.Y + yMod);
			foreach (OverlayLine line in overlayLines)
				for (int i = 0; i < line.PointList.Count; i++)
					line.PointList[i] = new PointF(line.PointList[i].X + xMod, line.PointList[i].Y + yMod);
		}

		public void RenderMap()
		{
			Invalidate();
		}

		/// <summary>The control pixel of a coordinate.</summary>
		public PointF ToScreen(PointF coord)
		{
			DPoint c = TileCoordinatesConverter.GetTileIndex(zoom, new DPoint(centerCoord.X, centerCoord.Y));
			DPoint t = TileCoordinatesConverter.GetTileIndex(zoom, new DPoint(coord.X, coord.Y));
			// Tile-index difference times 256, offset from the control's middle: a coordinate 0.5
			// tile right of center in a 400-pixel-wide control lands at 0.5 * 256 + 200 = 328.
			return new PointF((float)((t.X - c.X) * 256 + Width / 2.0), (float)((t.Y - c.Y) * 256 + Height / 2.0));
		}

		/// <summary>The coordinate at a control pixel.</summary>
		public PointF ToCoordinate(Point location)
		{
			DPoint c = TileCoordinatesConverter.GetTileIndex(zoom, new DPoint(centerCoord.X, centerCoord.Y));
			// Runs the ToScreen arithmetic backwards: pixel X 328 in a 400-pixel-wide control
			// gives tile index c.X + (328 - 200) / 256 = c.X + 0.5, which is then turned back into
			// a coordinate.
			DPoint p = TileCoordinatesConverter.GetCoordinates(zoom, new DPoint(c.X + (location.X - Width / 2.0) / 256, c.Y + (location.Y - Height / 2.0) / 256));
			return new PointF((float)p.X, (float)p.Y);
		}

		private void TileArrived(object sender, EventArgs e)
		{
			// The event is raised on a thread-pool thread; BeginInvoke posts Invalidate to the UI
			// thread, and it needs a created handle, so a viewer not yet shown or already disposed
			// is skipped.
			if (IsHandleCreated && !IsDisposed)
				BeginInvoke(new MethodInvoker(Invalidate));
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			Graphics g = e.Graphics;
			g.Clear(Color.White);
			DPoint c = TileCoordinatesConverter.GetTileIndex(zoom, new DPoint(centerCoord.X, centerCoord.Y));
			// Half the width in tiles is Width / 512: with Width 600 and c.X 10.3 this gives x0 =
			// floor(9.13) = 9 and x1 = floor(11.47) = 11, so tiles 9 to 11 are drawn.
			int x0 = (int)Math.Floor(c.X - Width / 512.0), x1 = (int)Math.Floor(c.X + Width / 512.0);
			int y0 = (int)Math.Floor(c.Y - Height / 512.0), y1 = (int)Math.Floor(c.Y + Height / 512.0);
			for (int x = x0; x <= x1; x++)
				for (int y = y0; y <= y1; y++)
				{
					// Requests download of each missing tile; rows outside the world come back
					// null and are skipped, columns wrap, and a tile without a picture leaves the
					// white background.
					Tile tile = tileManager.GetTile(zoom, x, y, true);
					if (tile != null && tile.Picture != null)
						g.DrawImage(tile.Picture, (float)((x - c.X) * 256 + Width / 2.0), (float)((y - c.Y) * 256 + Height / 2.0), 256, 256);
				}
			foreach (OverlayLine line in overlayLines)
				if (line.PointList.Count > 1)
					g.DrawLines(line.LinePen, line.PointList.ConvertAll(p => ToScreen(p)).ToArray());
			foreach (OverlayItem item in overlayItems)
			{
				if (item.Icon == null) continue;
				PointF p = ToScreen(item.Coord);
				// Shifting by Offset puts that icon pixel on the coordinate rather than the icon's
				// top-left corner.
				g.DrawImage(item.Icon, p.X - item.Offset.X, p.Y - item.Offset.Y, item.Icon.Width, item.Icon.Height);
			}
			if (BorderStyle != BorderStyle.None)
				ControlPaint.DrawBorder(g, ClientRectangle, Color.Gray, ButtonBorderStyle.Solid);
		}

		protected override void OnMouseMove(MouseEventArgs e)
		{
			if (CoordinatePointed != null)
				CoordinatePointed(ToCoordinate(e.Location));
			base.OnMouseMove(e);
		}

		protected override void OnMouseUp(MouseEventArgs e)
		{
			if (CoordinateClicked != null)
				CoordinateClicked(ToCoordinate(e.Location));
			base.OnMouseUp(e);
		}

		protected override void OnMouseWheel(MouseEventArgs e)
		{
			// Math.Sign turns any wheel delta into one level; going through Zoom clamps and
			// repaints.
			Zoom = zoom + Math.Sign(e.Delta);
			base.OnMouseWheel(e);
		}

		protected override void Dispose(bool disposing)
		{
			// Without this the static manager's event would keep calling TileArrived on a disposed
			// control.
			if (disposing && tileManager != null)
				tileManager.DownloadTileComplete -= TileArrived;
			base.Dispose(disposing);
		}
	}
}
