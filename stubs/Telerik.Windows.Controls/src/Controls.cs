// Stand-in for Telerik UI for WPF (Telerik.Windows.Controls): buttons, menus, tabs, tree view, expander,
// themes and the tree-walking helpers, each control built on its nearest WPF control.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Markup;
using System.Windows.Media;

[assembly: XmlnsDefinition("http://schemas.telerik.com/2008/xaml/presentation", "Telerik.Windows.Controls")]
[assembly: XmlnsDefinition("http://schemas.telerik.com/2008/xaml/presentation", "Telerik.Windows.Controls.Docking")]
[assembly: XmlnsDefinition("http://schemas.telerik.com/2008/xaml/presentation", "Telerik.Windows.Controls.Data")]
[assembly: XmlnsDefinition("http://schemas.telerik.com/2008/xaml/presentation", "Telerik.Windows.Controls.GridView")]

namespace Telerik.Windows
{
    public delegate void RadRoutedEventHandler(object sender, RadRoutedEventArgs e);

    public class RadRoutedEventArgs : RoutedEventArgs
    {
        public RadRoutedEventArgs() { }
        public RadRoutedEventArgs(RoutedEvent routedEvent) : base(routedEvent) { }
        public RadRoutedEventArgs(RoutedEvent routedEvent, object source) : base(routedEvent, source) { }

        protected override void InvokeEventHandler(Delegate genericHandler, object genericTarget)
        {
            if (genericHandler is RadRoutedEventHandler h) h(genericTarget, this);
            else base.InvokeEventHandler(genericHandler, genericTarget);
        }
    }
}

namespace Telerik.Windows.Controls
{
    using Telerik.Windows;

    /// <summary>Visual-tree walks the callers use on any element.</summary>
    public static class ParentOfTypeExtensions
    {
        public static T ParentOfType<T>(this DependencyObject element) where T : DependencyObject
        {
            DependencyObject p = element == null ? null : Parent(element);
            while (p != null && !(p is T)) p = Parent(p);
            return (T)p;
        }

        public static IEnumerable<T> ChildrenOfType<T>(this DependencyObject element) where T : DependencyObject
        {
            var children = new List<DependencyObject>();
            if (element is Visual || element is System.Windows.Media.Media3D.Visual3D)
                for (int i = 0; i < VisualTreeHelper.GetChildrenCount(element); i++) children.Add(VisualTreeHelper.GetChild(element, i));
            foreach (object o in LogicalTreeHelper.GetChildren(element))
                if (o is DependencyObject d && !children.Contains(d)) children.Add(d);
            foreach (DependencyObject c in children)
            {
                if (c is T t) yield return t;
                foreach (T g in c.ChildrenOfType<T>()) yield return g;
            }
        }

        private static DependencyObject Parent(DependencyObject d)
        {
            DependencyObject p = LogicalTreeHelper.GetParent(d);
            return p ?? ((d is Visual || d is System.Windows.Media.Media3D.Visual3D) ? VisualTreeHelper.GetParent(d) : null) ?? (d as FrameworkElement)?.TemplatedParent;
        }
    }

    /// <summary>A named look; StyleManager.ApplicationTheme holds the one the application uses.</summary>
    public class Theme
    {
        public string Name { get; set; }
    }

    public static class StyleManager
    {
        public static Theme ApplicationTheme { get; set; }
    }

    public class RadButton : Button { }

    public class RadRadioButton : RadioButton { }


    public class RadToggleButton : ToggleButton { }

    public class RadMenu : Menu { }

    /// <summary>A menu item whose Click carries RadRoutedEventArgs and bubbles to the menu that holds it.</summary>
    public class RadMenuItem : MenuItem
    {
        public static new readonly RoutedEvent ClickEvent = EventManager.RegisterRoutedEvent("Click", RoutingStrategy.Bubble, typeof(RadRoutedEventHandler), typeof(RadMenuItem));

        public new event RadRoutedEventHandler Click { add { AddHandler(ClickEvent, value); } remove { RemoveHandler(ClickEvent, value); } }

        /// <summary>The menu (or context menu) at the top of this item's menu.</summary>
        public ItemsControl Menu
        {
            get
            {
                ItemsControl owner = ItemsControl.ItemsControlFromItemContainer(this) ?? Parent as ItemsControl;
                while (owner is MenuItem m) owner = ItemsControl.ItemsControlFromItemContainer(m) ?? m.Parent as ItemsControl;
                return owner;
            }
        }

