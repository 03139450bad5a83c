/*
 * Renders map objects to an off-screen bitmap and checks pixel colours near the screen positions
 * that the map's coordinate transform gives, drives the view and tools by invoking the control's
 * protected mouse handlers, and checks the shapefile reader and the tile cache against a
 * hand-written file and a local tile server. Each test builds its own map from NewMap, so no state
 * carries from one test to another.
 */
using System;
using System.Drawing;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using RENVAREN.Display;
using Xunit;

namespace RENVAREN.Tests
{
	public class DisplayTests
	{
		/// <summary>
		/// A 200 pixel square view, 200 map units wide and centred on the origin, so one unit is
		/// one pixel and map (0,0) lands at pixel (100,100).
		/// </summary>
		private static Map NewMap()
		{
			Map map = new Map();
			map.Size = new Size(200, 200);
			map.BackColor = Color.White;
			map.SetView(new DPoint(0, 0), 200);
			return map;
		}

		/// <summary>
		/// Sends a mouse event through the control, as Windows Forms would
		/// </summary>
		private static void Mouse(Map map, string handler, Point p)
		{
			// The handlers are protected on Control, so they are found there by name; Invoke
			// dispatches virtually and so reaches the Map's overrides.
			typeof(Control).GetMethod(handler, BindingFlags.Instance | BindingFlags.NonPublic)
				.Invoke(map, new object[] { new MouseEventArgs(MouseButtons.Left, 1, p.X, p.Y, 0) });
		}

		/// <summary>
		/// Scans the (2r+1) by (2r+1) square around p, skipping pixels off the bitmap, and stops at
		/// the first match; radius 4 checks up to 81 pixels.
		/// </summary>
		private static bool HasColor(Bitmap bmp, Point p, int radius, Func<Color, bool> match)
		{
			for (int x = p.X - radius; x <= p.X + radius; x++)
				for (int y = p.Y - radius; y <= p.Y + radius; y++)
					if (x >= 0 && y >= 0 && x < bmp.Width && y < bmp.Height && match(bmp.GetPixel(x, y)))
						return true;
			return false;
		}

		[Fact]
		public void MapDrawsPointsAndLinesWhereTheirCoordinatesSay()
		{
			Map map = NewMap();
			MapLayer layer = new MapLayer();
			MapPoint point = new MapPoint(new DPoint(40, 40), new PointStyle(FontFamily.GenericSansSerif.Name, 20, (short)'#', Color.Red));
			LabelStyle labelStyle = new LabelStyle();
			labelStyle.MaximumZoom = 1000;
			// The yellow label background is what the label checks below look for.
			labelStyle.BackColor = Color.Yellow;
			point.Label = new MapLabel("Node 1", labelStyle);
			layer.Add(point);
			layer.Add(new MapLine(new DPointCollection(new DPoint(-80, -50), new DPoint(80, -50)), new LineStyle(3, null, Color.Blue)));
			map.Layers.Add(layer);

			Bitmap bmp = new Bitmap(200, 200);
			using (Graphics g = Graphics.FromImage(bmp))
				map.RenderMap(g, map.CoordinateTransform.MapRect, map.CoordinateTransform);

			// Y up: the point lies up and right of the centre, the line below it
			Point pt = map.GetLocationForCoordinates(new DPoint(40, 40));
			Point onLine = map.GetLocationForCoordinates(new DPoint(0, -50));
			// x = 100 + 40 = 140 and y = 100 − 40 = 60, since screen y grows downward while map y
			// grows upward.
			Assert.Equal(new Point(140, 60), pt);
			Assert.True(HasColor(bmp, pt, 4, c => c.R > 150 && c.G < 100 && c.B < 100));
			Assert.True(HasColor(bmp, onLine, 1, c => c.B > 150 && c.R < 100));
			// The label sits up and right of its point
			Assert.True(HasColor(bmp, new Point(pt.X + 30, pt.Y - 30), 25, c => c.R > 200 && c.G > 200 && c.B < 50));
			// The mirrored box down and left of the point must hold no yellow, so the label is not
			// simply centred on its point.
			Assert.False(HasColor(bmp, new Point(pt.X - 30, pt.Y + 30), 25, c => c.R > 200 && c.G > 200 && c.B < 50));
			// Pixel (60,100) is map (−40,0), clear of the point, the label and the line at pixel
			// row 150, so it keeps the white background.
			Assert.Equal(Color.White.ToArgb(), bmp.GetPixel(60, 100).ToArgb());
		}

