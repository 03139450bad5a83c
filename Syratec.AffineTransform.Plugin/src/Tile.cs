/*
 * Pairs a bitmap with a zoom level and integer x/y position, all fixed by the constructor and
 * readable only through getters.
 */
using System.Drawing;

namespace Syratec.AffineTransform.Plugin
{

    /// <summary>
    /// To represent a tile
    /// </summary>
    internal class Tile
        {
        int x;
        int y;
        int zoom;
        Bitmap picture;

        public int X { get { return x; }}
        public int Y { get { return y; }}
        public int Zoom { get { return zoom; }}
        public Bitmap Picture { get { return picture; }}

        /// <summary>
        /// Zoom comes first, before x and y.
        /// </summary>
        public Tile(int zoom, int x, int y,Bitmap picture)
        {
            this.zoom = zoom;
            this.x = x;
            this.y = y;
            this.picture = picture;
            
        }
    }

}
