/*
 * Static cleanup passes over a Manager's network model. Each pass walks manager.System's nodes,
 * lines or switch elements, picks candidates by element count, line count, length or map distance,
 * and then rewrites or removes them. The Remove passes return a count message for the caller,
 * while DeleteShortLoops and ResetLineLengths report through message boxes on manager.MainForm.
 * Most passes collect their candidates first and edit afterward, so the collection being
 * enumerated is not changed during the walk. FixMultiConnectSwitches and DeleteShortLoops call
 * SetRadialConnectivity before they read UpPhases, PhConnected or LoopNodes.
 */
using System;
using System.Collections;
using RENVAREN.Display;
using RENVAREN.Util;
using RENVAREN;
using RENVAREN.User;
using RENVAREN.UI;
using System.Windows.Forms;
using System.Collections.Generic;

namespace Syratec.Cleanup.Plugin
{
    /// <summary>
    /// Manager of all of the cleanup algorithms
    /// </summary>
    public class CleanupTasks
    {
        /// <summary>
        /// The private constructor keeps the class from being instantiated; every member is static.
        /// </summary>
        private CleanupTasks()
        {
        }

        /// <summary>
        /// Remove all empty spurs and the nodes that are associated with them
        /// </summary>
        /// <param name="manager"></param>
        /// <returns></returns>
        public static String RemoveTerminal(Manager manager, float maxLen)
        {
            // Candidates are gathered here and removed in a second loop, so Nodes is not changed
            // while its Values are being enumerated.
            ArrayList toRemove = new ArrayList();
            foreach (DessNode node in manager.System.Nodes.Values)
            {
                // A node qualifies only when it has no elements, exactly one line, and that line
                // is strictly shorter than maxLen. With maxLen 5, a line of length 4.9 qualifies
                // and one of 5.0 does not.
                if (node.Elements.Count == 0 && node.Lines.Count == 1 && (node.Lines[0] as Line).Length < maxLen)
                {
                    toRemove.Add(node);
                }
            }

            foreach (DessNode node in toRemove)
            {
                manager.System.Nodes.Remove(node.ID);
            }

            return String.Format("Removed {0} short empty spurs and nodes", toRemove.Count);
        }

        /// <summary>
        /// Remove the transformer stub portions of the spurs
        /// </summary>
        /// <param name="manager"></param>
        /// <returns></returns>
        public static string RemoveTransSpurs(Manager manager, float maxLen)
        {
            // Holds the transformer end nodes of short single-line spurs whose far node has no
            // elements. Elements are moved only after the scan ends.
            ArrayList toMove = new ArrayList();

            foreach (DessNode node in manager.System.Nodes.Values)
            {
                if (node.Lines.Count == 1 && (node.Lines[0] as Line).Length < maxLen)
                {
                    Line line = node.Lines[0] as Line;
                    // A non-null result from ContainsElmt counts as the node holding a
                    // distribution transformer. The far node must be bare so it can take over the
                    // elements.
                    if (node.ContainsElmt(ElementType.DistributionTransformer) != null && line.OtherNode(node).Elements.Count == 0)
                    {
                        toMove.Add(node);
                    }
                }
            }

            foreach (DessNode transNode in toMove)
            {
                Line line = transNode.Lines[0] as Line;
                DessNode topNode = line.OtherNode(transNode) as DessNode;

                // This is tested again because an earlier iteration may already have moved
                // elements onto the same topNode, for example when two transformer spurs hang off
                // one bare node. The later spur is then left as it is.
                if (topNode.Elements.Count <= 0)
                {
                    // The elements are copied to a separate list, so the following loops do not
                    // enumerate transNode.Elements while elements are removed from the system and
                    // re-parented.
                    ArrayList elmnts = new ArrayList();
                    foreach (Element elmnt in transNode.Elements)
                    {
                        elmnts.Add(elmnt);
                    }
                    foreach (Element elmnt in elmnts)
                    {
                        // Each element is removed under its old registration, keyed by SubType and
                        // ID, before its ParentNode changes. It is then added back with topNode as
                        // its parent.
                        manager.System.Elements.Remove(elmnt.SubType, elmnt.ID);
                    }
                    foreach (Element elmnt in elmnts)
                    {
                        elmnt.ParentNode = topNode;
                        manager.System.Elements.Add(elmnt);
                    }

                    // topNode takes the transformer node's name and description before that node
                    // is removed.
                    topNode.Name = transNode.Name;
                    topNode.Description = transNode.Description;

                    manager.System.Nodes.Remove(transNode.ID);
                }
            }

            return String.Format("Removed {0} short transformer spurs and nodes", toMove.Count);
        }

