// Stand-in for Telerik UI for WPF (Telerik.Windows.Controls.Docking): docking laid out on a WPF DockPanel,
// split containers docked by InitialPosition, pane groups as tab controls and panes as tab items;
// the layout (which named panes are hidden) saved to and loaded from a stream.
using System;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Markup;
using System.Xml.Linq;
using Telerik.Windows;
using Telerik.Windows.Controls.Docking;

namespace Telerik.Windows.Controls.Docking
{
    public enum DockState { DockedLeft, DockedRight, DockedTop, DockedBottom, FloatingDockable, FloatingOnly }

    public class ActivePangeChangedEventArgs : EventArgs
    {
        public ActivePangeChangedEventArgs(RadPane oldPane, RadPane newPane) { OldPane = oldPane; NewPane = newPane; }
        public RadPane OldPane { get; private set; }
        public RadPane NewPane { get; private set; }
    }

    public class PreviewShowCompassEventArgs : EventArgs
    {
        public object DraggedElement { get; set; }
        public RadPaneGroup TargetGroup { get; set; }
        public Control Compass { get; set; }
    }
}

namespace Telerik.Windows.Controls
{
    public class RadDocking : DockPanel
    {
        private UIElement mDocumentHost;
        private RadPane mActivePane;

        public event RadRoutedEventHandler PaneStateChange;
        public event EventHandler<ActivePangeChangedEventArgs> ActivePaneChanged;
        public event EventHandler<PreviewShowCompassEventArgs> PreviewShowCompass;
        public event EventHandler LayoutChangeEnded;

        public RadDocking()
        {
            AddHandler(Selector.SelectionChangedEvent, new SelectionChangedEventHandler(OnGroupSelectionChanged));
        }

        /// <summary>The document area; it fills what the docked containers leave.</summary>
        public UIElement DocumentHost
        {
            get { return mDocumentHost; }
            set
            {
                if (mDocumentHost != null) Children.Remove(mDocumentHost);
                mDocumentHost = value;
                if (value != null) Children.Add(value);
            }
        }

        protected override void OnInitialized(EventArgs e)
        {
            base.OnInitialized(e);
            if (mDocumentHost != null) { Children.Remove(mDocumentHost); Children.Add(mDocumentHost); }
        }

        internal void OnPaneStateChanged(RadPane pane)
        {
            PaneStateChange?.Invoke(this, new RadRoutedEventArgs(null, pane));
            LayoutChangeEnded?.Invoke(this, EventArgs.Empty);
        }

        private void OnGroupSelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (!(e.OriginalSource is RadPaneGroup) || !(e.AddedItems.Count > 0 && e.AddedItems[0] is RadPane pane)) return;
            RadPane old = mActivePane;
            mActivePane = pane;
            ActivePaneChanged?.Invoke(this, new ActivePangeChangedEventArgs(old, pane));
        }

        /// <summary>Writes each named pane and whether it is hidden.</summary>
        public void SaveLayout(Stream destination)
        {
            var root = new XElement("RadDocking", this.ChildrenOfType<RadPane>().Where(p => !string.IsNullOrEmpty(p.Name))
                .Select(p => new XElement("RadPane", new XAttribute("SerializationTag", p.Name), new XAttribute("IsHidden", p.IsHidden))));
            root.Save(destination);
        }

        /// <summary>Hides or shows the named panes as a saved layout says.</summary>
        public void LoadLayout(Stream source)
        {
            XElement root = XElement.Load(source);
            var panes = this.ChildrenOfType<RadPane>().Where(p => !string.IsNullOrEmpty(p.Name)).ToList();
            foreach (XElement e in root.Elements("RadPane"))
            {
                RadPane pane = panes.FirstOrDefault(p => p.Name == (string)e.Attribute("SerializationTag"));
                if (pane != null) pane.IsHidden = (bool)e.Attribute("IsHidden");
            }
        }
    }

    /// <summary>Panes docked together on one side of the docking (InitialPosition).</summary>
    public class RadSplitContainer : ItemsControl
    {
        public static readonly DependencyProperty InitialPositionProperty = DependencyProperty.Register("InitialPosition", typeof(DockState), typeof(RadSplitContainer),
            new PropertyMetadata(DockState.DockedLeft, (d, e) => DockPanel.SetDock((UIElement)d, ToDock((DockState)e.NewValue))));

        public RadSplitContainer() { DockPanel.SetDock(this, Dock.Left); }

        public DockState InitialPosition { get { return (DockState)GetValue(InitialPositionProperty); } set { SetValue(InitialPositionProperty, value); } }

        private static Dock ToDock(DockState s)
        {
            return s == DockState.DockedRight ? Dock.Right : s == DockState.DockedTop ? Dock.Top : s == DockState.DockedBottom ? Dock.Bottom : Dock.Left;
        }
    }

    public class RadPaneGroup : TabControl { }

    /// <summary>A pane: a tab of its group, hidden (collapsed) by IsHidden.</summary>
    public class RadPane : TabItem
    {
        public static readonly DependencyProperty IsHiddenProperty = DependencyProperty.Register("IsHidden", typeof(bool), typeof(RadPane),
            new PropertyMetadata(false, (d, e) => ((RadPane)d).OnIsHiddenChanged((bool)e.NewValue)));

        public bool IsHidden { get { return (bool)GetValue(IsHiddenProperty); } set { SetValue(IsHiddenProperty, value); } }
        public bool CanUserClose { get; set; } = true;
        private DataTemplate mContextMenuTemplate;

        /// <summary>Makes the pane's context menu.</summary>
        public DataTemplate ContextMenuTemplate
        {
            get { return mContextMenuTemplate; }
            set { mContextMenuTemplate = value; ContextMenu = value?.LoadContent() as ContextMenu; }
        }

        /// <summary>A click on the pane's header (the tab); derived panes act on it.</summary>
        protected virtual void OnHeaderMouseLeftButtonUp(object sender, System.Windows.Input.MouseButtonEventArgs e) { }

        protected override void OnMouseLeftButtonUp(System.Windows.Input.MouseButtonEventArgs e)
        {
            base.OnMouseLeftButtonUp(e);
            OnHeaderMouseLeftButtonUp(this, e);
        }

        /// <summary>Takes the pane out of the group that holds it.</summary>
        public void RemoveFromParent()
        {
            ItemsControl owner = ItemsControl.ItemsControlFromItemContainer(this) ?? Parent as ItemsControl;
            owner?.Items.Remove(this);
        }

        private void OnIsHiddenChanged(bool hidden)
        {
            Visibility = hidden ? Visibility.Collapsed : Visibility.Visible;
            this.ParentOfType<RadDocking>()?.OnPaneStateChanged(this);
        }
    }
}
