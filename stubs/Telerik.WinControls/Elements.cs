// Stand-in for Telerik UI for WinForms: the element tree (RootElement and its children), enums and event shapes.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Telerik.WinControls
{
    public enum ElementVisibility { Visible, Collapsed }
    public enum RadDropDownStyle { DropDown, DropDownList }
    public enum RadEasingType { Linear, InOutQuad }

    /// <summary>A node of a control's element tree.</summary>
    public class RadElement
    {
        public List<RadElement> Children { get; } = new List<RadElement>();
        public RadElement GetChildAt(int index) { return Children[index]; }
    }

    /// <summary>The root element every control carries; its layout settings act on the owning control.</summary>
    public class RootRadElement : RadElement
    {
        private readonly Control owner;
        public RootRadElement(Control owner) { this.owner = owner; }
        public bool ApplyShapeToControl { get; set; }
        public bool StretchVertically { get; set; }
        public bool StretchHorizontally { get; set; }
        public StringAlignment StringAlignment { get; set; }
        public Rectangle ControlBounds { get; set; }
        public Padding Padding { get { return owner.Padding; } set { owner.Padding = value; } }
    }
}

namespace Telerik.WinControls.Enumerations
{
    /// <summary>Same numbering as CheckState.</summary>
    public enum ToggleState { Off, On, Indeterminate }
    public enum ImageScaling { None, SizeToFit }
    public enum TickStyles { None, NoTicks }
    public enum SortStyle { None, Ascending }
}

namespace Telerik.WinControls.UI
{
    using Telerik.WinControls.Enumerations;

    public class StateChangedEventArgs : EventArgs
    {
        public StateChangedEventArgs(ToggleState toggleState) { ToggleState = toggleState; }
        public ToggleState ToggleState { get; }
    }
    public delegate void StateChangedEventHandler(object sender, StateChangedEventArgs args);

    /// <summary>The toggle part of a check box or radio button; its state is the owner's.</summary>
    public class RadToggleButtonElement : RadElement
    {
        private readonly RadToggleButton owner;
        public RadToggleButtonElement(RadToggleButton owner) { this.owner = owner; }
        public ToggleState ToggleState { get { return owner.ToggleState; } set { owner.ToggleState = value; } }
    }

    /// <summary>The inner text box item of a text box; its tool tip shows on the owner.</summary>
    public class RadTextBoxItem : RadElement
    {
        private static ToolTip toolTip;
        private readonly Control owner;
        private string toolTipText;
        public RadTextBoxItem(Control owner) { this.owner = owner; }
        public bool AutoToolTip { get; set; }
        public string ToolTipText
        {
            get { return toolTipText; }
            set { toolTipText = value; (toolTip ?? (toolTip = new ToolTip())).SetToolTip(owner, value); }
        }
    }

    public class RadTextBoxElement : RadElement
    {
        public RadTextBoxElement(Control owner) { TextBoxItem = new RadTextBoxItem(owner); Children.Add(TextBoxItem); }
        public RadTextBoxItem TextBoxItem { get; }
    }
}

namespace Telerik.WinControls.UI.Data
{
    public class PositionChangedEventArgs : EventArgs
    {
        public PositionChangedEventArgs(int position) { Position = position; }
        public int Position { get; }
    }
    public delegate void PositionChangedEventHandler(object sender, PositionChangedEventArgs e);
}

// Namespaces the callers import without using any of their types.
namespace Telerik.WinControls.Data { internal static class NamespaceMarker { } }
namespace Telerik.WinControls.Primitives { internal static class NamespaceMarker { } }
namespace Telerik.WinControls.UI.Docking { internal static class NamespaceMarker { } }
namespace Telerik.WinControls.UI.Localization { internal static class NamespaceMarker { } }