        /// <summary>
        /// Remove nodes used as dummy points in the system
        /// </summary>
        /// <param name="manager"></param>
        public static String RemoveNodes(Manager manager)
        {
            ArrayList removeNodes = new ArrayList();

            foreach (DessNode node in manager.System.Nodes.Values)
            {
                // This is a pass-through node with no elements and exactly two lines. The lines
                // are merged only when both share phasing and conductor and both have map
                // geometry.
                if (node.Elements.Count <= 0 && node.Lines.Count == 2)
                {
                    DessLine line1 = node.Lines[0] as DessLine;
                    DessLine line2 = node.Lines[1] as DessLine;

                    if ((int)line1.PhLine == (int)line2.PhLine && line1.ConductorRef == line2.ConductorRef && line1.MapLine != null && line2.MapLine != null)
                    {
                        DessNode node1 = line1.OtherNode(node) as DessNode;
                        DessNode node2 = line2.OtherNode(node) as DessNode;
                        DPointCollection list = new DPointCollection(line1.MapLine.Points.Count + line2.MapLine.Points.Count);

                        bool pointOrder1 = line1.PointOrder;
                        bool pointOrder2 = line2.PointOrder;

                        // line1's points are used as stored when node1 is its Node1 with
                        // PointOrder set, or its Node2 with PointOrder clear; otherwise they are
                        // reversed. The same test on line2 uses node instead, so the combined list
                        // runs from node1 to node and then on to node2.
                        if ((line1.Node1 == node1 && pointOrder1 != false) || (line1.Node2 == node1 && pointOrder1 != true))
                        {
                            list.Add(line1.MapLine.Points);
                        }
                        else
                        {
                            list.Add(line1.MapLine.Points.ReverseClone());
                        }

                        if ((line2.Node1 == node && pointOrder2 != false) || (line2.Node2 == node && pointOrder2 != true))
                        {
                            list.Add(line2.MapLine.Points);
                        }
                        else
                        {
                            list.Add(line2.MapLine.Points.ReverseClone());
                        }

                        // line1 takes both geometries, is re-attached from node to node2, and
                        // carries the summed length, so line1 alone now spans node1 to node2.
                        // line2 leaves the system at once, while node waits for the second loop.
                        line1.MapLine.Points = list;
                        line1.SwitchEndNode(node, node2);
                        line1.Length += line2.Length;

                        removeNodes.Add(node);
                        manager.System.Lines.Remove(line2.ID);
                    }
                }

            }

            foreach (DessNode node in removeNodes)
            {
                manager.System.Nodes.Remove(node.ID);
            }

            return String.Format("Removed {0} unnecessary nodes", removeNodes.Count);
        }

        /// <summary>
        /// Remove vertices too close together on the lines
        /// </summary>
        /// <param name="manager"></param>
        /// <returns></returns>
        public static String RemoveVertices(Manager manager)
        {
            // countPts counts the vertices removed; countLines counts the lines that lost at least
            // one vertex.
            int countPts = 0;
            int countLines = 0;
            foreach (DessLine line in manager.System.Lines.Values)
            {
                if (line.MapLine != null)
                {
                    DPointCollection pts = line.MapLine.Points;
                    // Lines with fewer than three points have no interior vertex to drop.
                    if (pts.Count >= 3)
                    {
                        bool changed = false;
                        // Only interior vertices are tested, so the first and last points always
                        // stay. After a removal i is not advanced, so the next vertex is compared
                        // with the same kept predecessor. For example, with points A, B, C, D, E
                        // where B and C both lie under 1 from A, B and then C are removed, and D
                        // is compared with A.
                        for (int i = 1; i < pts.Count - 1; )
                        {
                            if (manager.Map.CoordinateTransform.Distance(pts[i], pts[i - 1]) < 1)
                            {
                                pts.Remove(i);
                                countPts++;
                                changed = true;
                            }
                            else
                            {
                                i++;
                            }
                        }
                        if (changed)
                        {
                            countLines++;
                        }
                    }
                }
            }

            return string.Format("Removed {0} extra vertices from {1} lines", countPts, countLines);
        }

