/*
 * Works out which map tiles cover the map control and paints them behind it. The class keeps a
 * center in longitude/latitude and a zoom level. Setting either property runs
 * SetTilesForCenterAndZoom, which turns them into fractional top-left and bottom-right tile
 * indices sized to the map; every pixel conversion measures from that top-left index.
 * DrawBackground walks the whole tiles between those indices, fetches each one from the tile
 * manager, fades it to ImageOpacity and draws it, painting white where no picture is available. At
 * the configured maximum zoom it enlarges tiles from a lower level instead. A finished download or
 * an opacity change asks the map to re-render.
 */
using System;
using System.CodeDom;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;

namespace RENVAREN.Display
{
    public class TileHelper
    {
        public TileHelper(Map map)
        {
            // Map must be assigned first, because setting Center below already runs
            // SetTilesForCenterAndZoom, which reads Map.Width and Map.Height.
            Map = map;

            Util.XmlIni reader = new Util.XmlIni();
            Center = new DPoint(Convert.ToDouble(reader.GetSetting("Units.Longitude", "0")),
                Convert.ToDouble(reader.GetSetting("Units.Latitude", "0")));
            // Written to the field, so the 5 to 25 clamp in ZoomLevel is not applied here and the
            // tile range from the previous step is not recomputed for this zoom.
            zoomLevel = Convert.ToInt32(reader.GetSetting("Units.ZoomLevel", "7"));
            // Goes through the MaxZoomDisplay setter, which stores the number as text on Map.
            MaxZoomDisplay = Convert.ToInt32(reader.GetSetting("Units.MaxZoomDisplay", "19"));

            // Only the manager created by the field initializer is subscribed here; a manager
            // assigned later through MapTileManager is not subscribed by this class.
            tileManager.DownloadTileComplete += tileManager_DownloadTileComplete;
        }

        #region Miembros

        /// <summary>
        /// Created by a field initializer, so it exists before the constructor body subscribes to
        /// its event. It supplies tiles, the tile pixel size and the optimal zoom calculation.
        /// </summary>
        private TileManagerAsync tileManager = new TileManagerAsync("http://tile.openstreetmap.org/", "Tiles");

        //borders of current Area
        private DPoint topLeftCoord = new DPoint(-179, 85);
        /// <summary>
        /// Geographic corners with X as longitude and Y as latitude. Setting either through its
        /// property recenters and rezooms the view.
        /// </summary>
        private DPoint bottomRightCoord = new DPoint(179, -85);

        //index of visible tiles
        private DPoint topLeftTile = new DPoint(0, 0);
        /// <summary>
        /// Fractional tile indices at the current zoom for the corners of the drawn area. While
        /// previewTL is 0,0, the top-left one is the origin for every tile-to-pixel conversion.
        /// </summary>
        private DPoint bottomRightTile = new DPoint(0, 0);

        /// <summary>
        /// The ZoomLevel setter keeps this between 5 and MaxOverZoomDisplay; the constructor writes
        /// it directly.
        /// </summary>
        private int zoomLevel;
        private DPoint center;
        /// <summary>
        /// Percentage from 0 to 100, divided by 100 before it is used as an alpha factor.
        /// </summary>
        private int imageOpacity = 100;

        /// <summary>
        /// When this is not equal to 0,0, it replaces topLeftTile as the origin in the
        /// GetLocationForTileIndex methods.
        /// </summary>
        private DPoint previewTL = new DPoint(0, 0);

        #endregion

        #region Propiedades

        /// <summary>
        /// The control being drawn on. It supplies the size for tile ranges, the background switch,
        /// the maximum zoom text and RenderMap.
        /// </summary>
        public Map Map { get; set; }

        public TileManagerAsync MapTileManager
        {
            get
            {
                return tileManager;
            }
            set
            {
                tileManager = value;
            }
        }

