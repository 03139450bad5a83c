// Stand-in for Telerik UI for WPF's diagram extensions (Telerik.Windows.Controls.Diagrams.Extensions): buttons
// carrying a geometry, a drop-down one, a navigation pane showing the diagram in small, and the
// view models of a diagram's nodes, links and graph source.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Media;
using Telerik.Windows.Diagrams.Core;

namespace Telerik.Windows.Controls.Diagrams.Extensions
{
    /// <summary>A button with a geometry (its icon in the real control; kept, not drawn, here).</summary>
    public class RadGeometryButton : Button
    {
        public static readonly DependencyProperty GeometryProperty = DependencyProperty.Register("Geometry", typeof(Geometry), typeof(RadGeometryButton));

        public Geometry Geometry { get { return (Geometry)GetValue(GeometryProperty); } set { SetValue(GeometryProperty, value); } }
    }

    /// <summary>A geometry button whose click opens its drop-down content below it.</summary>
    public class RadGeometryDropDownButton : RadGeometryButton
    {
        private readonly Popup mPopup = new Popup { StaysOpen = false, Placement = PlacementMode.Bottom };

        public RadGeometryDropDownButton()
        {
            mPopup.PlacementTarget = this;
            AddLogicalChild(mPopup);
            // A click inside the drop-down closes it.
            mPopup.AddHandler(ButtonBase.ClickEvent, new RoutedEventHandler((s, e) => mPopup.IsOpen = false));
        }

        public object DropDownContent
        {
            get { return mPopup.Child; }
            set { mPopup.Child = value as UIElement ?? new ContentPresenter { Content = value }; }
        }

        protected override void OnClick()
        {
            base.OnClick();
            mPopup.IsOpen = true;
        }
    }

    /// <summary>Shows its diagram in small; the zoom slider of the real pane is left out.</summary>
    public class RadDiagramNavigationPane : Border
    {
        public static readonly DependencyProperty DiagramProperty = DependencyProperty.Register("Diagram", typeof(RadDiagram), typeof(RadDiagramNavigationPane),
            new PropertyMetadata(null, (d, e) => ((RadDiagramNavigationPane)d).RefreshThumbnail()));

        public RadDiagramNavigationPane()
        {
            Width = 160;
            Height = 120;
            BorderBrush = Brushes.Gray;
            BorderThickness = new Thickness(1);
        }

        public RadDiagram Diagram { get { return (RadDiagram)GetValue(DiagramProperty); } set { SetValue(DiagramProperty, value); } }

        public void RefreshThumbnail()
        {
            Background = Diagram == null ? null : new VisualBrush(Diagram) { Stretch = Stretch.Uniform };
        }

        public void RefreshZoomSlider()
        {
        }
    }
}

namespace Telerik.Windows.Controls.Diagrams.Extensions.ViewModels
{
    public class ViewModelBase : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        protected virtual void OnPropertyChanged(string name)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(name));
        }
    }

    /// <summary>A node of a tree of nodes.</summary>
    public class HierarchicalNodeViewModel : ViewModelBase
    {
        public ObservableCollection<HierarchicalNodeViewModel> Children { get; } = new ObservableCollection<HierarchicalNodeViewModel>();
    }

    public class LinkViewModelBase<T> : ViewModelBase, ILink
    {
        public LinkViewModelBase(T source, T target)
        {
            Source = source;
            Target = target;
        }

        public T Source { get; set; }
        public T Target { get; set; }
        object ILink.Source { get { return Source; } set { Source = (T)value; } }
        object ILink.Target { get { return Target; } set { Target = (T)value; } }
    }

    /// <summary>The nodes and links of a diagram, as collections that tell of their changes.</summary>
    public class ObservableGraphSourceBase<TNode, TLink> : ViewModelBase, IGraphSource where TLink : ILink
    {
        public ObservableCollection<TNode> InternalItems { get; } = new ObservableCollection<TNode>();
        public ObservableCollection<TLink> InternalLinks { get; } = new ObservableCollection<TLink>();

        public IEnumerable Items { get { return InternalItems; } }
        public IEnumerable<ILink> Links { get { return InternalLinks.Cast<ILink>(); } }

        public void AddNode(TNode node)
        {
            InternalItems.Add(node);
        }

        public void AddLink(TLink link)
        {
            InternalLinks.Add(link);
        }
    }
}
