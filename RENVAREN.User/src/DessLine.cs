using System;

using RENVAREN.Display;


namespace RENVAREN.User
{
    public class DessLine : Line
    {
        // private fields
        private string mName;
        private MapLine mMapLine;
        private string mArea;
        private string mOwner;


        protected internal DessLine()
        {
            mName = "";
            mMapLine = null;
            mArea = "";
            mOwner = "";
        }



        //-----------------------------------------------------------------------------------------


        // public properties
        public string Name
        {
            get { return mName; }

            set
            {
                if (value == null)
                    throw new System.NullReferenceException("Name cannot be null");

                mName = value;
                OnPropertyChanged();
            }
        }


        public string Label
        {
            get
            {
                string aLabel = ID.ToString();
                    
                // mName is never null because the constructor sets it empty and the setter rejects
                // null. Gives "ID" or "ID (name)".
                if (mName.Length > 0)
                    aLabel += " (" + mName + ")";

                return (aLabel);
            }
        }


        public MapLine MapLine
        {
            get { return mMapLine; }

            set
            {
                if (value == null)
                    throw new System.NullReferenceException("Map line cannot be null");

                mMapLine = value;
                // The tag lets the map line be traced back to this line.
                mMapLine.Tag = this;
                OnPropertyChanged(DessObjectPropArgs.Geometry);
            }
        }


        public string Area
        {
            get { return mArea; }

            set
            {
                // Null is stored as empty text, whereas Name rejects null.
                if (value == null) value = "";

                mArea = value;
                OnPropertyChanged();
            }
        }


        public string Owner
        {
            get { return mOwner; }

            set
            {
                if (value == null) value = "";

                mOwner = value;
                OnPropertyChanged();
            }
        }


        public bool PointOrder
        {
            get
            {
                // determines if points are in the right order with respect to the nodes or if they are backwards
                // note: we are simply measuring where the last point is and seeing do the grid distance between the 
                //       points and points it should point to to determine which order they are in
                // note: we are using the grid distance to deal with the possibility of schematics.  Note, however, that this 
                //       can still fail if the line is so badly schematized that the grid distance is misleading
                if (mMapLine == null) throw new System.InvalidOperationException("No geographic data associated with line");

                // With no points this is -1 and the indexing below throws.
                int aLast = mMapLine.Points.Count - 1;
                DPointCollection aPts = mMapLine.Points;

                // the two measurements (if one's it right, the other will be shorter than the other)
                double aM1 = 0, aM2;

                // Both nodes must be DessNodes with a map point set, or these lines throw.
                DPoint aPoint = (this.Node1 as DessNode).MapPoint.Point;
                DPoint aNPoint = (this.Node2 as DessNode).MapPoint.Point;
                
                // Matches the line ends to the nodes both ways. First point (0,0), last (10,0),
                // Node1 (1,0), Node2 (9,0): aM1 = 1+1 = 2, aM2 = 9+9 = 18, so in order.
                aM1 = PointsGrid(aPts[0], aPoint) + PointsGrid(aPts[aLast], aNPoint);
                aM2 = PointsGrid(aPts[aLast], aPoint) + PointsGrid(aPts[0], aNPoint);

                // Ties count as in order, including a single-point line, where both sums are
                // equal.
                return (aM1 <= aM2);
            }
        }


        private double PointsGrid(DPoint pt1, DPoint pt2)
        {
            // Grid distance: (0,0) to (3,4) gives 3+4 = 7.
            return (Math.Abs(pt1.X - pt2.X) + Math.Abs(pt1.Y - pt2.Y));  
        }

		public float MeasuredLength
		{
			get 
			{	
                // if the mapline isn't in a layer or a map then we can't convert it to anything
                if (MapLine == null || MapLine.Layer == null || MapLine.Layer.Map == null)
                    return Length;

                // Distance along all the map points, in miles.
                return (float)MapLine.Layer.Map.CoordinateTransform.Distance(MapLine.Points, CoordinateUnit.Miles);
            }
		}


        public bool IsSchematic
        {
            get
            {
                float aMeasuredL = MeasuredLength;
                float aLenDiff = Math.Abs(aMeasuredL - Length);

                // Needs a gap over 1 and over 20% of the larger length. Measured 10 vs Length 7:
                // gap 3, 3/10 = 0.3, so schematic. Measured 3 vs 2: gap 1, so not. When both are
                // zero the first test fails, so 0/0 is never reached.
                return(aLenDiff > 1 && aLenDiff / Math.Max(aMeasuredL, Length) > 0.2);
            }
        }


        //-----------------------------------------------------------------------------------------


        public override DessObject Clone(PowerSystem destSystem)
        {
            Line aLine = (Line)base.Clone(destSystem);
            if (aLine == null)
                return null;

            else
            {
                // Only the name is copied here. A clone of another type gets nothing extra.
                if (aLine is DessLine)
                {
                    ((DessLine)aLine).mName = mName;
                }

                return aLine;
            }
        }

    }
}