        public DPoint TopLeftTile
        {
            get
            {
                return topLeftTile;
            }
            set
            {
                // Plain store: Center and zoom stay as they are. DrawBackground(Graphics) draws
                // whatever range is stored here.
                topLeftTile = value;
            	
            }
        }

        public DPoint BottomRightTile
        {
            get
            {
                return bottomRightTile;
            }
            set
            {
                // Plain store, like TopLeftTile; the bottom-right index only bounds the drawing
                // loops.
                bottomRightTile = value;
            }
        }

        public DPoint TopLeftDisplay
        {
            get
            {
                // Converts the fractional top-left index back to longitude/latitude at the current
                // zoom. Callers turn it into a pixel position to place the plain white background.
                return TileCoordinatesConverter.GetCoordinates(ZoomLevel, topLeftTile);
            }
            
        }

        private DPoint BottomRightDisplay
        {
            get
            {
                return TileCoordinatesConverter.GetCoordinates(ZoomLevel, bottomRightTile);
            }
        }        

        private DPoint TopLeftCoord
        {
            get
            {
                return topLeftCoord;
            }
            set
            {                
                // After storing the corner, Center moves to the midpoint of both corners, and the
                // tile manager then picks the zoom that fits the box into Map.Size. Each of these
                // two assignments recomputes the tile range. Example: corners (-10, 50) and (10,
                // 40) give center (0, 45).
                topLeftCoord = value;

                Center = new DPoint((topLeftCoord.X + BottomRightCoord.X) / 2, (topLeftCoord.Y + BottomRightCoord.Y) / 2);
                // Runs after Center, so the last tile range uses both the new center and the new
                // zoom.
                ZoomLevel = MapTileManager.GetOptimalZoomLevel(Map.Size, TopLeftCoord, BottomRightCoord);
            }
        }

        private DPoint BottomRightCoord
        {
            get
            {
                return bottomRightCoord;
            }
            set
            {                
                // Same recentering and rezooming as TopLeftCoord, for the other corner.
                bottomRightCoord = value;

                Center = new DPoint((topLeftCoord.X + BottomRightCoord.X) / 2, (topLeftCoord.Y + BottomRightCoord.Y) / 2);
                ZoomLevel = MapTileManager.GetOptimalZoomLevel(Map.Size, TopLeftCoord, BottomRightCoord);
            }
        }

        public DPoint Center
        {
            get
            {
                return center;
            }
            set
            {
                // Each assignment recomputes TopLeftTile and BottomRightTile from the current zoom
                // and Map size.
                center = value;
                SetTilesForCenterAndZoom();
            }
        }

        public int ZoomLevel
        {
            get
            {
                return zoomLevel;
            }
            set
            {
                // Values from 6 to 24 are kept as they are. Values from 25 to 29 become 25, any
                // value of 5 or below becomes 5, and 30 or more becomes 10. Example: 27 stores 25,
                // 3 stores 5, 40 stores 10. The tile range is then recomputed.
                if (value < MaxOverZoomDisplay && value > 5)
                    zoomLevel = value;
                else if (value >= MaxOverZoomDisplay && value < 30)
                    zoomLevel = MaxOverZoomDisplay;
                else if (value <= 5)
                    zoomLevel = 5;
                else
                    zoomLevel = 10;
                SetTilesForCenterAndZoom();
            }
        }

        /// <summary>
        /// Maximal zoom level enabled, including the overzoom levels. 
        /// </summary>
        public int MaxOverZoomDisplay
        {
            get
            {
                // Fixed at 25. It caps ZoomLevel, but drawing only uses tiles up to
                // MaxZoomDisplay.
                return 25;
            }
        }


        public int MaxZoomDisplay //get the max zoom level from the map
        {
            get
            {
                int maxZoom;
                // Map keeps this value as text; anything that does not parse as an integer, null
                // included, reads as 19.
                if (int.TryParse(Map.MaxZoomDisplay, out maxZoom))
                    return maxZoom;
                else
                    return 19;
            }
            set
            {
                Map.MaxZoomDisplay = value.ToString();
            }
        }

