/*
 * Maps each node and line of the system to its feeder settings, all worked out once in the
 * constructor and then looked up through NodeInfo and LineInfo. The constructor fills one
 * dictionary in three passes: a directed trace from each source's node, then the items of each
 * loop, then the de-energized items. Set overwrites, so for an item reached by more than one pass
 * the later pass wins. An item that no pass reaches gets FeederSettings.Empty.
 */
using System.Collections.Generic;
using System.Drawing;
using RENVAREN;
using RENVAREN.User;

namespace VellaNia_Host.Switching
{
    /// <summary>
    /// What feeder each node and line is on, from the system's present radial connectivity: each
    /// source's feeder (named after its node, one colour each), looped and de-energized items.
    /// </summary>
    internal class FeederInfo
    {
        private static readonly Color[] Colors = { Color.Red, Color.Blue, Color.Green, Color.Orange, Color.Purple, Color.Brown, Color.Teal, Color.Magenta };
        private readonly Dictionary<DessObject, FeederSettings> mInfo = new Dictionary<DessObject, FeederSettings>();

        public FeederInfo(UserSystem system)
        {
            PowerSystem ps = (PowerSystem)system;
            int i = 0;
            foreach (Element src in ps.Elements.Values(ElementType.Source))
            {
                Node node = src.ParentNode;
                // A source with no node is skipped, and so is one whose node an earlier source's
                // trace already reached, so two sources on one feeder give one feeder.
                if (node == null || mInfo.ContainsKey(node)) continue;
                DessObjectCollection nodes = new DessObjectCollection(), lines = new DessObjectCollection();
                ps.DirectedTrace(node, null, true, true, PhaseType.ABC, nodes, lines);
                // i counts only the feeders made, not the skipped sources, so colours cycle by
                // feeder: the ninth feeder gets Colors[8 % 8], red again.
                Set(nodes, new FeederSettings(((DessNode)node).Name, FeederType.Normal, Colors[i % Colors.Length]));
                Set(lines, new FeederSettings(((DessNode)node).Name, FeederType.Normal, Colors[i % Colors.Length]));
                i++;
            }
            // Loop items are set after the traces, so a looped item shows the loop, named after
            // its end node, instead of the feeder that traced it.
            foreach (Node end in ps.LoopNodes())
            {
                Set(ps.LoopedItems(true, end), new FeederSettings(((DessNode)end).Name, FeederType.Loop, Color.Yellow));
                Set(ps.LoopedItems(false, end), new FeederSettings(((DessNode)end).Name, FeederType.Loop, Color.Yellow));
            }
            // Set last, so de-energized items replace any feeder or loop setting given before;
            // they share an empty name.
            Set(ps.DisconnectedItems(true, true), new FeederSettings("", FeederType.Deenergized, Color.Black));
            Set(ps.DisconnectedItems(false, true), new FeederSettings("", FeederType.Deenergized, Color.Black));
        }

        public FeederSettings NodeInfo(Node node) { return Get(node); }
        public FeederSettings LineInfo(Line line) { return Get(line); }

        private FeederSettings Get(DessObject o)
        {
            FeederSettings s;
            // A null object, or one that no pass reached, gives Empty, the default struct with a
            // null Name.
            return o != null && mInfo.TryGetValue(o, out s) ? s : FeederSettings.Empty;
        }

        private void Set(DessObjectCollection items, FeederSettings settings)
        {
            foreach (DessObject o in items)
                mInfo[o] = settings;
        }
    }

    /// <summary>One item's feeder: name, state and colour; Empty when the item is on none.</summary>
    internal struct FeederSettings
    {
        public static readonly FeederSettings Empty = new FeederSettings();

        public FeederSettings(string name, FeederType type, Color color)
        {
            Name = name;
            Type = type;
            Color = color;
            IsEmpty = false;
        }

        public string Name { get; }
        public FeederType Type { get; }
        public Color Color { get; }
        public bool IsEmpty { get; }
    }
}