		[Fact]
		public void PolygonWithNoStyleOffALayerDrawsWithTheDefaultStyles()
		{
			Map map = NewMap();
			MapPolygon polygon = new MapPolygon();
			polygon.Rings.Add(new DPointCollection(new[] { new DPoint(-20, -20), new DPoint(20, -20), new DPoint(20, 20), new DPoint(-20, 20) }));
			Bitmap bmp = new Bitmap(200, 200);
			using (Graphics g = Graphics.FromImage(bmp))
				polygon.Draw(g, map.CoordinateTransform, null, DrawingPhase.None);
			// The square spans pixels 80 to 120, so the centre pixel is inside it and must carry
			// the default region colour.
			Assert.Equal(new RegionStyle().ForeColor.ToArgb(), bmp.GetPixel(100, 100).ToArgb());

			// A text with no style off a layer draws in the default text style too.
			MapText text = new MapText("Aa", new DPoint(0, 0), null, 20);
			// No assert follows; the test only needs this draw to finish without throwing.
			using (Graphics g = Graphics.FromImage(bmp))
				text.Draw(g, map.CoordinateTransform, null, DrawingPhase.None);
		}

		[Fact]
		public void SetViewZoomAndPanChangeTheViewExtent()
		{
			Map map = NewMap();
			int viewChanges = 0;
			map.ViewChanged += delegate { viewChanges++; };

			// The asserts check that the full 400 unit width is shown and that the view is centred
			// at y 50.
			map.SetView(new DRectangle(0, 0, 400, 100));
			DRectangle r = map.GetRectangle();
			Assert.Equal(0, r.Left, 0);
			Assert.Equal(400, r.Right, 0);
			Assert.Equal(50, r.Center.Y, 0);

			// A click with the zoom-in tool halves the width around the clicked point
			map.CurrentToolName = "ZoomIn";
			Point click = map.GetLocationForCoordinates(new DPoint(100, 50));
			// A press and release at the same pixel count as one zoom-in click.
			Mouse(map, "OnMouseDown", click);
			Mouse(map, "OnMouseUp", click);
			r = map.GetRectangle();
			// The width goes from 400 to 200, about the clicked map point (100,50).
			Assert.Equal(200, r.Width, 0);
			Assert.InRange(r.Center.X, 98, 102);

			// Dragging 50 pixels to the right moves the view 50 pixels (50 map units) left
			map.CurrentToolName = "Drag";
			// After the zoom, 200 units span 200 pixels, so the 50 pixel drag is 50 units; the
			// range allows one unit of rounding.
			double x = map.Center.X;
			Mouse(map, "OnMouseDown", new Point(100, 100));
			Mouse(map, "OnMouseMove", new Point(150, 100));
			Mouse(map, "OnMouseUp", new Point(150, 100));
			Assert.InRange(map.Center.X, x - 51, x - 49);
			// One change each from SetView, the zoom click and the drag.
			Assert.Equal(3, viewChanges);
		}

