using System;
using System.Collections;
using System.Windows.Forms;

using RENVAREN.User;
using RENVAREN.Display;

namespace RENVAREN.UI.Cleanup
{
	/// <summary>
	/// Data cleanup tasks are collected here.
	/// </summary>
	public class CleanupTasks
	{
		/// <summary>
		/// Only static tasks live here, so no instance is ever created.
		/// </summary>
		private CleanupTasks()
		{
		}

		#region Line Operations
		/// <summary>
		/// Removes lines at the end of a radial that shorter than maxLen
		/// Only removes lines were the end node doesn't contain any elements,
		/// Note: this will also remove switches and fuses at the end of the line.
		/// </summary>
		/// <param name="manager"></param>
		/// <param name="maxLen"></param>
		/// <returns></returns>
		public static string RemoveTerminal(Manager manager, float maxLen)
		{
			// Nodes are collected first and removed in a second pass so the node collection is not
			// changed while its values are being enumerated.
			ArrayList al = new ArrayList();
			foreach (DessNode node in manager.System.Nodes.Values)
				if (node.Elements.Count == 0 && node.Lines.Count == 1 && (node.Lines[0] as Line).Length < maxLen)
					al.Add(node);
			// The comparison is strict, so a spur exactly maxLen long is kept.
			foreach (DessNode node in al)
				manager.System.Nodes.Remove(node.ID);
			return String.Format("Removed {0} short empty spurs and nodes", al.Count);
		}
		/// <summary>
		/// Removes lines at the end of a radial if there is an transformer on the node 
		/// at the other end and the line is shorter than maxLen. The element on the 
		/// short line will be moved to the other node and the short line and node 
		/// will be removed.
		/// </summary>
		/// <param name="manager"></param>
		/// <param name="maxLen"></param>
		/// <returns></returns>
		public static string RemoveTransSpurs(Manager manager, float maxLen)
		{
			ArrayList al = new ArrayList();
			foreach (DessNode node in manager.System.Nodes.Values)
				if (node.Lines.Count == 1 && (node.Lines[0] as Line).Length < maxLen)
				{
					Line line = node.Lines[0] as Line;
					// The spur end must hold a transformer and the feeder end must hold no
					// elements.
					if (node.ContainsElmt(ElementType.DistributionTransformer) != null && line.OtherNode(node).Elements.Count == 0)
						al.Add(node);
				}
			foreach (DessNode temp in al)
			{
				Line line = temp.Lines[0] as Line;
				DessNode otherNode = line.OtherNode(temp) as DessNode;
				// Checked again because an earlier move in this loop may already have put elements
				// on the same feeder node. When that happens, the second spur is left in place.
				if (otherNode.Elements.Count > 0)
					continue;

				// This copy keeps the loops below from enumerating temp.Elements while its
				// elements are removed and re-parented.
				ArrayList removeElmts = new ArrayList();
				foreach (Element element in temp.Elements)
					removeElmts.Add(element);
				// All or nothing: if any element is refused by the feeder node, none of them are
				// moved.
				bool canAdd = true;
				foreach (Element element in removeElmts)
				{
                    if (otherNode.CanAddElement(element.SubType, false) == false)
						canAdd = false;		// can't add at least one element to the other node
				}
				if (!canAdd)
					continue;	// can't add the element to the other node

				// Every element is taken out of the system before any is added back under its new
				// parent node.
				foreach(Element element in removeElmts)
					manager.System.Elements.Remove(element.SubType, element.ID);
				foreach (Element element in removeElmts)
				{
					element.ParentNode = otherNode;
					manager.System.Elements.Add(element);
				}
				
				// The feeder node takes over the removed spur node's name and description.
				otherNode.Name = temp.Name;
				otherNode.Description = temp.Description;

                manager.System.Nodes.Remove(temp.ID);
				
			}
			return String.Format("Removed {0} short transformer spurs and nodes", al.Count);
		}
		/// <summary>
		/// Removes nodes with no elements with exactly two lines connected at it. 
		/// Does nothing if the lines have a different phasing or conductor.
		/// WARNING: Do not use this function until all existing changes have been exited
		/// or the commandmanager has been cleared!
		/// </summary>
		/// <param name="manager"></param>
		/// <returns></returns>
		public static string RemoveNodes(Manager manager)
		{
			ArrayList al = new ArrayList();
			foreach (DessNode node in manager.System.Nodes.Values)
			{
				// Only nodes with no elements and exactly two lines are merged.
				if (node.Elements.Count > 0 || node.Lines.Count != 2)
					continue;
				DessLine line1 = (node.Lines[0] as DessLine);
				DessLine line2 = (node.Lines[1] as DessLine);

				if (line1.PhLine != line2.PhLine)
					continue;	// different node phasings

				if (line1.ConductorRef != line2.ConductorRef)
					continue; // different conductors

				if (line1.MapLine == null || line2.MapLine == null)
					continue;	// line is not on the map

				// at this point we can delete the node
				// but first we have to set up the new line;
				DessNode tNode1 = line1.OtherNode(node) as DessNode;
				DessNode tNode2 = line2.OtherNode(node) as DessNode;

				DPointCollection newpoints = new DPointCollection(line1.MapLine.Points.Count + line2.MapLine.Points.Count);
				bool order1 = line1.PointOrder;
				bool order2 = line2.PointOrder;

				// line1's points must run from tNode1 to node, and line2's from node to tNode2.
				// PointOrder true means the stored points run from Node1 to Node2.
				if (line1.Node1 == tNode1 && order1 == true || line1.Node2 == tNode1 && order1 == false)
					newpoints.Add(line1.MapLine.Points);
				else
					newpoints.Add(line1.MapLine.Points.ReverseClone());

				if (line2.Node1 == node && order2 == true || line2.Node2 == node && order2 == false)
					newpoints.Add(line2.MapLine.Points);
				else
					newpoints.Add(line2.MapLine.Points.ReverseClone());

				// line1 now spans tNode1 to tNode2. Its length is the sum of both, e.g. 40 m + 25
				// m = 65 m.
				line1.MapLine.Points = newpoints;
				line1.SwitchEndNode(node, tNode2);
				line1.Length = line1.Length + line2.Length;

				al.Add(node);

                manager.System.Lines.Remove(line2.ID);

			}
			foreach(DessNode node in al)
                manager.System.Nodes.Remove(node.ID);
			return String.Format("Removed {0} unnecessary nodes", al.Count);
		}
		/// <summary>
		/// Removes redundant vertices from lines that are less that 1m apart
		/// </summary>
		/// <param name="manager"></param>
		/// <returns></returns>
      public static string RemoveVertices(Manager manager)
      {
         int totalRemoved = 0;
         // Counts lines that lost at least one vertex. No line is deleted here.
         int linesRemoved = 0;

         foreach (DessLine line in manager.System.Lines.Values)
         {
            if (line.MapLine == null)
               continue;	// line is not on the map

            DPointCollection points = line.MapLine.Points;
            // With fewer than three points there is no interior vertex.
            if (points.Count < 3)
               continue;

				bool lineChanged = false;
				// The first and last points are never removed. i is not advanced after a removal,
				// so the next point is measured against the last kept point. Example: 0, 0.4, 0.8,
				// 1.5 m along a line leaves 0 and 1.5.
				for (int i = 1; i < points.Count - 1; )
				{
					if (manager.Map.CoordinateTransform.Distance(points[i], points[i - 1]) < 1)
						// remove the point if it is less than 1m from the
						// previous point
					{
						points.Remove(i);
						totalRemoved++;
						lineChanged = true;
					}
					else
						i++;
				}
				if (lineChanged)
					linesRemoved++;
         }
			return String.Format("Removed {0} extra vertices from {1} lines", totalRemoved, linesRemoved);
      }
		#endregion
		#region Lines with more than two switches
		/// <summary>
		/// Lines with more than two switches must be moved to new nodes with a single switch
		/// </summary>
		/// <param name="manager"></param>
		public static void FixMultiConnectSwitches(Manager manager)
		{
			try
			{
				Queue switchQueue = new Queue();
				// Connectivity is recalculated first so PhConnected and UpPhases below reflect the
				// current network.
				manager.System.SetRadialConnectivity();
				foreach (Switch swt in manager.System.Elements.Values(ElementType.Switch))
				{
					// The switch is taken only when it is closed on all phases, sits on a node
					// with more than two lines, and that node's first line is connected.
					if (swt.ParentNode.Lines.Count > 2 && swt.PhOpen == Phasing.None &&
						(swt.ParentNode.Lines[0] as Line).PhConnected != Phasing.None)
						switchQueue.Enqueue(swt);
				}
				if (switchQueue.Count == 0)
				{
					MessageBox.Show("No switches requiring cleanup found.");
					return;
				}
				
				int iFixed = switchQueue.Count;
				ObjectDescriptor nodeDesc = manager.System.Descriptor.GetDescriptor(typeof(DessNode));
				ArrayList attrDesc = new ArrayList(new object[]{nodeDesc.GetProperty(@"Name"), nodeDesc.GetProperty(@"Description")});

				
				while (switchQueue.Count > 0)
				{
					Switch swt = switchQueue.Dequeue() as Switch;
					DessNode node1 = swt.ParentNode as DessNode;
					if (!node1.Elements.Contains(swt))
						continue;	// moved already, with an earlier switch of its node
					DessLine line = null;
					// The chosen line is one whose up phases equal its full phasing. If several
					// match, the last one wins.
					foreach (DessLine l in node1.Lines)
						if (l.UpPhases(node1) == l.PhLine)
							line = l;
					if (line == null)
						continue;
					// The new node goes 10 m along the line, or halfway on lines of 11 m or less.
					// Example: 30 m gives 10 m, and 8 m gives 4 m.
					double offset;
					if (line.Length > 11)
						offset = 10f;
					else
						offset = line.Length / 2;
					// True when the line's points are walked starting from node1.
					bool order = line.PointOrder && node1 == line.Node1 || !line.PointOrder && node1 == line.Node2;
					DPoint newPt = line.MapLine.DistanceAlongLine(order, offset, manager.System.SystemMap.CoordinateTransform, CoordinateUnit.Model);

					DessNode node2 = manager.System.NewNode() as DessNode;
					node2.Name = node1.Name;
					node2.Description = node1.Description;
					node2.LayerRef = node1.LayerRef;
					node2.MapPoint = new MapPoint(newPt, (PointStyle)null);
					manager.CommandManager.Do(new AddNodeCommand(node2, line, manager.System));

					ArrayList oldValues = new ArrayList(new object[]{node1.Name, node1.Description});
					ArrayList newValues = new ArrayList(new object[]{@"", @""});
					manager.CommandManager.Do(new EditObjectCommand(node1, nodeDesc, attrDesc, oldValues, newValues));

					Switch newSwt = swt.Clone(manager.System) as Switch;
					newSwt.ParentNode = node2;
					manager.CommandManager.Do(new AddElementCommand(swt, manager.System, false));
					manager.CommandManager.Do(new AddElementCommand(newSwt, manager.System, true));

					// This loop ends only because the remove command takes each element off node1.
					while (node1.Elements.Count > 0)
					{
						Element element = node1.Elements[0] as Element;
						Element newElement = element.Clone(manager.System) as Element;
						newElement.ParentNode = node2;
						manager.CommandManager.Do(new AddElementCommand(element, manager.System, false));
						manager.CommandManager.Do(new AddElementCommand(newElement, manager.System, true));
					}


				}
				MessageBox.Show(iFixed + " switches fixed.");
			}
			catch (Exception ex)
			{
				MessageBox.Show(manager.MainForm, ex.Message);
			}
		}

