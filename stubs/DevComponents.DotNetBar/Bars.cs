// Stand-in for DevComponents DotNetBar: the manager, bars, dock sites and context menu bars. A bar shows its
// items on a MenuStrip (a menu bar), a StatusStrip (a bar with labels) or a ToolStrip; a dock container bar
// shows its panes under a caption, as tabs when there are several. Dock sites stack their visible bars.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace DevComponents.DotNetBar
{
    public class DotNetBarManager : Component
    {
        public delegate void DockTabChangeEventHandler(object sender, DockTabChangeEventArgs e);
        public delegate void BarClosingEventHandler(object sender, BarClosingEventArgs e);

        private readonly DockSite[] sites = new DockSite[8];

        public DotNetBarManager()
        {
            AutoDispatchShortcuts = new ShortcutsCollection(null);
        }

        public DotNetBarManager(IContainer container) : this()
        {
            container.Add(this);
        }

        /// <summary>Raised with the clicked item as sender.</summary>
        public event EventHandler ItemClick;
        /// <summary>Raised with the item under the mouse as sender.</summary>
        public event EventHandler MouseEnter;
        public event EventHandler MouseLeave;
        public event DockTabChangeEventHandler DockTabChange;
        public event BarClosingEventHandler BarClosing;

        /// <summary>Shortcuts that reach a focused text box rather than the menu item that has them.</summary>
        public ShortcutsCollection AutoDispatchShortcuts { get; }
        public string DefinitionName { get; set; }
        public string LicenseKey { get; set; }
        public Form ParentForm { get; set; }
        public UserControl ParentUserControl { get; set; }
        public eDotNetBarStyle Style { get; set; }
        public bool AllowUserBarCustomize { get; set; }
        public bool AlwaysShowFullMenus { get; set; }
        public bool DisabledImagesGrayScale { get; set; }
        public bool EnableFullSizeDock { get; set; }
        public bool ShowCustomizeContextMenu { get; set; }

        public DockSite TopDockSite { get { return sites[0]; } set { SetSite(0, value); } }
        public DockSite BottomDockSite { get { return sites[1]; } set { SetSite(1, value); } }
        public DockSite LeftDockSite { get { return sites[2]; } set { SetSite(2, value); } }
        public DockSite RightDockSite { get { return sites[3]; } set { SetSite(3, value); } }
        public DockSite ToolbarTopDockSite { get { return sites[4]; } set { SetSite(4, value); } }
        public DockSite ToolbarBottomDockSite { get { return sites[5]; } set { SetSite(5, value); } }
        public DockSite ToolbarLeftDockSite { get { return sites[6]; } set { SetSite(6, value); } }
        public DockSite ToolbarRightDockSite { get { return sites[7]; } set { SetSite(7, value); } }

        private void SetSite(int i, DockSite site)
        {
            sites[i] = site;
            if (site != null) site.manager = this;
        }

        /// <summary>The bars in this manager's dock sites.</summary>
        internal IEnumerable<Bar> AllBars
        {
            get { return sites.Where(s => s != null).Distinct().SelectMany(s => s.Controls.OfType<Bar>()); }
        }

        /// <summary>
        /// Only a lookup by name over the bars already in dock sites, made anew on each access;
        /// DotNetBar's Bars collection also adds bars and indexes them by number.
        /// </summary>
        public BarCollection Bars { get { return new BarCollection(this); } }

        /// <summary>The first item of that name on the bars, searched with all their sub-items.</summary>
        public BaseItem GetItem(string name)
        {
            return GetItem(name, true);
        }

        /// <summary>The first item of that name on the bars; with fullSearch the sub-items are searched too.</summary>
        public BaseItem GetItem(string name, bool fullSearch)
        {
            foreach (Bar bar in AllBars)
            {
                BaseItem found = BaseItem.Find(bar.Items, name, fullSearch);
                if (found != null) return found;
            }
            return null;
        }

        /// <summary>The bar that holds the item or its top-level ancestor.</summary>
        public Bar GetItemBar(BaseItem item)
        {
            return item.Root as Bar;
        }

        internal void OnItemClick(BaseItem item)
        {
            ItemClick?.Invoke(item, EventArgs.Empty);
        }

        internal void OnMouse(BaseItem item, bool enter)
        {
            (enter ? MouseEnter : MouseLeave)?.Invoke(item, EventArgs.Empty);
        }

        internal void OnDockTabChange(Bar bar, BaseItem tab)
        {
            DockTabChange?.Invoke(bar, new DockTabChangeEventArgs(tab));
        }

        /// <summary>True when no handler cancelled the closing.</summary>
        internal bool OnBarClosing(Bar bar)
        {
            BarClosingEventArgs e = new BarClosingEventArgs();
            BarClosing?.Invoke(bar, e);
            return !e.Cancel;
        }
    }

    /// <summary>The manager's bars by name; null for a name no bar has.</summary>
    public class BarCollection
    {
        private readonly DotNetBarManager manager;

        internal BarCollection(DotNetBarManager manager)
        {
            this.manager = manager;
        }

        public Bar this[string name]
        {
            get { return manager.AllBars.FirstOrDefault(b => b.Name == name); }
        }
    }

    public class DockTabChangeEventArgs : EventArgs
    {
        public DockTabChangeEventArgs(BaseItem newTab)
        {
            NewTab = newTab;
        }

        public BaseItem NewTab { get; }
    }

    public class BarClosingEventArgs : EventArgs
    {
        public bool Cancel { get; set; }
    }

    /// <summary>
    /// An edge of a form or user control that stacks its visible bars and takes their size. With a dock container
    /// bar it keeps a band on its inner edge; dragging the band resizes that bar.
    /// </summary>
    public class DockSite : Control
    {
        private const int Band = 4;
        internal DotNetBarManager manager;
        private Bar pane;
        private int dragFrom, dragExtent;

        public DocumentDockContainer DocumentDockContainer { get; set; }

        private bool Across { get { return Dock == DockStyle.Left || Dock == DockStyle.Right; } }
        private bool BandFirst { get { return Dock == DockStyle.Right || Dock == DockStyle.Bottom; } }

        protected override void OnLayout(LayoutEventArgs levent)
        {
            pane = Controls.OfType<Bar>().FirstOrDefault(b => b.Shown && b.LayoutType == eLayoutType.DockContainer);
            int band = pane == null ? 0 : Band;
            int pos = BandFirst ? band : 0;
            foreach (Bar bar in Controls.OfType<Bar>())
            {
                if (!bar.Shown) continue;
                int extent = bar.Extent(Across);
                if (Across) bar.SetBounds(pos, 0, extent, Height);
                else bar.SetBounds(0, pos, Width, extent);
                pos += extent;
            }
            pos += BandFirst ? 0 : band;
            if (Across) Width = pos;
            else Height = pos;
            Cursor = pane == null ? Cursors.Default : Across ? Cursors.VSplit : Cursors.HSplit;
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            if (pane == null) return;
            dragFrom = Across ? MousePosition.X : MousePosition.Y;
            dragExtent = Across ? pane.Width : pane.Height;
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            if (pane == null || e.Button != MouseButtons.Left) return;
            int delta = (Across ? MousePosition.X : MousePosition.Y) - dragFrom;
            int extent = Math.Max(2 * Band, dragExtent + (BandFirst ? -delta : delta));
            if (Across) pane.Width = extent;
            else pane.Height = extent;
            PerformLayout();
        }
    }

    public class Bar : Control, ISupportInitialize
    {
        private ToolStrip strip;
        private Panel caption;
        private Label captionText;
        private TabControl tabs;
        private bool initializing, menuBar;
        private eLayoutType layoutType;
        private eGrabHandleStyle grabHandleStyle;

        public Bar()
        {
            Items = new SubItemsCollection(this, Rebuild);
            ColorScheme = new ColorScheme();
        }

        public SubItemsCollection Items { get; }
        public ColorScheme ColorScheme { get; }
        public bool Stretch { get; set; }
        public eDotNetBarStyle Style { get; set; }
        public eDockSide DockSide { get; set; }
        public int DockLine { get; set; }
        /// <summary>
        /// CanUndock, CanAutoHide and the CanDock flags are only stored: this stub never floats,
        /// auto-hides or re-docks a bar, which DotNetBar lets the user do.
        /// </summary>
        public bool CanUndock { get; set; }
        public bool CanAutoHide { get; set; }
        public bool CanCustomize { get; set; }
        public bool CanDockLeft { get; set; }
        public bool CanDockRight { get; set; }
        public bool CanDockTop { get; set; }
        public bool CanDockBottom { get; set; }
        public bool CanDockTab { get; set; }
        public bool CanReorderTabs { get; set; }
        public bool CanTearOffTabs { get; set; }
        public bool AcceptDropItems { get; set; }
        public int PaddingTop { get; set; }
        public int PaddingBottom { get; set; }
        public int PaddingLeft { get; set; }
        public int PaddingRight { get; set; }
        public eBorderType DockedBorderStyle { get; set; }
        public eTabStripAlignment DockTabAlignment { get; set; }
        public int SelectedDockTab { get; set; }
        public int ItemSpacing { get; set; }
        /// <summary>A dock container bar with a close button; closing it asks the manager's BarClosing first.</summary>
        public bool CanHide { get; set; }

        public bool MenuBar { get { return menuBar; } set { menuBar = value; Rebuild(); } }
        public eLayoutType LayoutType { get { return layoutType; } set { layoutType = value; Rebuild(); } }

        public eGrabHandleStyle GrabHandleStyle
        {
            get { return grabHandleStyle; }
            set
            {
                grabHandleStyle = value;
                if (strip != null) strip.GripStyle = value == eGrabHandleStyle.None ? ToolStripGripStyle.Hidden : ToolStripGripStyle.Visible;
            }
        }

        internal DotNetBarManager Manager { get { return (Parent as DockSite)?.manager; } }

        /// <summary>Whether the bar is meant to show, whatever its parents do.</summary>
        internal bool Shown { get; private set; } = true;

        protected override void SetVisibleCore(bool value)
        {
            Shown = value;
            base.SetVisibleCore(value);
        }

        /// <summary>The room the bar takes in a dock site: a strip's own height, or a dock container's set size.</summary>
        internal int Extent(bool across)
        {
            if (layoutType != eLayoutType.DockContainer && strip != null) return across ? strip.Width : strip.Height;
            return across ? Width : Height;
        }

        public void BeginInit()
        {
            initializing = true;
        }

        public void EndInit()
        {
            initializing = false;
            Rebuild();
        }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            if (captionText != null) captionText.Text = Text;
        }

        private void Rebuild()
        {
            if (initializing) return;
            if (layoutType == eLayoutType.DockContainer)
            {
                RebuildPanes();
                return;
            }
            Type kind = menuBar ? typeof(MenuStrip) : Items.Any(i => i is LabelItem) ? typeof(StatusStrip) : typeof(ToolStrip);
            if (strip == null || strip.GetType() != kind)
            {
                ToolStrip old = strip;
                strip = (ToolStrip)Activator.CreateInstance(kind);
                strip.Dock = DockStyle.Top;
                strip.GripStyle = grabHandleStyle == eGrabHandleStyle.None ? ToolStripGripStyle.Hidden : ToolStripGripStyle.Visible;
                strip.SizeChanged += (s, e) => Parent?.PerformLayout();
                Controls.Add(strip);
                if (old != null)
                {
                    old.Items.Clear();
                    old.Dispose();
                }
            }
            BaseItem.Fill(strip.Items, Items, !menuBar);
            Parent?.PerformLayout();
        }

        /// <summary>A caption with the bar's text (and a close button) over the panes' controls, as tabs when there are several.</summary>
        private void RebuildPanes()
        {
            if (caption == null)
            {
                caption = new Panel { Dock = DockStyle.Top, Height = 20, BackColor = SystemColors.InactiveCaption };
                captionText = new Label { Dock = DockStyle.Fill, Text = Text, TextAlign = ContentAlignment.MiddleLeft };
                caption.Controls.Add(captionText);
                if (CanHide)
                {
                    Label close = new Label { Dock = DockStyle.Right, Width = 20, Text = "x", TextAlign = ContentAlignment.MiddleCenter };
                    close.Click += (s, e) => { if (Manager == null || Manager.OnBarClosing(this)) Visible = false; };
                    caption.Controls.Add(close);
                    close.BringToFront();
                }
                Controls.Add(caption);
            }
            List<DockContainerItem> panes = Items.OfType<DockContainerItem>().Where(p => p.Control != null).ToList();
            if (panes.Count == 1)
            {
                panes[0].Control.Dock = DockStyle.Fill;
                Controls.Add(panes[0].Control);
                panes[0].Control.BringToFront();
                return;
            }
            if (tabs == null)
            {
                tabs = new TabControl { Dock = DockStyle.Fill };
                tabs.SelectedIndexChanged += (s, e) =>
                {
                    if (tabs.SelectedTab != null) Manager?.OnDockTabChange(this, (BaseItem)tabs.SelectedTab.Tag);
                };
                Controls.Add(tabs);
                tabs.BringToFront();
            }
            tabs.TabPages.Clear();
            foreach (DockContainerItem pane in panes)
            {
                TabPage page = new TabPage(pane.Text) { Tag = pane };
                pane.Control.Dock = DockStyle.Fill;
                page.Controls.Add(pane.Control);
                tabs.TabPages.Add(page);
            }
            if (SelectedDockTab < tabs.TabCount) tabs.SelectedIndex = SelectedDockTab;
        }
    }

    /// <summary>Holds items that only ever show as popups (ButtonItem.Popup); it takes no room itself.</summary>
    public class ContextMenuBar : Control, ISupportInitialize
    {
        public ContextMenuBar()
        {
            Items = new SubItemsCollection(this, null);
            Visible = false;
        }

        /// <summary>Raised with the clicked item as sender.</summary>
        public event EventHandler ItemClick;
        public SubItemsCollection Items { get; }
        public eDotNetBarStyle Style { get; set; }

        internal void OnItemClick(BaseItem item)
        {
            ItemClick?.Invoke(item, EventArgs.Empty);
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }

    public class PanelDockContainer : Panel
    {
        public PanelDockContainer()
        {
            Style = new ItemStyle();
            ColorScheme = new ColorScheme();
        }

        public ItemStyle Style { get; }
        public ColorScheme ColorScheme { get; }
        public eDotNetBarStyle ColorSchemeStyle { get; set; }
    }
}