        // change the opacity of the OSM map (0,100)
        public int ImageOpacity
        {
            get
            {
                return imageOpacity;
            }
            set
            {
                imageOpacity = value;
                // Clamped to 0..100: 150 stores 100 and -20 stores 0. The map is then asked to
                // re-render with the new fade.
                if (value < 0)
                {
                    imageOpacity = 0;
                }
                else if (value > 100)
                {
                    imageOpacity = 100;
                }
                else
                {
                    imageOpacity = value;
                }
                Map.RenderMap(true);
            }
        }
        #endregion

        #region converting methods

        public DPoint GetTileCoordinatesFromLocation(Point location)
        {            
            // Turns a pixel position on the map into a fractional tile index by dividing by the
            // tile size and adding the top-left index. Example: 256-pixel tiles, location (384,
            // 128) and topLeftTile (10.5, 20) give (12, 20.5).
            return new DPoint((double)location.X / MapTileManager.TileSize.Width + topLeftTile.X,
                (double)location.Y / MapTileManager.TileSize.Height + topLeftTile.Y);
            
        }
        
        /// <summary>
        /// Reverse of GetTileCoordinatesFromLocation: subtracts the origin index and multiplies by
        /// the tile size, rounding to whole pixels. Example: tile (12, 20) with topLeftTile (10.5,
        /// 20) lands at (384, 0).
        /// </summary>
        public Point GetLocationForTileIndex(double x, double y)
        {
            // Normal zoom level
            if (previewTL == new DPoint(0, 0))
            {
                double indexX = x - topLeftTile.X;
                double indexY = y - topLeftTile.Y;

                int locationX = (int)Math.Round(indexX * MapTileManager.TileSize.Width);
                int locationY = (int)Math.Round(indexY * MapTileManager.TileSize.Height);

                return new Point(locationX, locationY);
            }
            // Preview zoom level
            else
            {
                double indexX = x - previewTL.X;
                double indexY = y - previewTL.Y;

                int locationX = (int)Math.Round(indexX * MapTileManager.TileSize.Width);
                int locationY = (int)Math.Round(indexY * MapTileManager.TileSize.Height);

                return new Point(locationX, locationY);
            }
        }


        // Zoom over max normal zoom
        public Point GetLocationForTileIndexOverZoom(double x, double y, int zoomFactor)
        {
            // Normal zoom level
            if (previewTL == new DPoint(0, 0))
            {
                // x and y are tile indices at the lower zoom, while topLeftTile is at the display
                // zoom. Dividing the origin by 2^zoomFactor brings both to the lower zoom, and
                // multiplying by 2^zoomFactor scales the offset back to display pixels. Example:
                // zoomFactor 1, origin X 100.5, tile X 50 give (50 - 50.25) * 256 * 2 = -128.
                double indexX = x - topLeftTile.X / Math.Pow(2, zoomFactor);
                double indexY = y - topLeftTile.Y / Math.Pow(2, zoomFactor);

                int locationX = (int)Math.Round(indexX * MapTileManager.TileSize.Width * Math.Pow(2, zoomFactor));
                int locationY = (int)Math.Round(indexY * MapTileManager.TileSize.Height * Math.Pow(2, zoomFactor));

                return new Point(locationX, locationY);
            }
            // Preview zoom level
            else
            {
                double indexX = x - previewTL.X / Math.Pow(2, zoomFactor);
                double indexY = y - previewTL.Y / Math.Pow(2, zoomFactor);

                int locationX = (int)Math.Round(indexX * MapTileManager.TileSize.Width * Math.Pow(2, zoomFactor));
                int locationY = (int)Math.Round(indexY * MapTileManager.TileSize.Height * Math.Pow(2, zoomFactor));

                return new Point(locationX, locationY);
            }
        }

