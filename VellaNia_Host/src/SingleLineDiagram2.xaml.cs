/*
 * Draws the view model's node hierarchy on a plain canvas as an indented tree, with one TestIcon
 * per node joined to its parent by black lines. DrawModel resets the shared offset fields and
 * walks the top-level nodes, while DrawSubNodes recurses through the children. verticalOffset only
 * moves down as rows are drawn, and horizontalOffset moves right by 30 per level and is reset when
 * each branch returns. The canvas is then sized from the lowest row and deepest indent reached.
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Shapes;
using RENVAREN.UI;

namespace VellaNia_Host
{
    public partial class SingleLineDiagram2 : Window
    {
        private OrgChartViewModel viewModel;
        private Manager mManager;
        private int horizontalOffset;
        private int verticalOffset;
        private int canvasWidth;
        private List<Line> connections;

        public SingleLineDiagram2(OrgChartViewModel vm)
        {
            this.InitializeComponent();
            viewModel = vm;
            this.viewModel.GenerateOrgChart();
            this.DrawModel();
        }

        private void DrawModel()
        {
            connections = new List<Line>();
            canvasWidth = 0;
            horizontalOffset = 0;
            verticalOffset = 0;
            int i = 0;
            foreach (SLDNode node in this.viewModel.HierarchicalDataSource)
            {
                // Top-level nodes after the first start 60 below the last row drawn. For example,
                // a root with two children puts the root at (0,0), the children at (30,0) and
                // (30,30), and a second root at y 90.
                if (i > 0) verticalOffset += 60;
                var test = new TestIcon();
                test.Node = node;
                this.TestCanvas.Children.Add(test);
                Canvas.SetLeft(test, horizontalOffset);
                Canvas.SetTop(test, verticalOffset);
                Canvas.SetZIndex(test, 99);
                horizontalOffset += 30;
                this.DrawSubNodes(node.Children, horizontalOffset, verticalOffset);
                horizontalOffset = 0;
                i++;
            }
            this.TestCanvas.Height = verticalOffset + 50;
            this.TestCanvas.Width = canvasWidth + 50;
        }

        /// <summary>
        /// parentX is the parent's left edge plus 30, so parentX - 30 is the parent's column; the
        /// first child shares its parent's row and each later sibling goes 30 lower.
        /// </summary>
        private void DrawSubNodes(System.Collections.ObjectModel.ObservableCollection<Telerik.Windows.Controls.Diagrams.Extensions.ViewModels.HierarchicalNodeViewModel> nodeCollection, int parentX, int parentY)
        {
            int x1 = horizontalOffset;
            int i = 0;
            foreach (SLDNode node in nodeCollection)
            {
                if (i > 0) verticalOffset += 30;
                // Draws a vertical line down the parent's column from the parent's row to this
                // child's row, then a horizontal line from there to the child's left edge.
                AddLine(parentX - 30, parentY, parentX - 30, verticalOffset);
                var test = new TestIcon();
                test.Node = node;
                this.TestCanvas.Children.Add(test);
                Canvas.SetLeft(test, x1);
                Canvas.SetTop(test, verticalOffset);
                Canvas.SetZIndex(test, 99);
                horizontalOffset += 30;
                AddLine(parentX - 30, verticalOffset, horizontalOffset - 30, verticalOffset);
                this.DrawSubNodes(node.Children, horizontalOffset, verticalOffset);
                // horizontalOffset is restored after each child so that siblings line up, but
                // verticalOffset is not, so it keeps marking the lowest row drawn.
                horizontalOffset = x1;
                i++;
            }
            // horizontalOffset was just restored, so this records the indent of the level being
            // finished, and DrawModel later adds 50 to the largest such value for the canvas
            // width.
            if (horizontalOffset > canvasWidth) canvasWidth = horizontalOffset;
        }

        private void AddLine(int x1, int y1, int x2, int y2)
        {
            Line e = new Line();
            // Every endpoint is shifted 10 right and down, so lines start 10 inside each icon's
            // top-left corner; the icons use ZIndex 99, so they are drawn over the line ends.
            e.X1 = x1 + 10;
            e.X2 = x2 + 10;
            e.Y1 = y1 + 10;
            e.Y2 = y2 + 10;
            e.Stroke = System.Windows.Media.Brushes.Black;
            e.StrokeThickness = 1;
            TestCanvas.Children.Add(e);
        }
    }
}
