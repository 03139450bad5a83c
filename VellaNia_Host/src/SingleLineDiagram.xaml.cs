/*
 * Hosts a Telerik diagram that shows an OrgChartViewModel's graph as a tree and lays it out again
 * whenever the graph source, layout settings, layout type or expand/collapse state change. Events
 * are wired in the constructor. Layout roots and the first layout wait for the Loaded event, when
 * the diagram has generated its shapes. Every layout goes through LayoutOrgChart, which suspends
 * connection updates, arranges the shapes, updates the connections and queues a thumbnail refresh.
 * While loaded, the window overrides the process-wide DiagramConstants zoom limits and restores
 * the saved values on unload.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Linq;
using Telerik.Windows.Controls;
using Telerik.Windows.Controls.Diagrams;
using Telerik.Windows.Diagrams.Core;
using Telerik.Windows.Controls.Diagrams.Extensions;

namespace VellaNia_Host
{
    public partial class SingleLineDiagram : Window
    {
        private OrgChartViewModel viewModel;
        private TreeLayout treeLayout;
        /// <summary>
        /// These saved zoom values are static, so all instances share them, and each Loaded
        /// overwrites them with whatever DiagramConstants holds at that moment.
        /// </summary>
        private static double minZoom;
        private static double maxZoom;
        private static double zoomFactor;
        private bool windowLoaded;

        public SingleLineDiagram(OrgChartViewModel vm)
        {
            this.InitializeComponent();
            viewModel = vm;
            this.GetViewModelAndBindForEvents();
            this.Loaded += this.OnSingleLineDiagramLoaded;
            this.Unloaded += this.OnSingleLineDiagramUnloaded;
            // The router and graph source come from the view model; the graph source is assigned
            // again whenever it raises PropertyChanged.
            diagram.RoutingService.Router = viewModel.Router;
            diagram.GraphSource = viewModel.GraphSource;
            treeLayout = new TreeLayout();
            windowLoaded = false;
        }

        private void GetViewModelAndBindForEvents()
        {
            // All three handlers lead to LayoutOrgChart without auto-fit, and the expand/collapse
            // handler lays out only when the view model asks for it.
            viewModel.GraphSource.PropertyChanged += this.GraphSource_PropertyChanged;
            viewModel.ChildTreeLayoutViewModel.LayoutSettingsChanged += (_, __) => this.LayoutOrgChart(false);
            viewModel.ChildrenExpandedOrCollapsed += this.OnViewModelChildrenExpandedOrCollapsed;
        }

        private void GraphSource_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            // Any property change on the graph source rebinds it to the diagram and lays the chart
            // out again.
            diagram.GraphSource = viewModel.GraphSource;
            this.LayoutOrgChart(shouldAutoFit: false);
        }

        private void OnViewModelChildrenExpandedOrCollapsed(object sender, EventArgs e)
        {
            if (this.viewModel.ShouldLayoutAfterExpandCollapse)
            {
                this.LayoutOrgChart(shouldAutoFit: false);
            }

            // The thumbnail is refreshed whether or not a layout ran.
            this.navigationPane.RefreshThumbnail();
        }

        private void OnSingleLineDiagramLoaded(object sender, RoutedEventArgs e)
        {
            //We need to cache these because the orgchart example messes up the zoom factors
            minZoom = DiagramConstants.MinimumZoom;
            maxZoom = DiagramConstants.MaximumZoom;
            zoomFactor = DiagramConstants.ZoomFactor;

            // While this window is shown, zoom runs from 0.2 to 2 in steps of 0.1; the slider is
            // refreshed so it picks up the new range.
            DiagramConstants.MinimumZoom = 0.2;
            DiagramConstants.MaximumZoom = 2;
            DiagramConstants.ZoomFactor = 0.1;

            this.navigationPane.RefreshZoomSlider();

            // Layout-type changes are subscribed here at load time, unlike the events wired in the
            // constructor.
            BindSelectionChangedEvents();
            // The roots are added before the first layout; at load time ContainerFromItem can find
            // the shape generated for each item.
            this.SetLayoutRoots();
            this.LayoutOrgChart(shouldAutoFit: false);

            // Unsubscribing after the first run keeps a later Loaded from repeating the setup,
            // adding the roots again or adding a second layout-type handler.
            this.Loaded -= this.OnSingleLineDiagramLoaded;
        }

        private void OnSingleLineDiagramUnloaded(object sender, RoutedEventArgs e)
        {
            // Puts back the global zoom values saved on load so other diagrams get them again.
            DiagramConstants.MinimumZoom = minZoom;
            DiagramConstants.MaximumZoom = maxZoom;
            DiagramConstants.ZoomFactor = zoomFactor;
        }

        private void BindSelectionChangedEvents()
        {
            viewModel.CurrentLayoutTypeChanged += (_, __) => { this.LayoutOrgChart(false); };
        }

        private void InvokeDispatchedLayout(bool shouldAautofit)
        {
            Action action = () => this.LayoutOrgChart(shouldAautofit);
            this.Dispatcher.BeginInvoke(action);
        }

        private void SetLayoutRoots()
        {
            // Each top-level item becomes a tree root; if its container is not a RadDiagramShape,
            // the as cast adds null to Roots.
            foreach (SLDNode childNode in viewModel.HierarchicalDataSource)
            {
                var childDiagramShape = diagram.ContainerGenerator.ContainerFromItem(childNode) as RadDiagramShape;
                viewModel.ChildTreeLayoutViewModel.CurrentLayoutSettings.Roots.Add(childDiagramShape);
            }
        }

        private void LayoutOrgChart(bool shouldAutoFit)
        {
            // Connections stop updating on their own while shapes move; they are then re-enabled
            // and each updated once, after all shapes have their final positions.
            diagram.Connections.ForEach(x => RadDiagramConnection.SetIsAutoUpdateSuppressed((RadDiagramConnection)x, true));

            this.EnsureConnectors();
            // Arranges the shapes with the view model's current settings, including the roots
            // added on load.
            treeLayout.Layout(diagram, viewModel.ChildTreeLayoutViewModel.CurrentLayoutSettings);

            diagram.Connections.ForEach(x => RadDiagramConnection.SetIsAutoUpdateSuppressed((RadDiagramConnection)x, false));
            diagram.Connections.ForEach(x => x.Update(false));

            if (shouldAutoFit)
            {
                diagram.AutoFit(new Thickness(10), false);
            }
            // Queued on the dispatcher, so the thumbnail is redrawn after this method returns
            // rather than inside it.
            this.InvokeDispatchedThumbnailRefresh();
        }
        private void EnsureConnectors()
        {
            // Only for tip-over trees: every shape with at least one incoming link and exactly
            // five connectors gets a sixth named TreeLeftBottom, and because the count is then
            // six, later layouts do not add it again.
            if (viewModel.CurrentTreeLayoutType == TreeLayoutType.TipOverTree)
            {
                var nodesWithIncomingConnections = this.diagram.Shapes.Where(x => x.IncomingLinks.Any()).ToList();
                nodesWithIncomingConnections.ForEach(y =>
                {
                    if (y.Connectors.Count == 5)
                    {
                        var connector = new RadDiagramConnector() { Offset = new Point(.15, 1) };
                        connector.Name = "TreeLeftBottom";
                        y.Connectors.Add(connector);
                    }
                });
            }
        }

        private void LayoutTypeButtonClick(object sender, RoutedEventArgs e)
        {
            // The button's Content text must match a TreeLayoutType name, ignoring case, or
            // Enum.Parse throws; its geometry is cloned onto the drop-down to show the chosen
            // type.
            var button = sender as RadGeometryButton;
            var geometry = button.Geometry.Clone();
            this.LayoutTypeDropDown.Geometry = geometry;
            var layoutType = button.Content.ToString();
            viewModel.CurrentTreeLayoutType = (TreeLayoutType)Enum.Parse(typeof(TreeLayoutType), layoutType, true);
        }

        private void LayoutButtonClicked(object sender, RoutedEventArgs e)
        {
            this.LayoutOrgChart(false);
        }

        private void InvokeDispatchedThumbnailRefresh()
        {
            Action action = () => this.navigationPane.RefreshThumbnail();
            this.Dispatcher.BeginInvoke(action);
        }

        private void TreeLayoutButton_Click(object sender, RoutedEventArgs e)
        {
            this.LayoutOrgChart(false);
        }

        private void diagram_MouseLeftButtonDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            // Pressing on anything other than an image switches to panning; releasing the button
            // always restores the pointer tool.
            var img = e.OriginalSource as System.Windows.Controls.Image;
            if (img == null)
            {
                diagram.ActiveTool = MouseTool.PanTool;
            }
        }

        private void diagram_MouseLeftButtonUp(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            diagram.ActiveTool = MouseTool.PointerTool;
        }

        private void LegendButton_Click(object sender, RoutedEventArgs e)
        {
            if (this.gridLegend.Visibility == Visibility.Visible)
            {
                this.gridLegend.Visibility = Visibility.Collapsed;
            }
            else
            {
                this.gridLegend.Visibility = Visibility.Visible;
            }
        }

        private void ExportToImage(object sender, RoutedEventArgs e)
        {
            Microsoft.Win32.SaveFileDialog sfd = new Microsoft.Win32.SaveFileDialog();
            sfd.Filter = "JPEG Files|*.jpg";

            if (sfd.ShowDialog() == true)
            {
            }

        }
    }
}