        public PointF GetLocationForTileIndexF(double x, double y)
        {
            // Normal zoom level
            if (previewTL == new DPoint(0, 0))
            {
                double indexX = x - topLeftTile.X;
                double indexY = y - topLeftTile.Y;

                // Same offset as GetLocationForTileIndex without rounding, for callers that need
                // sub-pixel positions.
                float locationX = (float)indexX * MapTileManager.TileSize.Width;
                float locationY = (float)indexY * MapTileManager.TileSize.Height;

                return new PointF(locationX, locationY);
            }
            // Preview zoom level
            else
            {
                double indexX = x - previewTL.X;
                double indexY = y - previewTL.Y;

                float locationX = (float)indexX * MapTileManager.TileSize.Width;
                float locationY = (float)indexY * MapTileManager.TileSize.Height;

                return new PointF(locationX, locationY);
            }
        }

        public Point GetLocationForCoordinates(DPoint coord)
        {
            // Converts longitude/latitude to a fractional tile index at the current zoom, then to
            // a pixel through the active origin.
            DPoint index = TileCoordinatesConverter.GetTileIndex(ZoomLevel, coord);
            return GetLocationForTileIndex(index.X, index.Y);
        }

        public PointF GetLocationForCoordinatesF(DPoint coord)
        {
            DPoint index = TileCoordinatesConverter.GetTileIndex(ZoomLevel, coord);
            return GetLocationForTileIndexF(index.X, index.Y);
        }

        #endregion

        internal DRectangle GetRect()
        {
            // Gives the geographic box the map would show around Center at the current zoom, using
            // the map size in tiles. It reads state only; the stored tile range is left unchanged.
            DPoint centerIndex = TileCoordinatesConverter.GetTileIndex(ZoomLevel, Center);

            SizeF tileSum = new SizeF((float) Map.Width/MapTileManager.TileSize.Width,
                (float) Map.Height/MapTileManager.TileSize.Height);

            DPoint point = TileCoordinatesConverter.GetCoordinates(ZoomLevel,
                new DPoint(centerIndex.X - tileSum.Width/2, centerIndex.Y - tileSum.Height/2));
            DPoint point2 = TileCoordinatesConverter.GetCoordinates(ZoomLevel,
                new DPoint(centerIndex.X + tileSum.Width/2, centerIndex.Y + tileSum.Height/2));
            DRectangle rect = new DRectangle(point.X, point.Y, point2.X, point2.Y);

            return rect;
        }

        public void DrawBackground(Graphics g, Rectangle rect)
        {
            // Passes the rectangle's edges on as left, top, right, bottom.
            DrawBackground(g, new DRectangle(rect.Left, rect.Top, rect.Right, rect.Bottom));
        }

