/*
 * Shows an ObjectMatch as a tree and lets the user add, edit and delete its match properties and
 * nested object matches. RefreshTree rebuilds the tree breadth-first from the ObjectMatch, tagging
 * each node with the ObjectMatch or MatchProperty it shows. The PowerSystem's descriptors supply
 * the node captions and the entries in the Add menu. Selecting a node enables the toolbar buttons
 * and rebuilds that menu. Toolbar, context-menu and double-click actions all go through
 * Commands_ItemClick, which changes the ObjectMatch, rebuilds the tree and raises ValueChanged;
 * PowerSystem must be assigned before anything is drawn.
 */
using System;
using System.Drawing;
using System.Collections;
using System.Windows.Forms;
using RENVAREN.User;
using RENVAREN.Util;
using DevComponents.DotNetBar;

namespace RENVAREN.UI
{
    /// <summary>
    /// User control for the ObjectMatch class, provided a tree view GUI interface for editing the 
    /// ObjectMatch properties
    /// </summary>
    public class ObjectMatchControl : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// Root of the match being edited; the constructor sets it and the property setter ignores
        /// null, so it is never null.
        /// </summary>
        private ObjectMatch mObjectMatch;
        /// <summary>
        /// Supplies the descriptors used for captions and menu entries; while it is null,
        /// RefreshTree leaves the tree empty.
        /// </summary>
        private PowerSystem mSystem;
        /// <summary>
        /// Only handed on to the edit dialog.
        /// </summary>
        private Manager mManager = null;

        // Local class used to manage additional items in the Add -> menu
        private class SpecialMatchObject
        {
            public string PropertyName;
            public ObjectDescriptor ObjectDesc;
            /// <summary>
            /// Pairs a property name with an element descriptor; it is stored in an Add-menu item's
            /// Tag so Commands_ItemClick can build an ObjectMatch of that type under that property
            /// name.
            /// </summary>
            public SpecialMatchObject(string propName, ObjectDescriptor objDesc)
            {
                PropertyName = propName;
                ObjectDesc = objDesc;
            }
        }

        private DevComponents.DotNetBar.DotNetBarManager barManager;
        private System.Windows.Forms.TreeView tvMatch;
        private DevComponents.DotNetBar.ContextMenuBar barContext;
        private DevComponents.DotNetBar.ButtonItem mnuEdit;
        private DevComponents.DotNetBar.ButtonItem cmdEditEdit;
        private DevComponents.DotNetBar.ButtonItem mnuAdd;
        private DevComponents.DotNetBar.DockSite dockSite1;
        private DevComponents.DotNetBar.DockSite dockSite2;
        private DevComponents.DotNetBar.DockSite dockSite3;
        private DevComponents.DotNetBar.DockSite dockSite4;
        private DevComponents.DotNetBar.DockSite dockSite5;
        private DevComponents.DotNetBar.DockSite dockSite6;
        private DevComponents.DotNetBar.DockSite dockSite7;
        private DevComponents.DotNetBar.DockSite dockSite8;
        private DevComponents.DotNetBar.Bar barTools;
        private DevComponents.DotNetBar.ButtonItem cmdAdd;
        private DevComponents.DotNetBar.ButtonItem cmdEdit;
        private DevComponents.DotNetBar.ButtonItem cmdDelete;
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// The change event occurs whenever a change is made to a Match Object, such as adding or deleting
        /// </summary>
        public event EventHandler ValueChanged;

        /// <summary>
        /// Constructs the control.
        /// </summary>
        public ObjectMatchControl()
        {
            // By default select the Node object
            this.ObjectMatch = new ObjectMatch(typeof(DessNode));
            // The ObjectMatch assignment above runs before the tree view exists, so its
            // RefreshTree returns at once; the tree is first drawn by a later refresh, such as
            // assigning ObjectMatch after PowerSystem.
            InitializeComponent();
        }

        /// <summary>
        /// Sets and gets the ObjectMatch class to be edited.
        /// this control provides a tree view GUI for changing the ObjectMatch object.
        /// </summary>
        public ObjectMatch ObjectMatch
        {
            get
            {
                return mObjectMatch;
            }
            set
            {
                // A null value leaves both the current match and the tree unchanged.
                if (value == null) return;
                mObjectMatch = value;
                RefreshTree();
            }
        }

