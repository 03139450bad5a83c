/*
 * Reads a binary shape file into a MapLayer. The 100-byte file header is parsed first. Each record
 * then has a big-endian header and a little-endian shape type, and that type picks the reader for
 * points, line strings, polygons or multipoints. All the readers advance one shared BinaryReader,
 * so where one record's reading stops is where the next record header is read; contentLength is
 * never used to skip. CheckCounts and CheckParts test counts and part offsets before arrays are
 * sized or points are read.
 */
using System;
using System.IO;
using RENVAREN.Util;

namespace RENVAREN.Display
{
	class SHPReader : ReaderBase
	{
		/// <summary>
		/// Point content is X then Y as doubles, and the record number becomes the point's ID.
		/// </summary>
		private void ReadPointData(int id, MapLayer destLayer, BinaryReader reader)
		{
			double n01, n02;
			MapPoint mapPoint = new MapPoint();
			n01 = reader.ReadDouble();
			n02 = reader.ReadDouble();
			mapPoint.Point = new DPoint(n01, n02);
			mapPoint.ID = id;
			destLayer.Add(mapPoint);
		}

		private void ReadLineStringData(int id, MapLayer destLayer, BinaryReader reader)
		{
			double xMin, yMin, xMax, yMax;
			int i, num_Parts, numPoints;
			int[] parts;
			MapLine mapLine = new MapLine();

			// The bounding box is read only to move the stream past it; its values are not used.
			xMin = reader.ReadDouble();
			yMin = reader.ReadDouble();
			xMax = reader.ReadDouble();
			yMax = reader.ReadDouble();
			num_Parts = reader.ReadInt32();
			numPoints = reader.ReadInt32();
			CheckCounts(reader, num_Parts, numPoints);
			parts = new int[num_Parts];

			for (i = 0; i < num_Parts; i++)
				parts[i] = reader.ReadInt32();
			CheckParts(parts, numPoints);

			double xval, yval;
			for (int part = 0; part < num_Parts; part++)
			{
				mapLine = new MapLine();
				mapLine.ID = id;
				// A part runs from its start offset to the next part's start, and the last part
				// runs to numPoints; parts {0,3} with numPoints 5 give parts of 3 and 2 points,
				// each its own MapLine with the record's ID.
				for (i = parts[part]; i < (part < num_Parts - 1 ? parts[part + 1] : numPoints); i++)
				{
					xval = reader.ReadDouble();
					yval = reader.ReadDouble();
					mapLine.Points.Add(new DPoint(xval,yval));
				}
				// An empty part gets an origin point, which the next line then duplicates, so
				// every added line has at least two points.
				if (mapLine.Points.Count == 0) mapLine.Points.Add(new DPoint(0,0));
				if (mapLine.Points.Count == 1) mapLine.Points.Add(mapLine.Points[0]);
				destLayer.Add(mapLine);
			}
		}

		private void ReadPolygonData(int id, MapLayer destLayer, BinaryReader reader)
		{
			double xMin = reader.ReadDouble();
			double yMin = reader.ReadDouble();
			double xMax = reader.ReadDouble();
			double yMax = reader.ReadDouble();

			int num_Parts = reader.ReadInt32();
			int numPoints = reader.ReadInt32();
			CheckCounts(reader, num_Parts, numPoints);
			int[] parts = new int[num_Parts];

			int i;
			for (i = 0; i < num_Parts; i++)
				parts[i] = reader.ReadInt32();
			CheckParts(parts, numPoints);

			double xval, yval;
			DPointCollection ring;
			int num;
			MapPolygon mapPoly = new MapPolygon();
			mapPoly.ID = id;
			for (i = 0; i < num_Parts; i++)
			{
				// num only sizes the ring; the loop below decides how many points are actually
				// read.
				num = (i == num_Parts - 1 ? numPoints - parts[i] : parts[i + 1] - parts[i]);
				ring = new DPointCollection(num);
				// The bounds give the same ranges as line-string parts, but all rings go into one
				// MapPolygon.
				for (int k = parts[i]; k < numPoints && !(i < num_Parts - 1 && k == parts[i + 1]); k++)
				{
					xval = reader.ReadDouble();
					yval = reader.ReadDouble();
					ring.Add(new DPoint(xval, yval));
				}
				mapPoly.Rings.Add(ring);
			}
			destLayer.Add(mapPoly);
		}

