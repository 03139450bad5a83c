// Stand-in for DevComponents DotNetBar: the items (buttons, labels, combo boxes, hosted controls, dock panes)
// and their collections. Each item keeps its own state and shows it through one WinForms ToolStripItem (its
// view), made to suit where the item sits: a button on a toolbar, a menu item in a menu or popup.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace DevComponents.DotNetBar
{
    public abstract class BaseItem : Component
    {
        internal SubItemsCollection container;
        internal ToolStripItem view;
        internal bool onToolbar;
        private ToolStripSeparator separator;
        private string name = "", text = "", tooltip = "";
        private bool enabled = true, visible = true, beginGroup;

        protected BaseItem()
        {
            SubItems = new SubItemsCollection(this, SubItemsChanged);
        }

        public SubItemsCollection SubItems { get; }
        public BaseItem Parent { get { return container == null ? null : container.Owner as BaseItem; } }
        public string GlobalName { get; set; }
        public string Description { get; set; }
        public string Name { get { return name; } set { name = value; Apply(); } }
        public string Text { get { return text; } set { text = value; Apply(); } }
        public string Tooltip { get { return tooltip; } set { tooltip = value; Apply(); } }
        public bool Visible { get { return visible; } set { visible = value; Apply(); } }
        public bool BeginGroup { get { return beginGroup; } set { beginGroup = value; if (container != null) container.Changed(); } }

        public event EventHandler EnabledChanged;
        public bool Enabled
        {
            get { return enabled; }
            set
            {
                if (enabled == value) return;
                enabled = value;
                Apply();
                EnabledChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        /// <summary>A new view when the item has none or its view does not suit the place; null when the present one does.</summary>
        internal abstract ToolStripItem NewView(bool toolbar);

        /// <summary>The item's view for a toolbar (toolbar) or a menu, brought up to date with the item and its sub-items.</summary>
        internal ToolStripItem GetView(bool toolbar)
        {
            onToolbar = toolbar;
            ToolStripItem v = NewView(toolbar);
            if (v != null)
            {
                view = v;
                v.Click += (s, e) => { if (!(s is ToolStripSplitButton || s is ToolStripControlHost) && !(s is ToolStripDropDownItem d && d.HasDropDownItems)) Clicked(); };
                if (v is ToolStripSplitButton split) split.ButtonClick += (s, e) => Clicked();
                v.MouseEnter += (s, e) => Manager?.OnMouse(this, true);
                v.MouseLeave += (s, e) => Manager?.OnMouse(this, false);
            }
            if (view != null)
            {
                Apply();
                if (view is ToolStripDropDownItem dropDown) Fill(dropDown.DropDownItems, SubItems, false);
            }
            return view;
        }

        /// <summary>Puts the views of items into a strip or drop-down, with a separator before each item that begins a group.</summary>
        internal static void Fill(ToolStripItemCollection target, SubItemsCollection items, bool toolbar)
        {
            List<ToolStripItem> wanted = new List<ToolStripItem>();
            foreach (BaseItem item in items)
            {
                ToolStripItem v = item.GetView(toolbar);
                if (v == null) continue;
                item.separator = item.beginGroup && wanted.Count > 0 ? item.separator ?? new ToolStripSeparator() : null;
                if (item.separator != null)
                {
                    item.separator.Visible = item.visible;
                    wanted.Add(item.separator);
                }
                wanted.Add(v);
            }
            // Views stay in place where they can: under Mono a hosted control taken out of a strip and put back shows blank.
            for (int i = target.Count - 1; i >= 0; i--)
                if (!wanted.Contains(target[i])) target.RemoveAt(i);
            for (int i = 0; i < wanted.Count; i++)
            {
                if (i < target.Count && target[i] == wanted[i]) continue;
                if (target.Contains(wanted[i])) target.Remove(wanted[i]);
                target.Insert(i, wanted[i]);
            }
        }

        private void SubItemsChanged()
        {
            if (view == null) return;
            // A toolbar button that gains or loses sub-items needs another kind of view, which its holder puts in.
            if (container != null && NewView(onToolbar) != null) container.Changed();
            else GetView(onToolbar);
        }

        internal virtual void Apply()
        {
            if (view == null) return;
            view.Name = name;
            view.Enabled = enabled;
            view.Visible = visible;
            view.ToolTipText = tooltip;
            if (separator != null) separator.Visible = visible;
        }

        /// <summary>The bar or context menu bar that holds this item's top-level ancestor.</summary>
        internal object Root
        {
            get
            {
                BaseItem top = this;
                while (top.Parent != null) top = top.Parent;
                return top.container == null ? null : top.container.Owner;
            }
        }

        internal DotNetBarManager Manager { get { return (Root as Bar)?.Manager; } }

        /// <summary>A click on the item: the manager or context menu bar that holds it raises ItemClick with this item as sender.</summary>
        internal virtual void Clicked()
        {
            object root = Root;
            if (root is Bar bar) bar.Manager?.OnItemClick(this);
            else if (root is ContextMenuBar menu) menu.OnItemClick(this);
        }

        /// <summary>The first item named name among items and, when deep, their sub-items at any depth.</summary>
        internal static BaseItem Find(SubItemsCollection items, string name, bool deep)
        {
            foreach (BaseItem item in items)
            {
                if (item.Name == name) return item;
                BaseItem found = deep ? Find(item.SubItems, name, true) : null;
                if (found != null) return found;
            }
            return null;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && view != null) view.Dispose();
            base.Dispose(disposing);
        }
    }

    public class ButtonItem : BaseItem
    {
        private Icon icon;
        private Image image, iconImage;
        private bool isChecked, splitButton;
        private ContextMenuStrip popup;

        public ButtonItem()
        {
            Shortcuts = new ShortcutsCollection(this);
        }

        public ButtonItem(string name, string text) : this()
        {
            Name = name;
            Text = text;
        }

        public event EventHandler Click;
        public ShortcutsCollection Shortcuts { get; }
        public string Category { get; set; }
        public string OptionGroup { get; set; }
        public bool AutoExpandOnClick { get; set; }
        public object Tag { get; set; }
        public Point PopupLocation { get; private set; }
        public Icon Icon { get { return icon; } set { icon = value; iconImage = value == null ? null : value.ToBitmap(); Apply(); } }
        public Image Image { get { return image; } set { image = value; Apply(); } }
        public bool SplitButton { get { return splitButton; } set { splitButton = value; if (view != null && container != null) container.Changed(); } }

        /// <summary>Checking an item of an option group unchecks the others of that group beside it.</summary>
        public bool Checked
        {
            get { return isChecked; }
            set
            {
                isChecked = value;
                Apply();
                if (!value || string.IsNullOrEmpty(OptionGroup) || container == null) return;
                foreach (ButtonItem other in container.OfType<ButtonItem>())
                    if (other != this && other.OptionGroup == OptionGroup) other.Checked = false;
            }
        }

        internal override ToolStripItem NewView(bool toolbar)
        {
            if (!toolbar) return view is MenuView ? null : new MenuView(this);
            if (SubItems.Count == 0) return view is ToolStripButton ? null : new ToolStripButton();
            if (splitButton) return view is ToolStripSplitButton ? null : new ToolStripSplitButton();
            return view != null && view.GetType() == typeof(ToolStripDropDownButton) ? null : new ToolStripDropDownButton();
        }

        internal override void Apply()
        {
            base.Apply();
            if (view == null) return;
            view.Text = Text;
            view.Image = image ?? iconImage;
            if (onToolbar) view.DisplayStyle = view.Image != null ? ToolStripItemDisplayStyle.Image : ToolStripItemDisplayStyle.Text;
            if (view is ToolStripButton button) button.Checked = isChecked;
            if (view is ToolStripMenuItem menuItem)
            {
                menuItem.Checked = isChecked;
                menuItem.ShortcutKeys = Shortcuts.Count > 0 ? (Keys)Shortcuts[0] : Keys.None;
            }
        }

        internal override void Clicked()
        {
            if (!string.IsNullOrEmpty(OptionGroup)) Checked = true;
            Click?.Invoke(this, EventArgs.Empty);
            base.Clicked();
        }

        /// <summary>Shows the sub-items as a popup menu at a screen point: the drop-down of a button on a bar, else a menu of their own.</summary>
        public void Popup(Point p)
        {
            PopupLocation = p;
            if (view is ToolStripDropDownItem dropDown && dropDown.GetCurrentParent() != null)
            {
                if (dropDown.HasDropDownItems) dropDown.DropDown.Show(p);
                return;
            }
            if (popup == null) popup = new ContextMenuStrip();
            Fill(popup.Items, SubItems, false);
            if (popup.Items.Count > 0) popup.Show(p);
        }

        public void PopupMenu(Point p)
        {
            Popup(p);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && popup != null) popup.Dispose();
            base.Dispose(disposing);
        }
    }

    /// <summary>A button's view in menus; a shortcut that the manager dispatches goes to a focused text box instead.</summary>
    internal class MenuView : ToolStripMenuItem
    {
        private readonly ButtonItem item;

        public MenuView(ButtonItem item)
        {
            this.item = item;
        }

        protected override bool ProcessCmdKey(ref Message m, Keys keyData)
        {
            // The key message is addressed to the control that has the focus.
            DotNetBarManager manager = item.Manager;
            if (manager != null && manager.AutoDispatchShortcuts.Contains((eShortcut)keyData) && Control.FromChildHandle(m.HWnd) is TextBoxBase)
                return false;
            return base.ProcessCmdKey(ref m, keyData);
        }
    }

    public class LabelItem : BaseItem
    {
        private eBorderType borderType;
        private bool stretch;

        public bool CanCustomize { get; set; }
        public Color SingleLineColor { get; set; }
        public eBorderType BorderType { get { return borderType; } set { borderType = value; Apply(); } }
        public bool Stretch { get { return stretch; } set { stretch = value; Apply(); } }

        internal override ToolStripItem NewView(bool toolbar)
        {
            return view != null ? null : new ToolStripStatusLabel { TextAlign = ContentAlignment.MiddleLeft };
        }

        internal override void Apply()
        {
            base.Apply();
            if (!(view is ToolStripStatusLabel label)) return;
            label.Text = Text;
            label.Spring = stretch;
            label.BorderSides = borderType == eBorderType.SingleLine ? ToolStripStatusLabelBorderSides.All : ToolStripStatusLabelBorderSides.None;
            label.BorderStyle = Border3DStyle.SunkenOuter;
        }
    }

    public class ComboBoxItem : BaseItem
    {
        private readonly ToolStripComboBox box = new ToolStripComboBox { DropDownStyle = ComboBoxStyle.DropDownList, AutoSize = false };

        /// <summary>Choosing an entry is a click on the item.</summary>
        public ComboBoxItem()
        {
            box.ComboBox.SelectionChangeCommitted += (s, e) => Clicked();
        }

        public ComboBox ComboBoxEx { get { return box.ComboBox; } }
        public ComboBox.ObjectCollection Items { get { return box.Items; } }
        public object SelectedItem { get { return box.SelectedItem; } set { box.SelectedItem = value; } }
        public int ComboWidth { get { return box.Width; } set { box.Width = value; } }
        public int ItemHeight { get { return box.ComboBox.ItemHeight; } set { box.ComboBox.ItemHeight = value; } }

        public void Refresh()
        {
            box.ComboBox.Refresh();
        }

        internal override ToolStripItem NewView(bool toolbar)
        {
            return view != null ? null : box;
        }
    }

    public class ControlContainerItem : BaseItem
    {
        private Control control;

        public bool AllowItemResize { get; set; }
        public eMenuVisibility MenuVisibility { get; set; }

        public Control Control
        {
            get { return control; }
            set
            {
                control = value;
                view = null;
                if (container != null) container.Changed();
            }
        }

        internal override ToolStripItem NewView(bool toolbar)
        {
            return view != null || control == null ? null : new ToolStripControlHost(control);
        }
    }

    /// <summary>A pane of a dock container bar: its Control fills the bar, or a tab of it when there are several.</summary>
    public class DockContainerItem : BaseItem
    {
        private Control control;

        public bool GlobalItem { get; set; }
        public Size DefaultFloatingSize { get; set; }
        public Icon Icon { get; set; }
        public Control Control { get { return control; } set { control = value; if (container != null) container.Changed(); } }

        internal override ToolStripItem NewView(bool toolbar)
        {
            return null;
        }
    }

    /// <summary>The items of a bar, a context menu bar or an item. Each change lets the holder show it.</summary>
    public class SubItemsCollection : Collection<BaseItem>
    {
        private readonly Action changed;

        internal SubItemsCollection(object owner, Action changed)
        {
            Owner = owner;
            this.changed = changed;
        }

        internal object Owner { get; }

        internal void Changed()
        {
            changed?.Invoke();
        }

        public void AddRange(BaseItem[] items)
        {
            foreach (BaseItem item in items) Add(item);
        }

        public void Add(BaseItem item, int index)
        {
            Insert(index, item);
        }

        /// <summary>Removes the first item of that name, if there is one.</summary>
        public void Remove(string name)
        {
            for (int i = 0; i < Count; i++)
                if (this[i].Name == name)
                {
                    RemoveAt(i);
                    return;
                }
        }

        protected override void InsertItem(int index, BaseItem item)
        {
            if (item.container != null) item.container.Remove(item);
            item.container = this;
            base.InsertItem(Math.Min(index, Count), item);
            Changed();
        }

        protected override void RemoveItem(int index)
        {
            this[index].container = null;
            base.RemoveItem(index);
            Changed();
        }

        protected override void ClearItems()
        {
            foreach (BaseItem item in this) item.container = null;
            base.ClearItems();
            Changed();
        }

        protected override void SetItem(int index, BaseItem item)
        {
            RemoveItem(index);
            InsertItem(index, item);
        }
    }

    /// <summary>Keyboard shortcuts of a button (the first one shows and fires it) or of a manager.</summary>
    public class ShortcutsCollection : Collection<eShortcut>
    {
        private readonly BaseItem owner;

        internal ShortcutsCollection(BaseItem owner)
        {
            this.owner = owner;
        }

        protected override void InsertItem(int index, eShortcut item)
        {
            base.InsertItem(index, item);
            owner?.Apply();
        }
    }
}
