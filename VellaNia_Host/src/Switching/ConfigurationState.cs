/*
 * Captures the network's loop and disconnection state when constructed, so that snapshots taken
 * before and after a switch change can be compared by count. The per-loop dictionaries are keyed
 * by loop-end node, and SwitchEndLoopNode records which loop holds the given switch node.
 */
using System.Collections.Generic;
using RENVAREN;

namespace VellaNia_Host.Switching
{
    internal class ConfigurationState
    {
        public DessObjectCollection LoopEndNodes;
        public Dictionary<Node, DessObjectCollection> LoopNodes;
        public Dictionary<Node, DessObjectCollection> LoopLines;
        public Node SwitchEndLoopNode;

        /// Nodes disconnected from the source
        public DessObjectCollection DeenergizedNodes;
        public DessObjectCollection DeenergizedLines;

        public ConfigurationState(RENVAREN.User.UserSystem system, Node swNode)
        {
            this.LoopEndNodes = system.LoopNodes();
            this.LoopNodes = new Dictionary<Node, DessObjectCollection>();
            this.LoopLines = new Dictionary<Node, DessObjectCollection>();
            foreach (Node n in LoopEndNodes)
            {
                this.LoopNodes[n] = system.LoopedItems(true, n);
                this.LoopLines[n] = system.LoopedItems(false, n);
            }
            this.DeenergizedNodes = system.DisconnectedItems(true, true);
            this.DeenergizedLines = system.DisconnectedItems(false, true);
            SwitchEndLoopNode = null;
            // If several loops contain the switch node, the last matching loop-end node in
            // enumeration order is kept.
            foreach (Node n in LoopEndNodes)
                if (this.LoopNodes[n].Contains(swNode))
                    SwitchEndLoopNode = n;
        }
    }
}
