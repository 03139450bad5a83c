using System;
using System.Collections;
using System.Collections.Generic;

namespace RENVAREN
{
	/// <summary>Connectivity engine: radial orientation from the sources, and traces on it.</summary>
	public partial class PowerSystem
	{
		/// <summary>
		/// Orients the network from the sources, phase by phase (breadth first): fills
		/// Node.PhConnected and Line.PhConnected/PhDown. A phase does not pass through a node whose
		/// switch holds it open. A line reaching a node already energized on the phase keeps its
		/// direction into that node, which shows as the node's LoopPhasing.
		/// </summary>
		public void SetRadialConnectivity()
		{
			foreach (Node node in mNodes.Values)
				node.PhConnected = Phasing.None;
			foreach (Line line in mLines.Values)
			{
				line.PhConnected = Phasing.None;
				line.PhDown = Phasing.None;
			}

			ICollection sources = mElements.Values(ElementType.Source);
			for (int p = 0; p < 3; p++)
			{
				Phasing ph = Phasing.FromIndex(p);
				Queue queue = new Queue();
				Hashtable sourceNodes = new Hashtable();
				foreach (Element src in sources)
				{
					Node node = src.ParentNode;
					if (node == null || !src.PhElement[p] || node.PhConnected[p])
						continue;
					node.PhConnected |= ph;
					sourceNodes[node] = true;
					queue.Enqueue(node);
				}
				while (queue.Count > 0)
				{
					Node u = (Node)queue.Dequeue();
					if (u.PhOpen[p] && !sourceNodes.ContainsKey(u))
						continue;
					foreach (Line line in u.Lines)
					{
						if (!line.PhLine[p] || line.PhConnected[p])
							continue;
						Node v = line.OtherNode(u);
						line.PhConnected |= ph;
						if (u == line.Node1)
							line.PhDown |= ph;
						if (!v.PhConnected[p])
						{
							v.PhConnected |= ph;
							queue.Enqueue(v);
						}
					}
				}
			}
		}

		/// <summary>Nodes that close a loop (see Node.LoopPhasing).</summary>
		public DessObjectCollection LoopNodes()
		{
			DessObjectCollection nodes = new DessObjectCollection();
			foreach (Node node in mNodes.Values)
				if (node.LoopPhasing() != Phasing.None)
					nodes.Add(node);
			return nodes;
		}

		/// <summary>
		/// Follows the radial direction from start, down or up, on the given phases, adding the
		/// nodes and lines reached (each once; start included). The trace does not go past a node
		/// of endNodes, nor, unless allLayers, onto a node of another layer.
		/// </summary>
		public void DirectedTrace(Node start, ICollection endNodes, bool down, bool allLayers, Phasing phases,
			DessObjectCollection nodes, DessObjectCollection lines = null)
		{
			if (start == null)
				return;
			Hashtable ends = new Hashtable();
			if (endNodes != null)
				foreach (Node n in endNodes)
					if (n != null)
						ends[n] = true;
			Hashtable seen = new Hashtable();
			Hashtable seenLines = new Hashtable();
			Queue queue = new Queue();
			seen[start] = true;
			queue.Enqueue(start);
			if (nodes != null && !nodes.Contains(start))
				nodes.Add(start);
			while (queue.Count > 0)
			{
				Node u = (Node)queue.Dequeue();
				if (u != start && ends.ContainsKey(u))
					continue;
				foreach (Line line in u.Lines)
				{
					Phasing ph = down ? line.DownPhases(u) : line.UpPhases(u);
					if ((ph & phases) == Phasing.None || seenLines.ContainsKey(line))
						continue;
					Node v = line.OtherNode(u);
					if (!allLayers && v.LayerRef != start.LayerRef)
						continue;
					seenLines[line] = true;
					if (lines != null)
						lines.Add(line);
					if (!seen.ContainsKey(v))
					{
						seen[v] = true;
						if (nodes != null)
							nodes.Add(v);
						queue.Enqueue(v);
					}
				}
			}
		}

		/// <summary>
		/// Everything connected to the start objects (nodes, or lines and elements by their nodes)
		/// over lines of any direction, up to endNodes; unless allLayers only on the start layers.
		/// </summary>
		public void NetworkTrace(DessObjectCollection startObjs, ICollection endNodes, bool allLayers,
			DessObjectCollection nodes, DessObjectCollection lines)
		{
			Hashtable ends = new Hashtable();
			if (endNodes != null)
				foreach (Node n in endNodes)
					ends[n] = true;
			Hashtable seen = new Hashtable(), seenLines = new Hashtable(), layers = new Hashtable();
			Queue queue = new Queue();
			foreach (DessObject obj in startObjs)
			{
				Node[] starts = obj is Node ? new Node[] { (Node)obj }
					: obj is Line ? new Node[] { ((Line)obj).Node1, ((Line)obj).Node2 }
					: obj is Element ? new Node[] { ((Element)obj).ParentNode } : new Node[0];
				foreach (Node n in starts)
					if (n != null && !seen.ContainsKey(n))
					{
						seen[n] = true;
						if (n.LayerRef != null)
							layers[n.LayerRef] = true;
						if (nodes != null)
							nodes.Add(n);
						queue.Enqueue(n);
					}
			}
			while (queue.Count > 0)
			{
				Node u = (Node)queue.Dequeue();
				if (ends.ContainsKey(u))
					continue;
				foreach (Line line in u.Lines)
				{
					Node v = line.OtherNode(u);
					if (seenLines.ContainsKey(line) || (!allLayers && v.LayerRef != null && !layers.ContainsKey(v.LayerRef)))
						continue;
					seenLines[line] = true;
					if (lines != null)
						lines.Add(line);
					if (!seen.ContainsKey(v))
					{
						seen[v] = true;
						if (nodes != null)
							nodes.Add(v);
						queue.Enqueue(v);
					}
				}
			}
		}

