using System;
using System.Collections.ObjectModel;
using RENVAREN.UI;
using Telerik.Windows.Diagrams.Core;

namespace VellaNia_Host
{
    /// <summary>
    /// The single-line diagram's data: the trees of SLDNodes built by SLDLoadingWindow, the graph source
    /// made from them, and the tree layout the diagram window lays them out with.
    /// </summary>
    public class OrgChartViewModel
    {
        public OrgChartViewModel()
        {
            HierarchicalDataSource = new ObservableCollection<SLDNode>();
            GraphSource = new GraphSource();
            ChildTreeLayoutViewModel = new TreeLayoutViewModel();
            ShouldLayoutAfterExpandCollapse = true;
        }

        public event EventHandler ChildrenExpandedOrCollapsed;
        public event EventHandler CurrentLayoutTypeChanged;

        public Manager MManager { get; set; }
        public ObservableCollection<SLDNode> HierarchicalDataSource { get; set; }
        public GraphSource GraphSource { get; private set; }
        public IRouter Router { get; set; }
        public TreeLayoutViewModel ChildTreeLayoutViewModel { get; private set; }
        public bool ShouldLayoutAfterExpandCollapse { get; set; }

        public TreeLayoutType CurrentTreeLayoutType
        {
            get { return ChildTreeLayoutViewModel.CurrentLayoutSettings.TreeLayoutType; }
            set
            {
                if (value == CurrentTreeLayoutType)
                    return;
                ChildTreeLayoutViewModel.CurrentLayoutSettings.TreeLayoutType = value;
                CurrentLayoutTypeChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        /// <summary>Makes the graph source anew from the trees: every node, and a link from each node to each child.</summary>
        public void GenerateOrgChart()
        {
            GraphSource = new GraphSource();
            foreach (SLDNode root in HierarchicalDataSource)
                GraphSource.PopulateGraphSource(root);
        }
    }

    /// <summary>The tree layout's settings, and word when they change.</summary>
    public class TreeLayoutViewModel
    {
        public event EventHandler LayoutSettingsChanged;

        public TreeLayoutSettings CurrentLayoutSettings { get; } = new TreeLayoutSettings();
    }
}
