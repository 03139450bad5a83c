/*
 * Shows the objects currently selected in the manager's open system as a two-level tree, with
 * "Nodes (n)" and "Lines (n)" headers whose children are sorted objects. The tree is rebuilt only
 * when the Get Selection toolbar button is pressed. Manager events only re-run UpdateUI, which
 * clears the tree when no system is open and toggles the buttons. Double-clicking a child centres
 * the map on that object. With a header selected, Copy To Clipboard exports that group as
 * tab-separated rows. The Manager property must be set after construction before any of this has
 * data to work on.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.Linq;

using DevComponents.DotNetBar;

using RENVAREN.User;
using RENVAREN.Display;
using RENVAREN.Util;

namespace RENVAREN.UI
{
	public class SelectedControl : UserControl
	{
		#region Variables
		private System.Windows.Forms.TreeView selTree;
		private System.Windows.Forms.ImageList treeImages;
		private System.ComponentModel.IContainer components;
		private DevComponents.DotNetBar.DotNetBarManager barManager;
		private DevComponents.DotNetBar.DockSite dockSiteTop;
		private DevComponents.DotNetBar.Bar barSelect;
		private DevComponents.DotNetBar.ButtonItem cmdGetSelect;
		private DevComponents.DotNetBar.ButtonItem cmdClipboard;
		/// <summary>
		/// Stays null until the Manager setter receives a non-null value; UpdateUI, RefreshList and
		/// the double-click handler all read it.
		/// </summary>
		private Manager mManager = null;
		#endregion

		#region Constructors
		public SelectedControl()
		{
			InitializeComponent();
		}
		#endregion

		#region Properties
		public Manager Manager
		{
			get { return mManager; }
			// A null assignment is ignored, so any previous manager is kept. System open/close and
			// map selection changes only refresh toolbar state through UpdateUI; they never
			// rebuild the tree.
			set
			{
				if (value == null)
					return;

				mManager = value;
				mManager.SystemClosed += new EventHandler(data_Changed);
				mManager.SystemOpened += new EventHandler(data_Changed);
				mManager.Map.SelectionChanged += new EventHandler(data_Changed);
			}
		}
		#endregion

		#region Event Handlers
		private void SelectedControl_Load(object sender, EventArgs e)
		{
			UpdateUI();
		}
		#endregion

		#region Private Methods
		/// <summary>
		/// Update all UI elements
		/// </summary>
		private void UpdateUI()
		{
			// The tree is cleared only when no system is open; otherwise it keeps whatever the
			// last Get Selection built, even if the map selection has changed since.
			if (mManager == null || mManager.System == null)
				selTree.Nodes.Clear();

			// Toolbar
			cmdGetSelect.Enabled = mManager != null && mManager.System != null;

			// The handler ignores its arguments, so calling it with nulls just recomputes whether
			// Copy To Clipboard is enabled.
			selTree_AfterSelect(null, null);
		}
		#endregion

		#region Dispose
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// The container disposes the components created with it, namely the ImageList and the
			// DotNetBarManager.
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}
		#endregion

		#region Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SelectedControl));
			this.selTree = new System.Windows.Forms.TreeView();
			this.treeImages = new System.Windows.Forms.ImageList(this.components);
			this.barManager = new DevComponents.DotNetBar.DotNetBarManager(this.components);
			this.dockSiteTop = new DevComponents.DotNetBar.DockSite();
			this.barSelect = new DevComponents.DotNetBar.Bar();
			this.cmdGetSelect = new DevComponents.DotNetBar.ButtonItem();
			this.cmdClipboard = new DevComponents.DotNetBar.ButtonItem();
			this.dockSiteTop.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.barSelect)).BeginInit();
			this.SuspendLayout();
			// 
			// selTree
			// 
			this.selTree.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(234)))), ((int)(((byte)(243)))), ((int)(((byte)(255)))));
			this.selTree.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.selTree.Dock = System.Windows.Forms.DockStyle.Fill;
			this.selTree.FullRowSelect = true;
			this.selTree.HideSelection = false;
			this.selTree.ImageIndex = 0;
			this.selTree.ImageList = this.treeImages;
			this.selTree.Location = new System.Drawing.Point(0, 26);
			this.selTree.Name = "selTree";
			this.selTree.SelectedImageIndex = 0;
			this.selTree.Size = new System.Drawing.Size(160, 286);
			this.selTree.TabIndex = 5;
			this.selTree.DoubleClick += new System.EventHandler(this.selTree_DoubleClick);
			this.selTree.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.selTree_AfterSelect);
			// 
			// treeImages
			// 
			this.treeImages.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("treeImages.ImageStream")));
			this.treeImages.TransparentColor = System.Drawing.Color.Transparent;
			this.treeImages.Images.SetKeyName(0, "");
			this.treeImages.Images.SetKeyName(1, "");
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
			this.barManager.BottomDockSite = null;
			this.barManager.DefinitionName = "";
			this.barManager.DisabledImagesGrayScale = false;
			this.barManager.LeftDockSite = null;
			this.barManager.LicenseKey = "YOUR-DOTNETBAR-LICENSE-KEY";
			this.barManager.ParentForm = null;
			this.barManager.RightDockSite = null;
			this.barManager.ShowCustomizeContextMenu = false;
			this.barManager.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
			this.barManager.ToolbarTopDockSite = this.dockSiteTop;
			this.barManager.TopDockSite = null;
			this.barManager.ItemClick += new System.EventHandler(this.barManager_ItemClick);
			// 
			// dockSiteTop
			// 
			this.dockSiteTop.AccessibleRole = System.Windows.Forms.AccessibleRole.Window;
			this.dockSiteTop.Controls.Add(this.barSelect);
			this.dockSiteTop.Dock = System.Windows.Forms.DockStyle.Top;
			this.dockSiteTop.Location = new System.Drawing.Point(0, 0);
			this.dockSiteTop.Name = "dockSiteTop";
			this.dockSiteTop.Size = new System.Drawing.Size(160, 26);
			this.dockSiteTop.TabIndex = 12;
			this.dockSiteTop.TabStop = false;
			// 
			// barSelect
			// 
			this.barSelect.AcceptDropItems = false;
			this.barSelect.AccessibleDescription = "Selection Options (barSelect)";
			this.barSelect.AccessibleName = "Selection Options";
			this.barSelect.AccessibleRole = System.Windows.Forms.AccessibleRole.ToolBar;
			this.barSelect.CanCustomize = false;
			this.barSelect.CanDockBottom = false;
			this.barSelect.CanDockLeft = false;
			this.barSelect.CanDockRight = false;
			this.barSelect.CanReorderTabs = false;
			this.barSelect.CanTearOffTabs = false;
			this.barSelect.CanUndock = false;
			this.barSelect.DockSide = DevComponents.DotNetBar.eDockSide.Top;
			this.barSelect.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.cmdGetSelect,
            this.cmdClipboard});
			this.barSelect.Location = new System.Drawing.Point(0, 0);
			this.barSelect.Name = "barSelect";
			this.barSelect.Size = new System.Drawing.Size(160, 25);
			this.barSelect.Stretch = true;
			this.barSelect.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.barSelect.TabIndex = 0;
			this.barSelect.TabStop = false;
			this.barSelect.Text = "Selection Options";
			// 
			// cmdGetSelect
			// 
			this.cmdGetSelect.GlobalName = "cmdGetSelect";
			this.cmdGetSelect.Icon = ((System.Drawing.Icon)(resources.GetObject("cmdGetSelect.Icon")));
			this.cmdGetSelect.Name = "cmdGetSelect";
			this.cmdGetSelect.Text = "Get Selection";
			this.cmdGetSelect.Tooltip = "Get Current Selection";
			// 
			// cmdClipboard
			// 
			this.cmdClipboard.GlobalName = "cmdClipboard";
			this.cmdClipboard.Icon = ((System.Drawing.Icon)(resources.GetObject("cmdClipboard.Icon")));
			this.cmdClipboard.Name = "cmdClipboard";
			this.cmdClipboard.Text = "Copy To Clipboard";
			this.cmdClipboard.Tooltip = "Copy To Clipboard";
			// 
			// SelectedControl
			// 
			this.Controls.Add(this.selTree);
			this.Controls.Add(this.dockSiteTop);
			this.Name = "SelectedControl";
			this.Size = new System.Drawing.Size(160, 312);
			this.Load += new System.EventHandler(this.SelectedControl_Load);
			this.dockSiteTop.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.barSelect)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion
		#region Data Update
		/// <summary>
		/// Something changed
		/// </summary>
		private void data_Changed(object sender, EventArgs e)
		{
			// All we are worried about here is updated UI!
			UpdateUI();
		}

		private void RefreshList()
		{
			if (mManager == null || mManager.System == null)
				return;

			selTree.Nodes.Clear();

			ArrayList lines = new ArrayList();
			ArrayList nodes = new ArrayList();

			// Objects that are Node go to nodes and everything else to lines. Both lists are then
			// sorted with DessObjectIDComparer, so tree order follows that comparer rather than
			// selection order.
			foreach (DessObject obj in mManager.System.SelectedObjects)
			{
				if (obj is Node)
					nodes.Add(obj);
				else
					lines.Add(obj);
			}

			nodes.Sort(new DessObjectIDComparer());
			lines.Sort(new DessObjectIDComparer());

			TreeNode aNode, nodeNode, lineNode;

			// Headers carry string Tags and children carry the objects themselves; the clipboard
			// and double-click handlers tell them apart by Tag type. Image indexes 0 and 1 pick
			// the two treeImages entries. With three nodes and two lines selected, the headers
			// read Nodes (3) and Lines (2); an empty selection still adds both headers, each
			// showing (0).
			nodeNode = new TreeNode(string.Format("Nodes ({0})", nodes.Count), 0, 0);
			nodeNode.Tag = "Nodes";
			selTree.Nodes.Add(nodeNode);
			lineNode = new TreeNode(string.Format("Lines ({0})", lines.Count), 1, 1);
			lineNode.Tag = "Lines";
			selTree.Nodes.Add(lineNode);

			// The foreach casts each element to DessNode, just as the lines loop below casts each
			// one to DessLine.
			foreach (RENVAREN.User.DessNode n in nodes)
			{
				aNode = new TreeNode(n.Label, 0, 0);
				aNode.Tag = n;
				nodeNode.Nodes.Add(aNode);

			}

			foreach (RENVAREN.User.DessLine l in lines)
			{
				// A line is shown as its label followed by the IDs of its two end nodes, e.g.
				// Main: 4-9.
				aNode = new TreeNode(string.Format("{0}: {1}-{2}", l.Label, l.Node1.ID, l.Node2.ID), 1, 1);
				aNode.Tag = l;
				lineNode.Nodes.Add(aNode);
			}

			// Get Selection stays disabled until the next manager event runs UpdateUI and
			// re-enables it.
			cmdGetSelect.Enabled = false;
			selTree_AfterSelect(null, null);
		}
		#endregion

		#region Clipboard Save
		private void CopyToClipboard()
		{
			// Only header nodes can be exported; if nothing is selected, or a child whose Tag is a
			// DessObject is selected, nothing happens.
			if (selTree.SelectedNode == null || selTree.SelectedNode.Tag is DessObject)
				return;

			string text ="";

			RENVAREN.User.DessNode node;
			RENVAREN.User.DessLine line;
			DataObject data;

			// Any header Tag other than Nodes is handled as the lines table. Output is a
			// tab-separated header row followed by one row per child, each ending with
			// Environment.NewLine.
			if((string)selTree.SelectedNode.Tag == "Nodes"){
				text = "ID\tName\tDescription" + Environment.NewLine;
				foreach (TreeNode aTreeNode in selTree.SelectedNode.Nodes)
				{
					node = aTreeNode.Tag as RENVAREN.User.DessNode;
					text += string.Format("{0}\t{1}\t{2}",node.ID, node.Name, node.Description) + Environment.NewLine;
				}
			}else{
				text = "ID\tName\tNode1\tNode2" + Environment.NewLine;
				foreach (TreeNode aTreeNode in selTree.SelectedNode.Nodes)
				{
					line = aTreeNode.Tag as RENVAREN.User.DessLine;
					text += string.Format("{0}\t{1}\t{2}\t{3}", line.ID, line.Name, line.Node1.ID, line.Node2.ID) + Environment.NewLine;
				}
			} 

			data = new DataObject(DataFormats.CommaSeparatedValue, text);
			Clipboard.SetDataObject(data);				// Allows IE Copy
			
			data = new DataObject(DataFormats.UnicodeText, text);
			Clipboard.SetDataObject(data);				// Allows for Notpad copy paste
		}
		#endregion

		#region Toolbar Helpers
		private ButtonItem Button(string name)
		{
			BaseItem item = barManager.GetItem(name, true);
			// The as cast yields null when no item has that name or the item is not a ButtonItem.
			return item as ButtonItem;
		}
		#endregion

		#region Treeview Events
		private void selTree_AfterSelect(object sender, TreeViewEventArgs e)
		{
			// Enabled only for the two header nodes, since only their Tags are strings.
			cmdClipboard.Enabled = selTree.SelectedNode != null && selTree.SelectedNode.Tag is string;
		}

		private void selTree_DoubleClick(object sender, EventArgs e)
		{
			if (selTree.SelectedNode == null)
				return;
			
			TreeNode node = selTree.SelectedNode;
			if (!(node.Tag is DessObject))
				return;

			DPoint mapPoint;
			// A node is centred on its map point, and a line on the centre of the bounding
			// envelope of its points.
			if (node.Tag is Node)
			{
				mapPoint = (node.Tag as RENVAREN.User.DessNode).MapPoint.Point;
			}
			else
			{
				mapPoint = (node.Tag as RENVAREN.User.DessLine).MapLine.Points.Envelope.Center;
			}

			// mManager is non-null here, because object-tagged children exist only after
			// RefreshList, which returns early when there is no manager.
			mManager.Map.Center = mapPoint;
		}
		#endregion
		private void barManager_ItemClick(object sender, EventArgs e)
		{
			if (!(sender is ButtonItem))
				return;
			ButtonItem button = (ButtonItem)sender;

			// Matches the Name values set in InitializeComponent; clicks on any other item fall
			// through and are ignored.
			switch (button.Name)
			{
				case "cmdGetSelect":
					RefreshList();
					break;
				case "cmdClipboard":
					CopyToClipboard();
					break;
				default:
					break;
			}
		}
	}
}
