using System;

namespace RENVAREN.User
{
    /// <summary>
    /// Enum identifying what type theme should be updated.
    /// </summary>
    public enum ThemeType
    {
        /// <summary>
        /// Values are powers of two so several theme types can be combined as bit flags, e.g. Node
        /// | Line = 3.
        /// </summary>
        None  = 0,  // no theme
        Node  = 1,  // Node colors
        Line  = 2,  // Line colors
        NodeLabel = 4, // Node label colors
        LineLabel = 8, // Colors for labels on lines
        NodeFill = Node,  // the node colour slot, as the map's theme manager names it
        LineFill = Line,
        Nodes = Node,     // a theme colouring nodes
        Lines = Line,     // a theme colouring lines
        Both = Node | Line,
        Edit = Node | Line | NodeLabel | LineLabel, // the edit theme: the system's own styles and labels
    }
}