        /// <summary>
        /// Sets and gets the PowerSystem object used with this control
        /// </summary>
        public PowerSystem PowerSystem
        {
            get
            {
                return mSystem;
            }
            set
            {
                // Does not redraw; assign this before ObjectMatch so that setter's refresh can
                // build the tree.
                mSystem = value;
            }
        }

        /// <summary>
        /// Sets and gets the Manager object used with this control
        /// </summary>
        public Manager Manager
        {
            get
            {
                return mManager;
            }
            set
            {
                mManager = value;
            }
        }


        protected override void Dispose(bool disposing)
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}


		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ObjectMatchControl));
            this.tvMatch = new System.Windows.Forms.TreeView();
            this.barContext = new DevComponents.DotNetBar.ContextMenuBar();
            this.mnuEdit = new DevComponents.DotNetBar.ButtonItem();
            this.cmdEditEdit = new DevComponents.DotNetBar.ButtonItem();
            this.mnuAdd = new DevComponents.DotNetBar.ButtonItem();
            this.barManager = new DevComponents.DotNetBar.DotNetBarManager(this.components);
            this.dockSite4 = new DevComponents.DotNetBar.DockSite();
            this.dockSite1 = new DevComponents.DotNetBar.DockSite();
            this.dockSite2 = new DevComponents.DotNetBar.DockSite();
            this.dockSite8 = new DevComponents.DotNetBar.DockSite();
            this.barTools = new DevComponents.DotNetBar.Bar();
            this.cmdAdd = new DevComponents.DotNetBar.ButtonItem();
            this.cmdEdit = new DevComponents.DotNetBar.ButtonItem();
            this.cmdDelete = new DevComponents.DotNetBar.ButtonItem();
            this.dockSite5 = new DevComponents.DotNetBar.DockSite();
            this.dockSite6 = new DevComponents.DotNetBar.DockSite();
            this.dockSite7 = new DevComponents.DotNetBar.DockSite();
            this.dockSite3 = new DevComponents.DotNetBar.DockSite();
            ((System.ComponentModel.ISupportInitialize)(this.barContext)).BeginInit();
            this.dockSite8.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.barTools)).BeginInit();
            this.SuspendLayout();
            // 
            // tvMatch
            // 
            this.tvMatch.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tvMatch.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tvMatch.FullRowSelect = true;
            this.tvMatch.HideSelection = false;
            this.tvMatch.Indent = 15;
            this.tvMatch.Location = new System.Drawing.Point(0, 0);
            this.tvMatch.Name = "tvMatch";
            this.tvMatch.Size = new System.Drawing.Size(208, 286);
            this.tvMatch.TabIndex = 0;
            this.tvMatch.DoubleClick += new System.EventHandler(this.tvMatch_DoubleClick);
            this.tvMatch.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.tvMatch_AfterSelect);
            this.tvMatch.MouseDown += new System.Windows.Forms.MouseEventHandler(this.tvMatch_MouseDown);
            // 
            // barContext
            // 
            this.barContext.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.mnuEdit,
            this.mnuAdd});
            this.barContext.Location = new System.Drawing.Point(60, 155);
            this.barContext.Name = "barContext";
            this.barContext.Size = new System.Drawing.Size(75, 47);
            this.barContext.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2003;
            this.barContext.TabIndex = 1;
            this.barContext.TabStop = false;
            this.barContext.Text = "contextMenuBar1";
            // 
            // mnuEdit
            // 
            this.mnuEdit.AutoExpandOnClick = true;
            this.mnuEdit.Name = "mnuEdit";
            this.mnuEdit.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.cmdEditEdit});
            this.mnuEdit.Text = "Edit Menu";
            this.mnuEdit.Click += new System.EventHandler(this.Commands_ItemClick);
            // 
            // cmdEditEdit
            // 
            this.cmdEditEdit.GlobalName = "cmdEditEdit";
            this.cmdEditEdit.Icon = ((System.Drawing.Icon)(resources.GetObject("cmdEditEdit.Icon")));
            this.cmdEditEdit.Name = "cmdEditEdit";
            this.cmdEditEdit.Text = "Edit Item";
            this.cmdEditEdit.Click += new System.EventHandler(this.Commands_ItemClick);
            // 
            // mnuAdd
            // 
            this.mnuAdd.AutoExpandOnClick = true;
            this.mnuAdd.GlobalName = "mnuAdd";
            this.mnuAdd.Name = "mnuAdd";
            this.mnuAdd.Text = "Add Menu";
            // 
            // barManager
            // 
            this.barManager.AutoDispatchShortcuts.Add(DevComponents.DotNetBar.eShortcut.F1);
            this.barManager.AutoDispatchShortcuts.Add(DevComponents.DotNetBar.eShortcut.CtrlC);
            this.barManager.AutoDispatchShortcuts.Add(DevComponents.DotNetBar.eShortcut.CtrlA);
            this.barManager.AutoDispatchShortcuts.Add(DevComponents.DotNetBar.eShortcut.CtrlV);
            this.barManager.AutoDispatchShortcuts.Add(DevComponents.DotNetBar.eShortcut.CtrlX);
            this.barManager.AutoDispatchShortcuts.Add(DevComponents.DotNetBar.eShortcut.CtrlZ);
            this.barManager.AutoDispatchShortcuts.Add(DevComponents.DotNetBar.eShortcut.CtrlY);
            this.barManager.AutoDispatchShortcuts.Add(DevComponents.DotNetBar.eShortcut.Del);
            this.barManager.AutoDispatchShortcuts.Add(DevComponents.DotNetBar.eShortcut.Ins);
            this.barManager.BottomDockSite = this.dockSite4;
            this.barManager.DefinitionName = "";
            this.barManager.EnableFullSizeDock = false;
            this.barManager.LeftDockSite = this.dockSite1;
            this.barManager.LicenseKey = "F962CEC7-CD8F-4911-A9E9-CAB39962FC1F";
            this.barManager.ParentForm = null;
            this.barManager.ParentUserControl = this;
            this.barManager.RightDockSite = this.dockSite2;
            this.barManager.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.barManager.ToolbarBottomDockSite = this.dockSite8;
            this.barManager.ToolbarLeftDockSite = this.dockSite5;
            this.barManager.ToolbarRightDockSite = this.dockSite6;
            this.barManager.ToolbarTopDockSite = this.dockSite7;
            this.barManager.TopDockSite = this.dockSite3;
            this.barManager.ItemClick += new System.EventHandler(this.Commands_ItemClick);
            // 
            // dockSite4
            // 
            this.dockSite4.AccessibleRole = System.Windows.Forms.AccessibleRole.Window;
            this.dockSite4.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.dockSite4.DocumentDockContainer = new DevComponents.DotNetBar.DocumentDockContainer();
            this.dockSite4.Location = new System.Drawing.Point(0, 286);
            this.dockSite4.Name = "dockSite4";
            this.dockSite4.Size = new System.Drawing.Size(208, 0);
            this.dockSite4.TabIndex = 6;
            this.dockSite4.TabStop = false;
            // 
            // dockSite1
            // 
            this.dockSite1.AccessibleRole = System.Windows.Forms.AccessibleRole.Window;
            this.dockSite1.Dock = System.Windows.Forms.DockStyle.Left;
            this.dockSite1.DocumentDockContainer = new DevComponents.DotNetBar.DocumentDockContainer();
            this.dockSite1.Location = new System.Drawing.Point(0, 0);
            this.dockSite1.Name = "dockSite1";
            this.dockSite1.Size = new System.Drawing.Size(0, 286);
            this.dockSite1.TabIndex = 3;
            this.dockSite1.TabStop = false;
            // 
            // dockSite2
            // 
            this.dockSite2.AccessibleRole = System.Windows.Forms.AccessibleRole.Window;
            this.dockSite2.Dock = System.Windows.Forms.DockStyle.Right;
            this.dockSite2.DocumentDockContainer = new DevComponents.DotNetBar.DocumentDockContainer();
            this.dockSite2.Location = new System.Drawing.Point(208, 0);
            this.dockSite2.Name = "dockSite2";
            this.dockSite2.Size = new System.Drawing.Size(0, 286);
            this.dockSite2.TabIndex = 4;
            this.dockSite2.TabStop = false;
            // 
            // dockSite8
            // 
            this.dockSite8.AccessibleRole = System.Windows.Forms.AccessibleRole.Window;
            this.dockSite8.Controls.Add(this.barTools);
            this.dockSite8.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.dockSite8.Location = new System.Drawing.Point(0, 286);
            this.dockSite8.Name = "dockSite8";
            this.dockSite8.Size = new System.Drawing.Size(208, 26);
            this.dockSite8.TabIndex = 10;
            this.dockSite8.TabStop = false;
            // 
            // barTools
            // 
            this.barTools.AccessibleDescription = "bar1 (barTools)";
            this.barTools.AccessibleName = "bar1";
            this.barTools.AccessibleRole = System.Windows.Forms.AccessibleRole.ToolBar;
            this.barTools.CanAutoHide = false;
            this.barTools.CanCustomize = false;
            this.barTools.CanDockLeft = false;
            this.barTools.CanDockRight = false;
            this.barTools.CanDockTab = false;
            this.barTools.CanDockTop = false;
            this.barTools.CanReorderTabs = false;
            this.barTools.DockSide = DevComponents.DotNetBar.eDockSide.Bottom;
            this.barTools.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.cmdAdd,
            this.cmdEdit,
            this.cmdDelete});
            this.barTools.Location = new System.Drawing.Point(0, 0);
            this.barTools.Name = "barTools";
            this.barTools.Size = new System.Drawing.Size(208, 25);
            this.barTools.Stretch = true;
            this.barTools.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.barTools.TabIndex = 0;
            this.barTools.TabStop = false;
            this.barTools.Text = "Tools";
            // 
            // cmdAdd
            // 
            this.cmdAdd.AutoExpandOnClick = true;
            this.cmdAdd.Icon = ((System.Drawing.Icon)(resources.GetObject("cmdAdd.Icon")));
            this.cmdAdd.Name = "cmdAdd";
            this.cmdAdd.Text = "Add New";
            this.cmdAdd.Tooltip = "Add Object/Property";
            // 
            // cmdEdit
            // 
            this.cmdEdit.Icon = ((System.Drawing.Icon)(resources.GetObject("cmdEdit.Icon")));
            this.cmdEdit.Name = "cmdEdit";
            this.cmdEdit.Text = "Edit";
            this.cmdEdit.Tooltip = "Edit Item";
            // 
            // cmdDelete
            // 
            this.cmdDelete.Icon = ((System.Drawing.Icon)(resources.GetObject("cmdDelete.Icon")));
            this.cmdDelete.Name = "cmdDelete";
            this.cmdDelete.Text = "Delete";
            this.cmdDelete.Tooltip = "Delete Item";
            // 
            // dockSite5
            // 
            this.dockSite5.AccessibleRole = System.Windows.Forms.AccessibleRole.Window;
            this.dockSite5.Dock = System.Windows.Forms.DockStyle.Left;
            this.dockSite5.Location = new System.Drawing.Point(0, 0);
            this.dockSite5.Name = "dockSite5";
            this.dockSite5.Size = new System.Drawing.Size(0, 286);
            this.dockSite5.TabIndex = 7;
            this.dockSite5.TabStop = false;
            // 
            // dockSite6
            // 
            this.dockSite6.AccessibleRole = System.Windows.Forms.AccessibleRole.Window;
            this.dockSite6.Dock = System.Windows.Forms.DockStyle.Right;
            this.dockSite6.Location = new System.Drawing.Point(208, 0);
            this.dockSite6.Name = "dockSite6";
            this.dockSite6.Size = new System.Drawing.Size(0, 286);
            this.dockSite6.TabIndex = 8;
            this.dockSite6.TabStop = false;
            // 
            // dockSite7
            // 
            this.dockSite7.AccessibleRole = System.Windows.Forms.AccessibleRole.Window;
            this.dockSite7.Dock = System.Windows.Forms.DockStyle.Top;
            this.dockSite7.Location = new System.Drawing.Point(0, 0);
            this.dockSite7.Name = "dockSite7";
            this.dockSite7.Size = new System.Drawing.Size(208, 0);
            this.dockSite7.TabIndex = 9;
            this.dockSite7.TabStop = false;
            // 
            // dockSite3
            // 
            this.dockSite3.AccessibleRole = System.Windows.Forms.AccessibleRole.Window;
            this.dockSite3.Dock = System.Windows.Forms.DockStyle.Top;
            this.dockSite3.DocumentDockContainer = new DevComponents.DotNetBar.DocumentDockContainer();
            this.dockSite3.Location = new System.Drawing.Point(0, 0);
            this.dockSite3.Name = "dockSite3";
            this.dockSite3.Size = new System.Drawing.Size(208, 0);
            this.dockSite3.TabIndex = 5;
            this.dockSite3.TabStop = false;
            // 
            // ObjectMatchControl
            // 
            this.Controls.Add(this.barContext);
            this.Controls.Add(this.tvMatch);
            this.Controls.Add(this.dockSite1);
            this.Controls.Add(this.dockSite2);
            this.Controls.Add(this.dockSite3);
            this.Controls.Add(this.dockSite4);
            this.Controls.Add(this.dockSite5);
            this.Controls.Add(this.dockSite6);
            this.Controls.Add(this.dockSite7);
            this.Controls.Add(this.dockSite8);
            this.Name = "ObjectMatchControl";
            this.Size = new System.Drawing.Size(208, 312);
            this.Load += new System.EventHandler(this.ObjectMatchControl_Load);
            ((System.ComponentModel.ISupportInitialize)(this.barContext)).EndInit();
            this.dockSite8.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.barTools)).EndInit();
            this.ResumeLayout(false);

        }

        /// <summary>
        /// Refresh the tree view control
        /// </summary>
        private void RefreshTree()
        {
            // The queue drives a breadth-first walk: each dequeued node holds an ObjectMatch, its
            // children are added beneath it, and child ObjectMatch nodes are queued in turn.
            System.Collections.Queue queue = new Queue();
            // Guards the call made from the constructor before InitializeComponent has created the
            // tree view.
            if (tvMatch == null) return;

            TreeNode mainNode, newNode;
            ObjectMatch oMatch;
            // The selected node's Tag is remembered so MakeTreeNode can reselect the node showing
            // the same object; the match is by reference, so a removed object is simply not found.
            object selObj = (tvMatch.SelectedNode == null) ? null : tvMatch.SelectedNode.Tag;
            tvMatch.Nodes.Clear();

            // Without a PowerSystem the tree stays empty, since captions need its descriptors.
            if (mSystem == null) return;

            mainNode = MakeTreeNode(mObjectMatch, tvMatch.Nodes, selObj);
            queue.Enqueue(mainNode);
            // Example: a root with two properties and one sub-match yields the root, then its two
            // property nodes, then the sub-match node, whose own children are added when it is
            // dequeued.
            while (queue.Count > 0)
            {
                mainNode = queue.Dequeue() as TreeNode;
                oMatch = mainNode.Tag as ObjectMatch;

                // Add the match properties first
                foreach (MatchProperty mProp in oMatch.MatchProperties)
                    MakeTreeNode(mProp, mainNode.Nodes, selObj);

                // Add sub object matches, following recursively
                foreach (ObjectMatch om in oMatch.ObjectMatches)
                {
                    newNode = MakeTreeNode(om, mainNode.Nodes, selObj);
                    queue.Enqueue(newNode);
                }
            }
            // If the earlier selection was not found, as after a delete, the root is selected;
            // Nodes[0] exists because the root was added above.
            if (tvMatch.SelectedNode == null) tvMatch.SelectedNode = tvMatch.Nodes[0];
            tvMatch.ExpandAll();
        }

        /// <summary>
        /// Creates a tree node object
        /// </summary>
        /// <param name="obj">Either a ObjectMatch or a MatchProperty object</param>
        /// <param name="nodes"></param>
        /// <param name="selObj"></param>
        /// <returns></returns>
        private TreeNode MakeTreeNode(object obj, System.Windows.Forms.TreeNodeCollection nodes, object selObj)
        {
            TreeNode tn = new TreeNode();
            tn.Tag = obj;

            if (obj is ObjectMatch)
            {

                ObjectMatch objm = obj as ObjectMatch;
                // Object matches are captioned with the display name of their type's descriptor;
                // MatchProperty tags use their ToString text.
                tn.Text = mSystem.Descriptor.GetDescriptor(objm.ObjectTypeVal).DisplayName;
            }
            else
                tn.Text = obj.ToString();
            nodes.Add(tn);
            // Reference comparison with the tag remembered in RefreshTree restores the previous
            // selection.
            if (obj == selObj) tvMatch.SelectedNode = tn;
            return tn;
        }

        private void ObjectMatchControl_Load(object sender, System.EventArgs e)
        {
            tvMatch.ExpandAll();
        }

        private void tvMatch_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            /* Show the appropriate menu options for the selected Tag */
            TreeNode node;
            // Converted to screen coordinates because the popup menus are placed on screen.
            Point pt = tvMatch.PointToScreen(new Point(e.X, e.Y));
            if (e.Button == System.Windows.Forms.MouseButtons.Right)
            {
                node = tvMatch.GetNodeAt(e.X, e.Y);
                // A right-click first selects the node under the pointer so the menu acts on it;
                // right-clicking empty space keeps the current selection.
                if (node != null && node != tvMatch.SelectedNode) tvMatch.SelectedNode = node;
                node = tvMatch.SelectedNode;
                if (node != null)
                {
                    // Property nodes get the Edit menu and object-match nodes get the Add submenu.
                    if (node.Tag is MatchProperty)
                        mnuEdit.PopupMenu(pt);
                    if (node.Tag is ObjectMatch)
                        cmdAdd.PopupMenu(pt);
                }
            }
            // Reset on every mouse down so the Add button stays a plain drop-down.
            cmdAdd.SplitButton = false;
        }

        private void tvMatch_AfterSelect(object sender, System.Windows.Forms.TreeViewEventArgs e)
        {
            TreeNode node = tvMatch.SelectedNode;
            // Add is offered only for object matches and Edit only for properties.
            cmdAdd.Enabled = (node.Tag is ObjectMatch);
            // The root cannot be deleted, because deletion removes the item from its parent's
            // lists.
            cmdDelete.Enabled = (node.Parent != null);
            cmdEdit.Enabled = (node.Tag is MatchProperty);
            // The Add submenu is rebuilt for each newly selected match.
            if (node.Tag is ObjectMatch) UpdateAdd();
        }

        /// <summary>
        /// Setup the Add -> menu options based on the selected tag
        /// </summary>
        private void UpdateAdd()
        {
            ButtonItem item;
            TreeNode node = tvMatch.SelectedNode;
            ObjectDescriptor oD, oDD;
            ObjectMatch oMatch = node.Tag as ObjectMatch;
            // Cleared first so entries from the previously selected match never remain; if the
            // descriptor is missing, the menu stays empty.
            cmdAdd.SubItems.Clear();

            oD = mSystem.Descriptor.GetDescriptor(oMatch.ObjectTypeVal);
            if (oD == null) return;

            string strName;

            foreach (PropertyDescriptor pD in oD.GetProperties("IO"))
            {
                // A collection property is listed under the display name of the collection's item
                // type instead of its own name.
                if (pD.ObjectDescriptor != null && pD.ObjectDescriptor.CollectionObjectType != null)
                    strName = pD.ObjectDescriptor.CollectionObjectType.DisplayName;
                else
                    strName = pD.DisplayName;

                // The "add" prefix is how Commands_ItemClick recognizes these items; the
                // PropertyDescriptor in Tag tells it what to create.
                item = new ButtonItem("add" + pD.Name, strName);
                item.Tag = pD;
                cmdAdd.SubItems.Add(item);

            }

            // Nodes have special element properties that can be included in the lists
            if (oD.Name == "Node")
            {
                // Element types run from 1 to NumTypes inclusive; with NumTypes of 3 the loop asks
                // for descriptors 1, 2 and 3 and skips any that are null.
                for (int i = 1; i <= mSystem.Elements.NumTypes; i++)
                {
                    oDD = mSystem.Descriptor.GetDescriptor(i, true);
                    if (oDD != null)
                    {
                        item = new ButtonItem("add" + oDD.Name, oDD.DisplayName);
                        item.Tag = new SpecialMatchObject("Elements", oDD);
                        // Separates element entries from property entries, but only when the
                        // descriptor for type 1 exists.
                        if (i == 1) item.BeginGroup = true;
                        cmdAdd.SubItems.Add(item);
                    }
                }
            }

        }


        /// <summary>
        /// Menu commands for editing/changing the match object
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Commands_ItemClick(object sender, System.EventArgs e)
        {
            ButtonItem item = (sender as ButtonItem);
            TreeNode tn = tvMatch.SelectedNode;

            if (item == null) return;

            // The Add button only opens its submenu; the work happens when one of its "add" items
            // is clicked.
            if (item.Name == "cmdAdd") return;

            if (item.Name == "cmdDelete")
            {
                // The selected node has a parent here because Delete is disabled for the root; the
                // tag is removed from the parent list that matches its kind.
                ObjectMatch oMatch2 = tn.Parent.Tag as ObjectMatch;
                if (tn.Tag is ObjectMatch) oMatch2.ObjectMatches.Remove(tn.Tag as ObjectMatch); else oMatch2.MatchProperties.Remove(tn.Tag as MatchProperty);
            }
            if (item.Name == "cmdEdit" || item.Name == "cmdEditEdit")
            {
                ObjectMatch oMatch2 = tn.Parent.Tag as ObjectMatch;
                FrmObjectEdit dlg = new FrmObjectEdit();
                // The dialog gets the selected property and the descriptor of the parent match's
                // type; on any result but OK the method returns without refreshing or raising
                // ValueChanged.
                if (dlg.ShowDialog(mManager, this, tn.Tag as MatchProperty, mSystem.Descriptor.GetDescriptor(oMatch2.ObjectTypeVal), mSystem) != DialogResult.OK) return;
            }
            if (item.Name.StartsWith("add"))
            {
                ObjectMatch newObj;
                ObjectMatch oMatch2 = tn.Tag as ObjectMatch;


                // Element entries from UpdateAdd create an ObjectMatch of the element type under
                // the property name "Elements".
                if (item.Tag is SpecialMatchObject)
                {
                    newObj = new ObjectMatch((item.Tag as SpecialMatchObject).ObjectDesc.Type);
                    newObj.PropertyName = (item.Tag as SpecialMatchObject).PropertyName;
                    oMatch2.ObjectMatches.Add(newObj);
                }
                else
                {
                    PropertyDescriptor iad = item.Tag as PropertyDescriptor;
                    // A property without an object descriptor is a plain value: a new
                    // MatchProperty is filled in through the dialog and added only if the user
                    // confirms.
                    if (iad.ObjectDescriptor == null)
                    {
                        MatchProperty mp = new MatchProperty();
                        mp.PropertyName = iad.Name;
                        FrmObjectEdit dlg = new FrmObjectEdit();
                        if (dlg.ShowDialog(mManager, this, mp, iad.Parent, mSystem) != DialogResult.OK) return;
                        oMatch2.MatchProperties.Add(mp);

                    }
                    else
                    {
                        // Object properties become nested matches, typed by the collection's item
                        // type when the property is a collection, otherwise by the object's own
                        // type.
                        if (iad.ObjectDescriptor.CollectionObjectType != null)
                            newObj = new ObjectMatch(iad.ObjectDescriptor.CollectionObjectType.Type);
                        else
                            newObj = new ObjectMatch(iad.ObjectDescriptor.Type);
                        newObj.PropertyName = iad.Name;
                        oMatch2.ObjectMatches.Add(newObj);
                    }
                }
            }

            // Each path reaching here rebuilds the tree, reselects the node holding the same
            // object if it still exists, and notifies listeners.
            RefreshTree();
            if (ValueChanged != null) ValueChanged(this, new System.EventArgs());
        }

        private void tvMatch_DoubleClick(object sender, System.EventArgs e)
        {
            TreeNode tn = tvMatch.SelectedNode;
            // Double-clicking a property node acts like the Edit button; other nodes are ignored.
            if (tn != null && tn.Tag is MatchProperty) Commands_ItemClick(cmdEdit, null);
        }
    }
}
