/*
 * Converts between longitude/latitude in degrees and fractional Web Mercator tile indices at a
 * given zoom level, and the two methods are inverses of each other.
 */
using System;

namespace RENVAREN.Display
{
    public static class TileCoordinatesConverter
    {
        public static DPoint GetTileIndex(int zoom, DPoint coordinates)
        {
           double xtile = ((coordinates.X + 180) / 360 * (1 << zoom));
           // For example, at zoom 1 the point (0, 0) gives x = 180/360*2 = 1, and since tan 0 +
           // 1/cos 0 = 1 and log 1 = 0, y = 1/2*2 = 1.
           double ytile = ((1 - Math.Log(Math.Tan(coordinates.Y * Math.PI / 180) + 1 / Math.Cos(coordinates.Y * Math.PI / 180)) / Math.PI) / 2 * (1 << zoom));

           return new DPoint(xtile, ytile);
        }

        public static DPoint GetCoordinates(int zoom, DPoint tileIndex)
        {
           DPoint dPoint;
            dPoint = new DPoint();

            double n = Math.PI - ((2.0 * Math.PI * tileIndex.Y) / Math.Pow(2.0, zoom));
            dPoint.X = (double)((tileIndex.X / Math.Pow(2.0, zoom) * 360.0) - 180.0);
            dPoint.Y = (double)(180.0 / Math.PI * Math.Atan(Math.Sinh(n)));

            return dPoint;
        }
    }
}
