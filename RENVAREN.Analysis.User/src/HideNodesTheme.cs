/*
 * Gives every node the same point style, built once in the constructor as Arial, size 1, symbol
 * 32, black, and returned by NodeStyle whatever the node; the theme covers nodes only.
 */
using RENVAREN.Display;
using RENVAREN.User;
using RENVAREN.Util;

namespace RENVAREN.Analysis.User {

    /// <summary>
    /// Theme Generator for HideNodesTheme
    /// </summary>
    public class HideNodesTheme : Theme {

        PointStyle mStyle;

        public HideNodesTheme(UserResults results)
            : base(results.UserSystem) {

            mStyle = new PointStyle("Arial", 1, 32, global::System.Drawing.Color.Black);
        }

        public override ThemeType ThemeType {
            get { return ThemeType.Node; }
        }

        public override PointStyle NodeStyle(DessNode node) {
            return mStyle;
        }
    }
}
