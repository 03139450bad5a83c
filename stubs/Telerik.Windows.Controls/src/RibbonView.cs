// Stand-in for Telerik UI for WPF (Telerik.Windows.Controls.RibbonView): the ribbon, its tabs, groups and
// buttons, built on the WPF TabControl, TabItem, HeaderedItemsControl and buttons.
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Markup;

namespace Telerik.Windows.Controls
{
    /// <summary>Ribbon tabs; SelectionChanged carries RadSelectionChangedEventArgs.</summary>
    public class RadRibbonView : TabControl
    {
        public static readonly new RoutedEvent SelectionChangedEvent = EventManager.RegisterRoutedEvent("SelectionChanged", RoutingStrategy.Bubble, typeof(RadSelectionChangedEventHandler), typeof(RadRibbonView));

        public new event RadSelectionChangedEventHandler SelectionChanged { add { AddHandler(SelectionChangedEvent, value); } remove { RemoveHandler(SelectionChangedEvent, value); } }

        protected override void OnSelectionChanged(SelectionChangedEventArgs e)
        {
            base.OnSelectionChanged(e);
            if (e.OriginalSource == this)
                RaiseEvent(new RadSelectionChangedEventArgs(SelectionChangedEvent, e.RemovedItems, e.AddedItems));
        }
    }

    /// <summary>A ribbon page: its groups side by side.</summary>
    [ContentProperty("Items")]
    public class RadRibbonTab : TabItem
    {
        private readonly StackPanel mGroups = new StackPanel { Orientation = Orientation.Horizontal };

        public RadRibbonTab() { Content = mGroups; }

        public UIElementCollection Items { get { return mGroups.Children; } }
    }

    /// <summary>A group of ribbon buttons, laid out in a row.</summary>
    public class RadRibbonGroup : HeaderedItemsControl
    {
        /// <summary>
        /// The buttons stay in one fixed row; Telerik's ribbon groups collapse to smaller variants
        /// when the ribbon is narrow.
        /// </summary>
        public RadRibbonGroup()
        {
            ItemsPanel = new ItemsPanelTemplate(new FrameworkElementFactory(typeof(StackPanel)) { });
            ((FrameworkElementFactory)ItemsPanel.VisualTree).SetValue(StackPanel.OrientationProperty, Orientation.Horizontal);
        }
    }

    /// <summary>A ribbon button whose label is Text.</summary>
    public class RadRibbonButton : Button
    {
        public static readonly DependencyProperty TextProperty = DependencyProperty.Register("Text", typeof(string), typeof(RadRibbonButton),
            new PropertyMetadata(null, (d, e) => ((ContentControl)d).Content = e.NewValue));

        public string Text { get { return (string)GetValue(TextProperty); } set { SetValue(TextProperty, value); } }
    }

    /// <summary>A ribbon button with a drop-down part (DropDownContent, shown in a popup while IsOpen).</summary>
    [ContentProperty("DropDownContent")]
    public class RadRibbonSplitButton : RadRibbonButton
    {
        private readonly Popup mPopup = new Popup { StaysOpen = false };

        public static readonly DependencyProperty IsOpenProperty = DependencyProperty.Register("IsOpen", typeof(bool), typeof(RadRibbonSplitButton),
            new FrameworkPropertyMetadata(false, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault, (d, e) => ((RadRibbonSplitButton)d).mPopup.IsOpen = (bool)e.NewValue));

        public RadRibbonSplitButton()
        {
            mPopup.PlacementTarget = this;
            mPopup.Closed += (s, e) => IsOpen = false;
            AddLogicalChild(mPopup);
        }

        public bool IsOpen { get { return (bool)GetValue(IsOpenProperty); } set { SetValue(IsOpenProperty, value); } }

        public object DropDownContent
        {
            get { return mPopup.Child; }
            set { mPopup.Child = value as UIElement ?? new ContentPresenter { Content = value }; }
        }

        /// <summary>
        /// Every click raises Click and then toggles the drop-down; in Telerik the button part and
        /// the arrow part are separate, and clicking the button part does not open the drop-down.
        /// </summary>
        protected override void OnClick()
        {
            base.OnClick();
            IsOpen = !IsOpen;
        }
    }

    public class RadRibbonRadioButton : RadioButton
    {
        public static readonly DependencyProperty TextProperty = DependencyProperty.Register("Text", typeof(string), typeof(RadRibbonRadioButton),
            new PropertyMetadata(null, (d, e) => ((ContentControl)d).Content = e.NewValue));

        public string Text { get { return (string)GetValue(TextProperty); } set { SetValue(TextProperty, value); } }
    }

    public class RadRibbonToggleButton : ToggleButton
    {
        public static readonly DependencyProperty TextProperty = DependencyProperty.Register("Text", typeof(string), typeof(RadRibbonToggleButton),
            new PropertyMetadata(null, (d, e) => ((ContentControl)d).Content = e.NewValue));

        public string Text { get { return (string)GetValue(TextProperty); } set { SetValue(TextProperty, value); } }
    }
}
