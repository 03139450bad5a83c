/*
 * Converts longitude and latitude in degrees to fractional Web Mercator tile indices at a zoom
 * level and back, with 2^zoom tiles along each axis.
 */
using System;
using System.Drawing;
using RENVAREN.Display;

namespace Syratec.AffineTransform.Plugin
{
	internal  static class TileCoordinatesConverter
	{
		
		public static PointF GetTileIndex(int zoom,PointF coordinates)
		{

			// Example: zoom 1 and longitude 0 give (0+180)/360*2 = 1, the midpoint.
			float x = Convert.ToSingle(( coordinates.X + 180.0) / 360.0 * (1 << zoom));
			float y = Convert.ToSingle((1 - Math.Log(Math.Tan(coordinates.Y * Math.PI / 180) + 1 / Math.Cos(coordinates.Y * Math.PI / 180)) / Math.PI) / 2 * (1 << zoom));
			return new PointF(x, y);
		}
		
		public static PointF GetCoordinates(int zoom, PointF tileIndex)
		{
			PointF a=new Point();
			
			double n = Math.PI - ((2.0 * Math.PI * tileIndex.Y) / Math.Pow(2.0, zoom));

			a.X= (float)(tileIndex.X / Math.Pow(2.0, zoom) * 360.0 - 180.0);
			// Inverse Mercator: atan(sinh(n)), in degrees.
			a.Y= (float)(180.0 / Math.PI * Math.Atan(0.5 * (Math.Exp(n) - Math.Exp(-n))));
			return a;
		}
	}
}