        /// <summary>
        /// Fix up systems with a switch attached to a node with more than 2 lines
        /// </summary>
        /// <param name="manager"></param>
        /// <returns></returns>
        public static void FixMultiConnectSwitches(Manager manager)
        {
            Queue<Switch> switchQueue = new Queue<Switch>();
            // Connectivity is set here, before the UpPhases and PhConnected tests below read it.
            manager.System.SetRadialConnectivity();

            foreach (Switch swt in manager.System.Elements.Values(ElementType.Switch))
            {
                // A switch is a candidate when its node has more than two lines, its PhOpen is
                // zero and the node's first line has nonzero PhConnected. Candidates are queued,
                // so the element collection is not enumerated while the commands below change it.
                if (swt.ParentNode.Lines.Count > 2 && swt.PhOpen == 0 && ((swt.ParentNode.Lines[0] as Line).PhConnected) != 0)
                {
                    switchQueue.Enqueue(swt);
                }
            }

            while (switchQueue.Count > 0)
            {
                Switch swt = switchQueue.Dequeue() as Switch;
                DessNode currNode = swt.ParentNode as DessNode;
                if (!currNode.Elements.Contains(swt))
                {
                    continue;   // moved already, with an earlier switch of its node
                }

                // goodLine ends as the last line at currNode whose UpPhases from currNode equals
                // its full PhLine. If no line matches, the switch and its node stay unchanged.
                DessLine goodLine = null;
                foreach (DessLine line in currNode.Lines)
                {
                    if (line.UpPhases(currNode) == line.PhLine)
                    {
                        goodLine = line;
                    }
                }

                if (goodLine != null)
                {
                    // The new node goes 10 along goodLine, or half the line when its Length is 11
                    // or less. Length 30 gives 10, length 8 gives 4 and length 11 gives 5.5.
                    double distAlongLine = goodLine.Length > 11 ? 10 : goodLine.Length / 2.0;

                    // order is true when currNode is Node1 with PointOrder set, or Node2 with
                    // PointOrder clear. This tells DistanceAlongLine which end of MapLine to
                    // measure from.
                    bool order = goodLine.PointOrder && currNode == goodLine.Node1 || !goodLine.PointOrder && currNode == goodLine.Node2;

                    DPoint newPoint = goodLine.MapLine.DistanceAlongLine(order, distAlongLine, manager.System.SystemMap.CoordinateTransform, CoordinateUnit.METRE);
                    DessNode newNode = manager.System.NewNode() as DessNode;

                    ObjectDescriptor nodeDesc = manager.System.Descriptor.GetDescriptor(typeof(DessNode));
                    ArrayList shownNew = new ArrayList(new object[] {nodeDesc.GetProperty("Name"), nodeDesc.GetProperty("Description") });

                    // The new node copies currNode's name, description and layer, and sits at the
                    // point found by the metre-based distance.
                    newNode.Name = currNode.Name;
                    newNode.Description = currNode.Description;
                    newNode.LayerRef = currNode.LayerRef;
                    newNode.MapPoint = new MapPoint(newPoint, (PointStyle)null);

                    // Every change in this method goes through CommandManager.Do, while the other
                    // passes edit the collections directly.
                    manager.CommandManager.Do(new AddNodeCommand(newNode, goodLine, manager.System));
                    ArrayList shownOrig = new ArrayList(new object[] { currNode.Name, currNode.Description });
                    ArrayList oldVals = new ArrayList(new object[] { "", ""});
                    manager.CommandManager.Do(new EditObjectCommand(currNode, nodeDesc, shownNew, shownOrig, oldVals));

                    // The switch moves first: the original is passed to AddElementCommand with
                    // false, and a clone parented to newNode is passed with true.
                    Switch newSwt = swt.Clone(manager.System) as Switch;
                    newSwt.ParentNode = newNode;

                    manager.CommandManager.Do(new AddElementCommand(swt, manager.System, false));
                    manager.CommandManager.Do(new AddElementCommand(newSwt, manager.System, true));

                    // This loop ends only when currNode.Elements is empty, so each pass depends on
                    // the false-flag command detaching origElmt from currNode. The remaining
                    // elements follow the switch to newNode in the same way.
                    while (currNode.Elements.Count > 0)
                    {
                        Element origElmt = currNode.Elements[0] as Element;
                        Element newElmt = origElmt.Clone(manager.System) as Element;

                        newElmt.ParentNode = newNode;

                        manager.CommandManager.Do(new AddElementCommand(origElmt, manager.System, false));
                        manager.CommandManager.Do(new AddElementCommand(newElmt, manager.System, true));
                    }
                }
            }
        }

