using System.Drawing;
using System.IO;
using RENVAREN.Display;
using Xunit;

namespace RENVAREN.Tests
{
	public class DxfTests
	{
		[Fact]
		public void DxfFileOpensAsMapLayerWithItsObjectsAtTheirCoordinates()
		{
			// Layer ROADS is red; the block's line is ByBlock, so it takes the blue of its insert
			string[] groups = {
				"0", "SECTION", "2", "TABLES", "0", "TABLE", "2", "LAYER", "0", "LAYER", "2", "ROADS", "62", "1", "0", "ENDTAB", "0", "ENDSEC",
				"0", "SECTION", "2", "BLOCKS", "0", "BLOCK", "2", "POLE", "10", "0", "20", "0",
				"0", "LINE", "8", "0", "62", "0", "10", "0", "20", "0", "11", "1", "21", "0", "0", "ENDBLK", "0", "ENDSEC",
				"0", "SECTION", "2", "ENTITIES",
				"0", "LINE", "8", "ROADS", "10", "0", "20", "0", "11", "10", "21", "5",
				"0", "LWPOLYLINE", "8", "ROADS", "70", "0", "10", "1", "20", "1", "10", "4", "20", "1", "10", "4", "20", "6",
				"0", "TEXT", "10", "2", "20", "3", "40", "0.5", "1", "Main St",
				"0", "INSERT", "2", "POLE", "62", "5", "10", "20", "20", "10", "41", "2", "42", "2", "50", "90",
				"0", "ENDSEC", "0", "EOF" };
			string file = Path.Combine(Path.GetTempPath(), "renvaren-test.dxf");
			File.WriteAllLines(file, groups);
			MapLayer layer = new MapLayer();
			MapReader.Read(file, layer);

			MapObjectCollection objects = layer.MapObjects();
			Assert.Equal(4, objects.Count);
			MapLine line = (MapLine)objects[0], poly = (MapLine)objects[1], pole = (MapLine)objects[3];
			MapText text = (MapText)objects[2];
			Assert.Equal(new DPoint(10, 5), line.Points[1]);
			Assert.Equal(Color.Red.ToArgb(), line.Style.Color.ToArgb());
			Assert.Equal(3, poly.Points.Count);
			Assert.Equal(new DPoint(4, 6), poly.Points[2]);
			Assert.Equal("Main St", text.Text);
			// The text anchor sits a quarter of the height below the insertion point
			Assert.Equal(3 - 0.5 / 4, text.Point.Y, 6);
			// The block line (0,0)-(1,0), scaled by 2 and turned 90 degrees, runs up from the insertion point
			Assert.Equal(20, pole.Points[1].X, 6);
			Assert.Equal(12, pole.Points[1].Y, 6);
			Assert.Equal(Color.Blue.ToArgb(), pole.Style.Color.ToArgb());

			// An arc across 0 degrees, a point inside a block, and a square solid (corners stored 1, 2, 4, 3)
			File.WriteAllLines(file, new[] {
				"0", "SECTION", "2", "BLOCKS", "0", "BLOCK", "2", "MARK", "10", "0", "20", "0",
				"0", "POINT", "10", "1", "20", "0", "0", "ENDBLK", "0", "ENDSEC",
				"0", "SECTION", "2", "ENTITIES",
				"0", "ARC", "10", "0", "20", "0", "40", "1", "50", "350", "51", "10",
				"0", "INSERT", "2", "MARK", "10", "20", "20", "10",
				"0", "SOLID", "10", "0", "20", "0", "11", "1", "21", "0", "12", "0", "22", "1", "13", "1", "23", "1",
				"0", "ENDSEC", "0", "EOF" });
			layer = new MapLayer();
			MapReader.Read(file, layer);
			objects = layer.MapObjects();
			MapLine arc = (MapLine)objects[0];
			Assert.True(arc.Points.Count > 3);
			Assert.All(arc.Points, p => Assert.True(p.X > 0.98));
			Assert.Equal(new DPoint(21, 10), ((MapPoint)objects[1]).Point);
			Assert.Equal(new DPoint(1, 1), ((MapPolygon)objects[2]).Rings[0][2]);
		}
	}
}