        protected override void OnClick()
        {
            base.OnClick();
            RaiseEvent(new RadRoutedEventArgs(ClickEvent, this));
        }
    }

    /// <summary>A context menu that reports the item clicked in it through ItemClick (OriginalSource is the item).</summary>
    public class RadContextMenu : ContextMenu
    {
        public static readonly RoutedEvent ItemClickEvent = EventManager.RegisterRoutedEvent("ItemClick", RoutingStrategy.Bubble, typeof(RadRoutedEventHandler), typeof(RadContextMenu));
        public static readonly DependencyProperty ContextMenuProperty = DependencyProperty.RegisterAttached("ContextMenu", typeof(RadContextMenu), typeof(RadContextMenu),
            new PropertyMetadata(null, (d, e) => { if (d is FrameworkElement f) f.ContextMenu = e.NewValue as ContextMenu; }));

        public event RadRoutedEventHandler ItemClick { add { AddHandler(ItemClickEvent, value); } remove { RemoveHandler(ItemClickEvent, value); } }

        public RadContextMenu()
        {
            AddHandler(RadMenuItem.ClickEvent, new RadRoutedEventHandler((s, e) => RaiseEvent(new RadRoutedEventArgs(ItemClickEvent, e.OriginalSource))));
        }

        public static void SetContextMenu(UIElement element, RadContextMenu menu) { element.SetValue(ContextMenuProperty, menu); }
        public static RadContextMenu GetContextMenu(UIElement element) { return (RadContextMenu)element.GetValue(ContextMenuProperty); }
    }

    public class RadTabControl : TabControl { }

    /// <summary>A tab item that tells derived classes when it is selected or unselected.</summary>
    public class RadTabItem : TabItem
    {
        protected override void OnSelected(RoutedEventArgs e) { base.OnSelected(e); OnIsSelectedChanged(false, true); }
        protected override void OnUnselected(RoutedEventArgs e) { base.OnUnselected(e); OnIsSelectedChanged(true, false); }
        protected virtual void OnIsSelectedChanged(bool oldValue, bool newValue) { }
    }

    /// <summary>An expander whose Expanded and Collapsed carry RadRoutedEventArgs.</summary>
    public class RadExpander : Expander
    {
        public static new readonly RoutedEvent ExpandedEvent = EventManager.RegisterRoutedEvent("Expanded", RoutingStrategy.Bubble, typeof(RadRoutedEventHandler), typeof(RadExpander));
        public static new readonly RoutedEvent CollapsedEvent = EventManager.RegisterRoutedEvent("Collapsed", RoutingStrategy.Bubble, typeof(RadRoutedEventHandler), typeof(RadExpander));

        public new event RadRoutedEventHandler Expanded { add { AddHandler(ExpandedEvent, value); } remove { RemoveHandler(ExpandedEvent, value); } }
        public new event RadRoutedEventHandler Collapsed { add { AddHandler(CollapsedEvent, value); } remove { RemoveHandler(CollapsedEvent, value); } }

        protected override void OnExpanded() { base.OnExpanded(); RaiseEvent(new RadRoutedEventArgs(ExpandedEvent, this)); }
        protected override void OnCollapsed() { base.OnCollapsed(); RaiseEvent(new RadRoutedEventArgs(CollapsedEvent, this)); }
    }

    public delegate void RadSelectionChangedEventHandler(object sender, RadSelectionChangedEventArgs e);

    public class RadSelectionChangedEventArgs : SelectionChangedEventArgs
    {
        public RadSelectionChangedEventArgs(RoutedEvent id, System.Collections.IList removedItems, System.Collections.IList addedItems) : base(id, removedItems, addedItems) { }

        protected override void InvokeEventHandler(Delegate genericHandler, object genericTarget)
        {
            if (genericHandler is RadSelectionChangedEventHandler h) h(genericTarget, this);
            else base.InvokeEventHandler(genericHandler, genericTarget);
        }
    }
}

namespace Telerik.Windows.Controls.Data
{
    /// <summary>telerik:Label (kept apart from Telerik.Windows.Controls, where callers also import WPF's Label).</summary>
    public class Label : System.Windows.Controls.Label { }
}
