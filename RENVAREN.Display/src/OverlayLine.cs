/*
 * Holds one overlay polyline as a plain record of floating-point points, a drawing pen and a name,
 * with no logic of its own.
 */
using System.Collections.Generic;
using System.Drawing;

namespace RENVAREN.Display
{
   public class OverlayLine
   {
      private List<PointF> pointList = new List<PointF>();
      /// <summary>
      /// Each new line starts with a black pen.
      /// </summary>
      private Pen linePen = new Pen(new SolidBrush(Color.Black));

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

      private string name = "";

   }
}
