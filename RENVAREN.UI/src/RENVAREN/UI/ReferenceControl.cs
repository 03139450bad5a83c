/*
 * A Windows Forms control that shows the open system's reference data as a two-level tree: one top
 * node per reference kind, tagged with that kind's int value, and under it the system's references
 * of that kind, tagged with the Reference object. It follows the Manager's open and close events
 * and the system's object events, rebuilding the tree through Reset and RefreshTree. When a dirty
 * flag is set, the next idle pass greys out references that ReferencesUsed does not list. Clicks
 * on the toolbar and the context menu are routed by item Name to DoCommand, which adds, copies,
 * edits or deletes references through the Manager.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using RENVAREN.Analysis;
using RENVAREN.Analysis.User;
using RENVAREN.BaseUI;
using RENVAREN.Detailed;
using RENVAREN.User;
using DevComponents.DotNetBar;
using RENVAREN.Display;

namespace RENVAREN.UI
{
	public class ReferenceControl: UserControl
	{
		private Manager mManager;
		/// <summary>
		/// Set whenever the tree is rebuilt or any object property changes, and cleared by
		/// Application_Idle once it has recoloured the nodes, so several changes before an idle
		/// pass cost one ReferencesUsed call.
		/// </summary>
		private bool mMayBeDirty;
		private TreeView treeRef;
		private DockSite barLeftDockSite;
		private DockSite barRightDockSite;
		private DockSite barTopDockSite;
		private DockSite barBottomDockSite;
		private DotNetBarManager barManager;
		private DockSite dockSite4;
		private DockSite dockSite1;
		private DockSite dockSite2;
		private DockSite dockSite3;
		private Bar barReference;
        private ButtonItem mnuAddReference;
        private ButtonItem cmdComponent;
        private ButtonItem cmdCategory;
        private ButtonItem cmdSeason;
        private ButtonItem cmdWeek;
        private ButtonItem cmdProtection;
        private ButtonItem cmdTransformer;
        private ButtonItem cmdConductor;
        private ButtonItem cmdDelete;
        private ButtonItem cmdCopy;
        private ButtonItem cmdProperties;
        private ContextMenuBar barContextMenu;
        private ButtonItem mnuReference;
        private ButtonItem cmdMenuAdd;
        private ButtonItem cmdMenuCopy;
        private ButtonItem cmdMenuDelete;
        private ButtonItem cmdMenuProperties;
		private System.ComponentModel.IContainer components;

		public ReferenceControl()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();

			Application.Idle +=new EventHandler(Application_Idle);
			mMayBeDirty = true;
		}

		/// <summary>
		/// Does work only while the flag is set and a system is open. Only child nodes are
		/// coloured; the kind nodes keep their default colour.
		/// </summary>
		private void Application_Idle(object sender, EventArgs e)
		{
			if (mMayBeDirty && mManager != null && mManager.System != null)
			{
                Dictionary<Reference, DessObjectCollection> references = ((DetailedSystem) mManager.System).ReferencesUsed();
				foreach (TreeNode nTop in treeRef.Nodes)
				{
					foreach (TreeNode n in nTop.Nodes)
						n.ForeColor = (references.ContainsKey(n.Tag as Reference) ? Color.Black : Color.Gray);
				}
				mMayBeDirty = false;
			}
		}

		public Manager Manager
		{
			get { return mManager; }
			// A null value is ignored and the previous Manager is kept.
			set
			{
				if (value == null) return;
				mManager = value;
				mManager.SystemClosing += new EventHandler(mManager_SystemClosing);
				mManager.SystemClosed += new EventHandler(mManager_SystemClosed);
				mManager.SystemOpened += new EventHandler(mManager_SystemOpened);
				// If a system is already open, the opened handler is called directly so system
				// events are hooked and the tree is built now.
				if (mManager.System != null) mManager_SystemOpened(null, null);
			}
		}

		/// <summary>
		/// Null when nothing is selected or when a kind node is selected.
		/// </summary>
		private Reference CurrentReference
		{
			get
			{
				if (treeRef.SelectedNode == null || !(treeRef.SelectedNode.Tag is Reference))
					return null;
				else
					return (Reference)treeRef.SelectedNode.Tag;
			}
		}

		/// <summary>
		/// Gives the reference kind of the selection, taken from the parent's int tag when a
		/// reference node is selected. It returns 0 with no selection, which DoCommand's cmdMenuAdd
		/// case treats as no kind.
		/// </summary>
		private int CurrentSubType
		{
			get
			{
				if (treeRef.SelectedNode == null)
					return 0;
				else
				{
					TreeNode node = treeRef.SelectedNode;
					if (node.Tag is Reference)
						node = node.Parent;
					return (int)node.Tag;
				}
			}
		}

		#region Windows Form Code

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ReferenceControl));
			this.treeRef = new System.Windows.Forms.TreeView();
			this.barManager = new DevComponents.DotNetBar.DotNetBarManager(this.components);
			this.barBottomDockSite = new DevComponents.DotNetBar.DockSite();
			this.barLeftDockSite = new DevComponents.DotNetBar.DockSite();
			this.barRightDockSite = new DevComponents.DotNetBar.DockSite();
			this.dockSite4 = new DevComponents.DotNetBar.DockSite();
			this.dockSite1 = new DevComponents.DotNetBar.DockSite();
			this.dockSite2 = new DevComponents.DotNetBar.DockSite();
			this.dockSite3 = new DevComponents.DotNetBar.DockSite();
			this.barReference = new DevComponents.DotNetBar.Bar();
			this.mnuAddReference = new DevComponents.DotNetBar.ButtonItem();
			this.cmdConductor = new DevComponents.DotNetBar.ButtonItem();
			this.cmdTransformer = new DevComponents.DotNetBar.ButtonItem();
			this.cmdProtection = new DevComponents.DotNetBar.ButtonItem();
			this.cmdWeek = new DevComponents.DotNetBar.ButtonItem();
			this.cmdSeason = new DevComponents.DotNetBar.ButtonItem();
			this.cmdCategory = new DevComponents.DotNetBar.ButtonItem();
			this.cmdComponent = new DevComponents.DotNetBar.ButtonItem();
			this.cmdCopy = new DevComponents.DotNetBar.ButtonItem();
			this.cmdDelete = new DevComponents.DotNetBar.ButtonItem();
			this.cmdProperties = new DevComponents.DotNetBar.ButtonItem();
			this.barTopDockSite = new DevComponents.DotNetBar.DockSite();
			this.barContextMenu = new DevComponents.DotNetBar.ContextMenuBar();
			this.mnuReference = new DevComponents.DotNetBar.ButtonItem();
			this.cmdMenuAdd = new DevComponents.DotNetBar.ButtonItem();
			this.cmdMenuCopy = new DevComponents.DotNetBar.ButtonItem();
			this.cmdMenuDelete = new DevComponents.DotNetBar.ButtonItem();
			this.cmdMenuProperties = new DevComponents.DotNetBar.ButtonItem();
			this.dockSite3.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.barReference)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.barContextMenu)).BeginInit();
			this.SuspendLayout();
			// 
			// treeRef
			// 
			this.treeRef.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(234)))), ((int)(((byte)(243)))), ((int)(((byte)(255)))));
			this.treeRef.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.treeRef.Dock = System.Windows.Forms.DockStyle.Fill;
			this.treeRef.HideSelection = false;
			this.treeRef.Location = new System.Drawing.Point(0, 26);
			this.treeRef.Name = "treeRef";
			this.treeRef.Size = new System.Drawing.Size(150, 230);
			this.treeRef.TabIndex = 1;
			this.treeRef.DoubleClick += new System.EventHandler(this.treeRef_DoubleClick);
			this.treeRef.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeRef_AfterSelect);
			this.treeRef.MouseDown += new System.Windows.Forms.MouseEventHandler(this.treeRef_MouseDown);
			// 
			// barManager
			// 
			this.barManager.AllowUserBarCustomize = false;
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
			this.barManager.LicenseKey = "YOUR-DOTNETBAR-LICENSE-KEY";
			this.barManager.ParentForm = ((System.Windows.Forms.Form)(null));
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
			this.barBottomDockSite.DocumentDockContainer = new DevComponents.DotNetBar.DocumentDockContainer();
			this.barBottomDockSite.Location = new System.Drawing.Point(0, 256);
			this.barBottomDockSite.Name = "barBottomDockSite";
			this.barBottomDockSite.Size = new System.Drawing.Size(150, 0);
			this.barBottomDockSite.TabIndex = 5;
			this.barBottomDockSite.TabStop = false;
			// 
			// barLeftDockSite
			// 
			this.barLeftDockSite.AccessibleRole = System.Windows.Forms.AccessibleRole.Window;
			this.barLeftDockSite.Dock = System.Windows.Forms.DockStyle.Left;
			this.barLeftDockSite.DocumentDockContainer = new DevComponents.DotNetBar.DocumentDockContainer();
			this.barLeftDockSite.Location = new System.Drawing.Point(0, 26);
			this.barLeftDockSite.Name = "barLeftDockSite";
			this.barLeftDockSite.Size = new System.Drawing.Size(0, 230);
			this.barLeftDockSite.TabIndex = 2;
			this.barLeftDockSite.TabStop = false;
			// 
			// barRightDockSite
			// 
			this.barRightDockSite.AccessibleRole = System.Windows.Forms.AccessibleRole.Window;
			this.barRightDockSite.Dock = System.Windows.Forms.DockStyle.Right;
			this.barRightDockSite.DocumentDockContainer = new DevComponents.DotNetBar.DocumentDockContainer();
			this.barRightDockSite.Location = new System.Drawing.Point(150, 26);
			this.barRightDockSite.Name = "barRightDockSite";
			this.barRightDockSite.Size = new System.Drawing.Size(0, 230);
			this.barRightDockSite.TabIndex = 3;
			this.barRightDockSite.TabStop = false;
			// 
			// dockSite4
			// 
			this.dockSite4.AccessibleRole = System.Windows.Forms.AccessibleRole.Window;
			this.dockSite4.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.dockSite4.Location = new System.Drawing.Point(0, 256);
			this.dockSite4.Name = "dockSite4";
			this.dockSite4.Size = new System.Drawing.Size(150, 0);
			this.dockSite4.TabIndex = 9;
			this.dockSite4.TabStop = false;
			// 
			// dockSite1
			// 
			this.dockSite1.AccessibleRole = System.Windows.Forms.AccessibleRole.Window;
			this.dockSite1.Dock = System.Windows.Forms.DockStyle.Left;
			this.dockSite1.Location = new System.Drawing.Point(0, 26);
			this.dockSite1.Name = "dockSite1";
			this.dockSite1.Size = new System.Drawing.Size(0, 230);
			this.dockSite1.TabIndex = 6;
			this.dockSite1.TabStop = false;
			// 
			// dockSite2
			// 
			this.dockSite2.AccessibleRole = System.Windows.Forms.AccessibleRole.Window;
			this.dockSite2.Dock = System.Windows.Forms.DockStyle.Right;
			this.dockSite2.Location = new System.Drawing.Point(150, 26);
			this.dockSite2.Name = "dockSite2";
			this.dockSite2.Size = new System.Drawing.Size(0, 230);
			this.dockSite2.TabIndex = 7;
			this.dockSite2.TabStop = false;
			// 
			// dockSite3
			// 
			this.dockSite3.AccessibleRole = System.Windows.Forms.AccessibleRole.Window;
			this.dockSite3.Controls.Add(this.barReference);
			this.dockSite3.Dock = System.Windows.Forms.DockStyle.Top;
			this.dockSite3.Location = new System.Drawing.Point(0, 0);
			this.dockSite3.Name = "dockSite3";
			this.dockSite3.Size = new System.Drawing.Size(150, 26);
			this.dockSite3.TabIndex = 8;
			this.dockSite3.TabStop = false;
			// 
			// barReference
			// 
			this.barReference.AccessibleDescription = "Reference Toolbar (barReference)";
			this.barReference.AccessibleName = "Reference Toolbar";
			this.barReference.AccessibleRole = System.Windows.Forms.AccessibleRole.ToolBar;
			this.barReference.CanAutoHide = false;
			this.barReference.CanCustomize = false;
			this.barReference.CanDockBottom = false;
			this.barReference.CanDockLeft = false;
			this.barReference.CanDockRight = false;
			this.barReference.CanDockTab = false;
			this.barReference.CanReorderTabs = false;
			this.barReference.CanUndock = false;
			this.barReference.DockSide = DevComponents.DotNetBar.eDockSide.Top;
			this.barReference.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.mnuAddReference,
            this.cmdCopy,
            this.cmdDelete,
            this.cmdProperties});
			this.barReference.Location = new System.Drawing.Point(0, 0);
			this.barReference.Name = "barReference";
			this.barReference.Size = new System.Drawing.Size(150, 25);
			this.barReference.Stretch = true;
			this.barReference.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
			this.barReference.TabIndex = 0;
			this.barReference.TabStop = false;
			this.barReference.Text = "Reference Toolbar";
			// 
			// mnuAddReference
			// 
			this.mnuAddReference.AutoExpandOnClick = true;
			this.mnuAddReference.GlobalName = "mnuAddReference";
			this.mnuAddReference.Icon = ((System.Drawing.Icon)(resources.GetObject("mnuAddReference.Icon")));
			this.mnuAddReference.Name = "mnuAddReference";
			this.mnuAddReference.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.cmdConductor,
            this.cmdTransformer,
            this.cmdProtection,
            this.cmdWeek,
            this.cmdSeason,
            this.cmdCategory,
            this.cmdComponent});
			this.mnuAddReference.Text = "Add Item";
			this.mnuAddReference.Tooltip = "Add Item";
			// 
			// cmdConductor
			// 
			this.cmdConductor.GlobalName = "cmdConductor";
			this.cmdConductor.Name = "cmdConductor";
			this.cmdConductor.Text = "New Conductor...";
			this.cmdConductor.Tooltip = "Add New Conductor";
			// 
			// cmdTransformer
			// 
			this.cmdTransformer.GlobalName = "cmdTransformer";
			this.cmdTransformer.Name = "cmdTransformer";
			this.cmdTransformer.Text = "New Transformer...";
			this.cmdTransformer.Tooltip = "Add New Transformer";
			// 
			// cmdProtection
			// 
			this.cmdProtection.GlobalName = "cmdProtection";
			this.cmdProtection.Name = "cmdProtection";
			this.cmdProtection.Text = "New Protection Type...";
			this.cmdProtection.Tooltip = "Add New Protection Type";
			// 
			// cmdWeek
			// 
			this.cmdWeek.BeginGroup = true;
			this.cmdWeek.GlobalName = "cmdWeek";
			this.cmdWeek.Name = "cmdWeek";
			this.cmdWeek.Text = "New Week Type...";
			this.cmdWeek.Tooltip = "Add New Week Type";
			// 
			// cmdSeason
			// 
			this.cmdSeason.GlobalName = "cmdSeason";
			this.cmdSeason.Name = "cmdSeason";
			this.cmdSeason.Text = "New Season Type...";
			this.cmdSeason.Tooltip = "Add New Season Type";
			// 
			// cmdCategory
			// 
			this.cmdCategory.GlobalName = "cmdCategory";
			this.cmdCategory.Name = "cmdCategory";
			this.cmdCategory.Text = "New Load Category...";
			this.cmdCategory.Tooltip = "Add New Load Category";
			// 
			// cmdComponent
			// 
			this.cmdComponent.GlobalName = "cmdComponent";
			this.cmdComponent.Name = "cmdComponent";
			this.cmdComponent.Text = "New Load Component...";
			this.cmdComponent.Tooltip = "Add New Load Component";
			// 
			// cmdCopy
			// 
			this.cmdCopy.GlobalName = "cmdCopy";
			this.cmdCopy.Icon = ((System.Drawing.Icon)(resources.GetObject("cmdCopy.Icon")));
			this.cmdCopy.Name = "cmdCopy";
			this.cmdCopy.Text = "Create Copy...";
			this.cmdCopy.Tooltip = "Create Copy";
			// 
			// cmdDelete
			// 
			this.cmdDelete.GlobalName = "cmdDelete";
			this.cmdDelete.Icon = ((System.Drawing.Icon)(resources.GetObject("cmdDelete.Icon")));
			this.cmdDelete.Name = "cmdDelete";
			this.cmdDelete.Text = "Delete";
			this.cmdDelete.Tooltip = "Delete Item";
			// 
			// cmdProperties
			// 
			this.cmdProperties.GlobalName = "cmdProperties";
			this.cmdProperties.Icon = ((System.Drawing.Icon)(resources.GetObject("cmdProperties.Icon")));
			this.cmdProperties.Name = "cmdProperties";
			this.cmdProperties.Text = "Edit Properties...";
			this.cmdProperties.Tooltip = "Edit Reference Item Properties";
			// 
			// barTopDockSite
			// 
			this.barTopDockSite.AccessibleRole = System.Windows.Forms.AccessibleRole.Window;
			this.barTopDockSite.Dock = System.Windows.Forms.DockStyle.Top;
			this.barTopDockSite.DocumentDockContainer = new DevComponents.DotNetBar.DocumentDockContainer();
			this.barTopDockSite.Location = new System.Drawing.Point(0, 26);
			this.barTopDockSite.Name = "barTopDockSite";
			this.barTopDockSite.Size = new System.Drawing.Size(150, 0);
			this.barTopDockSite.TabIndex = 4;
			this.barTopDockSite.TabStop = false;
			// 
			// barContextMenu
			// 
			this.barContextMenu.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.mnuReference});
			this.barContextMenu.Location = new System.Drawing.Point(3, 61);
			this.barContextMenu.Name = "barContextMenu";
			this.barContextMenu.Size = new System.Drawing.Size(150, 25);
			this.barContextMenu.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
			this.barContextMenu.TabIndex = 10;
			this.barContextMenu.TabStop = false;
			this.barContextMenu.ItemClick += new System.EventHandler(this.barManager_ItemClick);
			// 
			// mnuReference
			// 
			this.mnuReference.AutoExpandOnClick = true;
			this.mnuReference.GlobalName = "mnuReference";
			this.mnuReference.Name = "mnuReference";
			this.mnuReference.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.cmdMenuAdd,
            this.cmdMenuCopy,
            this.cmdMenuDelete,
            this.cmdMenuProperties});
			this.mnuReference.Text = "Reference Menu";
			this.mnuReference.Tooltip = "Reference Menu";
			this.mnuReference.Visible = false;
			// 
			// cmdMenuAdd
			// 
			this.cmdMenuAdd.GlobalName = "cmdMenuAdd";
			this.cmdMenuAdd.Icon = ((System.Drawing.Icon)(resources.GetObject("cmdMenuAdd.Icon")));
			this.cmdMenuAdd.Name = "cmdMenuAdd";
			this.cmdMenuAdd.Text = "Add Item";
			this.cmdMenuAdd.Tooltip = "Add Item";
			// 
			// cmdMenuCopy
			// 
			this.cmdMenuCopy.GlobalName = "cmdMenuCopy";
			this.cmdMenuCopy.Icon = ((System.Drawing.Icon)(resources.GetObject("cmdMenuCopy.Icon")));
			this.cmdMenuCopy.Name = "cmdMenuCopy";
			this.cmdMenuCopy.Text = "Create Copy...";
			this.cmdMenuCopy.Tooltip = "Create Copy";
			// 
			// cmdMenuDelete
			// 
			this.cmdMenuDelete.GlobalName = "cmdMenuDelete";
			this.cmdMenuDelete.Icon = ((System.Drawing.Icon)(resources.GetObject("cmdMenuDelete.Icon")));
			this.cmdMenuDelete.Name = "cmdMenuDelete";
			this.cmdMenuDelete.Text = "Delete";
			this.cmdMenuDelete.Tooltip = "Delete Item";
			// 
			// cmdMenuProperties
			// 
			this.cmdMenuProperties.GlobalName = "cmdMenuProperties";
			this.cmdMenuProperties.Icon = ((System.Drawing.Icon)(resources.GetObject("cmdMenuProperties.Icon")));
			this.cmdMenuProperties.Name = "cmdMenuProperties";
			this.cmdMenuProperties.Text = "Edit Properties...";
			this.cmdMenuProperties.Tooltip = "Edit Reference Item Properties";
			// 
			// ReferenceControl
			// 
			this.Controls.Add(this.barContextMenu);
			this.Controls.Add(this.treeRef);
			this.Controls.Add(this.barLeftDockSite);
			this.Controls.Add(this.barRightDockSite);
			this.Controls.Add(this.barTopDockSite);
			this.Controls.Add(this.barBottomDockSite);
			this.Controls.Add(this.dockSite1);
			this.Controls.Add(this.dockSite2);
			this.Controls.Add(this.dockSite3);
			this.Controls.Add(this.dockSite4);
			this.Name = "ReferenceControl";
			this.Size = new System.Drawing.Size(150, 256);
			this.Load += new System.EventHandler(this.ReferenceControl_Load);
			this.dockSite3.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.barReference)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.barContextMenu)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion
		#endregion

		#region Treeview management functions

		/// <summary>
		/// Clears the tree and, only when a system is open, recreates the seven kind nodes in a
		/// fixed order and fills them. The int tags set here are cast back by CurrentSubType and
		/// System_ObjectPropertyChanged.
		/// </summary>
		private void Reset()
		{
			treeRef.Nodes.Clear();

			if (mManager != null && mManager.System != null)
			{
				var load = new TreeNode("Conductors");
				load.Tag = (int)ReferenceType.Conductor;
				treeRef.Nodes.Add(load);
				load = new TreeNode("Transformers");
				load.Tag = (int)ReferenceType.Transformer;
				treeRef.Nodes.Add(load);
				load = new TreeNode("Protection Types");
				load.Tag = (int)ReferenceType.ProtectionRef;
				treeRef.Nodes.Add(load);
				load = new TreeNode("Week Types");
				load.Tag = (int)ReferenceType.Week;
				treeRef.Nodes.Add(load);
				load = new TreeNode("Season Types");
				load.Tag = (int)ReferenceType.Season;
				treeRef.Nodes.Add(load);
				load = new TreeNode("Load Components");
				load.Tag = (int)ReferenceType.Component;
				treeRef.Nodes.Add(load);
				load = new TreeNode("Load Categories");
				load.Tag = (int)ReferenceType.LoadCategory;
				treeRef.Nodes.Add(load);
				RefreshTree();
			}
			EnableButtons();
		}

		/// <summary>
		/// Refills the children of every kind node, keeping the selected and top-visible items by
		/// object identity across the rebuild.
		/// </summary>
		private void RefreshTree()
		{
			TreeNode node;
			TreeNode scrollNode = null;
			TreeNode selectNode = null;
			mMayBeDirty = true;
			var selectedItem =
				treeRef.SelectedNode == null ? null : treeRef.SelectedNode.Tag;
			TreeNode topNode = treeRef.TopNode;
			Object topItem = (topNode == null ? null : topNode.Tag);

			// Need to turn off window updating so that the tree doesn't jump all over
			// the place as we are adding and removing selections.
			treeRef.BeginUpdate();

			foreach (TreeNode nLoad in treeRef.Nodes)
			{
				nLoad.Nodes.Clear();

				// The references of this kind are copied into an ArrayList and sorted with
				// DessObjectIDComparer, so the node order follows that comparer.
				var references = ((PowerSystem) mManager.System).References.Values((int) nLoad.Tag);

				var tags = new ArrayList(references);

				tags.Sort(new DessObjectIDComparer());

				foreach (Reference loadItem in tags)
				{
					node = new TreeNode(loadItem.ToString());
					node.Tag = loadItem;
					nLoad.Nodes.Add(node);

					// This is a reference comparison. If a kind node was selected or at the top,
					// its boxed int never matches, so selectNode stays null and topNode stays the
					// surviving kind node.
					if (loadItem == selectedItem) selectNode = node;
					if (loadItem == topItem) topNode = node;
				}
			}

			treeRef.EndUpdate();

			// Scrolling to the very last node first means the later EnsureVisible on the
			// remembered top node scrolls upward, leaving that node at or near the top.
			if (treeRef.Nodes.Count > 0)
			{
				scrollNode = treeRef.Nodes[treeRef.Nodes.Count-1];
				if (scrollNode.IsExpanded) scrollNode = scrollNode.LastNode;
			}
			if (selectNode != null) treeRef.SelectedNode = selectNode;
			if (scrollNode != null) scrollNode.EnsureVisible();
			if (topNode != null)
			{
				topNode.EnsureVisible();
				// Also brings the parent kind node into view where possible, or else the next kind
				// node.
				if (topNode.Parent != null)
				{
					if (topNode.Parent.IsVisible)
						topNode.Parent.EnsureVisible();
					else if (topNode.Parent.NextNode != null && topNode.Parent.NextNode.IsVisible)
						// In .NET 2 top node is still collapsed at this point
						// if we have just added a new node, so we'll try to see next one.
						topNode.Parent.NextNode.EnsureVisible();
				}
			}

			EnableButtons();
		}

		/// <summary>
		/// Add needs an open, editable system. Copy, delete and properties also need a Reference
		/// node selected.
		/// </summary>
		private void EnableButtons()
		{
			bool selected = (treeRef.SelectedNode != null && treeRef.SelectedNode.Tag is Reference);
			bool isEditable = (mManager != null && mManager.Editable);

			mnuAddReference.Enabled = (mManager != null && mManager.System != null) && isEditable;

			cmdCopy.Enabled = selected && isEditable;
			cmdMenuCopy.Enabled = selected && isEditable;
			cmdDelete.Enabled = selected && isEditable;
			cmdMenuDelete.Enabled = selected && isEditable;
			cmdProperties.Enabled = selected && isEditable;
			cmdMenuProperties.Enabled = selected && isEditable;

			// These four add items are hidden rather than disabled. The conductor, transformer and
			// protection items are not changed here.
			cmdWeek.Visible = (mManager != null && mManager.System != null) && isEditable;
			cmdSeason.Visible = (mManager != null && mManager.System != null) && isEditable;
			cmdCategory.Visible = (mManager != null && mManager.System != null) && isEditable;
			cmdComponent.Visible = (mManager != null && mManager.System != null) && isEditable;

		}

		#endregion Treeview management functions

		#region Command functions

		/// <summary>
		/// The command is the clicked item's Name, so the case labels must match the
		/// GlobalName/Name values set in InitializeComponent.
		/// </summary>
		private void DoCommand(String command)
		{
			switch (command)
			{
				case "cmdMenuAdd":
					if (CurrentSubType > 0) AddReference(CurrentSubType);
					break;
				case "cmdConductor":
					AddReference((int)ReferenceType.Conductor);
					break;
				case "cmdTransformer":
					AddReference((int)ReferenceType.Transformer);
					break;
				case "cmdWeek":
					AddReference((int)ReferenceType.Week);
					break;
				case "cmdSeason":
					AddReference((int)ReferenceType.Season);
					break;
				case "cmdComponent":
					AddReference((int)ReferenceType.Component);
					break;
				case "cmdCategory":
					AddReference((int)ReferenceType.LoadCategory);
					break;
				case "cmdProtection":
					AddReference((int)ReferenceType.ProtectionRef);
					break;
				case "cmdCopy":
				case "cmdMenuCopy":
					CopyReference(CurrentReference);
					break;
				case "cmdProperties":
				case "cmdMenuProperties":
					// The tree is refreshed only when EditObject returns true.
					if (CurrentReference != null) if (mManager.EditObject(CurrentReference, true)) RefreshTree();
					break;
				case "cmdDelete":
				case "cmdMenuDelete":
					if (CurrentReference != null)
					{
                        // Deletion is refused while ReferencesUsed lists any users. For example,
                        // three users gives the message "in use in 3 locations" and nothing is
                        // removed.
                        Dictionary<Reference, DessObjectCollection> itemsUsed = ((DetailedSystem) mManager.System).ReferencesUsed();
						DessObjectCollection components;
						itemsUsed.TryGetValue(CurrentReference, out components);
						int n = (components == null ? 0 : components.Count);
						if (n > 0)
						{
							MessageBox.Show(this, String.Format("Cannot delete this item. It is currently in use in {0} locations.", n), "Delete Reference Data Item");
							return;
						}
						// The removal is issued through the CommandManager as an
						// AddReferenceCommand, with false as its last argument.
						mManager.CommandManager.Do(new AddReferenceCommand(CurrentReference, mManager.System, false));
						RefreshTree();
					}
					break;
			}
		}

		/// <summary>
		/// Nothing is refreshed here; new references reach the tree through the ObjectAdded
		/// handler.
		/// </summary>
		private void AddReference(int subtype)
		{
			Reference refItem = ((PowerSystem) mManager.System).NewReference(subtype);
			mManager.EditNewObject(refItem, true);
		}

		private void CopyReference(Reference refItem)
		{
			if (refItem == null) return;
			// The clone gets ID 0 and a prefixed description. For example, a description "Type A"
			// becomes "Copy of Type A" before the new-object editor opens.
			Reference refCopy = refItem.Clone((PowerSystem) mManager.System) as Reference;
			refCopy.ID = 0;
			refCopy.Description = "Copy of " + refCopy.Description;
			mManager.EditNewObject(refCopy, true);
		}

		#endregion Command functions

		#region Event handlers

		private void ReferenceControl_Load(object sender, EventArgs e)
		{
			Reset();
		}

		/// <summary>
		/// Undoes exactly the subscriptions made in mManager_SystemOpened, so the closing system no
		/// longer drives this control.
		/// </summary>
		private void mManager_SystemClosing(object sender, EventArgs e)
		{
			if (mManager == null || mManager.System == null) return;
			((PowerSystem) mManager.System).ObjectAdded -= new DessObjectEventHandler(System_Object);
			((PowerSystem) mManager.System).ObjectRemoved -= new DessObjectEventHandler(System_Object);
			((PowerSystem) mManager.System).ObjectPropertyChanged -= new DessObjectPropertyEventHandler(System_ObjectPropertyChanged);
			mManager.System.DetailedLoadChanged -= new EventHandler(System_DetailedLoadChanged);
		}

		private void mManager_SystemClosed(object sender, EventArgs e)
		{
			Reset();
		}

		private void mManager_SystemOpened(object sender, EventArgs e)
		{
			if (mManager == null || mManager.System == null) return;
			((PowerSystem) mManager.System).ObjectAdded += new DessObjectEventHandler(System_Object);
			((PowerSystem) mManager.System).ObjectRemoved += new DessObjectEventHandler(System_Object);
			((PowerSystem) mManager.System).ObjectPropertyChanged += new DessObjectPropertyEventHandler(System_ObjectPropertyChanged);
			mManager.System.DetailedLoadChanged += new EventHandler(System_DetailedLoadChanged);
			Reset();
		}

		private void System_DetailedLoadChanged(object sender, EventArgs e)
		{
			Reset();
		}

		/// <summary>
		/// Shared by the ObjectAdded and ObjectRemoved events; objects other than references are
		/// ignored.
		/// </summary>
		private void System_Object(object sender, DessObjectEventArgs e)
		{
			if (e.DessObject is Reference) RefreshTree();
		}

		/// <summary>
		/// Renames only the matching node instead of rebuilding. The kind node is found by
		/// comparing its int tag with the object's SubType.
		/// </summary>
		private void System_ObjectPropertyChanged(object sender, DessObjectPropArgs e)
		{
			if (e.DessObject is Reference)
			{
				foreach (TreeNode nType in treeRef.Nodes)
					if ((int)nType.Tag == e.DessObject.SubType)
					{
						foreach (TreeNode nR in nType.Nodes)
							if (nR.Tag == e.DessObject)
							{
								nR.Text = e.DessObject.ToString();
								break;
							}
						break;
					}
			}
			// Set for every property change, not only changes to references, so usage colours are
			// recomputed on the next idle pass.
			mMayBeDirty = true;
		}

		private void treeRef_AfterSelect(object sender, TreeViewEventArgs e)
		{
			EnableButtons();
		}

		/// <summary>
		/// A right-click selects the node under the cursor even when editing is off. The menu, with
		/// its Add text taken from the descriptor's display name for the kind, pops up only when
		/// editable.
		/// </summary>
		private void treeRef_MouseDown(object sender, MouseEventArgs e)
		{
			if (e.Button != MouseButtons.Right) return;
			var node = treeRef.GetNodeAt(e.X, e.Y);
			if (node == null) return;
			treeRef.SelectedNode = node;
			if (mManager == null || !mManager.Editable) return;
			string itemName = ((PowerSystem) mManager.System).Descriptor.GetDescriptor(CurrentSubType, false).DisplayName;
			cmdMenuAdd.Text = "Add " + itemName + "...";
			mnuReference.Popup(treeRef.PointToScreen(new Point(e.X, e.Y)));
		}

		/// <summary>
		/// Both barManager and barContextMenu route their clicks here.
		/// </summary>
		private void barManager_ItemClick(object sender, EventArgs e)
		{
			DoCommand(((BaseItem) sender).Name);
		}

		#endregion Event handlers

		/// <summary>
		/// Kind nodes do nothing on double-click because CurrentReference is null for them.
		/// </summary>
		private void treeRef_DoubleClick(object sender, EventArgs e)
		{
			if (!mManager.Editable) return;
			if (CurrentReference != null) mManager.EditObject(CurrentReference, true);
		}
	}
}
