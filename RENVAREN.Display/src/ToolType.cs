/*
 * Holds string names for the map tool modes; the private constructor prevents creating instances.
 */
namespace RENVAREN.Display {
    public class ToolType {
        private ToolType() { }

        public static string None = "";
        public static string Drag = "Drag";
        public static string ZoomIn = "ZoomIn";
        public static string ZoomOut = "ZoomOut";
    }
}
