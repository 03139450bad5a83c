/*
 * Shows the open system's layers in a tree with three fixed roots (electrical layers, background
 * layers and node types) and turns toolbar, context-menu and mouse actions on that tree into
 * edits. Assigning Manager subscribes to the manager's open, closing and closed notifications.
 * Opening then subscribes to the system's layer, object and visibility events, each of which
 * rebuilds the tree through RefreshTree, and closing removes those subscriptions. RefreshTree also
 * sets button states through EnableButtons, which runs again on every selection change. Every
 * toolbar or menu click arrives by item name at DoCommand, which acts on the selected node's Tag
 * and sends most edits through the manager's command manager.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.IO;
using System.Windows.Forms.Design;
using System.Security.Permissions;
using System.Collections.Generic;

using RENVAREN.Display;
using RENVAREN.User;
using RENVAREN.Util;

namespace RENVAREN.UI
{
    /// <summary>
    /// Summary description for LayerControl.
    /// </summary>
    public class LayerControl : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// InitializeComponent must run first because every handler here uses the designer-built
        /// tree, tooltip and menu items. The tree stays empty until Manager is assigned with an
        /// open system.
        /// </summary>
        public LayerControl()
        {
            // This call is required by the Windows.Forms Designer.
            InitializeComponent();
        }

        /// <summary>
        /// Null until the Manager property receives a non-null value.
        /// </summary>
        private Manager mManager;
        /// <summary>
        /// Three fixed root nodes. RefreshTree creates them together on its first refresh with an
        /// open system and sets them back to null when it finds none. DoCommand and the mouse
        /// handler compare the clicked node against them to pick a command or menu.
        /// </summary>
        private TreeNode mElecRoot;
        private TreeNode mBackRoot;
        private TreeNode mNTRoot;

        /// <summary>
        /// Last pointer position over the tree and the node under it. The node lets the mouse-move
        /// handler rebuild the tooltip only when the pointer reaches a different node.
        /// </summary>
        private System.Drawing.Point mCurrMousePt;
        private TreeNode mCurrMouseNode;

        public Manager Manager
        {
            get 
            {
                return mManager;
            }
            set
            {
                // A null assignment is ignored, so the current manager and its subscriptions stay
                // in place.
                if (value == null)
                    return;

                mManager = value;

                mManager.SystemClosing += new System.EventHandler(mManager_SystemClosing); 
                mManager.SystemClosed += new System.EventHandler(mManager_SystemClosed); 
                mManager.SystemOpened += new System.EventHandler(mManager_SystemOpened); 

                // If the manager already has a system open, the opened handler is run directly so
                // the tree and system subscriptions are set up without waiting for an open
                // notification.
                if (mManager.System != null )
                    mManager_SystemOpened(null, null);
            }
        }

        /// <summary>
        /// Rebuilds the child nodes under the three roots from the manager's map layers and
        /// visibility specs. The roots are kept between calls, so their expanded state survives.
        /// Any exception ends the refresh quietly, leaving whatever nodes were added so far.
        /// </summary>
        private void RefreshTree()
        {
            try
            {
                // With no manager or no open system, the roots are dropped and the tree is
                // emptied, so the next refresh with a system creates them again.
                if (mManager == null || mManager.System == null)
                {
                    mElecRoot = null;
                    mBackRoot = null;
                    mNTRoot = null;

                    treeLayers.Nodes.Clear();
                }
                else
                {
                    // Roots are created only when missing. Their image indices 1, 0 and 2 select
                    // the electrical, background and glasses images from the tree's image list.
                    if (mElecRoot == null)
                    {
                        mElecRoot = new TreeNode("Electrical Layers", 1, 1);
                        treeLayers.Nodes.Add(mElecRoot);

                        mBackRoot = new TreeNode("Background Layers", 0, 0);
                        treeLayers.Nodes.Add(mBackRoot);

                        mNTRoot = new TreeNode("Node Types", 2, 2);
                        treeLayers.Nodes.Add(mNTRoot);
                    }

                    TreeNode t;

                    DessLayer el;
                    BackgroundLayer bl;

                    // The selected node's text is captured before the children are cleared,
                    // because the nodes are replaced and only their text can be matched
                    // afterwards.
                    string selected = treeLayers.SelectedNode == null ? "" : treeLayers.SelectedNode.Text;


                    // Layout is suspended around the rebuild and resumed at the end, so the tree
                    // is laid out once rather than after each added node.
                    treeLayers.SuspendLayout();

                    mElecRoot.Nodes.Clear();
                    mBackRoot.Nodes.Clear();

                    // Map layers are walked in map order. Any layer whose Tag is not an electrical
                    // layer is treated as a background layer.
                    foreach (MapLayer ml in mManager.Map.Layers)
                    {
                        if (ml.Tag is DessLayer)
                        {
                            el = ml.Tag as DessLayer;

                            t = new TreeNode();
                            t.Tag = el;
                            // The active electrical layer is drawn in blue, and its label is the
                            // layer's voltage text.
                            if (el == mManager.System.ActiveLayer)
                                t.ForeColor = Color.Blue;
                            t.Text = el.VoltageText;
                            // Visibility maps to image index 2 for On, 3 for Zoom and 4 for
                            // anything else. Background layers and node types use the same
                            // mapping, and SelectedImageIndex is copied so the icon does not
                            // change on selection.
                            if (el.Visibility == LayerVisibility.On)
                                t.ImageIndex = 2;
                            else if (el.Visibility == LayerVisibility.Zoom)
                                t.ImageIndex = 3;
                            else
                                t.ImageIndex = 4;

                            t.SelectedImageIndex = t.ImageIndex;
                                                        
                            mElecRoot.Nodes.Add(t);
                        }
                        else
                        {
                            bl = ml.Tag as BackgroundLayer;
                            // Background nodes are labelled with the map file name without folder
                            // or extension; for example, a path ending in streets.shp shows as
                            // streets.
                            t = new TreeNode(Path.GetFileNameWithoutExtension(bl.Path));
                            t.Tag = bl; 
                            
                            // An invalid background gets the invalid icon, red text and the
                            // invalid suffix, whatever its visibility setting.
                            if (bl.Status == BackgroundLayerStatus.Invalid)
                            {
                                t.Text += " - invalid";
                                t.ImageIndex = 5;
                                t.ForeColor = Color.Red;
                            }
                            else
                            {                                
                                if (bl.Visibility == LayerVisibility.On)
                                    t.ImageIndex = 2;
                                else if (bl.Visibility == LayerVisibility.Zoom)
                                    t.ImageIndex = 3;
                                else
                                    t.ImageIndex = 4;
                            }

                            t.SelectedImageIndex = t.ImageIndex;

                            mBackRoot.Nodes.Add(t);
                        }

                        // Re-selects the rebuilt layer node whose text equals the earlier
                        // selection. When several nodes match, the last one in map order wins, and
                        // node-type entries are never matched.
                        if (t.Text == selected)
                            treeLayers.SelectedNode = t;
                    }
                    
                    // Node-type children are rebuilt from the system's point visibility specs and
                    // labelled by their string form.
                    mNTRoot.Nodes.Clear();
                    foreach (PointVisibilitySpec pv in mManager.System.PointVisibilitySpecs)
                    {
                        t = new TreeNode();
                        t.Tag = pv;
                        t.Text = pv.ToString();
                        if (pv.PointVisibility.Visibility == LayerVisibility.On)
                            t.ImageIndex = 2;
                        else if (pv.PointVisibility.Visibility == LayerVisibility.Zoom)
                            t.ImageIndex = 3;
                        else
                            t.ImageIndex = 4;

                        t.SelectedImageIndex = t.ImageIndex;
                        
                        mNTRoot.Nodes.Add(t);
                    }

                    // If no node ended up selected, the electrical root is selected, so
                    // EnableButtons and DoCommand have a selection to work from.
                    if (treeLayers.SelectedNode == null)
                        treeLayers.SelectedNode = mElecRoot;

                    treeLayers.ResumeLayout(true);

                    // After the tree is built, each background map whose status is Loaded and
                    // whose path is non-empty is loaded again with a progress indicator. Redraw is
                    // suppressed during each load, and the finally block ends progress and
                    // re-enables redraw even if loading throws.
                    foreach (BackgroundLayer b in mManager.System.BackgroundMaps)
                        if (b.Status == BackgroundLayerStatus.Loaded && b.Path.Length > 0)
                        {
                            mManager.Map.SupressRedraw = true;
                            try
                            {
                                b.Load(mManager.StartProgress());
                            }
                            finally
                            {
                                mManager.EndProgress();
                                mManager.Map.SupressRedraw = false;
                            }
                        }
                }
                

                // Button states are refreshed on both the empty path and the populated path.
                EnableButtons();
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Delete and properties need a selected background or electrical layer node and an
        /// editable manager, so roots and node-type entries leave them disabled. The add buttons
        /// need an open system and edit rights.
        /// </summary>
        private void EnableButtons()
        {
            bool isLayer = treeLayers.SelectedNode != null && 
                (treeLayers.SelectedNode.Tag is BackgroundLayer || treeLayers.SelectedNode.Tag is DessLayer);
            bool edit = mManager != null && mManager.Editable;

            // The non-short-circuit & works on two plain bools here, so the result is the same as
            // &&.
            cmdDelete.Enabled = isLayer & edit;
            
            cmdProperties.Enabled = isLayer & edit;
            
            cmdAddElectrical.Enabled = (mManager != null && mManager.System != null) && edit;
            cmdAddBackground.Enabled = (mManager != null && mManager.System != null) && edit;
            
            // This background menu item is shown only when a system and map exist and the map
            // reports a latitude/longitude version.
            cmdBackOSMBackground.Visible = mManager != null && mManager.System != null
                && mManager.Map != null && mManager.Map.IsLatLongVersion;
        }

        

        #region System Event Handlers

        /// <summary>
        /// Any background layer add, change or remove rebuilds the whole tree.
        /// </summary>
        void System_BackLayer(object sender, EventArgs e)
        {
            RefreshTree();            
        }

        /// <summary>
        /// Add and remove events arrive for every object kind, but only electrical layers trigger a
        /// rebuild.
        /// </summary>
        void System_Object(object sender, DessObjectEventArgs e)
        {
            if (e.DessObject is DessLayer)
                RefreshTree();
        }

        void System_ObjectPropertyChanged(object sender, DessObjectPropArgs e)
        {
            if (e.DessObject is DessLayer)
                RefreshTree();
        }

        /// <summary>
        /// Overload for the visibility specs' change event. It rebuilds the tree, reapplies node
        /// visibility through the manager, marks the system dirty and redraws the map.
        /// </summary>
        void System_ObjectPropertyChanged(object sender, System.EventArgs e)
        {
            RefreshTree();
            mManager.SetNodeVisibility();
            mManager.System.IsDirty = true;
            
            if (mManager != null && mManager.System != null && mManager.Map != null)
            {
                mManager.Map.Redraw();
            }
        }

        /// <summary>
        /// The tree is rebuilt so the blue highlight moves to the new active layer.
        /// </summary>
        void System_ActiveLayerChanged(object sender, System.EventArgs e)
        {
            RefreshTree();
        }
        #endregion

        #region Manager Event handlers

        /// <summary>
        /// Clears the tree and detaches every handler that mManager_SystemOpened attached, while
        /// the old system is still reachable. Removing a newly created delegate works because
        /// delegates compare equal by target and method. The root fields are not reset here;
        /// RefreshTree resets them once it finds no open system.
        /// </summary>
        void mManager_SystemClosing(object sender, System.EventArgs e)
        {
            treeLayers.Nodes.Clear();

            if (mManager == null || mManager.System == null)
                return;

            mManager.System.BackLayerAdded -= new System.EventHandler(System_BackLayer);
            mManager.System.BackLayerChanged -= new System.EventHandler(System_BackLayer);
            mManager.System.BackLayerRemoved -= new System.EventHandler(System_BackLayer);
            mManager.System.ObjectAdded -= new DessObjectEventHandler(System_Object); 
            mManager.System.ObjectRemoved -= new DessObjectEventHandler(System_Object); 
            mManager.System.ObjectPropertyChanged -= new DessObjectPropertyEventHandler(System_ObjectPropertyChanged); 
            mManager.System.ActiveLayerChanged -= new System.EventHandler(System_ActiveLayerChanged);
            mManager.System.PointVisibilitySpecs.OnPropertyChanged -= new System.EventHandler(System_ObjectPropertyChanged);
        }

        /// <summary>
        /// Rebuilds after the close. If the manager then reports no system, the refresh empties the
        /// tree and drops the roots.
        /// </summary>
        void mManager_SystemClosed(object sender, System.EventArgs e)
        {
            RefreshTree();
        }

        /// <summary>
        /// Attaches the system's layer, object, active-layer and visibility-spec events, then
        /// rebuilds the tree and expands all three roots. The expand calls depend on RefreshTree
        /// having created the roots, which it does whenever a system is present.
        /// </summary>
        void mManager_SystemOpened(object sender, System.EventArgs e)
        {
            if (mManager == null || mManager.System == null)
                return;

            mManager.System.BackLayerAdded += new System.EventHandler(System_BackLayer);
            mManager.System.BackLayerChanged += new System.EventHandler(System_BackLayer);
            mManager.System.BackLayerRemoved += new System.EventHandler(System_BackLayer);
            mManager.System.ObjectAdded += new DessObjectEventHandler(System_Object); 
            mManager.System.ObjectRemoved += new DessObjectEventHandler(System_Object);
            mManager.System.ObjectPropertyChanged += new DessObjectPropertyEventHandler(System_ObjectPropertyChanged);
            mManager.System.ActiveLayerChanged += new System.EventHandler(System_ActiveLayerChanged);
            mManager.System.PointVisibilitySpecs.OnPropertyChanged += new System.EventHandler(System_ObjectPropertyChanged);

            RefreshTree();

            mElecRoot.Expand();
            mBackRoot.Expand();
            mNTRoot.Expand();

        }
        #endregion



        #region Private callbacks

        /// <summary>
        /// Initial refresh when the control loads; with no manager yet, this just empties the tree.
        /// </summary>
        private void LayerControl_Load(object sender, System.EventArgs e)
        {
            RefreshTree();
        }
        
         
        /// <summary>
        /// Handles right-clicks only. The node under the pointer is selected first, so a later
        /// DoCommand acts on it, and the matching context menu opens at the screen position. The
        /// electrical and background roots open their add menus only when editing is allowed; the
        /// node-type root menu opens regardless.
        /// </summary>
        private void treeLayers_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            TreeNode t;
            Point p = treeLayers.PointToScreen(new Point(e.X, e.Y));

            if (e.Button != MouseButtons.Right)
                return;

            t = treeLayers.GetNodeAt(e.X, e.Y);
            if (t == null)
                return;

            treeLayers.SelectedNode = t;

            if (t == mElecRoot)
            {
                if (mManager != null && mManager.Editable)
                    mnuElectrical.Popup(p);
            }
            else if (t == mBackRoot)
            {
                if (mManager != null && mManager.Editable)
                    mnuBackground.Popup(p);
            }
            else if (t == mNTRoot)
            {
                mnuNodeTypes.Popup(p);
            }
            else if (t.Tag is PointVisibilitySpec)
            {
                // Before a node-type menu is shown, the visibility item that matches the current
                // value is checked. All three items belong to the Visibility option group.
                PointVisibility pv = (t.Tag as PointVisibilitySpec).PointVisibility;
                if (pv.Visibility == LayerVisibility.On)
                    cmdNodeVisibilityOn.Checked = true;
                else if (pv.Visibility == LayerVisibility.Off)
                    cmdNodeVisibilityOff.Checked = true;
                else
                    cmdNodeVisibilityZoom.Checked = true;
                mnuNodeType.Popup(p);
            }
            else
            {
                DessLayer dl;
                BackgroundLayer bl;
                MapLayer ml;
                // For an electrical layer, set-active is shown but enabled only when the layer is
                // not already active and editing is allowed, and the labels item mirrors
                // ShowLabels. Background layers hide both items.
                if (t.Tag is DessLayer)
                {
                    dl = t.Tag as DessLayer;
                    ml = dl.MapLayer;
                    cmdLayerSetActive.Visible = true;
                    cmdLayerSetActive.Enabled = (dl != mManager.System.ActiveLayer) && mManager.Editable;
                    cmdLayerLabels.Visible = true;
                    cmdLayerLabels.Checked = dl.ShowLabels;
                }
                else
                {
                    bl = t.Tag as BackgroundLayer;
                    ml = bl.MapLayer;
                    cmdLayerSetActive.Visible = false;
                    cmdLayerLabels.Visible = false;
                }

                cmdLayerDelete.Enabled = mManager.Editable;
                cmdLayerProperties.Enabled = mManager.Editable;
                cmdLayerAddBackground.Enabled = mManager.Editable;
                cmdLayerAddElectrical.Enabled = mManager.Editable;

                // The selectable and visibility check states come from the underlying map layer,
                // which both layer kinds share.
                cmdLayerSelectable.Checked = ml.Selectable;
                if (ml.Visibility == LayerVisibility.On)
                    cmdLayerVisibilityOn.Checked = true;
                else if (ml.Visibility == LayerVisibility.Off)
                    cmdLayerVisibilityOff.Checked = true;
                else
                    cmdLayerVisibilityZoom.Checked = true;

                mnuLayer.Popup(p);
            }
        }

        /// <summary>
        /// Rebuilds the tooltip only when the pointer moves onto a different node that has a Tag.
        /// Over empty space or over a root, which has no Tag, the tooltip is turned off.
        /// </summary>
        private void treeLayers_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            MapLayer ml = null;
            string s = "";
            TreeNode t;
            bool ok = true;

            mCurrMousePt = new Point(e.X, e.Y);
            t = treeLayers.GetNodeAt(mCurrMousePt);

            if (t == null || t.Tag == null)
            {
                toolTip.Active = false;
            }
            else if (t != mCurrMouseNode)
            {
                toolTip.Active = false;

                // Electrical layers list their voltage and active state. Background layers list
                // their path and, when invalid, an explanation that replaces the remaining lines.
                if (t.Tag is DessLayer)
                {
                    DessLayer el = t.Tag as DessLayer;
                    ml = el.MapLayer;
                    s += "Voltage: " + el.Voltage.ToString() + "V";
                    s += Environment.NewLine + (el == mManager.System.ActiveLayer ? "Active Layer" : "Not Active");

                }
                else if (t.Tag is BackgroundLayer)
                {
                    BackgroundLayer b = t.Tag as BackgroundLayer;
                    ml = b.MapLayer;
                    s += b.Path;
                    if (b.Status == BackgroundLayerStatus.Invalid)
                    {
                        s += Environment.NewLine + "Invalid background layer. Cannot find";
                        s += Environment.NewLine + "specified map file or cannot read map.";
                        ok = false;
                    }
                }
                else
                {
                    // Node-type tags end up here and keep the empty tooltip text.
                    ok = false;
                }

                // For valid layers, the text adds selectable state, visibility and, for Zoom, the
                // visible width range; for example, MinimumZoom 100 and MaximumZoom 5000 give
                // "Visible for width 100-5000 m".
                if (ok)
                {
                    s += Environment.NewLine + (ml.Selectable ? "Selectable" : "Not Selectable");
                    if (ml.Visibility == LayerVisibility.On)
                        s += Environment.NewLine + "Visible";
                    else if (ml.Visibility == LayerVisibility.Off)
                        s += Environment.NewLine + "Not Visible";
                    else
                        s += Environment.NewLine + string.Format("Visible for width {0}-{1} m",
                            ml.MinimumZoom, ml.MaximumZoom);

                    if (ml.Tag is Layer && (ml.Tag as Layer).IsMeterLayer)
                        s += Environment.NewLine + "Meter Layer";
                }

                toolTip.SetToolTip(treeLayers, s);
                toolTip.Active = true;

                // Remembering the node keeps the text from being rebuilt on every move within it.
                mCurrMouseNode = t;
            }
        }

        /// <summary>
        /// Double-click opens the type editor for node-type entries and, when editing is allowed,
        /// the properties editor for layers. Roots have no Tag, so double-clicking them does
        /// nothing.
        /// </summary>
        private void treeLayers_DoubleClick(object sender, System.EventArgs e)
        {
            if (treeLayers.SelectedNode == null || treeLayers.SelectedNode.Tag == null)
                return;

            if (treeLayers.SelectedNode.Tag is PointVisibilitySpec)
                DoCommand("cmdEditTypes");
            else if (mManager != null && mManager.Editable)
                DoCommand("cmdProperties");
        }

        /// <summary>
        /// Selection changes re-evaluate which toolbar buttons apply to the new node.
        /// </summary>
        private void treeLayers_AfterSelect(object sender, System.Windows.Forms.TreeViewEventArgs e)
        {
            EnableButtons();
        }

        #endregion

        /// <summary>
        /// Runs the command named by the clicked item against the selected node. The node's Tag, or
        /// its root, picks the object descriptor used by the edit commands, and the layers flag
        /// records whether the target is an electrical layer so the right cast is used. Exceptions
        /// from any command go to the recoverable exception handler instead of propagating.
        /// </summary>
        private void DoCommand(string command)
        {
            TreeNode t;
            ObjectDescriptor od = null;
            ArrayList fields, befores, afters;
            bool layers = false;

            if (treeLayers.SelectedNode == null)
                return;

            t = treeLayers.SelectedNode;

            // For roots, o is null; the add commands replace it with the new object.
            object o = t.Tag;

            if (t.Tag is DessLayer || t == mElecRoot)
            {
                layers = true;
                od = mManager.System.Descriptor.GetDescriptor("Layer");
            }
            else if (t.Tag is BackgroundLayer || t == mBackRoot)
            {
                od = mManager.System.Descriptor.GetDescriptor("BackgroundLayer");
            }
            else if (t.Tag is PointVisibilitySpec)
                od = mManager.System.Descriptor.GetDescriptor("PointVisibility");

            try
            {
                object befor, after;

                switch (command)
                {
                    case "cmdAddBackground":
                    case "cmdBackAddBackground":
                    case "cmdLayerAddBackground":

                        // The new background layer is edited in the new-object editor. If it then
                        // reports invalid, the user is warned and the editor opens again on the
                        // same object.
                        o = new BackgroundLayer();

                        if (mManager.EditNewObject(o, true))
                        {
                            if ((o as BackgroundLayer).Status == BackgroundLayerStatus.Invalid)
                            {
                                MessageBox.Show("Could not load the background layer. Please check that the map filename is valid and the map is readable", 
                                    "Background Layer Error", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                                mManager.EditObject(o, true); //Edit it to change the status.
                            }

                            // The view jumps to the layer's extent only when the new layer is
                            // valid, contains features, is the only background map and the system
                            // has no nodes yet. With existing nodes or other backgrounds, the view
                            // is left alone.
                            if ((o as BackgroundLayer).Status != BackgroundLayerStatus.Invalid && 
                                (o as BackgroundLayer).MapLayer.Count > 0 &&
                                mManager.System.BackgroundMaps.Count == 1 && mManager.System.Nodes.Count == 0)
                                    mManager.Map.SetView((o as BackgroundLayer).MapLayer.Envelope);
                        }

                        break;
                        
                    case "cmdAddElectrical":
                    case "cmdElecAddElectrical":
                    case "cmdLayerAddElectrical":
                        // When the system reports exactly one layer reference after a confirmed
                        // edit, the new layer becomes the active layer.
                        o = mManager.System.NewReference(ReferenceType.Layer);
                        if (mManager.EditNewObject(o, true) && mManager.System.References.Count(ReferenceType.Layer) == 1)
                            mManager.System.ActiveLayer = o as DessLayer;
                        break;


                    case "cmdEditNodeTypes":
                    case "cmdEditTypes":
                        // The type dialog opens on the selected spec when a node-type entry is
                        // selected, and on none otherwise. The tree is rebuilt after the dialog
                        // closes.
                        using (FrmNodeType f = new FrmNodeType(o is PointVisibilitySpec ? o : null))
                        {
                            f.Manager = mManager;
                            f.ShowDialog(this);
                            RefreshTree();
                        }
                        break;

                    case "cmdDelete":
                    case "cmdLayerDelete":
                        // Deletion is dispatched through the command manager as an add/remove
                        // layer command whose last argument is false.
                        mManager.CommandManager.Do(new AddRemoveLayerCommand(o, mManager, false));
                        break;

                    case "cmdProperties":
                    case "cmdLayerProperties":
                        mManager.EditObject(o, true);
                        break;

                    case "cmdLayerSetActive":
                        // The direct cast expects an electrical layer; the layer menu shows this
                        // item only for those.
                        mManager.System.ActiveLayer = (DessLayer)o;
                        break;

                    case "cmdLayerLabels":
                        (o as DessLayer).ShowLabels = !(o as DessLayer).ShowLabels;
                        break;

                    case "cmdLayerSelectable":
                        // Selectable is flipped by building parallel lists of the descriptor
                        // property and its values and dispatching an edit command. The layers flag
                        // chooses the cast.
                        befor = layers ? (o as DessLayer).Selectable : (o as BackgroundLayer).Selectable;
                        after = !(bool)befor;
                        fields = new ArrayList();
                        fields.Add(od.GetProperty("Selectable"));
                        afters = new ArrayList();
                        afters.Add(befor);
                        befores = new ArrayList();
                        befores.Add(after);

                        mManager.CommandManager.Do(new EditObjectCommand(o, od, fields, afters, befores));

                        break;

                    case "cmdLayerVisibilityOn":
                    case "cmdLayerVisibilityOff":
                    case "cmdLayerVisibilityZoom":

                        // The target visibility comes from the item name, with Zoom as the
                        // fallback. It is applied through an edit command on the selected layer,
                        // and the map is then re-rendered.
                        befor = layers ? (o as DessLayer).Visibility : (o as BackgroundLayer).Visibility;
                        switch (command)
                        {
                            case "cmdLayerVisibilityOn":
                                after = LayerVisibility.On;
                                break;
                            case "cmdLayerVisibilityOff":
                                after = LayerVisibility.Off;
                                break;
                            default:
                                after = LayerVisibility.Zoom;
                                break;
                        }

                        fields = new ArrayList();
                        fields.Add(od.GetProperty("Visibility"));
                        afters = new ArrayList();
                        afters.Add(befor);
                        befores = new ArrayList();
                        befores.Add(after);

                        mManager.CommandManager.Do(new EditObjectCommand(o, od, fields, afters, befores));

                        if (mManager != null && mManager.System != null && mManager.Map != null)
                        {
                            mManager.Map.RenderMap(true);
                        }
                        break;



                    case "cmdNodeVisibilityOn":
                    case "cmdNodeVisibilityOff":
                    case "cmdNodeVisibilityZoom":
                        // Node-type visibility edits target the spec's PointVisibility object
                        // rather than the spec itself, using the PointVisibility descriptor chosen
                        // above.
                        befor = (o as PointVisibilitySpec).PointVisibility.Visibility;
                        switch (command)
                        {
                            case "cmdNodeVisibilityOn":
                                after = LayerVisibility.On;
                                break;
                            case "cmdNodeVisibilityOff":
                                after = LayerVisibility.Off;
                                break;
                            default:
                                after = LayerVisibility.Zoom;
                                break;
                        }

                        fields = new ArrayList();
                        fields.Add(od.GetProperty("Visibility"));
                        afters = new ArrayList();
                        afters.Add(befor);
                        befores = new ArrayList();
                        befores.Add(after);

                        mManager.CommandManager.Do(new EditObjectCommand((o as PointVisibilitySpec).PointVisibility, od, fields, afters, befores)); 
                        break;

                    case "cmdNodeDelete":
                        // Only a node-type selection is deleted; for any other selection this
                        // command does nothing.
                        if (o is PointVisibilitySpec) 
                        {
                            mManager.CommandManager.Do(new DeleteNodeTypeCommand(o, mManager));   
                        }
                        break;

                    case "cmdBackOSMBackground":
                        // The manager runs its own editor for this background.
                        mManager.OSMBackgroundEdit();
                        break;
                }
            }
            catch (Exception e)
            {
                UnhandledExceptionHandler.RecoverableException(e);
            }
        }


        /// <summary>
        /// Both the toolbar manager and the context menu bar send clicks here. The item's Name is
        /// the command string, so renaming an item in the designer detaches it from its case in
        /// DoCommand.
        /// </summary>
        private void barManager_ItemClick(object sender, System.EventArgs e)
        {
            DoCommand((sender as DevComponents.DotNetBar.BaseItem).Name);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.Windows.Forms.TreeView treeLayers;
        private System.Windows.Forms.ToolTip toolTip;
        private System.ComponentModel.IContainer components;


        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Designer components (image list, tooltip and bar manager) are disposed only when
            // called from Dispose rather than from a finalizer.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

		#region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LayerControl));
            this.treeLayers = new System.Windows.Forms.TreeView();
            this.treeImages = new System.Windows.Forms.ImageList(this.components);
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.barManager = new DevComponents.DotNetBar.DotNetBarManager(this.components);
            this.barBottomDockSite = new DevComponents.DotNetBar.DockSite();
            this.barLeftDockSite = new DevComponents.DotNetBar.DockSite();
            this.barRightDockSite = new DevComponents.DotNetBar.DockSite();
            this.dockSite4 = new DevComponents.DotNetBar.DockSite();
            this.dockSite1 = new DevComponents.DotNetBar.DockSite();
            this.dockSite2 = new DevComponents.DotNetBar.DockSite();
            this.dockSite3 = new DevComponents.DotNetBar.DockSite();
            this.barLayer = new DevComponents.DotNetBar.Bar();
            this.cmdAddBackground = new DevComponents.DotNetBar.ButtonItem();
            this.cmdAddElectrical = new DevComponents.DotNetBar.ButtonItem();
            this.cmdDelete = new DevComponents.DotNetBar.ButtonItem();
            this.cmdProperties = new DevComponents.DotNetBar.ButtonItem();
            this.barTopDockSite = new DevComponents.DotNetBar.DockSite();
            this.contextMenuBar1 = new DevComponents.DotNetBar.ContextMenuBar();
            this.mnuElectrical = new DevComponents.DotNetBar.ButtonItem();
            this.cmdElecAddElectrical = new DevComponents.DotNetBar.ButtonItem();
            this.mnuBackground = new DevComponents.DotNetBar.ButtonItem();
            this.cmdBackAddBackground = new DevComponents.DotNetBar.ButtonItem();
            this.cmdBackOSMBackground = new DevComponents.DotNetBar.ButtonItem();
            this.mnuNodeTypes = new DevComponents.DotNetBar.ButtonItem();
            this.cmdEditTypes = new DevComponents.DotNetBar.ButtonItem();
            this.mnuLayer = new DevComponents.DotNetBar.ButtonItem();
            this.cmdLayerAddElectrical = new DevComponents.DotNetBar.ButtonItem();
            this.cmdLayerAddBackground = new DevComponents.DotNetBar.ButtonItem();
            this.cmdLayerSetActive = new DevComponents.DotNetBar.ButtonItem();
            this.cmdLayerSelectable = new DevComponents.DotNetBar.ButtonItem();
            this.cmdLayerLabels = new DevComponents.DotNetBar.ButtonItem();
            this.cmdLayerVisibilityOn = new DevComponents.DotNetBar.ButtonItem();
            this.cmdLayerVisibilityOff = new DevComponents.DotNetBar.ButtonItem();
            this.cmdLayerVisibilityZoom = new DevComponents.DotNetBar.ButtonItem();
            this.cmdLayerDelete = new DevComponents.DotNetBar.ButtonItem();
            this.cmdLayerProperties = new DevComponents.DotNetBar.ButtonItem();
            this.mnuNodeType = new DevComponents.DotNetBar.ButtonItem();
            this.cmdEditNodeTypes = new DevComponents.DotNetBar.ButtonItem();
            this.cmdNodeVisibilityOn = new DevComponents.DotNetBar.ButtonItem();
            this.cmdNodeVisibilityOff = new DevComponents.DotNetBar.ButtonItem();
            this.cmdNodeVisibilityZoom = new DevComponents.DotNetBar.ButtonItem();
            this.cmdNodeDelete = new DevComponents.DotNetBar.ButtonItem();
            this.dockSite3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.barLayer)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.contextMenuBar1)).BeginInit();
            this.SuspendLayout();
            // 
            // treeLayers
            // 
            this.treeLayers.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(234)))), ((int)(((byte)(243)))), ((int)(((byte)(255)))));
            this.treeLayers.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.treeLayers.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeLayers.ImageIndex = 0;
            this.treeLayers.ImageList = this.treeImages;
            this.treeLayers.Location = new System.Drawing.Point(0, 26);
            this.treeLayers.Name = "treeLayers";
            this.treeLayers.SelectedImageIndex = 0;
            this.treeLayers.Size = new System.Drawing.Size(200, 302);
            this.treeLayers.TabIndex = 2;
            this.treeLayers.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeLayers_AfterSelect);
            this.treeLayers.DoubleClick += new System.EventHandler(this.treeLayers_DoubleClick);
            this.treeLayers.MouseDown += new System.Windows.Forms.MouseEventHandler(this.treeLayers_MouseDown);
            this.treeLayers.MouseMove += new System.Windows.Forms.MouseEventHandler(this.treeLayers_MouseMove);
            // 
            // treeImages
            // 
            this.treeImages.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("treeImages.ImageStream")));
            this.treeImages.TransparentColor = System.Drawing.Color.Transparent;
            this.treeImages.Images.SetKeyName(0, "Background.ico");
            this.treeImages.Images.SetKeyName(1, "Electrical.ico");
            this.treeImages.Images.SetKeyName(2, "Glasses.ico");
            this.treeImages.Images.SetKeyName(3, "GlassesZoom.ico");
            this.treeImages.Images.SetKeyName(4, "GlassesOff.ico");
            // 
            // toolTip
            // 
            this.toolTip.ShowAlways = true;
            // 
            // barManager
            // 
            // 
            // 
            // 
            this.barManager.AllowUserBarCustomize = false;
            this.barManager.AlwaysShowFullMenus = true;
            // 
            // 
            // 
            this.barManager.AutoDispatchShortcuts.Add(DevComponents.DotNetBar.eShortcut.F1);
            this.barManager.AutoDispatchShortcuts.Add(DevComponents.DotNetBar.eShortcut.CtrlC);
            this.barManager.AutoDispatchShortcuts.Add(DevComponents.DotNetBar.eShortcut.CtrlA);
            this.barManager.AutoDispatchShortcuts.Add(DevComponents.DotNetBar.eShortcut.CtrlV);
            this.barManager.AutoDispatchShortcuts.Add(DevComponents.DotNetBar.eShortcut.CtrlX);
            this.barManager.AutoDispatchShortcuts.Add(DevComponents.DotNetBar.eShortcut.CtrlZ);
            this.barManager.AutoDispatchShortcuts.Add(DevComponents.DotNetBar.eShortcut.Del);
            this.barManager.AutoDispatchShortcuts.Add(DevComponents.DotNetBar.eShortcut.Ins);
            this.barManager.BottomDockSite = this.barBottomDockSite;
            this.barManager.DefinitionName = "";
            this.barManager.DisabledImagesGrayScale = false;
            this.barManager.LeftDockSite = this.barLeftDockSite;
            this.barManager.LicenseKey = "00000000-0000-0000-0000-000000000000";
            this.barManager.ParentForm = null;
            this.barManager.RightDockSite = this.barRightDockSite;
            this.barManager.ShowCustomizeContextMenu = false;
            this.barManager.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.barManager.ToolbarBottomDockSite = this.dockSite4;
            this.barManager.ToolbarLeftDockSite = this.dockSite1;
            this.barManager.ToolbarRightDockSite = this.dockSite2;
            this.barManager.ToolbarTopDockSite = this.dockSite3;
            this.barManager.TopDockSite = this.barTopDockSite;
            this.barManager.ItemClick += new System.EventHandler(this.barManager_ItemClick);
            // 
            // barBottomDockSite
            // 
            this.barBottomDockSite.AccessibleRole = System.Windows.Forms.AccessibleRole.Window;
            this.barBottomDockSite.Dock = System.Windows.Forms.DockStyle.Bottom;
            // 
            // 
            // 
            this.barBottomDockSite.DocumentDockContainer = new DevComponents.DotNetBar.DocumentDockContainer();
            this.barBottomDockSite.Location = new System.Drawing.Point(0, 328);
            this.barBottomDockSite.Name = "barBottomDockSite";
            this.barBottomDockSite.Size = new System.Drawing.Size(200, 0);
            this.barBottomDockSite.TabIndex = 6;
            this.barBottomDockSite.TabStop = false;
            // 
            // barLeftDockSite
            // 
            this.barLeftDockSite.AccessibleRole = System.Windows.Forms.AccessibleRole.Window;
            this.barLeftDockSite.Dock = System.Windows.Forms.DockStyle.Left;
            // 
            // 
            // 
            this.barLeftDockSite.DocumentDockContainer = new DevComponents.DotNetBar.DocumentDockContainer();
            this.barLeftDockSite.Location = new System.Drawing.Point(0, 26);
            this.barLeftDockSite.Name = "barLeftDockSite";
            this.barLeftDockSite.Size = new System.Drawing.Size(0, 302);
            this.barLeftDockSite.TabIndex = 3;
            this.barLeftDockSite.TabStop = false;
            // 
            // barRightDockSite
            // 
            this.barRightDockSite.AccessibleRole = System.Windows.Forms.AccessibleRole.Window;
            this.barRightDockSite.Dock = System.Windows.Forms.DockStyle.Right;
            // 
            // 
            // 
            this.barRightDockSite.DocumentDockContainer = new DevComponents.DotNetBar.DocumentDockContainer();
            this.barRightDockSite.Location = new System.Drawing.Point(200, 26);
            this.barRightDockSite.Name = "barRightDockSite";
            this.barRightDockSite.Size = new System.Drawing.Size(0, 302);
            this.barRightDockSite.TabIndex = 4;
            this.barRightDockSite.TabStop = false;
            // 
            // dockSite4
            // 
            this.dockSite4.AccessibleRole = System.Windows.Forms.AccessibleRole.Window;
            this.dockSite4.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.dockSite4.Location = new System.Drawing.Point(0, 328);
            this.dockSite4.Name = "dockSite4";
            this.dockSite4.Size = new System.Drawing.Size(200, 0);
            this.dockSite4.TabIndex = 10;
            this.dockSite4.TabStop = false;
            // 
            // dockSite1
            // 
            this.dockSite1.AccessibleRole = System.Windows.Forms.AccessibleRole.Window;
            this.dockSite1.Dock = System.Windows.Forms.DockStyle.Left;
            this.dockSite1.Location = new System.Drawing.Point(0, 26);
            this.dockSite1.Name = "dockSite1";
            this.dockSite1.Size = new System.Drawing.Size(0, 302);
            this.dockSite1.TabIndex = 7;
            this.dockSite1.TabStop = false;
            // 
            // dockSite2
            // 
            this.dockSite2.AccessibleRole = System.Windows.Forms.AccessibleRole.Window;
            this.dockSite2.Dock = System.Windows.Forms.DockStyle.Right;
            this.dockSite2.Location = new System.Drawing.Point(200, 26);
            this.dockSite2.Name = "dockSite2";
            this.dockSite2.Size = new System.Drawing.Size(0, 302);
            this.dockSite2.TabIndex = 8;
            this.dockSite2.TabStop = false;
            // 
            // dockSite3
            // 
            this.dockSite3.AccessibleRole = System.Windows.Forms.AccessibleRole.Window;
            this.dockSite3.Controls.Add(this.barLayer);
            this.dockSite3.Dock = System.Windows.Forms.DockStyle.Top;
            this.dockSite3.Location = new System.Drawing.Point(0, 0);
            this.dockSite3.Name = "dockSite3";
            this.dockSite3.Size = new System.Drawing.Size(200, 26);
            this.dockSite3.TabIndex = 9;
            this.dockSite3.TabStop = false;
            // 
            // barLayer
            // 
            this.barLayer.AccessibleDescription = "Layer Tools (barLayer)";
            this.barLayer.AccessibleName = "Layer Tools";
            this.barLayer.AccessibleRole = System.Windows.Forms.AccessibleRole.StatusBar;
            this.barLayer.DockSide = DevComponents.DotNetBar.eDockSide.Top;
            this.barLayer.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.cmdAddBackground,
            this.cmdAddElectrical,
            this.cmdDelete,
            this.cmdProperties});
            this.barLayer.Location = new System.Drawing.Point(0, 0);
            this.barLayer.Name = "barLayer";
            this.barLayer.Size = new System.Drawing.Size(200, 25);
            this.barLayer.Stretch = true;
            this.barLayer.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.barLayer.TabIndex = 0;
            this.barLayer.TabStop = false;
            this.barLayer.Text = "Layer Tools";
            // 
            // cmdAddBackground
            // 
            this.cmdAddBackground.Category = "(Untitled)";
            this.cmdAddBackground.GlobalName = "cmdAddBackground";
            this.cmdAddBackground.Icon = ((System.Drawing.Icon)(resources.GetObject("cmdAddBackground.Icon")));
            this.cmdAddBackground.Name = "cmdAddBackground";
            this.cmdAddBackground.Text = "Add Background Layer...";
            this.cmdAddBackground.Tooltip = "Add Background Layer";
            // 
            // cmdAddElectrical
            // 
            this.cmdAddElectrical.Category = "(Untitled)";
            this.cmdAddElectrical.GlobalName = "cmdAddElectrical";
            this.cmdAddElectrical.Icon = ((System.Drawing.Icon)(resources.GetObject("cmdAddElectrical.Icon")));
            this.cmdAddElectrical.Name = "cmdAddElectrical";
            this.cmdAddElectrical.Text = "Add Electrical Layer...";
            this.cmdAddElectrical.Tooltip = "Add Electrical Layer";
            // 
            // cmdEditTypes
            // 
            this.cmdEditTypes.Category = "(Untitled)";
            this.cmdEditTypes.GlobalName = "cmdEditTypes";
            this.cmdEditTypes.Name = "cmdEditTypes";
            this.cmdEditTypes.Text = "Edit Types";
            this.cmdEditTypes.Tooltip = "Edit Element Types";
            // 
            // cmdEditNodeTypes
            // 
            this.cmdEditNodeTypes.Category = "(Untitled)";
            this.cmdEditNodeTypes.GlobalName = "cmdEditNodeTypes";
            this.cmdEditNodeTypes.Name = "cmdEditNodeTypes";
            this.cmdEditNodeTypes.Text = "Edit Types";
            this.cmdEditNodeTypes.Tooltip = "Edit Element Types";
            // 
            // cmdDelete
            // 
            this.cmdDelete.BeginGroup = true;
            this.cmdDelete.GlobalName = "cmdDelete";
            this.cmdDelete.Icon = ((System.Drawing.Icon)(resources.GetObject("cmdDelete.Icon")));
            this.cmdDelete.Name = "cmdDelete";
            this.cmdDelete.Text = "Delete Layer";
            this.cmdDelete.Tooltip = "Delete Layer";
            // 
            // cmdProperties
            // 
            this.cmdProperties.GlobalName = "cmdProperties";
            this.cmdProperties.Icon = ((System.Drawing.Icon)(resources.GetObject("cmdProperties.Icon")));
            this.cmdProperties.Name = "cmdProperties";
            this.cmdProperties.Text = "Edit Layer Properties...";
            this.cmdProperties.Tooltip = "Edit Layer Properties";
            // 
            // barTopDockSite
            // 
            this.barTopDockSite.AccessibleRole = System.Windows.Forms.AccessibleRole.Window;
            this.barTopDockSite.Dock = System.Windows.Forms.DockStyle.Top;
            // 
            // 
            // 
            this.barTopDockSite.DocumentDockContainer = new DevComponents.DotNetBar.DocumentDockContainer();
            this.barTopDockSite.Location = new System.Drawing.Point(0, 26);
            this.barTopDockSite.Name = "barTopDockSite";
            this.barTopDockSite.Size = new System.Drawing.Size(200, 0);
            this.barTopDockSite.TabIndex = 5;
            this.barTopDockSite.TabStop = false;
            // 
            // contextMenuBar1
            // 
            this.contextMenuBar1.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.mnuElectrical,
            this.mnuBackground,
            this.mnuNodeTypes,
            this.mnuLayer,
            this.mnuNodeType});
            this.contextMenuBar1.Location = new System.Drawing.Point(23, 50);
            this.contextMenuBar1.Name = "contextMenuBar1";
            this.contextMenuBar1.Size = new System.Drawing.Size(150, 113);
            this.contextMenuBar1.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.contextMenuBar1.TabIndex = 11;
            this.contextMenuBar1.TabStop = false;
            this.contextMenuBar1.ItemClick += new System.EventHandler(this.barManager_ItemClick);
            // 
            // mnuElectrical
            // 
            this.mnuElectrical.AutoExpandOnClick = true;
            this.mnuElectrical.GlobalName = "mnuElectrical";
            this.mnuElectrical.Name = "mnuElectrical";
            this.mnuElectrical.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.cmdElecAddElectrical});
            this.mnuElectrical.Text = "Electrical Menu";
            this.mnuElectrical.Visible = false;
            // 
            // cmdElecAddElectrical
            // 
            this.cmdElecAddElectrical.Category = "(Untitled)";
            this.cmdElecAddElectrical.GlobalName = "cmdElecAddElectrical";
            this.cmdElecAddElectrical.Icon = ((System.Drawing.Icon)(resources.GetObject("cmdElecAddElectrical.Icon")));
            this.cmdElecAddElectrical.Name = "cmdElecAddElectrical";
            this.cmdElecAddElectrical.Text = "Add Electrical Layer...";
            this.cmdElecAddElectrical.Tooltip = "Add Electrical Layer";
            // 
            // mnuBackground
            // 
            this.mnuBackground.AutoExpandOnClick = true;
            this.mnuBackground.GlobalName = "mnuBackground";
            this.mnuBackground.Name = "mnuBackground";
            this.mnuBackground.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.cmdBackAddBackground,
            this.cmdBackOSMBackground});
            this.mnuBackground.Text = "Background Menu";
            this.mnuBackground.Visible = false;
            // 
            // cmdBackAddBackground
            // 
            this.cmdBackAddBackground.Category = "(Untitled)";
            this.cmdBackAddBackground.GlobalName = "cmdBackAddBackground";
            this.cmdBackAddBackground.Icon = ((System.Drawing.Icon)(resources.GetObject("cmdBackAddBackground.Icon")));
            this.cmdBackAddBackground.Name = "cmdBackAddBackground";
            this.cmdBackAddBackground.Text = "Add Background Layer...";
            this.cmdBackAddBackground.Tooltip = "Add Background Layer";
            // 
            // cmdBackOSMBackground
            // 
            this.cmdBackOSMBackground.Category = "(Untitled)";
            this.cmdBackOSMBackground.GlobalName = "cmdBackOSMBackground";
            this.cmdBackOSMBackground.Name = "cmdBackOSMBackground";
            this.cmdBackOSMBackground.Text = "OpenStreetMap Background Properties...";
            this.cmdBackOSMBackground.Tooltip = "OpenStreetmap Background Properties";
            // 
            // mnuNodeTypes
            // 
            this.mnuNodeTypes.AutoExpandOnClick = true;
            this.mnuNodeTypes.GlobalName = "mnuNodeTypes";
            this.mnuNodeTypes.Name = "mnuNodeTypes";
            this.mnuNodeTypes.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.cmdEditTypes});
            this.mnuNodeTypes.Text = "Node Type Menu";
            this.mnuNodeTypes.Visible = false;
            // 
            // cmdEditTypes
            // 
            this.cmdEditTypes.Category = "(Untitled)";
            this.cmdEditTypes.GlobalName = "cmdEditTypes";
            this.cmdEditTypes.Name = "cmdEditTypes";
            this.cmdEditTypes.Text = "Edit Types";
            this.cmdEditTypes.Tooltip = "Edit Element Types";
            // 
            // mnuLayer
            // 
            this.mnuLayer.AutoExpandOnClick = true;
            this.mnuLayer.GlobalName = "mnuLayer";
            this.mnuLayer.Name = "mnuLayer";
            this.mnuLayer.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.cmdLayerAddElectrical,
            this.cmdLayerAddBackground,
            this.cmdLayerSetActive,
            this.cmdLayerSelectable,
            this.cmdLayerLabels,
            this.cmdLayerVisibilityOn,
            this.cmdLayerVisibilityOff,
            this.cmdLayerVisibilityZoom,
            this.cmdLayerDelete,
            this.cmdLayerProperties});
            this.mnuLayer.Text = "Layer Menu";
            this.mnuLayer.Visible = false;
            // 
            // cmdLayerAddElectrical
            // 
            this.cmdLayerAddElectrical.GlobalName = "cmdLayerAddElectrical";
            this.cmdLayerAddElectrical.Icon = ((System.Drawing.Icon)(resources.GetObject("cmdLayerAddElectrical.Icon")));
            this.cmdLayerAddElectrical.Name = "cmdLayerAddElectrical";
            this.cmdLayerAddElectrical.Text = "Add Electrical Layer...";
            this.cmdLayerAddElectrical.Tooltip = "Add Electrical Layer";
            // 
            // cmdLayerAddBackground
            // 
            this.cmdLayerAddBackground.GlobalName = "cmdLayerAddBackground";
            this.cmdLayerAddBackground.Icon = ((System.Drawing.Icon)(resources.GetObject("cmdLayerAddBackground.Icon")));
            this.cmdLayerAddBackground.Name = "cmdLayerAddBackground";
            this.cmdLayerAddBackground.Text = "Add Background Layer...";
            this.cmdLayerAddBackground.Tooltip = "Add Background Layer";
            // 
            // cmdLayerSetActive
            // 
            this.cmdLayerSetActive.BeginGroup = true;
            this.cmdLayerSetActive.GlobalName = "cmdLayerSetActive";
            this.cmdLayerSetActive.Name = "cmdLayerSetActive";
            this.cmdLayerSetActive.Text = "Set As Active Layer";
            this.cmdLayerSetActive.Tooltip = "Set Active Layer";
            // 
            // cmdLayerSelectable
            // 
            this.cmdLayerSelectable.BeginGroup = true;
            this.cmdLayerSelectable.GlobalName = "cmdLayerSelectable";
            this.cmdLayerSelectable.Icon = ((System.Drawing.Icon)(resources.GetObject("cmdLayerSelectable.Icon")));
            this.cmdLayerSelectable.Name = "cmdLayerSelectable";
            this.cmdLayerSelectable.Text = "Selectable";
            this.cmdLayerSelectable.Tooltip = "Selectable";
            // 
            // cmdLayerLabels
            // 
            this.cmdLayerLabels.Description = "Show or Hide Labels";
            this.cmdLayerLabels.Icon = ((System.Drawing.Icon)(resources.GetObject("cmdLayerLabels.Icon")));
            this.cmdLayerLabels.Name = "cmdLayerLabels";
            this.cmdLayerLabels.Text = "Labels";
            this.cmdLayerLabels.Tooltip = "Show Labels";
            // 
            // cmdLayerVisibilityOn
            // 
            this.cmdLayerVisibilityOn.BeginGroup = true;
            this.cmdLayerVisibilityOn.GlobalName = "cmdLayerVisibilityOn";
            this.cmdLayerVisibilityOn.Icon = ((System.Drawing.Icon)(resources.GetObject("cmdLayerVisibilityOn.Icon")));
            this.cmdLayerVisibilityOn.Name = "cmdLayerVisibilityOn";
            this.cmdLayerVisibilityOn.OptionGroup = "Visibility";
            this.cmdLayerVisibilityOn.Text = "Visibility: On";
            this.cmdLayerVisibilityOn.Tooltip = "Visibility On";
            // 
            // cmdLayerVisibilityOff
            // 
            this.cmdLayerVisibilityOff.GlobalName = "cmdLayerVisibilityOff";
            this.cmdLayerVisibilityOff.Icon = ((System.Drawing.Icon)(resources.GetObject("cmdLayerVisibilityOff.Icon")));
            this.cmdLayerVisibilityOff.Name = "cmdLayerVisibilityOff";
            this.cmdLayerVisibilityOff.OptionGroup = "Visibility";
            this.cmdLayerVisibilityOff.Text = "Visibility: Off";
            this.cmdLayerVisibilityOff.Tooltip = "Visibility Off";
            // 
            // cmdLayerVisibilityZoom
            // 
            this.cmdLayerVisibilityZoom.GlobalName = "cmdLayerVisibilityZoom";
            this.cmdLayerVisibilityZoom.Icon = ((System.Drawing.Icon)(resources.GetObject("cmdLayerVisibilityZoom.Icon")));
            this.cmdLayerVisibilityZoom.Name = "cmdLayerVisibilityZoom";
            this.cmdLayerVisibilityZoom.OptionGroup = "Visibility";
            this.cmdLayerVisibilityZoom.Text = "Visibility: Zoom";
            this.cmdLayerVisibilityZoom.Tooltip = "Zoom Visibility";
            // 
            // cmdLayerDelete
            // 
            this.cmdLayerDelete.BeginGroup = true;
            this.cmdLayerDelete.GlobalName = "cmdLayerDelete";
            this.cmdLayerDelete.Icon = ((System.Drawing.Icon)(resources.GetObject("cmdLayerDelete.Icon")));
            this.cmdLayerDelete.Name = "cmdLayerDelete";
            this.cmdLayerDelete.Text = "Delete Layer";
            this.cmdLayerDelete.Tooltip = "Delete Layer";
            // 
            // cmdLayerProperties
            // 
            this.cmdLayerProperties.GlobalName = "cmdLayerProperties";
            this.cmdLayerProperties.Icon = ((System.Drawing.Icon)(resources.GetObject("cmdLayerProperties.Icon")));
            this.cmdLayerProperties.Name = "cmdLayerProperties";
            this.cmdLayerProperties.Text = "Edit Layer Properties...";
            this.cmdLayerProperties.Tooltip = "Edit Layer Properties";
            // 
            // mnuNodeType
            // 
            this.mnuNodeType.AutoExpandOnClick = true;
            this.mnuNodeType.GlobalName = "mnuNodeType";
            this.mnuNodeType.Name = "mnuNodeType";
            this.mnuNodeType.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.cmdEditNodeTypes,
            this.cmdNodeVisibilityOn,
            this.cmdNodeVisibilityOff,
            this.cmdNodeVisibilityZoom,
            this.cmdNodeDelete});
            this.mnuNodeType.Text = "Node Type Menu";
            this.mnuNodeType.Visible = false;
            // 
            // cmdEditNodeTypes
            // 
            this.cmdEditNodeTypes.Category = "(Untitled)";
            this.cmdEditNodeTypes.GlobalName = "cmdEditNodeTypes";
            this.cmdEditNodeTypes.Name = "cmdEditNodeTypes";
            this.cmdEditNodeTypes.Text = "Edit Types";
            this.cmdEditNodeTypes.Tooltip = "Edit Element Types";
            // 
            // cmdNodeVisibilityOn
            // 
            this.cmdNodeVisibilityOn.BeginGroup = true;
            this.cmdNodeVisibilityOn.GlobalName = "cmdNodeVisibilityOn";
            this.cmdNodeVisibilityOn.Icon = ((System.Drawing.Icon)(resources.GetObject("cmdNodeVisibilityOn.Icon")));
            this.cmdNodeVisibilityOn.Name = "cmdNodeVisibilityOn";
            this.cmdNodeVisibilityOn.OptionGroup = "Visibility";
            this.cmdNodeVisibilityOn.Text = "Visibility: On";
            this.cmdNodeVisibilityOn.Tooltip = "Visibility On";
            // 
            // cmdNodeVisibilityOff
            // 
            this.cmdNodeVisibilityOff.GlobalName = "cmdNodeVisibilityOff";
            this.cmdNodeVisibilityOff.Icon = ((System.Drawing.Icon)(resources.GetObject("cmdNodeVisibilityOff.Icon")));
            this.cmdNodeVisibilityOff.Name = "cmdNodeVisibilityOff";
            this.cmdNodeVisibilityOff.OptionGroup = "Visibility";
            this.cmdNodeVisibilityOff.Text = "Visibility: Off";
            this.cmdNodeVisibilityOff.Tooltip = "Visibility Off";
            // 
            // cmdNodeVisibilityZoom
            // 
            this.cmdNodeVisibilityZoom.GlobalName = "cmdNodeVisibilityZoom";
            this.cmdNodeVisibilityZoom.Icon = ((System.Drawing.Icon)(resources.GetObject("cmdNodeVisibilityZoom.Icon")));
            this.cmdNodeVisibilityZoom.Name = "cmdNodeVisibilityZoom";
            this.cmdNodeVisibilityZoom.OptionGroup = "Visibility";
            this.cmdNodeVisibilityZoom.Text = "Visibility: Zoom";
            this.cmdNodeVisibilityZoom.Tooltip = "Zoom Visibility";
            // 
            // cmdNodeDelete
            // 
            this.cmdNodeDelete.BeginGroup = true;
            this.cmdNodeDelete.GlobalName = "cmdNodeDelete";
            this.cmdNodeDelete.Icon = ((System.Drawing.Icon)(resources.GetObject("cmdNodeDelete.Icon")));
            this.cmdNodeDelete.Name = "cmdNodeDelete";
            this.cmdNodeDelete.Text = "Delete Type";
            this.cmdNodeDelete.Tooltip = "Delete Type";
            // 
            // LayerControl
            // 
            this.Controls.Add(this.contextMenuBar1);
            this.Controls.Add(this.treeLayers);
            this.Controls.Add(this.barLeftDockSite);
            this.Controls.Add(this.barRightDockSite);
            this.Controls.Add(this.barTopDockSite);
            this.Controls.Add(this.barBottomDockSite);
            this.Controls.Add(this.dockSite1);
            this.Controls.Add(this.dockSite2);
            this.Controls.Add(this.dockSite3);
            this.Controls.Add(this.dockSite4);
            this.Name = "LayerControl";
            this.Size = new System.Drawing.Size(200, 328);
            this.Load += new System.EventHandler(this.LayerControl_Load);
            this.dockSite3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.barLayer)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.contextMenuBar1)).EndInit();
            this.ResumeLayout(false);

        }

		#endregion

		#endregion
	 
        /// <summary>
        /// Designer-created toolbar, dock sites, image list and menu items. EnableButtons and the
        /// mouse handler read the item fields to set enabled, visible and checked states.
        /// </summary>
        private DevComponents.DotNetBar.DotNetBarManager barManager;
        private DevComponents.DotNetBar.DockSite barLeftDockSite;
        private DevComponents.DotNetBar.DockSite barRightDockSite;
        private DevComponents.DotNetBar.DockSite barTopDockSite;
        private DevComponents.DotNetBar.DockSite barBottomDockSite;
        /// <summary>
        /// Image list whose indices the tree nodes use for the background, electrical and
        /// visibility icons.
        /// </summary>
        private System.Windows.Forms.ImageList treeImages;
        private DevComponents.DotNetBar.DockSite dockSite4;
        private DevComponents.DotNetBar.DockSite dockSite1;
        private DevComponents.DotNetBar.DockSite dockSite2;
        private DevComponents.DotNetBar.DockSite dockSite3;
        private DevComponents.DotNetBar.Bar barLayer;
        private DevComponents.DotNetBar.ButtonItem cmdAddBackground;
        private DevComponents.DotNetBar.ButtonItem cmdAddElectrical;
        private DevComponents.DotNetBar.ButtonItem cmdDelete;
        private DevComponents.DotNetBar.ButtonItem cmdProperties;
        private DevComponents.DotNetBar.ContextMenuBar contextMenuBar1;
        private DevComponents.DotNetBar.ButtonItem mnuElectrical;
        private DevComponents.DotNetBar.ButtonItem cmdElecAddElectrical;
        private DevComponents.DotNetBar.ButtonItem mnuBackground;
        private DevComponents.DotNetBar.ButtonItem mnuNodeTypes;
        private DevComponents.DotNetBar.ButtonItem cmdBackAddBackground;
        private DevComponents.DotNetBar.ButtonItem cmdBackOSMBackground;
        private DevComponents.DotNetBar.ButtonItem mnuLayer;
        private DevComponents.DotNetBar.ButtonItem mnuNodeType;
        private DevComponents.DotNetBar.ButtonItem cmdLayerAddBackground;
        private DevComponents.DotNetBar.ButtonItem cmdLayerAddElectrical;
        private DevComponents.DotNetBar.ButtonItem cmdLayerSetActive;
        private DevComponents.DotNetBar.ButtonItem cmdLayerSelectable;
        private DevComponents.DotNetBar.ButtonItem cmdLayerVisibilityOn;
        private DevComponents.DotNetBar.ButtonItem cmdLayerVisibilityOff;
        private DevComponents.DotNetBar.ButtonItem cmdLayerVisibilityZoom;
        private DevComponents.DotNetBar.ButtonItem cmdNodeVisibilityOn;
        private DevComponents.DotNetBar.ButtonItem cmdNodeVisibilityOff;
        private DevComponents.DotNetBar.ButtonItem cmdNodeVisibilityZoom;
        private DevComponents.DotNetBar.ButtonItem cmdNodeDelete;
        private DevComponents.DotNetBar.ButtonItem cmdLayerDelete;
        private DevComponents.DotNetBar.ButtonItem cmdLayerProperties;
        private DevComponents.DotNetBar.ButtonItem cmdLayerLabels;
        /// <summary>
        /// Two separate items carry the type-editor command, one in the node-types root menu and
        /// one in each node-type menu, and DoCommand treats both names the same.
        /// </summary>
        private DevComponents.DotNetBar.ButtonItem cmdEditTypes;
        private DevComponents.DotNetBar.ButtonItem cmdEditNodeTypes;
    }
}