        public void DrawBackground(Graphics g, DRectangle rect)
        {
            // Unlike SetTilesForCenterAndZoom, this recomputes the stored tile range from the size
            // of rect rather than Map. It therefore changes the origin used by later pixel
            // conversions.
            DPoint centerIndex = TileCoordinatesConverter.GetTileIndex(ZoomLevel, Center);

            SizeF tileSum = new SizeF((float) rect.Width/MapTileManager.TileSize.Width,
                (float) rect.Height/MapTileManager.TileSize.Height);

            TopLeftTile = new DPoint(centerIndex.X - tileSum.Width/2, centerIndex.Y - tileSum.Height/2);
            BottomRightTile = new DPoint(centerIndex.X + tileSum.Width/2, centerIndex.Y + tileSum.Height/2);          

            // When the background is switched off, or the zoom is above MaxZoomDisplay, only a
            // white rectangle the size of the map is painted.
            if (Map.UseOSMBackground)
            {
                #region Normal zoom

                // Below the maximum zoom, each tile is fetched at the display zoom and drawn at
                // its own size.
                if (ZoomLevel < MaxZoomDisplay)

                {
                    // Bounds are floored and inclusive, so partly visible edge tiles are drawn.
                    // Example: a range from 98.5 to 102.5 draws columns 98 through 102.
                    for (int x = RoundDownCoordinates(TopLeftTile).X; x <= RoundDownCoordinates(BottomRightTile).X; x++)
                    {
                        for (int y = RoundDownCoordinates(TopLeftTile).Y;
                            y <= RoundDownCoordinates(BottomRightTile).Y;
                            y++)
                        {
                            Tile tile = tileManager.GetTile(ZoomLevel, x, y, true);
                            if (tile != null)
                            {
                                if (tile.Picture != null)
                                {
                                    // ChangeOpacity returns a new faded copy, which is disposed
                                    // after drawing; the tile's own Picture is not disposed.
                                    Bitmap picture = ChangeOpacity(tile.Picture, ImageOpacity/100f);
                                    // The picture is placed by the tile's own indices, and the
                                    // white placeholders below by the loop indices.
                                    g.DrawImage(picture, GetLocationForTileIndex(tile.X, tile.Y));
                                    picture.Dispose();
                                }
                                else // white background
                                {
                                    // A 256-pixel white square stands in for a tile that has no
                                    // picture yet.
                                    Bitmap newpicture = new Bitmap(256, 256);
                                    using (Graphics draw = Graphics.FromImage(newpicture))
                                    {
                                        using (SolidBrush whiteBrush = new SolidBrush(Color.White))
                                        {
                                            draw.FillRectangle(whiteBrush, 0, 0, 256, 256);
                                        }
                                    }

                                    g.DrawImage(newpicture, GetLocationForTileIndex(x, y));

                                    newpicture.Dispose();
                                }
                            }
                            else
                            {
                                // Same white square when the manager returns no tile at all.
                                Bitmap picture = new Bitmap(256, 256);
                                using (Graphics draw = Graphics.FromImage(picture))
                                {
                                    using (SolidBrush whiteBrush = new SolidBrush(Color.White))
                                    {
                                        draw.FillRectangle(whiteBrush, 0, 0, 256, 256);
                                    }
                                }

                                g.DrawImage(picture, GetLocationForTileIndex(x, y));

                                picture.Dispose();
                                
                            }
                        }
                    }
                }
            #endregion

                #region Max zoom over zoom

                else if (ZoomLevel == MaxZoomDisplay)

                {
                    for (int x = RoundDownCoordinates(TopLeftTile).X; x <= RoundDownCoordinates(BottomRightTile).X; x++)
                    {
                        for (int y = RoundDownCoordinates(TopLeftTile).Y;
                            y <= RoundDownCoordinates(BottomRightTile).Y;
                            y++)
                        {
                            // Number of levels to go back up. It is at least 1, and for a maximum
                            // of 19 or more it equals the maximum minus 18. Example: maximum 19
                            // gives 1; maximum 21 gives 3.
                            int zoomDiff = ZoomLevel - 18 > 1 ? ZoomLevel - 18 : 1;
                            // Parent index at the lower zoom. Example: with zoomDiff 1, x 1000 and
                            // 1001 both map to 500, so neighbouring loop indices fetch the same
                            // parent.
                            Tile tile = tileManager.GetTile(ZoomLevel - zoomDiff,
                                (int)Math.Floor(x / Math.Pow(2, zoomDiff)),
                                (int)Math.Floor(y / Math.Pow(2, zoomDiff)),
                                true);

                            if (tile != null)
                            {
                                if (tile.Picture != null)
                                {
                                    Bitmap picture = ChangeOpacity(tile.Picture, ImageOpacity/100f);
                                    // Holds the faded copy so it can be disposed once ResizeBitmap
                                    // has produced the enlarged bitmap.
                                    Bitmap faded = picture;
                                    // Scales the parent by 2^zoomDiff, for example 256 to 512
                                    // pixels for zoomDiff 1, so it covers its children at the
                                    // display zoom.
                                    picture =
                                        ResizeBitmap(picture,
                                            (int)Math.Floor(picture.Width * Math.Pow(2, zoomDiff)),
                                            (int)Math.Floor(picture.Height * Math.Pow(2, zoomDiff)));
                                    faded.Dispose();
                                    // Placed from the parent's indices through the overzoom
                                    // conversion, which scales the offset by the same factor as
                                    // the picture.
                                    g.DrawImage(picture, GetLocationForTileIndexOverZoom(tile.X, tile.Y, zoomDiff));

                                    picture.Dispose();
                                    
                                }
                                else // white background
                                {
                                    // White placeholder enlarged by the same factor as a real
                                    // parent tile, so it covers the same area.
                                    int size = (int)Math.Floor(256 * Math.Pow(2, zoomDiff));
                                    Bitmap newpicture = new Bitmap(size, size);

                                    using (Graphics draw = Graphics.FromImage(newpicture))
                                    {
                                        using (SolidBrush whiteBrush = new SolidBrush(Color.White))
                                        {
                                            draw.FillRectangle(whiteBrush, 0, 0, newpicture.Width, newpicture.Height);
                                        }
                                    }

                                    g.DrawImage(newpicture, GetLocationForTileIndexOverZoom(x, y, zoomDiff));

                                    newpicture.Dispose();
                                }
                            }
                            else
                            {
                                int size = (int)Math.Floor(256 * Math.Pow(2, zoomDiff));
                                Bitmap picture = new Bitmap(size, size);

                                using (Graphics draw = Graphics.FromImage(picture))
                                {
                                    using (SolidBrush whiteBrush = new SolidBrush(Color.White))
                                    {
                                        draw.FillRectangle(whiteBrush, 0, 0, picture.Width, picture.Height);
                                    }
                                }

                                g.DrawImage(picture, GetLocationForTileIndexOverZoom(x, y, zoomDiff));

                                picture.Dispose();
                                
                            }
                        }
                    }
                }
            #endregion

                else
                {
                    // Above MaxZoomDisplay no tiles are drawn. The white rectangle starts at the
                    // pixel position of TopLeftDisplay and has the map's size.
                    RectangleF rectMap = new RectangleF(GetLocationForCoordinates(TopLeftDisplay), Map.Size);
                    g.FillRectangle(new SolidBrush(Color.White), rectMap);
  
                }            
            }
            else
            {
                RectangleF rectMap = new RectangleF(GetLocationForCoordinates(TopLeftDisplay), Map.Size);
                g.FillRectangle(new SolidBrush(Color.White), rectMap);
            }
        }

