// Stand-in for Telerik UI for WPF (Telerik.Windows.Controls.Navigation): the tree view, with check boxes
// (IsOptionElementsEnabled) and a selectable SelectedItem, built on the WPF TreeView.
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using Telerik.Windows;

namespace Telerik.Windows.Controls
{
    public class RadTreeView : TreeView
    {
        public static readonly DependencyProperty IsOptionElementsEnabledProperty = DependencyProperty.Register("IsOptionElementsEnabled", typeof(bool), typeof(RadTreeView));

        public static readonly RoutedEvent SelectionChangedEvent = EventManager.RegisterRoutedEvent("SelectionChanged", RoutingStrategy.Bubble, typeof(SelectionChangedEventHandler), typeof(RadTreeView));

        /// <summary>Raised when the selected item changes (removed: the old item, added: the new one).</summary>
        public event SelectionChangedEventHandler SelectionChanged { add { AddHandler(SelectionChangedEvent, value); } remove { RemoveHandler(SelectionChangedEvent, value); } }

        protected override void OnSelectedItemChanged(RoutedPropertyChangedEventArgs<object> e)
        {
            base.OnSelectedItemChanged(e);
            // At most one removed and one added item, since this tree selects a single item;
            // Telerik's tree can also select several items (SelectionMode).
            RaiseEvent(new SelectionChangedEventArgs(SelectionChangedEvent, e.OldValue == null ? new object[0] : new[] { e.OldValue }, e.NewValue == null ? new object[0] : new[] { e.NewValue }));
        }

        public bool IsOptionElementsEnabled { get { return (bool)GetValue(IsOptionElementsEnabledProperty); } set { SetValue(IsOptionElementsEnabledProperty, value); } }

        /// <summary>The selected item; setting it selects that item (or clears the selection when null).</summary>
        public new object SelectedItem
        {
            get { return base.SelectedItem; }
            set
            {
                if (value == null)
                {
                    if (base.SelectedItem is TreeViewItem old) old.IsSelected = false;
                    else if (base.SelectedItem != null && Find(this, base.SelectedItem) is TreeViewItem c) c.IsSelected = false;
                }
                else if ((value as TreeViewItem ?? Find(this, value)) is TreeViewItem item)
                    item.IsSelected = true;
            }
        }

        /// <summary>
        /// Reaches only items whose containers already exist, so children not yet generated under
        /// an item it has just expanded may stay collapsed; Telerik's ExpandAll expands the whole
        /// tree.
        /// </summary>
        public void ExpandAll() { SetExpanded(this, true); }
        public void CollapseAll() { SetExpanded(this, false); }

        protected override DependencyObject GetContainerForItemOverride() { return new RadTreeViewItem(); }
        protected override bool IsItemItsOwnContainerOverride(object item) { return item is TreeViewItem; }

        private static void SetExpanded(ItemsControl parent, bool expanded)
        {
            foreach (object o in parent.Items)
                if ((o as TreeViewItem ?? parent.ItemContainerGenerator.ContainerFromItem(o)) is TreeViewItem t)
                {
                    t.IsExpanded = expanded;
                    SetExpanded(t, expanded);
                }
        }

        private static TreeViewItem Find(ItemsControl parent, object item)
        {
            if (parent.ItemContainerGenerator.ContainerFromItem(item) is TreeViewItem found) return found;
            foreach (object o in parent.Items)
                if ((o as TreeViewItem ?? parent.ItemContainerGenerator.ContainerFromItem(o)) is TreeViewItem t && Find(t, item) is TreeViewItem f)
                    return f;
            return null;
        }
    }

    /// <summary>A tree item with a check box state (shown when the tree enables option elements) and a command parameter.</summary>
    public class RadTreeViewItem : TreeViewItem
    {
        public static readonly DependencyProperty IsCheckedProperty = DependencyProperty.Register("IsChecked", typeof(bool?), typeof(RadTreeViewItem),
            new FrameworkPropertyMetadata(false, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault, (d, e) => ((RadTreeViewItem)d).OnIsCheckedChanged((bool?)e.NewValue)));
        public static readonly RoutedEvent CheckedEvent = EventManager.RegisterRoutedEvent("Checked", RoutingStrategy.Bubble, typeof(RadRoutedEventHandler), typeof(RadTreeViewItem));
        public static readonly RoutedEvent UncheckedEvent = EventManager.RegisterRoutedEvent("Unchecked", RoutingStrategy.Bubble, typeof(RadRoutedEventHandler), typeof(RadTreeViewItem));

        public bool? IsChecked { get { return (bool?)GetValue(IsCheckedProperty); } set { SetValue(IsCheckedProperty, value); } }
        public object CommandParameter { get; set; }
        /// <summary>IsChecked as a toggle state (Indeterminate for null).</summary>
        public System.Windows.Automation.ToggleState CheckState
        {
            get { return IsChecked == true ? System.Windows.Automation.ToggleState.On : IsChecked == false ? System.Windows.Automation.ToggleState.Off : System.Windows.Automation.ToggleState.Indeterminate; }
            set { IsChecked = value == System.Windows.Automation.ToggleState.On ? true : value == System.Windows.Automation.ToggleState.Off ? (bool?)false : null; }
        }

        public event RadRoutedEventHandler Checked { add { AddHandler(CheckedEvent, value); } remove { RemoveHandler(CheckedEvent, value); } }
        public event RadRoutedEventHandler Unchecked { add { AddHandler(UncheckedEvent, value); } remove { RemoveHandler(UncheckedEvent, value); } }

        protected override DependencyObject GetContainerForItemOverride() { return new RadTreeViewItem(); }
        protected override bool IsItemItsOwnContainerOverride(object item) { return item is TreeViewItem; }

        private void OnIsCheckedChanged(bool? value)
        {
            if (value == true) RaiseEvent(new RadRoutedEventArgs(CheckedEvent, this));
            else if (value == false) RaiseEvent(new RadRoutedEventArgs(UncheckedEvent, this));
        }
    }
}
