/*
 * Lets the user draw a new line between two nodes on the map with the mouse, driven by a
 * four-state machine. OnMouseMove tracks whether the cursor is over a node and records the start
 * or end node. OnMouseDown fixes the start and adds bend points. OnMouseDoubleClick, when over an
 * end node, builds the line, fills defaults and hands it to the manager for editing. While points
 * exist, each move redraws a preview polyline over the map, and Initialize resets all state on
 * activation and after every double click.
 */
using System;
using System.Reflection;
using System.Drawing;
using System.Windows.Forms;

using RENVAREN.Display;
using RENVAREN.User;

namespace RENVAREN.UI
{
	public class CreateLineTool : Tool
	{
		/// <summary>
		/// NotActive and Active are the states between nodes; OverStart and OverEnd mean the cursor
		/// is over a node before and after the start click.
		/// </summary>
		private enum ToolState {NotActive, OverStart, Active, OverEnd};
		Manager mManager;
		ToolState mState;
		DessNode mStartNode;
		DessNode mEndNode;
		/// <summary>
		/// Line points in map coordinates: the start node's point first, then one per later left
		/// click.
		/// </summary>
		DPointCollection mPoints;
		Cursor mInactiveCursor;
		Cursor mOverNodeCursor;
		Cursor mDrawingCursor;
		Pen mWhitePen;
		Pen mBlackPen;

		public CreateLineTool(Map map, Manager manager) : base(map)
		{
			mManager = manager; //This is a bit kludgy maybe?!?
			Assembly thisAssembly = Assembly.GetAssembly(typeof(Manager));
			mInactiveCursor = new Cursor(thisAssembly.GetManifestResourceStream("DESS.UI.Resources.CreateLine.cur"));
			mOverNodeCursor = new Cursor(thisAssembly.GetManifestResourceStream("DESS.UI.Resources.OverNodeCursor.cur"));
			mDrawingCursor = new Cursor(thisAssembly.GetManifestResourceStream("DESS.UI.Resources.LineCursor.cur"));
			mBlackPen = new Pen(new SolidBrush(Color.Black));
			mWhitePen = new Pen(new SolidBrush(Color.White));
			// The dashed white pen is drawn over the solid black one, so the preview shows
			// alternating black and white dashes of 4 units.
			mWhitePen.DashPattern = new float[] {4,4};

		}

		public override string Name
		{
			get
			{
				return "CreateLine";
			}
		}

		public override void OnActivate()
		{
			base.OnActivate();
			Initialize();							
		}

		private void Initialize() 
		{
			mState = ToolState.NotActive;
			mMap.Cursor = mInactiveCursor;
			mStartNode = null;
			mEndNode = null;
			mPoints = new DPointCollection();
		}

		public override void OnMouseMove(MouseEventArgs e) 
		{

			// Nothing happens without a system that has an active layer.
			if( !(mManager != null && mManager.System != null) || mManager.System.ActiveLayer == null) 
				return;

			DPoint point = mMap.ToMapPoint(e.Location);
			MapObject obj = mMap.ObjectAtPoint(point, mManager.System.ActiveLayer.MapLayer, MapObjectType.Node);

			// here we check all of the distribution transformer layers
			if( ((DessLayer)mManager.System.ActiveLayer.MapLayer.Tag).IsMeterLayer &&
				(mState == ToolState.Active || mState == ToolState.OverEnd) )
				obj = CheckLayersForDistTrans(obj, point);


			// Objects whose Tag is not a DessNode count as no node.
			DessNode node = obj==null?null:obj.Tag as DessNode;
			switch (mState)
			{
				case ToolState.NotActive:
					if(node != null)
						NewState(ToolState.OverStart);
					break;
				case ToolState.OverStart:
					if(node == null)
						NewState(ToolState.NotActive);
					else
					{
						// The start node keeps following the hovered node until the click in
						// OnMouseDown fixes it.
						mStartNode = node;
						if(mStartNode == null)
							MessageBox.Show("mStartNode set to null");

					}
					break;
				case ToolState.Active:
					// Hovering over the start node itself does not count as reaching an end.
					if(node != null && node != mStartNode)
						NewState(ToolState.OverEnd);
					break;
				case ToolState.OverEnd:
					if(node == null)
						NewState(ToolState.Active);
					else
						mEndNode = node;
					break;
			}

			// Draws only once the start click has added a point; the preview is a clone of the
			// stored points plus the cursor point, so mPoints itself stays unchanged.
			if(mPoints.Count > 0)
			{
				Graphics graphics = MapGraphics;
				ClearMap();

				PointF[] lastPoints;
				DPointCollection newPoints = mPoints.Clone() as DPointCollection;
				newPoints.Add(point);
				// On lat/long maps each point is converted one at a time; otherwise the coordinate
				// transform converts the whole collection to device points.
				if(mMap.IsLatLongVersion)
				{
					lastPoints = new PointF[newPoints.Count];
					for(int i = 0;i < newPoints.Count;i++)
					{
						DPoint temp = new DPoint(newPoints[i].X, newPoints[i].Y);
						lastPoints[i] = mMap.GetLocationForCoordinatesF(temp);
					}
				}
				else
				{
					lastPoints = mMap.CoordinateTransform.ToDevice(newPoints);
				}
				graphics.DrawLines(mBlackPen, lastPoints);
				graphics.DrawLines(mWhitePen, lastPoints);
			}
		}