        /// <summary>
        /// Open up all of the resulting loops in the system
        /// </summary>
        /// <param name="manager"></param>
        public static void DeleteShortLoops(Manager manager)
        {
            int count = 0;
            bool changed = true;

            // Each pass recomputes connectivity, opens at most one loop and then restarts, because
            // a removed line changes which nodes LoopNodes reports. The method stops after a pass
            // that removes nothing.
            while (changed)
            {
                changed = false;
                manager.System.SetRadialConnectivity();
                foreach (DessNode loopNode in manager.System.LoopNodes())
                {
                    DessNode otherNode1 = null;
                    DessNode otherNode2 = null;
                    DessLine line1 = null;
                    DessLine line2 = null;
                    // The first two lines at loopNode with nonzero UpPhases are taken as its two
                    // feeds. Any further lines of that kind are ignored.
                    foreach (Line line in loopNode.Lines)
                    {
                        if (line.UpPhases(loopNode) != 0)
                        {
                            if (otherNode1 == null)
                            {
                                otherNode1 = line.OtherNode(loopNode) as DessNode;
                                line1 = line as DessLine;
                            }
                            else if (otherNode2 == null)
                            {
                                otherNode2 = line.OtherNode(loopNode) as DessNode;
                                line2 = line as DessLine;
                            }
                        }
                    }

                    // When both feeds come from the same node, that node closes the loop.
                    // Otherwise CommonUpNode finds the upstream node the two share, over all
                    // phases.
                    DessNode commonNode;
                    if (otherNode1 == otherNode2)
                    {
                        commonNode = otherNode1;
                    }
                    else
                    {
                        commonNode = manager.System.CommonUpNode(otherNode1, otherNode2, Phasing.All) as DessNode;
                    }

                    // A loop is opened only when both feeds were found and loopNode lies less than
                    // 20 from the common node by the map's Distance.
                    if (otherNode1 != null && otherNode2 != null && manager.Map.CoordinateTransform.Distance(loopNode.MapPoint.Point, commonNode.MapPoint.Point) < 20)
                    {
                        changed = true;
                        count++;
                        // The longer of the two lines is removed; when the lengths are equal,
                        // line1 is removed.
                        if (line1.Length < line2.Length)
                        {
                            manager.System.Lines.Remove(line2.ID);
                        }
                        else
                        {
                            manager.System.Lines.Remove(line1.ID);
                        }

                        // The break leaves the LoopNodes enumeration, which is out of date after
                        // the removal.
                        break;
                    }
                }
            }
            // The lines were removed directly rather than through CommandManager, and the command
            // history is cleared afterward.
            manager.CommandManager.Clear();
            MessageBox.Show(manager.MainForm, "Opened " + count.ToString() + " loops.");
        }

        /// <summary>
        /// Reset the lengths of all lines based on the layer position data
        /// </summary>
        /// <param name="manager"></param>
        public static void ResetLineLengths(Manager manager)
        {
            Transform transform = manager.Map.CoordinateTransform;
            float newLength = 0;
            float oldLength = 0;

            foreach (DessLine line in manager.System.Lines.Values)
            {
                if (line.MapLine != null)
                {
                    // Both totals cover only lines with map geometry, since only those lines are
                    // reset. The metre totals are shown in km, so 12500 is shown as 12.5.
                    oldLength += line.Length;
                    newLength += (float)transform.Distance(line.MapLine.Points, CoordinateUnit.METRE);
                }
            }

            string message = String.Format("The system currently contains {0}km of lines. Resetting the length of all lines will change this to {1}km. Do you want to reset all line lengths?", oldLength / 1000, newLength / 1000);

            // Nothing changes unless the user answers Yes. The lengths are then computed again
            // from the points rather than reused from the first loop.
            if (MessageBox.Show(manager.MainForm, message, "Change Line Lengths", MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                foreach (DessLine line in manager.System.Lines.Values)
                {
                    if (line.MapLine != null)
                    {
                        line.Length = (float)transform.Distance(line.MapLine.Points, CoordinateUnit.METRE);
                    }
                }

                MessageBox.Show(manager.MainForm, "Line lengths successfully changed", "Change Line Lengths");
                // The command history is cleared after lengths change outside CommandManager.
                manager.CommandManager.Clear();
            }

        }
    }
}
