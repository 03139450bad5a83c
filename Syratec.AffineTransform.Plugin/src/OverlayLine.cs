/*
 * Groups a list of float points with a pen and a name; these start as an empty list, a black pen
 * and an empty string, and the setters replace them outright.
 */
using System.Collections.Generic;
using System.Drawing;

namespace Syratec.AffineTransform.Plugin
{
    public class OverlayLine
    {
        public List<PointF> PointList
        {
            get { return pointList; }
            set { pointList = value; }
        }

        public Pen LinePen
        {
            get { return linePen; }
            set { linePen = value; }
        }

        public string Name
        {
            get { return name; }
            set { name = value; }
        }



        List<PointF> pointList = new List<PointF>();
        Pen linePen = new Pen(new SolidBrush(Color.Black));
        string name = "";
    }
}
