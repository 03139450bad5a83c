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
    }
}
