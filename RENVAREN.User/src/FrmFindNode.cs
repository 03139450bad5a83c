/*
 * A modal dialog that lets the user pick nodes of a UserSystem in four ways: by a single ID or an
 * ID range, by name and description pattern, from a list of every node, or by selecting on a map
 * filled from the system map. FindNode stores the system, can drop the map page, shows the dialog
 * and returns the collection that the OK handler or an item activation fills. Search handlers fill
 * mNodesByID or mNodesByName, and UpdateListView turns each node into a row whose Tag is that
 * node, which the selection handlers read back. The last ID or Name page chosen is saved through
 * XmlIni on page change and restored on Load. Column clicks resort a list through a nested
 * comparer that keeps one direction per column.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.Text.RegularExpressions;
using System.IO;
using RENVAREN;
using RENVAREN.User;
using RENVAREN.Util;
using RENVAREN.Display;

namespace RENVAREN.User
{
	public class FrmFindNode : Telerik.WinControls.UI.RadForm
	{
		#region Private Members

		private Telerik.WinControls.UI.RadButton btnCancel;
		private Telerik.WinControls.UI.RadButton btnOk;
		private Telerik.WinControls.UI.RadPageViewPage pageID;
		private Telerik.WinControls.UI.RadPageViewPage pageText;
		private Telerik.WinControls.UI.RadPageViewPage pageAll;
		private Telerik.WinControls.UI.RadPageViewPage pageMap;
		private Telerik.WinControls.UI.RadLabel label3;
		private Telerik.WinControls.UI.RadLabel label2;
		private Telerik.WinControls.UI.RadTextBox txtTextDesc;
		private Telerik.WinControls.UI.RadTextBox txtTextName;
		private Telerik.WinControls.UI.RadLabel label1;
		private Telerik.WinControls.UI.RadLabel label6;
		private Telerik.WinControls.UI.RadPageView tabControl;
		private Telerik.WinControls.UI.RadButton btnIDSearch;
		private Telerik.WinControls.UI.RadButton btnTextSearch;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;

		/// <summary>
		/// Result returned by FindNode; filled by btnOk_Click and the three ItemActivate handlers,
		/// and only ever added to in this form.
		/// </summary>
		DessObjectCollection mSelectedNodes;
		/// <summary>
		/// Hits of the last ID search; cleared at the start of each one.
		/// </summary>
		ArrayList mNodesByID;
		/// <summary>
		/// Hits of the last name and description search; cleared before each search that has input.
		/// </summary>
		ArrayList mNodesByName;
		/// <summary>
		/// Set by FindNode before ShowDialog; Load, page changes and every search read it, so the
		/// dialog must be opened through FindNode.
		/// </summary>
		UserSystem mSystem;

		private System.Windows.Forms.ListView lvIDNodes;
		private System.Windows.Forms.ColumnHeader columnHeader1;
		private System.Windows.Forms.ColumnHeader columnHeader2;
		private System.Windows.Forms.ColumnHeader columnHeader3;
		private Telerik.WinControls.UI.RadTextBox txtIDNode1;
		private Telerik.WinControls.UI.RadLabel lblTo;
		private Telerik.WinControls.UI.RadTextBox txtIDNode2;
		private Telerik.WinControls.UI.RadLabel lblFrom;
		private Telerik.WinControls.UI.RadLabel label7;
		private System.Windows.Forms.ColumnHeader columnHeader4;
		private System.Windows.Forms.ColumnHeader columnHeader5;
		private System.Windows.Forms.ColumnHeader columnHeader6;
		private System.Windows.Forms.ListView lvAllNodes;
		private System.Windows.Forms.ColumnHeader columnHeader7;
		private System.Windows.Forms.ColumnHeader columnHeader8;
		private System.Windows.Forms.ColumnHeader columnHeader9;
		private System.Windows.Forms.ListView lvTextNodes;
		private System.Windows.Forms.ToolBar toolBar;
		private System.Windows.Forms.ToolBarButton btnMapSelect;
		private System.Windows.Forms.ToolBarButton btnMapPan;
		private System.Windows.Forms.ToolBarButton btnMapZoomIn;
		private System.Windows.Forms.ToolBarButton btnMapZoomOut;
		private Telerik.WinControls.UI.RadRadioButton radioSingle;
		private Telerik.WinControls.UI.RadRadioButton radioRange;
		private Telerik.WinControls.UI.RadButton helpButton;
		private Telerik.WinControls.UI.RadLabel lblNodeID;
		private RENVAREN.Display.Map mMap;
		private System.Windows.Forms.ImageList barImages;
		#endregion

		#region Constructor

		public FrmFindNode()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			mSelectedNodes = new DessObjectCollection();
			mNodesByID = new ArrayList();
			mNodesByName = new ArrayList();

			// Matches btnMapSelect, which starts pushed and whose Tag is "Select"; the designer
			// leaves the tool name empty.
			mMap.CurrentToolName = "Select";
		}

		#endregion

		#region Public Interface

		public DessObjectCollection SelectedNodes
		{
			get
			{
				return mSelectedNodes;
			}
		}

		public DessObjectCollection FindNode(UserSystem system, bool showMap)
		{
			mSystem = system;

			// The map page is last, so removing it leaves ID, Name and All at indexes 0 to 2, the
			// indexes that btnOk_Click and Load rely on.
			if ( ! showMap )
				tabControl.Pages.Remove(pageMap);

			// Blocks until a handler sets DialogResult; the collection is returned whatever result
			// ended the dialog.
			ShowDialog();
			return SelectedNodes;
		}

		#endregion

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if( components != null )
					components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmFindNode));
			this.tabControl = new Telerik.WinControls.UI.RadPageView();
			this.pageID = new Telerik.WinControls.UI.RadPageViewPage();
			this.radioRange = new Telerik.WinControls.UI.RadRadioButton();
			this.radioSingle = new Telerik.WinControls.UI.RadRadioButton();
			this.lvIDNodes = new System.Windows.Forms.ListView();
			this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
			this.btnIDSearch = new Telerik.WinControls.UI.RadButton();
			this.txtIDNode1 = new Telerik.WinControls.UI.RadTextBox();
			this.lblNodeID = new Telerik.WinControls.UI.RadLabel();
			this.label6 = new Telerik.WinControls.UI.RadLabel();
			this.lblFrom = new Telerik.WinControls.UI.RadLabel();
			this.txtIDNode2 = new Telerik.WinControls.UI.RadTextBox();
			this.lblTo = new Telerik.WinControls.UI.RadLabel();
			this.pageText = new Telerik.WinControls.UI.RadPageViewPage();
			this.lvTextNodes = new System.Windows.Forms.ListView();
			this.columnHeader7 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader8 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader9 = new System.Windows.Forms.ColumnHeader();
			this.btnTextSearch = new Telerik.WinControls.UI.RadButton();
			this.label3 = new Telerik.WinControls.UI.RadLabel();
			this.label2 = new Telerik.WinControls.UI.RadLabel();
			this.txtTextDesc = new Telerik.WinControls.UI.RadTextBox();
			this.txtTextName = new Telerik.WinControls.UI.RadTextBox();
			this.label1 = new Telerik.WinControls.UI.RadLabel();
			this.pageAll = new Telerik.WinControls.UI.RadPageViewPage();
			this.lvAllNodes = new System.Windows.Forms.ListView();
			this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader5 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader6 = new System.Windows.Forms.ColumnHeader();
			this.label7 = new Telerik.WinControls.UI.RadLabel();
			this.pageMap = new Telerik.WinControls.UI.RadPageViewPage();
			this.toolBar = new System.Windows.Forms.ToolBar();
			this.btnMapSelect = new System.Windows.Forms.ToolBarButton();
			this.btnMapPan = new System.Windows.Forms.ToolBarButton();
			this.btnMapZoomIn = new System.Windows.Forms.ToolBarButton();
			this.btnMapZoomOut = new System.Windows.Forms.ToolBarButton();
			this.barImages = new System.Windows.Forms.ImageList(this.components);
			this.mMap = new RENVAREN.Display.Map();
			this.btnCancel = new Telerik.WinControls.UI.RadButton();
			this.btnOk = new Telerik.WinControls.UI.RadButton();
			this.helpButton = new Telerik.WinControls.UI.RadButton();
			((System.ComponentModel.ISupportInitialize)(this.tabControl)).BeginInit();
			this.tabControl.SuspendLayout();
			this.pageID.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.radioRange)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.radioSingle)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.btnIDSearch)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtIDNode1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lblNodeID)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.label6)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lblFrom)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtIDNode2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lblTo)).BeginInit();
			this.pageText.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.btnTextSearch)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.label3)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.label2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtTextDesc)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtTextName)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.label1)).BeginInit();
			this.pageAll.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.label7)).BeginInit();
			this.pageMap.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.btnCancel)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.btnOk)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.helpButton)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
			this.SuspendLayout();
			// 
			// tabControl
			// 
			this.tabControl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.tabControl.BackColor = System.Drawing.SystemColors.ControlLightLight;
			this.tabControl.Controls.Add(this.pageID);
			this.tabControl.Controls.Add(this.pageText);
			this.tabControl.Controls.Add(this.pageAll);
			this.tabControl.Controls.Add(this.pageMap);
			this.tabControl.Location = new System.Drawing.Point(8, 15);
			this.tabControl.Name = "tabControl";
			// 
			// 
			// 
			this.tabControl.RootElement.ControlBounds = new System.Drawing.Rectangle(8, 15, 400, 300);
			this.tabControl.SelectedPage = this.pageID;
			this.tabControl.Size = new System.Drawing.Size(357, 364);
			this.tabControl.TabIndex = 0;
			this.tabControl.SelectedPageChanged += new System.EventHandler(this.tabControl_SelectedIndexChanged);
			// 
			// pageID
			// 
			this.pageID.Controls.Add(this.radioRange);
			this.pageID.Controls.Add(this.radioSingle);
			this.pageID.Controls.Add(this.lvIDNodes);
			this.pageID.Controls.Add(this.btnIDSearch);
			this.pageID.Controls.Add(this.txtIDNode1);
			this.pageID.Controls.Add(this.lblNodeID);
			this.pageID.Controls.Add(this.label6);
			this.pageID.Controls.Add(this.lblFrom);
			this.pageID.Controls.Add(this.txtIDNode2);
			this.pageID.Controls.Add(this.lblTo);
			this.pageID.Location = new System.Drawing.Point(10, 37);
			this.pageID.Name = "pageID";
			this.pageID.Size = new System.Drawing.Size(336, 316);
			this.pageID.Text = "Find by ID";
			// 
			// radioRange
			// 
			this.radioRange.BackColor = System.Drawing.SystemColors.ControlLightLight;
			// 
			// 
			// 
			this.radioRange.RootElement.ControlBounds = new System.Drawing.Rectangle(11, 40, 110, 18);
			this.radioRange.RootElement.StretchHorizontally = true;
			this.radioRange.RootElement.StretchVertically = true;
			this.radioRange.Location = new System.Drawing.Point(11, 40);
			this.radioRange.Name = "radioRange";
			this.radioRange.Size = new System.Drawing.Size(162, 18);
			this.radioRange.TabIndex = 27;
			this.radioRange.Text = "Find a range of node IDs";
			this.radioRange.ToggleStateChanged += new Telerik.WinControls.UI.StateChangedEventHandler(this.radioRange_CheckedChanged);
			// 
			// radioSingle
			// 
			this.radioSingle.BackColor = System.Drawing.SystemColors.ControlLightLight;
			// 
			// 
			// 
			this.radioSingle.RootElement.ControlBounds = new System.Drawing.Rectangle(11, 16, 110, 18);
			this.radioSingle.RootElement.StretchHorizontally = true;
			this.radioSingle.RootElement.StretchVertically = true;
			this.radioSingle.Location = new System.Drawing.Point(11, 16);
			this.radioSingle.Name = "radioSingle";
			this.radioSingle.Size = new System.Drawing.Size(145, 18);
			this.radioSingle.TabIndex = 26;
			this.radioSingle.TabStop = true;
			this.radioSingle.Text = "Find a single node ID";
			this.radioSingle.ToggleState = Telerik.WinControls.Enumerations.ToggleState.On;
			this.radioSingle.ToggleStateChanged += new Telerik.WinControls.UI.StateChangedEventHandler(this.radioSingle_CheckedChanged);
			// 
			// lvIDNodes
			// 
			this.lvIDNodes.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.lvIDNodes.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2,
            this.columnHeader3});
			this.lvIDNodes.FullRowSelect = true;
			this.lvIDNodes.HideSelection = false;
			this.lvIDNodes.Location = new System.Drawing.Point(8, 194);
			this.lvIDNodes.Name = "lvIDNodes";
			this.lvIDNodes.Size = new System.Drawing.Size(320, 114);
			this.lvIDNodes.Sorting = System.Windows.Forms.SortOrder.Ascending;
			this.lvIDNodes.TabIndex = 22;
			this.lvIDNodes.UseCompatibleStateImageBehavior = false;
			this.lvIDNodes.View = System.Windows.Forms.View.Details;
			this.lvIDNodes.Visible = false;
			this.lvIDNodes.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.lvIDNodes_ColumnClick);
			this.lvIDNodes.ItemActivate += new System.EventHandler(this.lvIDNodes_ItemActivate);
			// 
			// columnHeader1
			// 
			this.columnHeader1.Text = "SM ID:";
			this.columnHeader1.Width = 70;
			// 
			// columnHeader2
			// 
			this.columnHeader2.Text = "Name";
			this.columnHeader2.Width = 108;
			// 
			// columnHeader3
			// 
			this.columnHeader3.Text = "Description";
			this.columnHeader3.Width = 159;
			// 
			// btnIDSearch
			// 
			this.btnIDSearch.BackColor = System.Drawing.SystemColors.ControlLightLight;
			// 
			// 
			// 
			this.btnIDSearch.RootElement.ControlBounds = new System.Drawing.Rectangle(8, 157, 110, 24);
			this.btnIDSearch.Location = new System.Drawing.Point(8, 157);
			this.btnIDSearch.Name = "btnIDSearch";
			this.btnIDSearch.Size = new System.Drawing.Size(96, 28);
			this.btnIDSearch.TabIndex = 21;
			this.btnIDSearch.Text = "Search";
			this.btnIDSearch.Click += new System.EventHandler(this.btnIDSearch_Click);
			// 
			// txtIDNode1
			// 
			this.txtIDNode1.BackColor = System.Drawing.SystemColors.ControlLightLight;
			// 
			// 
			// 
			this.txtIDNode1.RootElement.ControlBounds = new System.Drawing.Rectangle(84, 118, 100, 20);
			this.txtIDNode1.RootElement.StretchVertically = true;
			this.txtIDNode1.Location = new System.Drawing.Point(84, 118);
			this.txtIDNode1.Name = "txtIDNode1";
			this.txtIDNode1.Size = new System.Drawing.Size(96, 20);
			this.txtIDNode1.TabIndex = 4;
			this.txtIDNode1.TabStop = false;
			// 
			// lblNodeID
			// 
			this.lblNodeID.BackColor = System.Drawing.SystemColors.ControlLightLight;
			// 
			// 
			// 
			this.lblNodeID.RootElement.ControlBounds = new System.Drawing.Rectangle(11, 118, 100, 18);
			this.lblNodeID.Location = new System.Drawing.Point(11, 118);
			this.lblNodeID.Name = "lblNodeID";
			this.lblNodeID.Size = new System.Drawing.Size(70, 18);
			this.lblNodeID.TabIndex = 3;
			this.lblNodeID.Text = "Node SM ID:";
			this.lblNodeID.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label6
			// 
			this.label6.AutoSize = false;
			this.label6.BackColor = System.Drawing.SystemColors.ControlLightLight;
			// 
			// 
			// 
			this.label6.RootElement.ControlBounds = new System.Drawing.Rectangle(8, 74, 100, 18);
			this.label6.Location = new System.Drawing.Point(8, 74);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(328, 35);
			this.label6.TabIndex = 2;
			this.label6.Text = "Enter the ID(s) to search for and then push the Search button.";
			// 
			// lblFrom
			// 
			this.lblFrom.BackColor = System.Drawing.SystemColors.ControlLightLight;
			// 
			// 
			// 
			this.lblFrom.RootElement.ControlBounds = new System.Drawing.Rectangle(11, 118, 100, 18);
			this.lblFrom.Location = new System.Drawing.Point(11, 118);
			this.lblFrom.Name = "lblFrom";
			this.lblFrom.Size = new System.Drawing.Size(32, 18);
			this.lblFrom.TabIndex = 25;
			this.lblFrom.Text = "From";
			this.lblFrom.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
			this.lblFrom.Visible = false;
			// 
			// txtIDNode2
			// 
			this.txtIDNode2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.txtIDNode2.BackColor = System.Drawing.SystemColors.ControlLightLight;
			// 
			// 
			// 
			this.txtIDNode2.RootElement.ControlBounds = new System.Drawing.Rectangle(211, 118, 100, 20);
			this.txtIDNode2.RootElement.StretchVertically = true;
			this.txtIDNode2.Location = new System.Drawing.Point(211, 118);
			this.txtIDNode2.Name = "txtIDNode2";
			this.txtIDNode2.Size = new System.Drawing.Size(96, 20);
			this.txtIDNode2.TabIndex = 24;
			this.txtIDNode2.TabStop = false;
			this.txtIDNode2.Visible = false;
			// 
			// lblTo
			// 
			this.lblTo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.lblTo.BackColor = System.Drawing.SystemColors.ControlLightLight;
			// 
			// 
			// 
			this.lblTo.RootElement.ControlBounds = new System.Drawing.Rectangle(186, 120, 100, 18);
			this.lblTo.Location = new System.Drawing.Point(186, 120);
			this.lblTo.Name = "lblTo";
			this.lblTo.Size = new System.Drawing.Size(19, 18);
			this.lblTo.TabIndex = 23;
			this.lblTo.Text = "To";
			this.lblTo.TextAlignment = System.Drawing.ContentAlignment.BottomLeft;
			this.lblTo.Visible = false;
			// 
			// pageText
			// 
			this.pageText.Controls.Add(this.lvTextNodes);
			this.pageText.Controls.Add(this.btnTextSearch);
			this.pageText.Controls.Add(this.label3);
			this.pageText.Controls.Add(this.label2);
			this.pageText.Controls.Add(this.txtTextDesc);
			this.pageText.Controls.Add(this.txtTextName);
			this.pageText.Controls.Add(this.label1);
			this.pageText.Location = new System.Drawing.Point(10, 37);
			this.pageText.Name = "pageText";
			this.pageText.Size = new System.Drawing.Size(336, 316);
			this.pageText.Text = "Find by Name";
			// 
			// lvTextNodes
			// 
			this.lvTextNodes.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.lvTextNodes.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader7,
            this.columnHeader8,
            this.columnHeader9});
			this.lvTextNodes.FullRowSelect = true;
			this.lvTextNodes.HideSelection = false;
			this.lvTextNodes.Location = new System.Drawing.Point(8, 175);
			this.lvTextNodes.Name = "lvTextNodes";
			this.lvTextNodes.Size = new System.Drawing.Size(320, 131);
			this.lvTextNodes.Sorting = System.Windows.Forms.SortOrder.Ascending;
			this.lvTextNodes.TabIndex = 21;
			this.lvTextNodes.UseCompatibleStateImageBehavior = false;
			this.lvTextNodes.View = System.Windows.Forms.View.Details;
			this.lvTextNodes.Visible = false;
			this.lvTextNodes.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.lvTextNodes_ColumnClick);
			this.lvTextNodes.ItemActivate += new System.EventHandler(this.lvTextNodes_ItemActivate);
			// 
			// columnHeader7
			// 
			this.columnHeader7.Text = "SM ID:";
			// 
			// columnHeader8
			// 
			this.columnHeader8.Text = "Name";
			this.columnHeader8.Width = 108;
			// 
			// columnHeader9
			// 
			this.columnHeader9.Text = "Description";
			this.columnHeader9.Width = 168;
			// 
			// btnTextSearch
			// 
			this.btnTextSearch.BackColor = System.Drawing.SystemColors.ControlLightLight;
			// 
			// 
			// 
			this.btnTextSearch.RootElement.ControlBounds = new System.Drawing.Rectangle(9, 132, 110, 24);
			this.btnTextSearch.Location = new System.Drawing.Point(9, 132);
			this.btnTextSearch.Name = "btnTextSearch";
			this.btnTextSearch.Size = new System.Drawing.Size(96, 27);
			this.btnTextSearch.TabIndex = 20;
			this.btnTextSearch.Text = "Search";
			this.btnTextSearch.Click += new System.EventHandler(this.btnTextSearch_Click);
			// 
			// label3
			// 
			this.label3.BackColor = System.Drawing.SystemColors.ControlLightLight;
			// 
			// 
			// 
			this.label3.RootElement.ControlBounds = new System.Drawing.Rectangle(8, 92, 100, 18);
			this.label3.Location = new System.Drawing.Point(8, 92);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(63, 18);
			this.label3.TabIndex = 18;
			this.label3.Text = "Description";
			this.label3.TextAlignment = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// label2
			// 
			this.label2.BackColor = System.Drawing.SystemColors.ControlLightLight;
			// 
			// 
			// 
			this.label2.RootElement.ControlBounds = new System.Drawing.Rectangle(8, 63, 100, 18);
			this.label2.Location = new System.Drawing.Point(8, 63);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(36, 18);
			this.label2.TabIndex = 17;
			this.label2.Text = "Name";
			this.label2.TextAlignment = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// txtTextDesc
			// 
			this.txtTextDesc.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.txtTextDesc.BackColor = System.Drawing.SystemColors.ControlLightLight;
			// 
			// 
			// 
			this.txtTextDesc.RootElement.ControlBounds = new System.Drawing.Rectangle(80, 90, 100, 20);
			this.txtTextDesc.RootElement.StretchVertically = true;
			this.txtTextDesc.Location = new System.Drawing.Point(80, 90);
			this.txtTextDesc.Name = "txtTextDesc";
			this.txtTextDesc.Size = new System.Drawing.Size(240, 20);
			this.txtTextDesc.TabIndex = 16;
			this.txtTextDesc.TabStop = false;
			// 
			// txtTextName
			// 
			this.txtTextName.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.txtTextName.BackColor = System.Drawing.SystemColors.ControlLightLight;
			// 
			// 
			// 
			this.txtTextName.RootElement.ControlBounds = new System.Drawing.Rectangle(80, 61, 100, 20);
			this.txtTextName.RootElement.StretchVertically = true;
			this.txtTextName.Location = new System.Drawing.Point(80, 61);
			this.txtTextName.Name = "txtTextName";
			this.txtTextName.Size = new System.Drawing.Size(240, 20);
			this.txtTextName.TabIndex = 15;
			this.txtTextName.TabStop = false;
			// 
			// label1
			// 
			this.label1.BackColor = System.Drawing.SystemColors.ControlLightLight;
			// 
			// 
			// 
			this.label1.RootElement.ControlBounds = new System.Drawing.Rectangle(8, 9, 100, 18);
			this.label1.Location = new System.Drawing.Point(8, 9);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(449, 18);
			this.label1.TabIndex = 14;
			this.label1.Text = "Enter all or part of the node\'s name and/or description and then push the Search b" +
    "utton.";
			this.label1.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// pageAll
			// 
			this.pageAll.Controls.Add(this.lvAllNodes);
			this.pageAll.Controls.Add(this.label7);
			this.pageAll.Location = new System.Drawing.Point(10, 37);
			this.pageAll.Name = "pageAll";
			this.pageAll.Size = new System.Drawing.Size(336, 316);
			this.pageAll.Text = "All Nodes";
			// 
			// lvAllNodes
			// 
			this.lvAllNodes.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.lvAllNodes.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader4,
            this.columnHeader5,
            this.columnHeader6});
			this.lvAllNodes.FullRowSelect = true;
			this.lvAllNodes.HideSelection = false;
			this.lvAllNodes.Location = new System.Drawing.Point(8, 37);
			this.lvAllNodes.Name = "lvAllNodes";
			this.lvAllNodes.Size = new System.Drawing.Size(320, 271);
			this.lvAllNodes.Sorting = System.Windows.Forms.SortOrder.Ascending;
			this.lvAllNodes.TabIndex = 1;
			this.lvAllNodes.UseCompatibleStateImageBehavior = false;
			this.lvAllNodes.View = System.Windows.Forms.View.Details;
			this.lvAllNodes.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.lvAllNodes_ColumnClick);
			this.lvAllNodes.ItemActivate += new System.EventHandler(this.lvAllNodes_ItemActivate);
			// 
			// columnHeader4
			// 
			this.columnHeader4.Text = "SM ID:";
			// 
			// columnHeader5
			// 
			this.columnHeader5.Text = "Name";
			this.columnHeader5.Width = 114;
			// 
			// columnHeader6
			// 
			this.columnHeader6.Text = "Description";
			this.columnHeader6.Width = 164;
			// 
			// label7
			// 
			this.label7.BackColor = System.Drawing.SystemColors.ControlLightLight;
			// 
			// 
			// 
			this.label7.RootElement.ControlBounds = new System.Drawing.Rectangle(8, 9, 100, 18);
			this.label7.Location = new System.Drawing.Point(8, 9);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(173, 18);
			this.label7.TabIndex = 0;
			this.label7.Text = "Please select a node from the list:";
			this.label7.TextAlignment = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// pageMap
			// 
			this.pageMap.Controls.Add(this.toolBar);
			this.pageMap.Controls.Add(this.mMap);
			this.pageMap.Location = new System.Drawing.Point(10, 37);
			this.pageMap.Name = "pageMap";
			this.pageMap.Size = new System.Drawing.Size(336, 316);
			this.pageMap.Text = "Map View";
			// 
			// toolBar
			// 
			this.toolBar.Appearance = System.Windows.Forms.ToolBarAppearance.Flat;
			this.toolBar.AutoSize = false;
			this.toolBar.Buttons.AddRange(new System.Windows.Forms.ToolBarButton[] {
            this.btnMapSelect,
            this.btnMapPan,
            this.btnMapZoomIn,
            this.btnMapZoomOut});
			this.toolBar.DropDownArrows = true;
			this.toolBar.ImageList = this.barImages;
			this.toolBar.Location = new System.Drawing.Point(0, 0);
			this.toolBar.Name = "toolBar";
			this.toolBar.ShowToolTips = true;
			this.toolBar.Size = new System.Drawing.Size(336, 37);
			this.toolBar.TabIndex = 1;
			this.toolBar.Tag = "";
			this.toolBar.ButtonClick += new System.Windows.Forms.ToolBarButtonClickEventHandler(this.toolBar_ButtonClick);
			// 
			// btnMapSelect
			// 
			this.btnMapSelect.ImageIndex = 0;
			this.btnMapSelect.Name = "btnMapSelect";
			this.btnMapSelect.Pushed = true;
			this.btnMapSelect.Style = System.Windows.Forms.ToolBarButtonStyle.ToggleButton;
			this.btnMapSelect.Tag = "Select";
			this.btnMapSelect.ToolTipText = "Select Tool";
			// 
			// btnMapPan
			// 
			this.btnMapPan.ImageIndex = 1;
			this.btnMapPan.Name = "btnMapPan";
			this.btnMapPan.Style = System.Windows.Forms.ToolBarButtonStyle.ToggleButton;
			this.btnMapPan.Tag = "Drag";
			this.btnMapPan.ToolTipText = "Pan Map";
			// 
			// btnMapZoomIn
			// 
			this.btnMapZoomIn.ImageIndex = 2;
			this.btnMapZoomIn.Name = "btnMapZoomIn";
			this.btnMapZoomIn.Style = System.Windows.Forms.ToolBarButtonStyle.ToggleButton;
			this.btnMapZoomIn.Tag = "ZoomIn";
			this.btnMapZoomIn.ToolTipText = "Zoom In";
			// 
			// btnMapZoomOut
			// 
			this.btnMapZoomOut.ImageIndex = 3;
			this.btnMapZoomOut.Name = "btnMapZoomOut";
			this.btnMapZoomOut.Style = System.Windows.Forms.ToolBarButtonStyle.ToggleButton;
			this.btnMapZoomOut.Tag = "ZoomOut";
			this.btnMapZoomOut.ToolTipText = "Zoom Out";
			// 
			// barImages
			// 
			this.barImages.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("barImages.ImageStream")));
			this.barImages.TransparentColor = System.Drawing.Color.Transparent;
			this.barImages.Images.SetKeyName(0, "");
			this.barImages.Images.SetKeyName(1, "");
			this.barImages.Images.SetKeyName(2, "");
			this.barImages.Images.SetKeyName(3, "");
			// 
			// mMap
			// 
			this.mMap.AccessibleDescription = "RENVAREN Map Control";
			this.mMap.AccessibleName = "Map";
			this.mMap.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.mMap.AutoSize = true;
			this.mMap.BackColor = System.Drawing.Color.White;
			this.mMap.CurrentToolName = "";
			this.mMap.ImageOpacity = 100;
			this.mMap.IsLatLongVersion = false;
			this.mMap.Location = new System.Drawing.Point(0, 37);
			this.mMap.MapCoordinate = RENVAREN.Display.CoordinateUnit.LatLong;
			this.mMap.MaxZoomDisplay = "19";
			this.mMap.Name = "mMap";
			this.mMap.Size = new System.Drawing.Size(336, 278);
			this.mMap.SnapDistance = 5;
			this.mMap.SupressRedraw = false;
			this.mMap.TabIndex = 0;
			this.mMap.UseOSMBackground = false;
			this.mMap.WidthCoordinate = RENVAREN.Display.CoordinateUnit.LatLong;
			this.mMap.Zoom = 1000;
			// 
			// btnCancel
			// 
			this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnCancel.BackColor = System.Drawing.SystemColors.ControlLightLight;
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			// 
			// 
			// 
			this.btnCancel.RootElement.ControlBounds = new System.Drawing.Rectangle(192, 392, 110, 24);
			this.btnCancel.Location = new System.Drawing.Point(192, 392);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(80, 28);
			this.btnCancel.TabIndex = 1;
			this.btnCancel.Text = "Cancel";
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// btnOk
			// 
			this.btnOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnOk.BackColor = System.Drawing.SystemColors.ControlLightLight;
			// 
			// 
			// 
			this.btnOk.RootElement.ControlBounds = new System.Drawing.Rectangle(102, 392, 110, 24);
			this.btnOk.Location = new System.Drawing.Point(102, 392);
			this.btnOk.Name = "btnOk";
			this.btnOk.Size = new System.Drawing.Size(80, 28);
			this.btnOk.TabIndex = 2;
			this.btnOk.Text = "OK";
			this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
			// 
			// helpButton
			// 
			this.helpButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.helpButton.BackColor = System.Drawing.SystemColors.ControlLightLight;
			// 
			// 
			// 
			this.helpButton.RootElement.ControlBounds = new System.Drawing.Rectangle(283, 392, 110, 24);
			this.helpButton.Location = new System.Drawing.Point(283, 392);
			this.helpButton.Name = "helpButton";
			this.helpButton.Size = new System.Drawing.Size(80, 28);
			this.helpButton.TabIndex = 3;
			this.helpButton.Text = "Help";
			this.helpButton.Click += new System.EventHandler(this.helpButton_Click);
			// 
			// FrmFindNode
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 15);
			this.ClientSize = new System.Drawing.Size(374, 432);
			this.Controls.Add(this.helpButton);
			this.Controls.Add(this.btnOk);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.tabControl);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MinimizeBox = false;
			this.MinimumSize = new System.Drawing.Size(200, 231);
			this.Name = "FrmFindNode";
			this.RootElement.ApplyShapeToControl = true;
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Find Node";
			this.Activated += new System.EventHandler(this.FrmFindNode_Activated);
			this.Load += new System.EventHandler(this.FrmFindNode_Load);
			((System.ComponentModel.ISupportInitialize)(this.tabControl)).EndInit();
			this.tabControl.ResumeLayout(false);
			this.pageID.ResumeLayout(false);
			this.pageID.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.radioRange)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.radioSingle)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.btnIDSearch)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtIDNode1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lblNodeID)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.label6)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lblFrom)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtIDNode2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lblTo)).EndInit();
			this.pageText.ResumeLayout(false);
			this.pageText.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.btnTextSearch)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.label3)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.label2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtTextDesc)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtTextName)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.label1)).EndInit();
			this.pageAll.ResumeLayout(false);
			this.pageAll.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.label7)).EndInit();
			this.pageMap.ResumeLayout(false);
			this.pageMap.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.btnCancel)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.btnOk)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.helpButton)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		#region Button Click Handlers

		private void btnCancel_Click(object sender, System.EventArgs e)
		{
			// The button also carries DialogResult.Cancel from the designer; either way the modal
			// dialog closes.
			DialogResult = DialogResult.Cancel;
		}

		private void btnOk_Click(object sender, System.EventArgs e)
		{
			// Page order from the designer: 0 ID, 1 Name, 2 All, 3 Map.
			int result = tabControl.Pages.IndexOf(tabControl.SelectedPage);

			if ( result == 0 )
			{
				// If nothing is selected in the list view yet, run the search first.
				if ( lvIDNodes.SelectedItems.Count == 0 )
				{
					// With an empty list, the first OK runs the search, and the return keeps the
					// dialog open. Because UpdateListView preselects a lone hit, a second OK then
					// accepts it. A filled list with nothing selected makes OK do nothing.
					if ( lvIDNodes.Items.Count == 0 )
						btnIDSearch.PerformClick();

					return;
				}

				// Otherwise, create a list out of the selected items
				foreach(ListViewItem item in lvIDNodes.SelectedItems)
					mSelectedNodes.Add(item.Tag as DessNode);
			}
			else if ( result == 1 )
			{
				// If nothing is selected in the list view yet, run the search first.
				if ( lvTextNodes.SelectedItems.Count == 0 )
				{
					if ( lvTextNodes.Items.Count == 0 )
						btnTextSearch.PerformClick();

					return;
				}

				// Otherwise, create a list out of the selected items
				foreach(ListViewItem item in lvTextNodes.SelectedItems)
					mSelectedNodes.Add(item.Tag as DessNode);
			}
			else if ( result == 2 )
			{
				// Here the only selection is from the list view
				foreach(ListViewItem item in lvAllNodes.SelectedItems)
					mSelectedNodes.Add(item.Tag as DessNode);
			}
			else if ( result == 3 )
			{
				// Only map objects whose Tag is a DessNode are returned.
				foreach(MapObject obj in mMap.SelectedObjects)
					if ( obj.Tag is DessNode )
						mSelectedNodes.Add((DessNode)obj.Tag);
			}

			// Dialog is finished, all results stored and returned to the caller
			this.DialogResult = DialogResult.OK;
		}

		/// <summary>
		/// An empty first box leaves qID1 at 0. A second box that is empty or "0" means a single
		/// lookup. For example, "5" and "9" search the range 5 to 9.
		/// </summary>
		private void btnIDSearch_Click(object sender, System.EventArgs e)
		{
			int qID1 = 0, qID2 = 0;
			mNodesByID.Clear();
			lvIDNodes.Items.Clear();

			if(txtIDNode1.Text.Length > 0)
			{
				try
				{
					// Only FormatException is handled here; any other exception from the
					// conversion leaves this handler.
					qID1 = Convert.ToInt32(txtIDNode1.Text);

					if(txtIDNode2.Text.Length > 0)
						qID2 = Convert.ToInt32(txtIDNode2.Text);
				}
				catch(FormatException)
				{
					MessageBox.Show(this, "Node ID must be a number");
					return;
				}
			}

			// qID2 at 0 sends qID1 alone to the single lookup.
			if(qID2 == 0)
				SearchNodes(qID1);
			else if(qID2 != 0)
				SearchNodes(qID1, qID2);

			UpdateListView(lvIDNodes, mNodesByID);
		}

		private void btnTextSearch_Click(object sender, System.EventArgs e)
		{
			// With both boxes empty, the previous results and list stay as they were.
			if(txtTextName.Text.Length == 0 && txtTextDesc.Text.Length == 0)
				return;

			mNodesByName.Clear();
			lvTextNodes.Items.Clear();
			SearchNodes(txtTextName.Text, txtTextDesc.Text);
			UpdateListView(lvTextNodes, mNodesByName);
		}

		/// <summary>
		/// Double-click or Enter accepts the selected rows at once. For a lat/long system map with
		/// exactly one row selected, the map is centred on the first entry in mSelectedNodes.
		/// </summary>
		private void lvIDNodes_ItemActivate(object sender, System.EventArgs e)
		{
			foreach(ListViewItem item in lvIDNodes.SelectedItems)
				mSelectedNodes.Add(item.Tag as DessNode);

			// If have active system then find new node in case changed
			if ( mSystem != null && mSystem.SystemMap != null && mSystem.SystemMap.IsLatLongVersion )
			{
				Map map = mSystem.SystemMap;

				if ( lvIDNodes.SelectedItems.Count == 1 )
					map.Center = new DPoint((mSelectedNodes[0] as DessNode).MapPoint.Point.X, (mSelectedNodes[0] as DessNode).MapPoint.Point.Y);
			}

			this.DialogResult = DialogResult.OK;
		}

		private void lvTextNodes_ItemActivate(object sender, System.EventArgs e)
		{
			foreach(ListViewItem item in lvTextNodes.SelectedItems)
				mSelectedNodes.Add(item.Tag as DessNode);

			// If have active system then find new node in case changed
			if ( mSystem != null && mSystem.SystemMap != null && mSystem.SystemMap.IsLatLongVersion )
			{
				Map map = mSystem.SystemMap;

				if ( lvTextNodes.SelectedItems.Count == 1 )
					map.Center = new DPoint((mSelectedNodes[0] as DessNode).MapPoint.Point.X, (mSelectedNodes[0] as DessNode).MapPoint.Point.Y);
			}

			this.DialogResult = DialogResult.OK;
		}

		private void lvAllNodes_ItemActivate(object sender, System.EventArgs e)
		{
			foreach(ListViewItem item in lvAllNodes.SelectedItems)
				mSelectedNodes.Add(item.Tag as DessNode);

			// If have active system then find new node in case changed
			if ( mSystem != null && mSystem.SystemMap != null && mSystem.SystemMap.IsLatLongVersion )
			{
				Map map = mSystem.SystemMap;

				if ( lvAllNodes.SelectedItems.Count == 1 )
					map.Center = new DPoint((mSelectedNodes[0] as DessNode).MapPoint.Point.X, (mSelectedNodes[0] as DessNode).MapPoint.Point.Y);
			}

			this.DialogResult = DialogResult.OK;
		}

		/// <summary>
		/// Makes the toggle buttons act as one group. Each button's Tag names the map tool:
		/// "Select", "Drag", "ZoomIn" or "ZoomOut".
		/// </summary>
		private void toolBar_ButtonClick(object sender, System.Windows.Forms.ToolBarButtonClickEventArgs e )
		{
			// unpush the other buttons
			foreach(ToolBarButton btn in toolBar.Buttons)
				if ( btn != e.Button )
					btn.Pushed = false;

			mMap.CurrentToolName = e.Button.Tag as string;
		}

		#endregion

		#region Helper Methods

		/// <summary>
		/// The All list is built the first time its page is shown and never rebuilt. The map page
		/// is filled only while the map has no layers.
		/// </summary>
		private void tabControl_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if ( tabControl.SelectedPage == pageAll )
				if ( lvAllNodes.Items.Count == 0 )
					UpdateListView(lvAllNodes, mSystem.Nodes.Values);

			if ( tabControl.SelectedPage == pageMap && mMap.Layers.Count == 0 )
			{
				mMap.IsLatLongVersion = mSystem.SystemMap.IsLatLongVersion;
				mSystem.CopyMapContents(mMap, false);
			}

			if ( tabControl.SelectedPage == pageID || tabControl.SelectedPage == pageText )
			{
				XmlIni ini = new XmlIni();
				// Only the ID and Name pages are saved, as their index text "0" or "1", which Load
				// reads back.
				ini.SaveSetting("FindNode.DisplayPage", tabControl.Pages.IndexOf(tabControl.SelectedPage).ToString());
				ini.Save();
			}
		}

		private void SearchNodes(int qID)
		{
			// A null from the node lookup means the ID is absent, and nothing is added.
			Node mNode = mSystem.Nodes[qID];
			
			if(mNode != null)
				mNodesByID.Add(mNode);
		}

		/// <summary>
		/// Both ends are inclusive; a range of 5 to 9 keeps IDs 5 and 9. If qID1 is above qID2,
		/// nothing matches.
		/// </summary>
		private void SearchNodes(int qID1, int qID2)
		{
			foreach(DessNode item in mSystem.Nodes.Values)
			{
				if(item.ID >= qID1 && item.ID <= qID2)
					mNodesByID.Add(item);
			}
		}

		private void SearchNodes(string name, string descr)
		{
			// Both boxes are used as case-insensitive regular expressions; a box that is not a
			// valid expression is matched as literal text. An empty pattern
			// matches every string, so a blank box does not filter. For example, "pump" matches
			// "Main Pump 2".
			Regex expNameFind = FindPattern(name);
			Regex expDescFind = FindPattern(descr);

			foreach(DessNode item in mSystem.Nodes.Values)
			{		 
				if(expNameFind.Match(item.Name).Success && expDescFind.Match(item.Description).Success)
					mNodesByName.Add(item);
			}
		}

		/// <summary>
		/// The Regex constructor throws ArgumentException on a malformed pattern. Regex.Escape
		/// turns, for example, "a(b" into a pattern that matches that text itself.
		/// </summary>
		private static Regex FindPattern(string text)
		{
			try
			{
				return new Regex(text, RegexOptions.IgnoreCase);
			}
			catch(ArgumentException)
			{
				return new Regex(Regex.Escape(text), RegexOptions.IgnoreCase);
			}
		}

		/// <summary>
		/// Rebuilds a list from nodes, shows a message box instead when there are none, then sorts
		/// by ID and makes the list visible.
		/// </summary>
		private void UpdateListView(ListView list, System.Collections.ICollection nodes)
		{
			list.Items.Clear();
			// Lets the cleared list repaint before a possibly long fill.
			Application.DoEvents();

			if(nodes.Count == 0)
			{
				string output = "No nodes found.";
				MessageBox.Show(output);
			}
			else
			{
				Cursor = Cursors.WaitCursor;
				string[] nodeInfo;
				ListViewItem anItem;
				// One slot per node, so AddRange inserts every row in one call.
				ListViewItem[] items = new ListViewItem[nodes.Count];
				int count = 0;

				foreach(DessNode node in nodes)
				{
					nodeInfo = new	string[] {node.ID.ToString(), node.Name,  node.Description};
					anItem = new ListViewItem(nodeInfo);
					anItem.Tag = node;
					items[count] = anItem;
					count++;
				}

				list.Items.AddRange(items);
				Cursor = Cursors.Default;
				
				// Assigning a sorter sorts at once. The column 0 helper starts with Ascending
				// false, which Compare treats as smallest ID first, so 2, 10, 33 come out in
				// numeric rather than text order.
				list.ListViewItemSorter = new MyNodeListViewItemComparer(0);

				if ( tabControl.SelectedPage == pageMap )
					((MyNodeListViewItemComparer)list.ListViewItemSorter).ChangeSortDirection();

				list.Visible = true;

				// A lone hit is preselected so that OK accepts it directly.
				if ( list.Items.Count == 1 )
					list.Items[0].Selected = true;
			}
		}

		private void lvAllNodes_ColumnClick(object sender, System.Windows.Forms.ColumnClickEventArgs e)
		{
			UpdateAndSort((ListView)sender, e.Column);
		}

		private void lvTextNodes_ColumnClick(object sender, System.Windows.Forms.ColumnClickEventArgs e)
		{
			UpdateAndSort((ListView)sender, e.Column);
		}

		private void lvIDNodes_ColumnClick(object sender, System.Windows.Forms.ColumnClickEventArgs e)
		{
			UpdateAndSort((ListView)sender, e.Column);
		}

		/// <summary>
		/// Needs the sorter that UpdateListView installs. It flips only the clicked column's stored
		/// flag, so the first click on Name (stored true, flipped to false) gives A to Z, and the
		/// first click on ID (stored false, flipped to true) gives the largest ID first.
		/// </summary>
		private void UpdateAndSort(ListView lv, int col)
		{
			((MyNodeListViewItemComparer)lv.ListViewItemSorter).Column = col;
			((MyNodeListViewItemComparer)lv.ListViewItemSorter).ChangeSortDirection();

			lv.Sort();
		}

		/// <summary>
		/// Orders rows by column mCol. A stored Ascending of false yields smallest-first output,
		/// and true yields largest-first. Column 0 compares the row text as Int32, and other
		/// columns use String.Compare on the subitem text.
		/// </summary>
		private class MyNodeListViewItemComparer : System.Collections.IComparer
		{
			private SortHelper[] mHelper = null;

			private int mCol;
			public int Column
			{
				set 
				{
					mCol = value;
				}
			}

			public MyNodeListViewItemComparer(int col)
			{
				mCol = col;

				// One helper per list column. A column index above 2 would fall outside this
				// array.
				mHelper = new SortHelper[3];
				mHelper[0] = new SortHelper(0, false);
				mHelper[1] = new SortHelper(1, true);
				mHelper[2] = new SortHelper(2, true);
			}

			public void ChangeSortDirection()
			{
				mHelper[mCol].Ascending = !mHelper[mCol].Ascending;
			}

			public int Compare(object x, object y)
			{
				if ( ! mHelper[mCol].Ascending )
				{
					if ( mCol != 0 )
						return String.Compare(((ListViewItem)x).SubItems[mCol].Text, ((ListViewItem)y).SubItems[mCol].Text);
					else
					{
						// IDs are parsed, not compared as text; "9" against "10" returns -1.
						if ( Convert.ToInt32(((ListViewItem)x).Text) < Convert.ToInt32(((ListViewItem)y).Text) )
							return -1;
						else if ( Convert.ToInt32(((ListViewItem)x).Text) == Convert.ToInt32(((ListViewItem)y).Text) )
							return 0;
						else
							return 1;
					}
				}
				else
				{
					if ( mCol != 0 )
						return String.Compare(((ListViewItem)y).SubItems[mCol].Text, ((ListViewItem)x).SubItems[mCol].Text);
					else
					{
						if ( Convert.ToInt32(((ListViewItem)x).Text) > Convert.ToInt32(((ListViewItem)y).Text) )
							return -1;
						else if ( Convert.ToInt32(((ListViewItem)x).Text) == Convert.ToInt32(((ListViewItem)y).Text) )
							return 0;
						else
							return 1;
					}
				}
			}

			// This private helper structure class is used to hold the direction
			// for each particular column index.

			private class SortHelper
			{
				/// <summary>
				/// Stored but not used for lookup; the comparer finds helpers by array position.
				/// </summary>
				private int  mCol;
				private bool mAscending;

				internal SortHelper(int col, bool dir)
				{
					mCol       = col;
					mAscending = dir;
				}

				public int Column
				{
					get 
					{
						return mCol;
					}
				}

				public bool Ascending
				{
					get 
					{
						return mAscending;
					}
					set
					{
						mAscending = value;
					}
				}
			}
		}

		#endregion

		/// <summary>
		/// Each radio raises an event when its toggle changes, and the guard ignores the one
		/// switching off. Clearing txtIDNode2 makes the next search a single lookup.
		/// </summary>
		private void radioSingle_CheckedChanged(object sender, System.EventArgs e)
		{
			if ( radioSingle.ToggleState != Telerik.WinControls.Enumerations.ToggleState.On )
				return;
			lblFrom.Visible = false;
			lblTo.Visible = false;
			txtIDNode2.Visible = false;
			txtIDNode2.Text = "";
			lblNodeID.Visible = true;
		}

		private void radioRange_CheckedChanged(object sender, System.EventArgs e)
		{
			if ( radioRange.ToggleState != Telerik.WinControls.Enumerations.ToggleState.On )
				return;
			lblFrom.Visible = true;
			lblTo.Visible = true;
			txtIDNode2.Visible = true;
			lblNodeID.Visible = false;
		}

		private void helpButton_Click(object sender, System.EventArgs e)
		{
			// Opens the Find_Node_Dialog.htm topic of renvaren.chm in the executable's folder.
			Help.ShowHelp(this, Path.GetDirectoryName(Application.ExecutablePath)+"\\renvaren.chm", HelpNavigator.Topic, "Find_Node_Dialog.htm");			
		}

		private void FrmFindNode_Activated(object sender, System.EventArgs e)
		{
			// Runs on every activation, so focus returns to the first ID box.
			txtIDNode1.Focus();
		}

		private void FrmFindNode_Load(object sender, System.EventArgs e)
		{
			XmlIni ini = new XmlIni();
			// Default "0" opens the ID page. Setting SelectedPage can raise SelectedPageChanged,
			// which saves the index again.
			int pg = Util.Extract.IntegerValue( ini.GetSetting("FindNode.DisplayPage", "0") );
			tabControl.SelectedPage = tabControl.Pages[pg];
		}
	}
}