		/// <summary>
		/// Starts with the active-layer hit and its distance, then takes any closer node from any
		/// layer with a map that holds a meter element. For example, an active hit at 5 and meter
		/// nodes at 3 and 4 return the node at 3. If the active hit is null, the first meter node
		/// found becomes the minimum.
		/// </summary>
		private MapObject CheckLayersForDistTrans(MapObject actMapNode, DPoint mapPt)
		{
			MapObject minObj = actMapNode;
			double minDistance = actMapNode==null?0:actMapNode.DistanceToPoint(mapPt);

			// Look in layers for distribution transformer elements to snap a line to.
			foreach(DessLayer dLayer in 
				((PowerSystem)mManager.System).References.Values(ReferenceType.Layer) )
			{
				if(dLayer.MapLayer.Map == null)
					continue;

				MapObject obj = dLayer.MapLayer.Map.ObjectAtPoint(mapPt, dLayer.MapLayer, MapObjectType.Node);
				if(obj == null || !((DessNode)obj.Tag).Elements.ContainsType(ElementType.Meter) )
					continue;

				double dist = obj.DistanceToPoint(mapPt);
				if(minObj == null || dist < minDistance)
				{
					minObj = obj;
					minDistance = dist;
				}
			}
			return minObj;
		}


		/// <summary>
		/// Sets the state and the cursor that matches it.
		/// </summary>
		private void NewState(ToolState newState)
		{
			mState = newState;
			switch (newState)
			{
				case ToolState.NotActive:
					mMap.Cursor = mInactiveCursor;
					break;
				case ToolState.Active:
					mMap.Cursor = mDrawingCursor;
					break;
				case ToolState.OverStart:
				case ToolState.OverEnd:
					mMap.Cursor = mOverNodeCursor;
					break;
			}
		}

		public override void OnMouseDown(MouseEventArgs e)
		{
			// Exceptions are swallowed, so a click that throws has no further effect.
			try 
			{
				if(e.Button != MouseButtons.Left)
					return;
				if(mState == ToolState.OverStart)
				{
					if(mStartNode == null)
					{
						NewState(ToolState.NotActive);
						return;
					}
					NewState(ToolState.Active);
					// The first point is the start node's own point, not the clicked location.
					mPoints.Add(mStartNode.MapPoint.Point);
				}
				else if (mState == ToolState.Active)
				{
					// Each later left click adds a bend point at the cursor.
					mPoints.Add(mMap.ToMapPoint(e.Location));
				}
			} 
			catch
			{
			}
		}

		public override void OnMouseDoubleClick(EventArgs e)
		{
			// A line is made only when the double click comes while hovering over an end node that
			// has a point.
			if(  mState == ToolState.OverEnd &&
				mEndNode != null &&
				mEndNode.MapPoint != null &&
				mEndNode.MapPoint.Point != null) 
			{
				mPoints.Add(mEndNode.MapPoint.Point);
				DessLine newLine = mManager.System.NewLine() as DessLine;
				newLine.Node1 = mStartNode;
				newLine.Node2 = mEndNode;
				// The polyline runs from the start point, through the bend points, to the end
				// point.
				newLine.MapLine = new MapLine(mPoints,null);
				SetNewLineDefaults(newLine);
				mManager.EditNewObject(newLine, true);
				mMap.RenderMap(true);

			}
			else
			{
				MessageBox.Show(mManager.MainForm,"Line must end on a valid node",
					"New Line",MessageBoxButtons.OK,MessageBoxIcon.Exclamation);
			}

			// Both paths clear the preview and reset, so the next line starts from scratch.
			ClearMap();
			Initialize();
		}

		private void SetNewLineDefaults(DessLine line) 
		{
			// Length is the SI distance along the polyline.
			line.Length = (float) mMap.CoordinateTransform.Distance(line.MapLine.Points, CoordinateUnit.SI);
			DessLine oth = null;
			// Picks a neighbour line to copy from: a node with exactly one line is preferred,
			// Node2 before Node1; otherwise the first line of whichever node has any.
			if( line.Node2.Lines.Count == 1 ) oth = line.Node2.Lines[0] as DessLine;
			else if( line.Node1.Lines.Count == 1 ) oth = line.Node1.Lines[0] as DessLine;
			else if( line.Node2.Lines.Count > 0 ) oth = line.Node2.Lines[0] as DessLine;
			else if( line.Node1.Lines.Count > 0 ) oth = line.Node1.Lines[0] as DessLine;
			// Phasing and conductor are copied only from a neighbour that has a map line.
			if( oth != null && oth.MapLine != null ) 
			{
				line.PhLine = oth.PhLine;
				line.ConductorRef = oth.ConductorRef;
			}
		}
	}
}
