using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace VellaNia_Host
{
    /// <summary>A node of the test canvas (SingleLineDiagram2): a 20 px square, the node's name as its tooltip.</summary>
    public class TestIcon : Border
    {
        private SLDNode mNode;

        public TestIcon()
        {
            Width = 20;
            Height = 20;
            BorderBrush = Brushes.Black;
            BorderThickness = new Thickness(1);
            Background = Brushes.LightSteelBlue;
        }

        public SLDNode Node
        {
            get { return mNode; }
            set { mNode = value; ToolTip = value == null ? null : value.Name; }
        }
    }
}