		#endregion
		#region Delete Short Loops
		/// <summary>
		/// Opens loops by removing which ever section is shorter.
		/// If loop ends are more that 20m apart they are not considered to be loops.
		/// </summary>
		/// <param name="manager">Manager containing to PowerSystem being checked for loops</param>
		public static void DeleteShortLoops(Manager manager)
		{
			int iOpenLoops = 0;
			bool hasLoops = true;
			// After each opened loop, connectivity is recalculated and the scan restarts, because
			// the loop node list is stale after a line removal.
			while (hasLoops)
			{
				hasLoops = false;
				manager.System.SetRadialConnectivity();
				foreach (DessNode node in manager.System.LoopNodes())
				{
					DessNode node1 = null;
					DessNode node2 = null;
					DessLine line1 = null;
					DessLine line2 = null;
					// Only the first two lines with up phases are considered. Any further lines
					// are ignored.
					foreach (Line line in node.Lines)
					{
						if (line.UpPhases(node) == Phasing.None)
							continue;
						if (node1 == null)
						{
							node1 = line.OtherNode(node) as DessNode;
							line1 = line as DessLine;
						}
						else
						{
							if (node2 == null)
							{
								node2 = line.OtherNode(node) as DessNode;
								line2 = line as DessLine;
							}
						}
					}
					DessNode comNode;
					// When both lines reach the same neighbour, that neighbour is the common node.
					if (node1 == node2)
						comNode = node1;
					else
						comNode = manager.System.CommonUpNode(node1, node2, Phasing.All) as DessNode;

					if (node1 == null || node2 == null)
						continue;

					if (manager.Map.CoordinateTransform.Distance(node.MapPoint.Point, comNode.MapPoint.Point) < 20)
					{
						// it's a loop, delete the shorter circuit
						hasLoops = true;
						iOpenLoops++;
						// The longer line is removed. On equal lengths, line1 is removed.
						if (line1.Length < line2.Length)
							manager.System.Lines.Remove(line2.ID);
						else
							manager.System.Lines.Remove(line1.ID);
						break;
					}
				}
			}
			// Lines were removed directly rather than through commands, so the undo history is
			// cleared.
			manager.CommandManager.Clear();
			MessageBox.Show(manager.MainForm, "Opened " + iOpenLoops.ToString() + " loops.");
		}
		#endregion
		#region Line Lengths
		public static void ResetLineLengths(Manager manager)
		{
			Transform ct = manager.Map.CoordinateTransform;

			// Lines without map geometry are left out of both totals, so the two figures cover the
			// same lines.
			float sumModelLength = 0;
			float sumMapLength = 0;
			foreach (DessLine line in manager.System.Lines.Values)
			{
				if (line.MapLine == null)
					continue;
				sumModelLength += line.Length;
				sumMapLength += (float) ct.Distance(line.MapLine.Points, CoordinateUnit.Model);
			}
			string message = String.Format(
				"The system currently contains {0}km of lines. Resetting the length of all lines will change this to {1}km. Do you want to reset all line lengths?",
				sumModelLength / 1000, sumMapLength / 1000);

			if (MessageBox.Show(manager.MainForm, message, "Change Line Lengths", MessageBoxButtons.YesNo) != DialogResult.Yes)
				return;

			// Lines without map geometry keep their current length.
			foreach (DessLine line in manager.System.Lines.Values)
				if (line.MapLine != null)
					line.Length = (float)ct.Distance(line.MapLine.Points, CoordinateUnit.Model);
				
			MessageBox.Show(manager.MainForm, @"Line lengths successfully changed", @"Change Line Lengths");
			// Lengths were set directly rather than through commands, so the undo history is
			// cleared.
			manager.CommandManager.Clear();
		}
		#endregion
	}
}
