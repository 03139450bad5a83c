/*
 * Builds a single line diagram tree from the power system on a background worker and then opens it
 * in a SingleLineDiagram window. For each source element, the work starts at the node that owns it
 * and walks lines outward, stopping at nodes whose first switch is open. Nodes marked for the SLD
 * become SLDNode children. Other nodes are folded into their nearest included ancestor: their
 * distribution transformers are tallied in a per-tree TransformerLoads table, which later becomes
 * a "Transformers: N" summary child with phase loads from load flow results. The shared
 * processedNodes set keeps any node from being visited twice. The canceled flag both stops the
 * recursion and decides whether the window may close.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows;
using RENVAREN;
using System.Collections;
using RENVAREN.UI;
using Telerik.Windows.Controls.Diagrams.Extensions.ViewModels;
using RENVAREN.User;
using Telerik.Windows.Diagrams.Core;
using RENVAREN.Util;

namespace VellaNia_Host
{
    /// <summary>
    /// Interaction logic for SLDLoadingWindow.xaml
    /// </summary>
    public partial class SLDLoadingWindow : Window
    {
        /// <summary>
        /// Worker that runs the tree build; it is configured in the constructor, and its handlers
        /// are attached in beginWork.
        /// </summary>
        private BackgroundWorker backgroundWorker1;
        /// <summary>
        /// The running worker, captured in DoWork so GetSubNodes can report progress from inside
        /// the recursion.
        /// </summary>
        private BackgroundWorker worker;
        private Manager mManager;
        private OrgChartViewModel viewModel;
        /// <summary>
        /// Maps each included SLDNode of the current source tree to its TransformerLoads totals; it
        /// is replaced with a new table for every source.
        /// </summary>
        private Hashtable transCount;
        /// <summary>
        /// Visited set shared by DoWork, GetSubNodes and GetConnectedNodes; a node is added before
        /// its neighbours are walked, so loops in the network end.
        /// </summary>
        private DessObjectCollection processedNodes;
        private ObservableCollection<SLDNode> dataSource;
        /// <summary>
        /// Set on cancel, failure or completion; while false, Window_Closing refuses to close the
        /// window, and once true the recursion stops.
        /// </summary>
        private bool canceled;
        /// <summary>
        /// When false, transformer phase totals stay 0 and GetLoads is never called, so missing
        /// load flow results are never read.
        /// </summary>
        private bool getLoadFlag;
        /// <summary>
        /// When true, only nodes contained in selectedObjects become diagram nodes; unselected
        /// nodes are treated like nodes excluded from the SLD.
        /// </summary>
        private bool showForSelected;
        private DessObjectCollection selectedObjects;

        #region Constructors
        public SLDLoadingWindow(Manager man)
        {
            InitializeComponent();
            this.mManager = man;
            this.dataSource = new ObservableCollection<SLDNode>();
            this.canceled = false;
            this.backgroundWorker1 = new BackgroundWorker();
            this.backgroundWorker1.WorkerReportsProgress = true;
            this.backgroundWorker1.WorkerSupportsCancellation = true;
            // Loads are read by default; Window_Loaded clears this only when no load flow results
            // exist and the user declines to run an analysis.
            this.getLoadFlag = true;
        }
        #endregion

        #region Event Handlers
        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            // The question is asked only when something is selected; otherwise the whole system is
            // drawn.
            if (mManager.IsSelectedDessObjects)
            {
                MessageBoxResult showSelectedResult = System.Windows.MessageBox.Show("Show only for selected nodes?", "Single Line Diagram", MessageBoxButton.YesNo);
                if (showSelectedResult == MessageBoxResult.Yes)
                {
                    this.showForSelected = true;
                    this.selectedObjects = mManager.System.SelectedObjects;
                }
            }

            // Load totals come from the "Node" table of load flow results, so any other result
            // type or no result triggers the prompt.
            if (mManager.Results == null || mManager.Results.BaseResults.AnalysisType != typeof(RENVAREN.Analysis.LoadFlowAnalysis))
            {
                MessageBoxResult analysisResult = System.Windows.MessageBox.Show("A Load Flow Analysis is required to display Load Totals for Transformer Groups. Would you like to perform a Load Flow Analysis now?" + System.Environment.NewLine +
                    "If no Analysis is performed, the Load Totals will default to 0.", "Perform Analysis", MessageBoxButton.YesNo);
                if (analysisResult == MessageBoxResult.Yes)
                {
                    // The main form command is run before the worker starts, and getLoadFlag stays
                    // true, so GetLoads will read the results present at that point.
                    mManager.MainForm.DoCommand("cmdAnalysis_0");
                    this.beginWork();
                }
                else
                {
                    this.getLoadFlag = false;
                    this.beginWork();
                }
            }
            else
                this.beginWork();
        }
        #endregion

        #region Methods
        /// <summary>
        /// Creates a fresh view model and visited set, attaches the worker handlers and starts the
        /// build. Each call adds the handlers again, so it is meant to run once per window.
        /// </summary>
        private void beginWork()
        {
            this.viewModel = new OrgChartViewModel();
            this.viewModel.MManager = this.mManager;
            this.processedNodes = new DessObjectCollection();
            this.backgroundWorker1.DoWork += new DoWorkEventHandler(backgroundWorker1_DoWork);
            this.backgroundWorker1.ProgressChanged += new ProgressChangedEventHandler(backgroundWorker1_ProgressChanged);
            this.backgroundWorker1.RunWorkerCompleted += new RunWorkerCompletedEventHandler(backgroundWorker1_RunWorkerCompleted);
            this.backgroundWorker1.RunWorkerAsync();
        }

        private void backgroundWorker1_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // A cancelled run leaves dataSource partial, so nothing is drawn and the window simply
            // closes.
            if (e.Cancelled)
            {
                this.canceled = true;
                this.Close();
            }
            else if (e.Error != null)
            {
                System.Windows.MessageBox.Show(e.Error.Message);
                this.canceled = true;
                this.Close();
            }
            else
            {
                // Success path: the finished trees are handed to the view model, and the diagram
                // window is shown.
                this.viewModel.HierarchicalDataSource = this.dataSource;
                this.viewModel.GenerateOrgChart();
                SingleLineDiagram sld = new SingleLineDiagram(this.viewModel);
                sld.Closed += new EventHandler(sld_Closed);
                sld.Show();
                // The flag is set here so that this hidden window can be closed later from
                // sld_Closed without Window_Closing blocking it.
                this.canceled = true;
                this.Hide();
            }
        }

        /// <summary>
        /// Ties this window's lifetime to the diagram window it opened.
        /// </summary>
        void sld_Closed(object sender, EventArgs e)
        {
            this.Close();
        }

        private void backgroundWorker1_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            // display current progress
            progBar.Value = e.ProgressPercentage;
        }

        private void btnCancel_Click(object sender, RoutedEventArgs e)
        {
            if (this.backgroundWorker1.WorkerSupportsCancellation)
            {
                // Setting canceled makes CreateNode, GetSubNodes and GetConnectedNodes return at
                // once, while CancelAsync makes DoWork mark the result as cancelled.
                this.canceled = true;
                // Cancel the asynchronous operation.
                this.backgroundWorker1.CancelAsync();
            }
        }

        /// <summary>
        /// Runs on the worker thread. Each source's owning node becomes a root SLDNode whose
        /// subtree is built by GetSubNodes. A source node that is null, excluded, already visited
        /// or unselected in selected-only mode is skipped, though its downstream nodes may still be
        /// reached from another source.
        /// </summary>
        private void backgroundWorker1_DoWork(object sender, DoWorkEventArgs e)
        {
            worker = sender as BackgroundWorker;

            
            foreach (Element ele in (mManager.System as PowerSystem).Elements.Values(ElementType.Source))
            {
                // Cancellation is checked only between sources; within one source tree the
                // canceled flag stops the recursion.
                if (worker.CancellationPending)
                {
                    e.Cancel = true;
                    break;
                }
                else
                {
                    DessNode node = (DessNode)ele.ParentNode;
                    if (node == null || !node.IncludeInSLD || this.processedNodes.Contains(node))
                        continue;
                    else if (this.showForSelected && !this.selectedObjects.Contains(node))
                        continue;

                    this.processedNodes.Add(node);
                    // Totals are per tree: every SLDNode key belongs to the current root's
                    // subtree.
                    this.transCount = new Hashtable();
                    SLDNode root = CreateNode(node, null);
                    if (root != null)
                    {
                        // The root's entry must exist before GetSubNodes runs, because excluded
                        // children add their transformer counts to their parent's entry.
                        this.transCount.Add(root, new TransformerLoads());
                        root.Children.AddRange(GetSubNodes(node, root));

                        // A summary child is added only when at least one transformer was folded
                        // directly into this node, and it comes after the real children.
                        if (((TransformerLoads)this.transCount[root]).transformerCount > 0)
                        {
                            SLDNode n = CreateNode(null, root);
                            // CreateNode returns null only after cancellation, so the root is
                            // dropped rather than added half built.
                            if (n == null)
                                continue;
                            TransformerLoads temp = (TransformerLoads)this.transCount[root];
                            n.Count = temp.transformerCount;
                            n.phaseALoad = temp.phaseATotal;
                            n.phaseBLoad = temp.phaseBTotal;
                            n.phaseCLoad = temp.phaseCTotal;
                            n.Name = "Transformers: " + temp.transformerCount;
                            root.Children.Add(n);
                        }

                        this.dataSource.Add(root);

                        /* calculate and return progress % */
                        double progressPercent = ((double)this.processedNodes.Count / (double)(mManager.System as PowerSystem).Nodes.Count) * 100;
                        worker.ReportProgress(Convert.ToInt32(progressPercent));
                    }
                }
            }
            // Catches a cancel requested during the last source, so RunWorkerCompleted sees
            // Cancelled instead of success.
            if (worker.CancellationPending)
                e.Cancel = true;
        }

        /// <summary>
        /// Builds a diagram node from a system node, or a blank summary node when node is null.
        /// Path joins ancestor IDs with "|", e.g. root 7 and child 12 give "7|12", and a summary
        /// under that child gets "7|12|". Returns null once canceled.
        /// </summary>
        private SLDNode CreateNode(DessNode node, SLDNode parentNode)
        {
            if (this.canceled)
                return null;

            SLDNode newNode = new SLDNode();
            if (node == null)
            {
                newNode.PropertyChanged += OnNodePropertyChanged;

                newNode.ID = "";
                newNode.Name = "";
                newNode.Elements = new DessObjectCollection();
                newNode.Count = 0;
                newNode.Path = (parentNode == null) ? newNode.ID : (parentNode.Path + "|");
                newNode.Description = "";
                newNode.Layer = "";
                newNode.phaseALoad = 0;
                newNode.phaseBLoad = 0;
                newNode.phaseCLoad = 0;
            }
            else
            {
                newNode.PropertyChanged += OnNodePropertyChanged;

                newNode.ID = node.ID.ToString();
                newNode.Name = node.Name;
                newNode.Elements = node.Elements;
                newNode.Count = 0;
                newNode.Path = (parentNode == null) ? newNode.ID : parentNode.Path + "|" + node.ID;
                newNode.Description = node.Description;
                // Layer shows the description of the node's layer reference, not the reference
                // itself.
                newNode.Layer = node.LayerRef.Description;
                newNode.phaseALoad = 0;
                newNode.phaseBLoad = 0;
                newNode.phaseCLoad = 0;
            }

            return newNode;
        }

        /* Added for Transformer SLD requirements */
        private void OnNodePropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            //do nothing
        }

        /// <summary>
        /// Returns the diagram children for dessNode, with parent as the nearest included ancestor.
        /// Included neighbours become SLDNodes with their own subtrees. Excluded neighbours add no
        /// node: their own neighbours are lifted into this set, and any distribution transformers
        /// they hold are counted in the parent's entry. For example, included A, then excluded T1
        /// and T2 that each hold a transformer, then included B, gives A the children B and
        /// "Transformers: 2".
        /// </summary>
        private ObservableCollection<HierarchicalNodeViewModel> GetSubNodes(DessNode dessNode, SLDNode parent)
        {
            if(this.canceled)
                return new ObservableCollection<HierarchicalNodeViewModel>();

            ObservableCollection<HierarchicalNodeViewModel> set = new ObservableCollection<HierarchicalNodeViewModel>();
            DessObjectCollection preNodes = new DessObjectCollection();
            GetConnectedNodes(dessNode, preNodes);
            foreach (DessNode node in preNodes)
            {
                if (this.canceled)
                    return new ObservableCollection<HierarchicalNodeViewModel>();

                // A node may appear twice in preNodes when two lines reach it, or it may have been
                // visited deeper in an earlier branch; this check keeps it from being processed
                // twice.
                if (this.processedNodes.Contains(node))
                    continue;

                this.processedNodes.Add(node);
                // Same inclusion rule as the roots in DoWork: the node must be marked for the SLD
                // and, in selected-only mode, must also be selected.
                bool include = node.IncludeInSLD && (!this.showForSelected || selectedObjects.Contains(node));
                if (include)
                {
                    //add new node to data-set as SLDNode object
                    SLDNode child = CreateNode(node, parent);
                    if (child != null)
                    {
                        // Each included child gets its own entry before recursing, so excluded
                        // nodes below it add to this child's totals, not to the grandparent's.
                        this.transCount.Add(child, new TransformerLoads());
                        child.Children.AddRange(GetSubNodes(node, child));

                        if (((TransformerLoads)this.transCount[child]).transformerCount > 0)
                        {
                            SLDNode n = CreateNode(null, child);
                            if (n == null)
                                continue;
                            TransformerLoads temp = (TransformerLoads)this.transCount[child];
                            n.Count = temp.transformerCount;
                            n.phaseALoad = temp.phaseATotal;
                            n.phaseBLoad = temp.phaseBTotal;
                            n.phaseCLoad = temp.phaseCTotal;
                            n.Name = "Transformers: " + temp.transformerCount;
                            child.Children.Add(n);
                        }

                        set.Add(child);

                        /* calculate and return progress % */
                        double progressPercent = ((double)this.processedNodes.Count / (double)(mManager.System as PowerSystem).Nodes.Count) * 100;
                        worker.ReportProgress(Convert.ToInt32(progressPercent));
                    }
                }
                else if (node.Elements.Count > 0 && node.Elements.ContainsType(ElementType.DistributionTransformer))
                {
                    // The entry for parent always exists here, because DoWork or an earlier step
                    // of this method added it before recursing with that parent.
                    TransformerLoads temp = (TransformerLoads)this.transCount[parent];
                    temp.transformerCount = temp.transformerCount + 1;
                    // Each phase load is read once per transformer node and added to the totals;
                    // GetLoads returns 0 when the node has no single result row.
                    if (this.getLoadFlag)
                    {
                        temp.phaseATotal = temp.phaseATotal + this.GetLoads("A", node.ID);
                        temp.phaseBTotal = temp.phaseBTotal + this.GetLoads("B", node.ID);
                        temp.phaseCTotal = temp.phaseCTotal + this.GetLoads("C", node.ID);
                    }
                    this.transCount[parent] = temp;
                    // The excluded node's neighbours are attached to the same parent, so the chain
                    // continues through it without a level of its own.
                    set.AddRange(GetSubNodes(node, parent));
                    /* calculate and return progress % */
                    double progressPercent = ((double)this.processedNodes.Count / (double)(mManager.System as PowerSystem).Nodes.Count) * 100;
                    worker.ReportProgress(Convert.ToInt32(progressPercent));
                }
                else
                {
                    // An excluded node without a transformer is passed through the same way, but
                    // adds nothing to the totals.
                    set.AddRange(GetSubNodes(node, parent));

                    /* calculate and return progress % */
                    double progressPercent2 = ((double)this.processedNodes.Count / (double)(mManager.System as PowerSystem).Nodes.Count) * 100;
                    worker.ReportProgress(Convert.ToInt32(progressPercent2));
                }
            }
            return set;
        }

        /// <summary>
        /// Adds to nodesFound the far end of each line at startNode that has not been visited. If
        /// the node's first switch has the description "Open", nothing is added, so the walk ends
        /// at that node, although the node itself has already been included.
        /// </summary>
        private void GetConnectedNodes(Node startNode, DessObjectCollection nodesFound)
        {
            //end at switches that are open
            if (this.canceled)
                return;

            DessObjectCollection testForSwitch = startNode.Elements;
            if (testForSwitch.ContainsType(ElementType.Switch))
            {
                Element ele = testForSwitch.GetFirstOccurance(ElementType.Switch);
                if (ele.Description == "Open")
                    return;
            }

            foreach (Line line in startNode.Lines)
            {
                Node node1 = line.Node1;
                Node node2 = line.Node2;

                // A line may list startNode at either end, so the neighbour is whichever end is
                // not startNode.
                if (node1 == startNode)
                {
                    if(!this.processedNodes.Contains(node2))
                        nodesFound.Add(node2);
                }
                else
                {
                    if(!this.processedNodes.Contains(node1))
                        nodesFound.Add(node1);
                }
            }
        }

        /// <summary>
        /// Looks up the node's row in the "Node" table of the current results and returns the value
        /// of PA, PB or PC for phase "A", "B" or "C". It returns 0 when there is no row, when more
        /// than one row matches, or when the phase string is not one of these three.
        /// </summary>
        private double GetLoads(string type, int nodeID)
        {
            double val = 0;
            // The filter compares ID with the node ID written as a quoted literal in the
            // row-filter expression.
            DataRow[] rows = mManager.Results.BaseResults.Data.Tables["Node"].Select(string.Format("ID = '{0}'", nodeID));
            if (rows.Length == 1)
            {
                DataRow r = rows[0];
                switch (type)
                {
                    case "A":
                        val = Convert.ToDouble(r["PA"]);
                        break;
                    case "B":
                        val = Convert.ToDouble(r["PB"]);
                        break;
                    case "C":
                        val = Convert.ToDouble(r["PC"]);
                        break;
                }
            }
            return val;
        }
        #endregion

        #region Event Handlers
        /// <summary>
        /// Blocks closing, including by the title bar, until the work has been cancelled, has
        /// failed or has finished.
        /// </summary>
        private void Window_Closing(object sender, CancelEventArgs e)
        {
            if (!this.canceled)
                e.Cancel = true;
        }
        #endregion
    }

    /* Added for Transformer SLD requirements */
    class TransformerLoads
    {
        /// <summary>
        /// Running totals for one included node: how many excluded transformer nodes were folded
        /// into it, and the sum of their phase loads.
        /// </summary>
        public int transformerCount { get;set;}
        public double phaseATotal { get; set; }
        public double phaseBTotal { get; set; }
        public double phaseCTotal { get; set; }

        public TransformerLoads()
        {
            this.transformerCount = 0;
            this.phaseATotal = 0;
            this.phaseBTotal = 0;
            this.phaseCTotal = 0;
        }
    }

    /* SLD Node Data-Structure */
    public class SLDNode : HierarchicalNodeViewModel
    {
        #region Private member
        /* Added for Transformer SLD requirements */
        private ItemDisplayMode currentDisplayMode;
        #endregion

        #region Constructors
        /// <summary>
        /// Subscribes to its own Children collection so HeadCount tracks the number of descendants
        /// as children are added or removed.
        /// </summary>
        public SLDNode()
            : base()
        {
            base.Children.CollectionChanged += Children_CollectionChanged;
            this.CurrentDisplayMode = ItemDisplayMode.Standard;
        }
        #endregion

        #region Properties
        /// <summary>
        /// Number of descendants, kept by Children_CollectionChanged; it counts only what a child
        /// held at the moment it was added.
        /// </summary>
        public int HeadCount { get; set; }
        public string ID { get; set; }
        public string Name { get; set; }
        public string Path { get; set; }
        /// <summary>
        /// Set only on summary nodes, where it holds the transformer count; built diagram nodes
        /// keep 0.
        /// </summary>
        public int Count { get; set; }
        public string Layer { get; set; }
        public string Description { get; set; }
        public DessObjectCollection Elements { get; set; }
        /// <summary>
        /// Phase loads are filled only on summary nodes in this file, from the TransformerLoads
        /// totals.
        /// </summary>
        public double phaseALoad { get; set; }
        public double phaseBLoad { get; set; }
        public double phaseCLoad { get; set; }

        /* Added for Transformer SLD requirements */
        public ItemDisplayMode CurrentDisplayMode
        {
            get
            {
                return this.currentDisplayMode;
            }
            set
            {
                // PropertyChanged is raised only on an actual change, so setting the same mode
                // again notifies nobody.
                if (this.currentDisplayMode != value)
                {
                    this.currentDisplayMode = value;
                    this.OnPropertyChanged("CurrentDisplayMode");
                }
            }
        }
        #endregion

        #region Event Handlers
        private void Children_CollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            // Add takes the first new item's HeadCount plus one for the item itself; for example,
            // adding a child that has 3 descendants raises this node's count by 4. Remove
            // subtracts the same amount.
            if (e.Action == System.Collections.Specialized.NotifyCollectionChangedAction.Add)
            {
                SLDNode newNode = e.NewItems[0] as SLDNode;
                this.HeadCount = this.HeadCount + newNode.HeadCount + 1;
            }
            else if (e.Action == System.Collections.Specialized.NotifyCollectionChangedAction.Remove)
            {
                SLDNode removedNode = e.OldItems[0] as SLDNode;
                this.HeadCount = this.HeadCount - (removedNode.HeadCount + 1);
            }
        }
        #endregion
    }

    public class SLDLink : LinkViewModelBase<SLDNode>
    {
        /// <summary>
        /// A directed link from a node to one of its children.
        /// </summary>
        public SLDLink(SLDNode source, SLDNode target):base(source, target)
        {
        }

        public override string ToString()
        {
            // Returns an empty string, so any view that shows the link through ToString shows no
            // text for it.
            return "";
        }
    }

    public class GraphSource : ObservableGraphSourceBase<SLDNode, SLDLink>
    {       
        /// <summary>
        /// Adds the node, then for each child adds a parent-to-child link and recurses, depth
        /// first, so the whole tree below the node goes into the graph.
        /// </summary>
        public void PopulateGraphSource(SLDNode node)
        {
            AddNode(node);
   
            foreach (SLDNode child in node.Children)
            {
                SLDLink link = new SLDLink(node, child);
                AddLink(link);
    
                PopulateGraphSource(child);
            }
        }
    }

    public class LayoutTypeToRotateAngleConverter:System.Windows.Data.IValueConverter
    {
        #region IValueConverter Members
        /// <summary>
        /// Maps the tree layout to a rotation angle: TreeRight gives 270, TreeUp gives 90, TreeLeft
        /// gives 0, and any other layout gives 180. A value that is not a TreeLayoutType gives 0.
        /// </summary>
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            TreeLayoutType? type = value as TreeLayoutType?;

            if (type != null)
            {
                switch (type)
                {
                    case TreeLayoutType.TreeRight:
                        return 270;
                    case TreeLayoutType.TreeUp:
                        return 90;
                    case TreeLayoutType.TreeLeft:
                        return 0;
                    default:
                        return 180;
                }
            }

            return 0;
        }

        /// <summary>
        /// Only one-way binding is supported; converting back throws.
        /// </summary>
        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotImplementedException();
        }
        #endregion
    }

    public class LayoutTypeToVisibilityConverter:System.Windows.Data.IValueConverter
    {
        #region IValueConverter Members
        /// <summary>
        /// Visible only for TipOverTree; every other layout, or a value that is not a
        /// TreeLayoutType, gives Collapsed.
        /// </summary>
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            TreeLayoutType? type = value as TreeLayoutType?;

            if (type != null)
            {
                switch (type)
                {
                    case TreeLayoutType.TipOverTree:
                        return Visibility.Visible;
                    default:
                        return Visibility.Collapsed;
                }
            }

            return Visibility.Collapsed;
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotImplementedException();
        }
        #endregion
    }

    /// <summary>
    /// Picks a shape brush from a node's element collection.
    /// </summary>
    public class ShapeBackgroundSelector : System.Windows.Data.IValueConverter
    {
        #region Properites
        public System.Windows.Media.Brush SourceBrush { get; set; }
        public System.Windows.Media.Brush SwitchBrush { get; set; }
        public System.Windows.Media.Brush OtherBrush { get; set; }
        #endregion

        #region IValueConverter Members
        /// <summary>
        /// A source takes priority over a switch, so a node holding both gets SourceBrush; a node
        /// with neither gets OtherBrush.
        /// </summary>
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            //PROT-848 allows multiple source at one node
            DessObjectCollection elements = (DessObjectCollection)value;
            Element ele = elements.GetFirstOccurance(ElementType.Source);
            if (ele != null)
                return this.SourceBrush;  //source

            ele = elements.GetFirstOccurance(ElementType.Switch);
            if (ele != null)
                return this.SwitchBrush;

            return this.OtherBrush;
        }

        /// <summary>
        /// One-way only; converting a brush back to elements throws.
        /// </summary>
        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotImplementedException();
        }
        #endregion
    }
}