		[Fact]
		public void ToolsSelectObjectsAndReportClicks()
		{
			Map map = NewMap();
			MapLayer layer = new MapLayer();
			MapPoint node = new MapPoint(new DPoint(40, 40));
			layer.Add(node);
			map.Layers.Add(layer);
			int selectionChanges = 0;
			map.SelectionChanged += delegate { selectionChanges++; };

			map.CurrentToolName = "Select";
			// Map (42,38) is two pixels right of and two below the node, close enough for the
			// click to hit it.
			Point near = map.GetLocationForCoordinates(new DPoint(42, 38));
			Mouse(map, "OnMouseDown", near);
			Mouse(map, "OnMouseUp", near);
			Assert.True(node.Selected);
			Assert.Same(node, Assert.Single(map.SelectedObjects));
			Assert.True(selectionChanges > 0);

			// A click elsewhere clears the selection
			Mouse(map, "OnMouseDown", new Point(10, 190));
			Mouse(map, "OnMouseUp", new Point(10, 190));
			Assert.Empty(map.SelectedObjects);

			// A placement tool reports the clicked map coordinate
			PointToolEventArgs clicked = null;
			map.PointToolClicked += (s, e) => clicked = e;
			map.AddTool("Node", CustomToolType.Placement, Cursors.Cross);
			map.CurrentToolName = "Node";
			Mouse(map, "OnMouseDown", new Point(150, 50));
			// OnClick is invoked directly because calling the handlers by reflection never makes
			// Windows Forms raise a click; pixel (150,50) is map (50,50) on this one-to-one view.
			typeof(Control).GetMethod("OnClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(map, new object[] { EventArgs.Empty });
			Assert.Equal("Node", clicked.Name);
			Assert.Equal(50, clicked.MapPoint.X, 0);
			Assert.Equal(50, clicked.MapPoint.Y, 0);
		}

		[Fact]
		public void TextStyleDialogKeepsEveryFontFlagAndAZeroSize()
		{
			FontStyle flags = FontStyle.Bold | FontStyle.Italic | FontStyle.Underline;
			using (FrmTextStyle text = new FrmTextStyle())
			{
				text.Style = new TextStyle("Arial", 12, Color.Black, flags);
				Assert.Equal(flags, text.Style.Style);
				// The size box goes down to 0; the style must still give a font
				((NumericUpDown)typeof(FrmTextStyle).GetField("udSize", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(text)).Value = 0;
				Assert.True(text.Style.Font.Size > 0);
			}
		}

		/// <summary>
		/// Shapefile header and record-header integers are big-endian, while BitConverter and
		/// BinaryWriter use the machine's order, little-endian on x86 and x64, hence the reversal.
		/// </summary>
		private static void WriteBigEndian(BinaryWriter w, int v)
		{
			byte[] b = BitConverter.GetBytes(v);
			Array.Reverse(b);
			w.Write(b);
		}

		[Fact]
		public void ShapeFileLoadsAsBackgroundLayer()
		{
			string file = Path.Combine(Path.GetTempPath(), "display_test_" + Guid.NewGuid().ToString("N") + ".shp");
			using (BinaryWriter w = new BinaryWriter(File.Create(file)))
			{
				// File code 9994, five unused ints, then the file length, written as 0; version
				// 1000 and shape type 3 (polyline) are little-endian, and eight zero doubles fill
				// the bounding box, making the 100 byte header.
				WriteBigEndian(w, 9994);
				for (int i = 0; i < 5; i++) w.Write(0);
				WriteBigEndian(w, 0);
				w.Write(1000); w.Write(3);
				for (int i = 0; i < 8; i++) w.Write(0.0);
				// record 1: a point
				WriteBigEndian(w, 1); WriteBigEndian(w, 10);
				w.Write(1); w.Write(5.0); w.Write(6.0);
				// record 2: a polyline of two parts
				WriteBigEndian(w, 2); WriteBigEndian(w, 0);
				// A polyline record: bounding box, 2 parts, 4 points, parts starting at points 0
				// and 2, then the x,y pairs; the two parts become two lines, so the layer counts 3
				// objects.
				w.Write(3);
				for (int i = 0; i < 4; i++) w.Write(0.0);
				w.Write(2); w.Write(4); w.Write(0); w.Write(2);
				foreach (double v in new double[] { 0, 0, 10, 0, 10, 10, 20, 30 }) w.Write(v);
			}
			MapLayer layer = new MapLayer();
			try
			{
				// The finally deletes the temporary file even when reading throws.
				MapReader.Read(file, layer);
			}
			finally
			{
				File.Delete(file);
			}
			Map map = NewMap();
			map.Layers.Insert(0, layer);

			Assert.Equal(3, layer.Count);
			MapPoint pt = Assert.IsType<MapPoint>(layer.MapObjects()[0]);
			Assert.Equal(new DPoint(5, 6), pt.Point);
			Assert.Equal(1, pt.ID);
			MapLine second = Assert.IsType<MapLine>(layer.MapObjects()[2]);
			Assert.Equal(2, second.ID);
			Assert.Equal(new DPoint(20, 30), second.Points[1]);
			Assert.Same(map, layer.Map);
			Assert.Equal(new DRectangle(0, 0, 20, 30), map.Envelope);
		}

		[Fact]
		public void TileManagerFetchesTilesIntoItsCache()
		{
			// Port 0 lets the system pick a free port; the listener is stopped so the tile server
			// can bind it.
			TcpListener free = new TcpListener(IPAddress.Loopback, 0);
			free.Start();
			string url = "http://127.0.0.1:" + ((IPEndPoint)free.LocalEndpoint).Port + "/";
			free.Stop();
			string cache = Path.Combine(Path.GetTempPath(), "display_tiles_" + Guid.NewGuid().ToString("N"));
			using (new TileServer.TileServer(url))
			{
				TileManagerAsync tiles = new TileManagerAsync(url, cache);
				ManualResetEvent done = new ManualResetEvent(false);
				tiles.DownloadTileComplete += delegate { done.Set(); };

				// Column 9 of zoom 3 wraps round to column 1; the first ask starts the download
				Assert.Null(tiles.GetTile(3, 9, 2, true).Picture);
				// Waits at most 20 seconds for the download to finish.
				Assert.True(done.WaitOne(20000));
				Tile tile = tiles.GetTile(3, 9, 2, false);
				Assert.Equal(256, tile.Picture.Width);
				Assert.Equal(9, tile.X);
				Assert.True(File.Exists(Path.Combine(cache, "3", "1", "2.png")));
				// Row 8 is outside rows 0 to 7 of zoom 3, so no tile is returned at all.
				Assert.Null(tiles.GetTile(3, 0, 8, true));
			}
			Directory.Delete(cache, true);
		}
	}
}
