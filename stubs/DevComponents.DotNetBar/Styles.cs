// Stand-in for DevComponents DotNetBar: enumerations, colour and layout settings that the designer code sets.
// The settings are kept as given; the WinForms controls draw with their own look.
using System.Drawing;
using System.Windows.Forms;

namespace DevComponents.DotNetBar
{
    /// <summary>Each shortcut is the WinForms key combination it stands for.</summary>
    public enum eShortcut
    {
        F1 = Keys.F1,
        Del = Keys.Delete,
        Ins = Keys.Insert,
        CtrlA = Keys.Control | Keys.A,
        CtrlC = Keys.Control | Keys.C,
        CtrlD = Keys.Control | Keys.D,
        CtrlF = Keys.Control | Keys.F,
        CtrlN = Keys.Control | Keys.N,
        CtrlO = Keys.Control | Keys.O,
        CtrlP = Keys.Control | Keys.P,
        CtrlS = Keys.Control | Keys.S,
        CtrlV = Keys.Control | Keys.V,
        CtrlX = Keys.Control | Keys.X,
        CtrlY = Keys.Control | Keys.Y,
        CtrlZ = Keys.Control | Keys.Z,
        AltF4 = Keys.Alt | Keys.F4,
    }

    public enum eDotNetBarStyle { Office2003, Office2007 }
    public enum eDockSide { Top, Bottom }
    public enum eLayoutType { Toolbar, DockContainer }
    public enum eGrabHandleStyle { None, Office2003, Office2003SingleDot }
    public enum eBorderType { None, SingleLine }
    public enum eColorSchemePart { PanelBackground, PanelBackground2, PanelBorder, ItemText }
    public enum eOrientation { Horizontal, Vertical }
    public enum eMenuVisibility { VisibleAlways }
    public enum eTabStripAlignment { Top }

    public class ColorScheme
    {
        public Color BarCaptionBackground { get; set; }
        public Color BarCaptionBackground2 { get; set; }
        public Color BarCaptionInactiveBackground { get; set; }
        public Color ItemCheckedBackground { get; set; }
        public Color ItemDesignTimeBorder { get; set; }
    }

    public class ColorEx
    {
        public eColorSchemePart ColorSchemePart { get; set; }
    }

    public class ItemStyle
    {
        public StringAlignment Alignment { get; set; }
        public ColorEx BackColor1 { get; } = new ColorEx();
        public ColorEx BackColor2 { get; } = new ColorEx();
        public ColorEx BorderColor { get; } = new ColorEx();
        public ColorEx ForeColor { get; } = new ColorEx();
        public int GradientAngle { get; set; }
    }

    /// <summary>How a dock site's bars were arranged in the designer; the dock site stacks its bars itself.</summary>
    public class DocumentDockContainer
    {
        public DocumentDockContainer()
        {
        }

        public DocumentDockContainer(DocumentBaseContainer[] documents, eOrientation orientation)
        {
        }
    }

    public abstract class DocumentBaseContainer
    {
    }

    public class DocumentBarContainer : DocumentBaseContainer
    {
        public DocumentBarContainer(Bar bar, int width, int height)
        {
        }
    }
}

namespace DevComponents.DotNetBar.Layout
{
    // Holds the namespace that FrmMain.EventHandlers.cs imports; nothing in it is called.
    internal static class Namespace
    {
    }
}

namespace DevComponents.DotNetBar.Rendering
{
    // Holds the namespace that FrmMain.cs imports; nothing in it is called.
    internal static class Namespace
    {
    }
}