        /// <summary>
        /// Draws from the stored TopLeftTile and BottomRightTile without recomputing them. It
        /// relies on the Center or ZoomLevel setters, or an earlier DrawBackground with a
        /// rectangle, having set the range. The branches match the rectangle overload.
        /// </summary>
        public void DrawBackground(Graphics g)
        {
            if (Map.UseOSMBackground)
            {
                if (ZoomLevel < MaxZoomDisplay)
                {
                    for (int x = RoundDownCoordinates(TopLeftTile).X; x <= RoundDownCoordinates(BottomRightTile).X; x++)
                    {
                        for (int y = RoundDownCoordinates(TopLeftTile).Y;
                            y <= RoundDownCoordinates(BottomRightTile).Y;
                            y++)
                        {
                            Tile tile = tileManager.GetTile(ZoomLevel, x, y, true);
                            if (tile != null)
                            {
                                if (tile.Picture != null)
                                {
                                    Bitmap picture = ChangeOpacity(tile.Picture, ImageOpacity / 100f);
                                    g.DrawImage(picture, GetLocationForTileIndex(tile.X, tile.Y));
                                    picture.Dispose();

                                }
                                else // white background
                                {
                                    Bitmap picture = new Bitmap(256, 256);
                                    using (Graphics draw = Graphics.FromImage(picture))
                                    {
                                        using (SolidBrush whiteBrush = new SolidBrush(Color.White))
                                        {
                                            draw.FillRectangle(whiteBrush, 0, 0, 256, 256);
                                        }
                                    }

                                    g.DrawImage(picture, GetLocationForTileIndex(x, y));
                                    picture.Dispose();
                                }
                            }
                            else
                            {
                                Bitmap picture = new Bitmap(256, 256);
                                using (Graphics draw = Graphics.FromImage(picture))
                                {
                                    using (SolidBrush whiteBrush = new SolidBrush(Color.White))
                                    {
                                        draw.FillRectangle(whiteBrush, 0, 0, 256, 256);
                                    }
                                }
                                g.DrawImage(picture, GetLocationForTileIndex(x, y));
                                picture.Dispose();
                            }
                        }
                    }
                }

                else if (ZoomLevel == MaxZoomDisplay)
                {
                    for (int x = RoundDownCoordinates(TopLeftTile).X; x <= RoundDownCoordinates(BottomRightTile).X; x++)
                    {
                        for (int y = RoundDownCoordinates(TopLeftTile).Y;
                            y <= RoundDownCoordinates(BottomRightTile).Y;
                            y++)
                        {
                            // Same choice of lower level as in the rectangle overload: at least 1
                            // level up, or the maximum minus 18.
                            int zoomDiff = ZoomLevel - 18 > 1 ? ZoomLevel - 18 : 1;
                            Tile tile = tileManager.GetTile(ZoomLevel - zoomDiff,
                                (int)Math.Floor(x / Math.Pow(2, zoomDiff)),
                                (int)Math.Floor(y / Math.Pow(2, zoomDiff)),
                                true);

                            if (tile != null)
                            {
                                if (tile.Picture != null)
                                {
                                    Bitmap picture = ChangeOpacity(tile.Picture, ImageOpacity/100f);
                                    // Keeps the faded copy so it can be disposed after the
                                    // enlarged copy replaces it.
                                    Bitmap faded = picture;
                                    picture = ResizeBitmap(picture,
                                            (int)Math.Floor(picture.Width * Math.Pow(2, zoomDiff)),
                                            (int)Math.Floor(picture.Height * Math.Pow(2, zoomDiff)));
                                    faded.Dispose();
                                    g.DrawImage(picture, GetLocationForTileIndexOverZoom(tile.X, tile.Y, zoomDiff));

                                    picture.Dispose();
                                }
                                else // white background
                                {
                                    int size = (int)Math.Floor(256 * Math.Pow(2, zoomDiff));
                                    Bitmap newpicture = new Bitmap(size, size);

                                    using (Graphics draw = Graphics.FromImage(newpicture))
                                    {
                                        using (SolidBrush whiteBrush = new SolidBrush(Color.White))
                                        {
                                            draw.FillRectangle(whiteBrush, 0, 0, newpicture.Width, newpicture.Height);
                                        }
                                    }

                                    g.DrawImage(newpicture, GetLocationForTileIndexOverZoom(x, y, zoomDiff));

                                    newpicture.Dispose();
                                }
                            }
                            else
                            {
                                int size = (int)Math.Floor(256 * Math.Pow(2, zoomDiff));
                                Bitmap picture = new Bitmap(size, size);

                                using (Graphics draw = Graphics.FromImage(picture))
                                {
                                    using (SolidBrush whiteBrush = new SolidBrush(Color.White))
                                    {
                                        draw.FillRectangle(whiteBrush, 0, 0, picture.Width, picture.Height);
                                    }
                                }

                                g.DrawImage(picture, GetLocationForTileIndexOverZoom(x, y, zoomDiff));

                                picture.Dispose();
                            }
                        }
                    }
                }

                else
                {                        
                        // Above MaxZoomDisplay the background is plain white, placed like in the
                        // rectangle overload.
                        RectangleF rectMap = new RectangleF(GetLocationForCoordinates(TopLeftDisplay), Map.Size);
                        g.FillRectangle(new SolidBrush(Color.White), rectMap);

                }
            }
            else
            {
                RectangleF rectMap = new RectangleF(GetLocationForCoordinates(TopLeftDisplay), Map.Size);
                g.FillRectangle(new SolidBrush(Color.White), rectMap);
            }
        }

