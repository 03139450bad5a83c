/*
 * Lets the user drag a node or an interior line vertex on the active layer to a new place. Mouse
 * moves first hover-test under the cursor, store the node, or the line and vertex, in shared
 * fields, and switch the cursor. A left press collects the neighbouring points, later moves draw
 * rubber-band lines from the cursor to them, and the release issues a MoveNodeCommand or
 * MoveVertexCommand through the CommandManager and redraws the map. The ToolState value decides
 * which of these steps each mouse event takes.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Collections;
using System.Reflection;
using RENVAREN;
using RENVAREN.Display;
using RENVAREN.User;

namespace RENVAREN.UI
{
    /// <summary>
    /// Map tool that moves nodes and line vertices.
    /// </summary>
    public class MoveNodeVertexTool : Tool
    {
        /// <summary>
        /// The Over states mean the cursor is over a target, and the Clicked states mean a drag is
        /// in progress.
        /// </summary>
        private enum ToolState { NotActive, NodeOver, VertexOver, NodeClicked, VertexClicked}
        private Manager mManager;
        private ToolState mState;

        private DessNode mSelNode;
        private DessLine mSelLine;
        /// <summary>
        /// Index into the selected MapLine's Points. OnVertex only sets it to an interior index, so
        /// both neighbours exist.
        /// </summary>
        private int mSelVertex;

        private Cursor mSelectCursor;
        private Cursor mNodeCursor;
        private Cursor mVertexCursor;

        /// <summary>
        /// Map-coordinate points where the rubber-band lines end, rebuilt on each press.
        /// </summary>
        private ArrayList mAttachedPts;

        private Pen mWhitePen;
        private Pen mBlackPen;

        public MoveNodeVertexTool(Map map, Manager manager) : base(map)
        {
            mManager = manager;

            Assembly thisAssm  = Assembly.GetAssembly(typeof(Manager));
            mSelectCursor = new Cursor(thisAssm.GetManifestResourceStream("DESS.UI.Resources.NodeVertexSelect.cur"));
            mNodeCursor = new Cursor(thisAssm.GetManifestResourceStream("DESS.UI.Resources.MoveNode.cur"));
            mVertexCursor = new Cursor(thisAssm.GetManifestResourceStream("DESS.UI.Resources.MoveVertex.cur"));

            mBlackPen = new Pen(new SolidBrush(Color.Black));
            mWhitePen = new Pen(new SolidBrush(Color.White));
            // The solid black pen is drawn first and this 4-on, 4-off white dash goes over it,
            // giving a black-and-white line.
            mWhitePen.DashPattern = new float[] {4,4};

        }

        #region Misc

        public override string Name
        {
            get
            {
                return "MoveNodeVertex";
            }
        }


        public override void OnActivate()
        {
            base.OnActivate ();
            mState = ToolState.NotActive;
            mMap.Cursor = mSelectCursor;
        }

        public override void OnMouseMove(MouseEventArgs e)
        {
            // During a drag, hover testing stops, so the selected node or vertex cannot change
            // until release.
            switch(mState)
            {
                case ToolState.NotActive:
                case ToolState.NodeOver:
                case ToolState.VertexOver:
                    CheckHover(new Point(e.X, e.Y));
                    break;
                case ToolState.NodeClicked:
                case ToolState.VertexClicked:
                    MovePt(new Point(e.X, e.Y));
                    break;
            }
        }

        private void CheckHover(Point pt)
        {
            // Holds the state just found. It starts at NotActive and stays there when there is no
            // system, no active layer or nothing under the cursor.
            ToolState oldState = ToolState.NotActive;
            if(mManager.System != null && mManager.System.ActiveLayer != null)
            {
                DPoint dpt = mMap.ToMapPoint(pt);
                MapLayer layer = mManager.System.ActiveLayer.MapLayer;
                // Points are tested before lines, so a node wins over a vertex at the same place.
                MapObject obj = mMap.ObjectAtPoint(dpt, layer, MapObjectType.Point);
                if(obj != null)
                {
                    mSelNode = obj.Tag as DessNode;
                    oldState = ToolState.NodeOver;
                }
                else
                {
                    obj = mMap.ObjectAtPoint(dpt, layer, MapObjectType.Line);
                    if(obj != null)
                    {
                        if(OnVertex(obj as MapLine, dpt))
                            oldState = ToolState.VertexOver;
                    }
                }
            }

            // The cursor is replaced only when the state changes.
            if(mState != oldState)
            {
                mState = oldState;
                switch(mState)
                {
                    case ToolState.NotActive:
                        mMap.Cursor = mSelectCursor;
                        break;
                    case ToolState.NodeOver:
                        mMap.Cursor = mNodeCursor;
                        break;
                    case ToolState.VertexOver:
                        mMap.Cursor = mVertexCursor;
                        break;
                }
            }
        }

        private bool OnVertex(MapLine geoLine, DPoint pt)
        {
            DRectangle rect = new DRectangle(pt, pt);
            DSize ptSize = mMap.SnapSize;
            // The search box is the cursor point grown by the map's SnapSize, and of the line
            // points inside it the closest one is taken. On a 5-point line where only index 2
            // falls in the box, mSelVertex becomes 2; if only index 4 did, the result is false
            // because end points are excluded.
            rect = DRectangle.EnlargeRectangle(rect, ptSize.Width, ptSize.Height);

            //get the lineRect coordinate closest to pt
            double dist = 0;
            double min = Double.MaxValue;
            int minIndex = -1;
            for(int i = 0; i < geoLine.Points.Count; i++)
            {
                if(DRectangle.ContainedCoord(rect, geoLine.Points[i]))
                {
                    dist = DPoint.Distance(geoLine.Points[i], pt);
                    if(dist < min)
                    {
                        min = dist;
                        minIndex = i;
                    }
                }
            }

            //can't be first or last point
            if(minIndex == -1 || minIndex == 0 || minIndex == geoLine.Points.Count - 1)
                return false;


            //That will do
            mSelLine = geoLine.Tag as DessLine;
            mSelVertex = minIndex;
            return true;
        }

        private void MovePt(Point pt)
        {
            Graphics g = base.MapGraphics;
            
            // Each move clears the previous overlay and draws a line from the cursor to every
            // attached point. Map coordinates are turned into screen ones by the lat-long routine
            // or by the coordinate transform.
            base.ClearMap();
            foreach(DPoint mP in mAttachedPts)
            {
                PointF ptF;
                if(mMap.IsLatLongVersion)
                {
                    DPoint mapPt = new DPoint(mP.X, mP.Y);
                    ptF = mMap.GetLocationForCoordinatesF(mapPt);
                }
                else
                {
                    ptF = mMap.CoordinateTransform.ToDevice(mP);
                }
                g.DrawLine(mBlackPen, pt, ptF);
                g.DrawLine(mWhitePen, pt, ptF);
            }

        }

        #endregion

        #region Mouse up and down

        public override void OnMouseDown(MouseEventArgs e)
        {
            if(e.Button != MouseButtons.Left)
                return;

            // GetAttachedPoints reads mState, so it runs before the state changes. The second test
            // then does not match a state just set to NodeClicked.
            if(mState == ToolState.NodeOver)
            {
                GetAttachedPoints();
                mState = ToolState.NodeClicked;
            }
            if(mState == ToolState.VertexOver)
            {
                GetAttachedPoints();
                mState = ToolState.VertexClicked;
            }
        }

        private void GetAttachedPoints()
        {
            mAttachedPts = new ArrayList();
            if(mState == ToolState.NodeOver)
            {
                bool lineOrder;
                foreach (DessLine line in mSelNode.Lines)
                {
                    // Lines with no MapLine add no rubber-band point.
                    if (line.MapLine == null)
                    {
                    }
                    else
                    {
                        lineOrder = line.PointOrder;
                        // The selected node is at the start of the point list when it is Node1
                        // with PointOrder true, or Node2 with PointOrder false. In that case the
                        // neighbour is Points[1]; otherwise it is the second-to-last point.
                        if (line.Node1 == mSelNode && lineOrder || line.Node2 == mSelNode && !lineOrder)
                            // attached vertex is second point
                            mAttachedPts.Add(line.MapLine.Points[1]);
                        else
                            // attached vertex nearby last point
                            mAttachedPts.Add(line.MapLine.Points[line.MapLine.Points.Count - 2]);
                    }
                }
            }
            else if(mState == ToolState.VertexOver)
            {
                mAttachedPts.Add(mSelLine.MapLine.Points[mSelVertex - 1]);
                mAttachedPts.Add(mSelLine.MapLine.Points[mSelVertex + 1]);
            }
        }

        public override void OnMouseUp(MouseEventArgs e)
        {
            DPoint pt = mMap.ToMapPoint(e.Location);
            if(mState == ToolState.NodeClicked)
            {
                // The command gets the node's current position and the released position. The
                // state then returns to NodeOver, so a new press can start another drag.
                mManager.CommandManager.Do(new MoveNodeCommand(mSelNode, mSelNode.MapPoint.Point, pt));
                mState = ToolState.NodeOver;
            }
            if(mState == ToolState.VertexClicked)
            {
                mManager.CommandManager.Do(new MoveVertexCommand(mSelLine, mSelVertex, mSelLine.MapLine.Points[mSelVertex], pt));
                mState = ToolState.VertexOver;
            }
            // The map is redrawn on every release, whatever the state.
            mMap.RenderMap(true);
        }
        #endregion
    }
}