		/// <summary>The line that feeds node on any of the phases, or null at a source or end.</summary>
		private static Line FeedingLine(Node node, Phasing phases)
		{
			foreach (Line line in node.Lines)
				if ((line.UpPhases(node) & phases) != Phasing.None)
					return line;
			return null;
		}

		/// <summary>The path from node up to the source: nodes and the lines between them.</summary>
		private static void UpPath(Node node, Phasing phases, List<Node> nodes, List<Line> lines)
		{
			HashSet<Node> seen = new HashSet<Node>();
			while (node != null && seen.Add(node))
			{
				nodes.Add(node);
				Line line = FeedingLine(node, phases);
				if (line == null)
					break;
				lines.Add(line);
				node = line.OtherNode(node);
			}
		}

		/// <summary>The nearest node upstream of (or equal to) both nodes, or null.</summary>
		public Node CommonUpNode(Node node1, Node node2, Phasing phases)
		{
			List<Node> path1 = new List<Node>(), path2 = new List<Node>();
			UpPath(node1, phases, path1, new List<Line>());
			UpPath(node2, phases, path2, new List<Line>());
			HashSet<Node> set1 = new HashSet<Node>(path1);
			foreach (Node n in path2)
				if (set1.Contains(n))
					return n;
			return null;
		}

		/// <summary>Whether upNode lies on the path from downNode up to the source.</summary>
		public bool IsUpstream(Node upNode, Node downNode, Phasing phases)
		{
			List<Node> path = new List<Node>();
			UpPath(downNode, phases, path, new List<Line>());
			return path.Contains(upNode);
		}

		/// <summary>
		/// Nodes (or lines) of the loops closed at node: the paths up from each line that feeds it
		/// on its loop phases, as far as their common node.
		/// </summary>
		public DessObjectCollection LoopedItems(bool nodes, Node node)
		{
			DessObjectCollection items = new DessObjectCollection();
			Phasing loopPh = node.LoopPhasing();
			if (loopPh == Phasing.None)
				return items;
			List<List<Node>> nodePaths = new List<List<Node>>();
			List<List<Line>> linePaths = new List<List<Line>>();
			foreach (Line line in node.Lines)
				if ((line.UpPhases(node) & loopPh) != Phasing.None)
				{
					List<Node> pn = new List<Node>();
					List<Line> pl = new List<Line>();
					pl.Add(line);
					UpPath(line.OtherNode(node), loopPh, pn, pl);
					nodePaths.Add(pn);
					linePaths.Add(pl);
				}
			HashSet<DessObject> added = new HashSet<DessObject>();
			if (nodes)
			{
				added.Add(node);
				items.Add(node);
			}
			for (int i = 0; i < nodePaths.Count; i++)
			{
				// Each path runs to the first node shared with another path.
				HashSet<Node> others = new HashSet<Node>();
				for (int j = 0; j < nodePaths.Count; j++)
					if (j != i)
						others.UnionWith(nodePaths[j]);
				for (int k = 0; k < nodePaths[i].Count; k++)
				{
					DessObject obj = nodes ? (DessObject)nodePaths[i][k] : linePaths[i][k];
					if (added.Add(obj))
						items.Add(obj);
					if (others.Contains(nodePaths[i][k]))
						break;
				}
			}
			return items;
		}

		/// <summary>
		/// Nodes (or lines) left without power by the last SetRadialConnectivity; with allPhases
		/// only those with no energized phase, else also those missing some of their phases.
		/// </summary>
		public DessObjectCollection DisconnectedItems(bool nodes, bool allPhases)
		{
			DessObjectCollection items = new DessObjectCollection();
			if (nodes)
			{
				foreach (Node node in mNodes.Values)
					if (node.PhConnected == Phasing.None
						|| (!allPhases && (node.AttachedPhasing() & !node.PhConnected) != Phasing.None))
						items.Add(node);
			}
			else
			{
				foreach (Line line in mLines.Values)
					if (line.PhConnected == Phasing.None
						|| (!allPhases && (line.PhLine & !line.PhConnected) != Phasing.None))
						items.Add(line);
			}
			return items;
		}
	}
}