        private void tileManager_DownloadTileComplete(object sender, EventArgs e)
        {
            // When the asynchronous manager finishes a download, the whole map is re-rendered.
            Map.RenderMap(true);
        }

        private Point RoundDownCoordinates(DPoint point)
        {
            // Floors rather than truncates, so negative indices round down: -0.5 becomes -1.
            // Convert.ToInt32 throws OverflowException for values outside the int range.
            return new Point
            {
                X = Convert.ToInt32(Math.Floor(point.X)),
                Y = Convert.ToInt32(Math.Floor(point.Y))
            };
        }

        public void SetTilesForCenterAndZoom()
        {
            // Puts Center at the middle of the range, with half the map's size in tiles on each
            // side. Example: a 1024x768 map with 256-pixel tiles spans 4x3 tiles, so center index
            // (100.5, 200.25) gives top-left (98.5, 198.75) and bottom-right (102.5, 201.75).
            DPoint centerIndex = TileCoordinatesConverter.GetTileIndex(ZoomLevel, Center);

            SizeF tileSum = new SizeF((float) Map.Width/MapTileManager.TileSize.Width,
                (float) Map.Height/MapTileManager.TileSize.Height);

            TopLeftTile = new DPoint(centerIndex.X - tileSum.Width/2, centerIndex.Y - tileSum.Height/2);
            BottomRightTile = new DPoint(centerIndex.X + tileSum.Width/2, centerIndex.Y + tileSum.Height/2);
        }