		private void ReadMultipointData(int id, MapLayer destLayer, BinaryReader reader)
		{
			double xMin = reader.ReadDouble();
			double yMin = reader.ReadDouble();
			double xMax = reader.ReadDouble();
			double yMax = reader.ReadDouble();
			double xval, yval;
			int numPoints = reader.ReadInt32();
			// Multipoint records have no parts array, so zero parts are checked; each point
			// becomes its own MapPoint sharing the record ID.
			CheckCounts(reader, 0, numPoints);
			for (int i = 0; i < numPoints; i++)
			{
				xval = reader.ReadDouble();
				yval = reader.ReadDouble();
				MapPoint mapPoint = new MapPoint();
				mapPoint.ID = id;
				mapPoint.Point = new DPoint(xval, yval);
				destLayer.Add(mapPoint);
			}
		}
		private static void CheckCounts(BinaryReader reader, int numParts, int numPoints)
		{
			// Each part index needs 4 bytes and each point 16 (two doubles); 2 parts and 10 points
			// need 168 bytes left in the stream. The long casts stop the products overflowing int.
			long remaining = reader.BaseStream.Length - reader.BaseStream.Position;
			if (numParts < 0 || numPoints < 0 || (long)numParts * 4 + (long)numPoints * 16 > remaining)
				throw new InvalidDataException("Invalid part or point count in shape record");
		}

		private static void CheckParts(int[] parts, int numPoints)
		{
			for (int i = 0; i < parts.Length; i++)
			{
				// Offsets must lie in 0..numPoints and never decrease, so no part range has
				// negative length.
				if (parts[i] < 0 || parts[i] > numPoints || (i > 0 && parts[i] < parts[i - 1]))
					throw new InvalidDataException("Invalid part index in shape record");
			}
		}

		private static int ReadBigEndianInt32(BinaryReader reader)
		{
			byte[] buffer = reader.ReadBytes(4);
			byte[] b = new byte[4];
			// The four bytes are reversed before BitConverter decodes them, which gives the stored
			// big-endian value on a little-endian host.
			for (int i = 0; i < 4; i++) b[i] = buffer[3 - i];
			return BitConverter.ToInt32(b, 0);
		}

		public override void Read(string fileName, MapLayer destLayer, ProgressTracker progress)
		{
			int num = 0;
			string opText = "Reading " + Path.GetFileNameWithoutExtension(fileName);
			FileStream fs = new FileStream(fileName, FileMode.Open, FileAccess.Read);
			BinaryReader reader = new BinaryReader(fs);
			try
			{

			// get shape header information
			ShapeHeader mainHeader = new ShapeHeader(reader);

			// get shape records
			RecordHeader recordHeader;

			while (reader.BaseStream.Position < reader.BaseStream.Length)
			{
				recordHeader = new RecordHeader(reader);
				int num2 = reader.ReadInt32();
				switch (num2)
				{
					// A type 0 record has no content after its type, so nothing more is read,
					// though it still counts toward progress.
					case 0:
						break;
					case 1: //Point
						ReadPointData(recordHeader.recordNumber, destLayer, reader);
						break;
					case 3: //LineString
						ReadLineStringData(recordHeader.recordNumber, destLayer, reader);
						break;
					case 5: //Polygon
						ReadPolygonData(recordHeader.recordNumber, destLayer, reader);
						break;
					case 8: //Multipoint
						ReadMultipointData(recordHeader.recordNumber, destLayer, reader);
						break;
					default:
						throw new NotSupportedException("Unknown shape type found in file");
				}
				num++;
				// Progress is reported every 100 records as the percentage of the file consumed;
				// position 500 of 2000 gives 25.
				if (progress != null && num % 100 == 0)
					progress.SetProgress(string.Format("{0} - {1} read", opText, num), (((float)fs.Position / fs.Length) * 100.0f));
			}
			}
			finally
			{
				reader.Close();
				fs.Close();
			}
		}

		/// <summary>
		/// Reads exactly 100 bytes: the file code and length are big-endian, the rest
		/// little-endian, and 20 and 32 bytes are skipped; Read keeps none of these values.
		/// </summary>
		private class ShapeHeader
		{
			public int fileCode;
			public int fileLen;
			public int version;
			public int shapeType;
			public double xMin;
			public double yMin;
			public double xMax;
			public double yMax;

			public ShapeHeader(BinaryReader reader)
			{
				fileCode = ReadBigEndianInt32(reader);
				reader.ReadBytes(20);
				fileLen = ReadBigEndianInt32(reader);

				version = reader.ReadInt32();
				shapeType = reader.ReadInt32();

				xMin = reader.ReadDouble();
				yMin = reader.ReadDouble();
				xMax = reader.ReadDouble();
				yMax = reader.ReadDouble();
				reader.ReadBytes(32);
			}
		}

		private class RecordHeader
		{
			public int recordNumber;
			public int contentLength;

			/// <summary>
			/// Both 4-byte fields are big-endian.
			/// </summary>
			public RecordHeader(BinaryReader reader)
			{
				recordNumber = ReadBigEndianInt32(reader);
				contentLength = ReadBigEndianInt32(reader);
			}
		}
	}
}
