////////////////////////////////////////////////////////////////////////////////////////////////////
// Dess Analysis User Theme - Dess Edit Theme
// Generates theme from Edit Results
////////////////////////////////////////////////////////////////////////////////////////////////////

using RENVAREN.Display;
using RENVAREN.User;

namespace RENVAREN.Analysis.User {
    /// <summary>
    /// Theme based of dess edit results...<br/>
    /// Currently only collects the system for the theme info
    /// </summary>
    public class DessEditTheme : Theme {

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="system">user system used for this theme</param>
        public DessEditTheme(UserSystem system)
            : base((UserSystem)null) {

            // The base receives null and the system is assigned to mSystem afterwards.
            mSystem = system;
        }

        /// <summary>
        /// Theme Type
        /// </summary>
        public override ThemeType ThemeType { get { return ThemeType.Edit; } }
    }
}