        /// <summary>
        /// Change the opacity of an image (bitmap) -> alpha-blending
        /// </summary>
        /// <param name="img">Image to be edited</param>
        /// <param name="opacityvalue">New opacity of the image to set</param>
        /// <returns>Returnes the bitmap picture with new opacity</returns>
        private Bitmap ChangeOpacity(Image img, float opacityvalue)
        {
            try
            {
                // The copy has the source's size; the caller owns the returned bitmap and disposes
                // it.
                Bitmap bmp = new Bitmap(img.Width,img.Height);
                Graphics graphics = Graphics.FromImage(bmp);
                ColorMatrix colMat = new ColorMatrix();
                // Matrix33 scales the alpha channel, and the other entries keep the identity.
                // Example: opacity 0.4 turns a fully opaque pixel's alpha of 255 into 102.
                colMat.Matrix33 = opacityvalue;               
                ImageAttributes imgAtt = new ImageAttributes();
                imgAtt.SetColorMatrix(colMat,ColorMatrixFlag.Default,ColorAdjustType.Bitmap);
                graphics.DrawImage(img, new System.Drawing.Rectangle(0, 0, bmp.Width, bmp.Height), 0, 0, img.Width, img.Height, GraphicsUnit.Pixel, imgAtt);

                graphics.Dispose();                
                return bmp;
            }
            catch (Exception)
            {
                // Any failure while copying yields null instead of an exception.
                return null;
            }
        }

        private Bitmap ResizeBitmap(Bitmap bmp, int newWidth, int newHeight)
        {
            // Draws bmp stretched into a new bitmap of the given size. The caller owns the result,
            // and bmp is left for the caller to dispose.
            Bitmap result = new Bitmap(newWidth, newHeight);
            using (Graphics g = Graphics.FromImage(result))
            {
                g.DrawImage(bmp, 0, 0, newWidth, newHeight);
            }

            return result;
        }
       
    }

}
