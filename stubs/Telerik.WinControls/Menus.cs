// Stand-in for Telerik UI for WinForms: menu and status strip with their items, on MenuStrip, StatusStrip and tool strip items.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Telerik.WinControls.Enumerations;
using Telerik.WinControls.UI.Data;

namespace Telerik.WinControls
{
    /// <summary>An item of a menu or status strip, carried by a WinForms tool strip item.</summary>
    public class RadItem : RadElement
    {
        protected RadItem(ToolStripItem item) { Item = item; }
        internal ToolStripItem Item { get; }
        public string Name { get { return Item.Name; } set { Item.Name = value; } }
        public string Text { get { return Item.Text; } set { Item.Text = value; } }
        public bool Enabled { get { return Item.Enabled; } set { Item.Enabled = value; } }
        public string AccessibleName { get { return Item.AccessibleName; } set { Item.AccessibleName = value; } }
        public string AccessibleDescription { get { return Item.AccessibleDescription; } set { Item.AccessibleDescription = value; } }
        public ElementVisibility Visibility
        {
            get { return Item.Available ? ElementVisibility.Visible : ElementVisibility.Collapsed; }
            set { Item.Available = value == ElementVisibility.Visible; }
        }
        public event EventHandler Click { add { Item.Click += value; } remove { Item.Click -= value; } }
    }
}

namespace Telerik.WinControls.UI
{
    /// <summary>The items of a menu or status strip, kept in the strip's own item list.</summary>
    public class RadItemOwnerCollection
    {
        private readonly ToolStripItemCollection items;
        public RadItemOwnerCollection(ToolStripItemCollection items) { this.items = items; }
        public void AddRange(RadItem[] range) { foreach (RadItem i in range) items.Add(i.Item); }
    }

    public class RadMenu : MenuStrip, ISupportInitialize
    {
        public RadMenu() { Items = new RadItemOwnerCollection(base.Items); }
        public new RadItemOwnerCollection Items { get; }
        public void BeginInit() { }
        public void EndInit() { }
    }

    public class RadStatusStrip : StatusStrip, ISupportInitialize
    {
        public RadStatusStrip() { Items = new RadItemOwnerCollection(base.Items); }
        public new RadItemOwnerCollection Items { get; }
        /// <summary>A sprung label takes the strip's spare width.</summary>
        public void SetSpring(RadItem item, bool spring)
        {
            // Only status labels can spring in this stub, so a call for any other item type does
            // nothing, whereas Telerik's SetSpring works on any item of the strip.
            if (item.Item is ToolStripStatusLabel label) label.Spring = spring;
        }
        public void BeginInit() { }
        public void EndInit() { }
    }

    public class RadMenuItem : RadItem
    {
        public RadMenuItem() : base(new ToolStripMenuItem()) { }
    }

    public class RadLabelElement : RadItem
    {
        public RadLabelElement() : base(new ToolStripStatusLabel()) { }
        public bool AutoSize { get { return Item.AutoSize; } set { Item.AutoSize = value; } }
        /// <summary>
        /// TextWrap is only stored in this stub and the label never wraps, unlike Telerik's label
        /// element.
        /// </summary>
        public bool TextWrap { get; set; }
        public ContentAlignment TextAlignment { get { return Item.TextAlign; } set { Item.TextAlign = value; } }
        public ContentAlignment ImageAlignment { get { return Item.ImageAlign; } set { Item.ImageAlign = value; } }
        /// <summary>Right-hand alignments put the label at the right end of the strip.</summary>
        public ContentAlignment Alignment
        {
            // Only MiddleLeft or MiddleRight comes back in this stub, so a set TopRight reads back
            // as MiddleRight, whereas Telerik returns the alignment that was set.
            get { return Item.Alignment == ToolStripItemAlignment.Right ? ContentAlignment.MiddleRight : ContentAlignment.MiddleLeft; }
            set { Item.Alignment = (value & (ContentAlignment.TopRight | ContentAlignment.MiddleRight | ContentAlignment.BottomRight)) != 0 ? ToolStripItemAlignment.Right : ToolStripItemAlignment.Left; }
        }
    }

    public class CommandBarSeparator : RadItem
    {
        public CommandBarSeparator() : base(new ToolStripSeparator()) { }
        public bool VisibleInOverflowMenu { get; set; }
    }

    public class RadMenuComboItem : RadItem
    {
        public RadMenuComboItem() : base(new ToolStripComboBox())
        {
            ComboBoxElement = new RadDropDownListElement(((ToolStripComboBox)Item).ComboBox);
        }
        public RadDropDownListElement ComboBoxElement { get; }
        public RadListDataItemCollection Items { get { return ComboBoxElement.Items; } }
    }

    /// <summary>The drop-down list of a menu combo item; selection and items act on the combo box.</summary>
    public class RadDropDownListElement : RadElement, ISupportInitialize
    {
        private readonly ComboBox combo;
        public RadDropDownListElement(ComboBox combo)
        {
            this.combo = combo;
            combo.DropDownStyle = ComboBoxStyle.DropDownList;
            Items = new RadListDataItemCollection(combo.Items);
            combo.SelectedIndexChanged += (s, e) => SelectedIndexChanged?.Invoke(this, new PositionChangedEventArgs(combo.SelectedIndex));
        }
        public RadListDataItemCollection Items { get; }
        public int SelectedIndex { get { return combo.SelectedIndex; } set { combo.SelectedIndex = value; } }
        public event PositionChangedEventHandler SelectedIndexChanged;
        public int MaxLength { get { return combo.MaxLength; } set { combo.MaxLength = value; } }
        public bool FormattingEnabled { get { return combo.FormattingEnabled; } set { combo.FormattingEnabled = value; } }
        public string FormatString { get { return combo.FormatString; } set { combo.FormatString = value; } }
        /// <summary>0 means the default count.</summary>
        public int MaxDropDownItems { get { return combo.MaxDropDownItems; } set { if (value > 0) combo.MaxDropDownItems = value; } }
        public int DefaultItemsCountInDropDown { get; set; }
        public int ItemHeight { get; set; }
        public int ArrowButtonMinWidth { get; set; }
        public object AutoCompleteAppend { get; set; }
        public object AutoCompleteDataSource { get; set; }
        public object AutoCompleteDisplayMember { get; set; }
        public object AutoCompleteSuggest { get; set; }
        public object AutoCompleteValueMember { get; set; }
        public string DataMember { get; set; }
        /// <summary>
        /// The data binding members of this stub are only stored: setting DataSource fills no
        /// items, and DisplayMember and ValueMember have no effect, unlike Telerik, where the
        /// element binds to the source.
        /// </summary>
        public object DataSource { get; set; }
        public string DisplayMember { get; set; }
        public string ValueMember { get; set; }
        public object DefaultValue { get; set; }
        public RadEasingType DropDownAnimationEasing { get; set; }
        public bool DropDownAnimationEnabled { get; set; }
        public string EditableElementText { get; set; }
        public RadDropDownListElement EditorElement { get; set; }
        public object EditorManager { get; set; }
        public object Filter { get; set; }
        public string FilterExpression { get; set; }
        public bool Focusable { get; set; }
        public object MaxValue { get; set; }
        public object MinValue { get; set; }
        public object NullValue { get; set; }
        public object Owner { get; set; }
        public int OwnerOffset { get; set; }
        public bool ShowImageInEditorArea { get; set; }
        /// <summary>Kept only: the callers decode the items by the order they added them in.</summary>
        public SortStyle SortStyle { get; set; }
        public object Value { get; set; }
        public void BeginInit() { }
        public void EndInit() { }
    }
}
