/*
 * A protection-device editing dialog: the user picks a device reference in cmbReference, and the
 * form shows the fuse, recloser or relay panel that matches that reference's type. OnLoadData
 * loads the stored "Settings" collection into mSettings, and InitData fills the visible panel from
 * it. After that, every edit rebuilds a fresh settings collection from the controls through
 * GetCurrentSettings and redraws tcGraph from it. OnValidate checks the current multiples, and
 * OnSaveData writes the rebuilt collection back as "Settings". Relay elements are edited in
 * FrmRelaySetting, and each list row's Tag holds its setting object.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using nu = RENVAREN.Util.Extract;
using RENVAREN.Util;

namespace RENVAREN.BaseUI
{
	class FrmProtection : FrmBaseEdit
	{
		/// <summary>
		/// Settings as loaded. Only InitData reads this field, to fill the controls; the saved
		/// value is always rebuilt from the controls instead.
		/// </summary>
		private Detailed.TCElementSettingCollection mSettings;
		private Telerik.WinControls.UI.RadLabel lblNode;
		private Telerik.WinControls.UI.RadLabel lblNodeID;
		private Telerik.WinControls.UI.RadLabel lblID;
		private Telerik.WinControls.UI.RadLabel labelID;
		private Telerik.WinControls.UI.RadLabel lblDeviceType;
		private Telerik.WinControls.UI.RadDropDownList cmbReference;
		private Telerik.WinControls.UI.RadLabel lblFuseGroup;
		private Telerik.WinControls.UI.RadLabel lblMultiple;
		private Telerik.WinControls.UI.RadTextBox txtFuseCurrentTap;
		private Telerik.WinControls.UI.RadLabel lblRelayElements;
		private Telerik.WinControls.UI.RadPanel pnlFuse;
		private Telerik.WinControls.UI.RadPanel pnlRelay;
		private Detailed.TimeCurrentGraph tcGraph;
		private Telerik.WinControls.UI.RadPanel pnlRecloser;
		private Telerik.WinControls.UI.RadLabel lblFuseDesc;
		private Telerik.WinControls.UI.RadLabel lblRecloserCurves;
		private Telerik.WinControls.UI.RadLabel lblRecloseCurveOpt;
		private Telerik.WinControls.UI.RadLabel lblFinalLockout;
		private Telerik.WinControls.UI.RadDropDownList recloserFastCombo;
		private Telerik.WinControls.UI.RadDropDownList recloserFinalCombo;
		private Telerik.WinControls.UI.RadButton btnEditElmt;
		private Telerik.WinControls.UI.RadButton btnAddElmt;
		private Telerik.WinControls.UI.RadButton btnDelElmt;
		private ListView relayList;
		private ColumnHeader phasingHeader;
		private ColumnHeader typeHeader;
		private ColumnHeader opHeader;
		private Telerik.WinControls.UI.RadLabel lblRecloseCurrMultFinal;
		private Telerik.WinControls.UI.RadTextBox txtRecloserCurrMultFinal;
		private Telerik.WinControls.UI.RadTextBox txtRecloserCurrMultReclose;
		private Telerik.WinControls.UI.RadLabel lblRecloseCurrMultReclose;
		private CheckBox cbSuggested;
		private Label labelUID;
		private Label lblUniqueID;
		private ColumnHeader settingsHeader;

		private System.ComponentModel.IContainer components = null;
		/// <summary>
		/// Replaces the designer's fixed texts with BaseRes resource strings and hides the
		/// unique-ID labels.
		/// </summary>
		public FrmProtection()
		{
			InitializeComponent();
			this.Text = BaseRes.ProtectionData;
			labelID.Text = BaseRes.ID;
			lblNode.Text = BaseRes.Node;
			lblDeviceType.Text = BaseRes.DeviceType;
			lblRelayElements.Text = BaseRes.RelayElements;
			phasingHeader.Text = BaseRes.Phasing;
			typeHeader.Text = BaseRes.Type;
			opHeader.Text = BaseRes.Operation;
			settingsHeader.Text = BaseRes.Settings;
			lblRecloserCurves.Text = BaseRes.RecloserCurves;
			lblFinalLockout.Text = BaseRes.FinalLockoutCurve;
			lblRecloseCurrMultFinal.Text = BaseRes.Current_Multiple;
			lblRecloseCurveOpt.Text = BaseRes.RecloseCurveOpt;
			lblRecloseCurrMultReclose.Text = BaseRes.Current_Multiple;
			lblFuseGroup.Text = BaseRes.FuseCurrentModifier;
			lblMultiple.Text = BaseRes.Multiple;
			lblFuseDesc.Text = BaseRes.AValueSmallerThan;

			tcGraph.Title = BaseRes.TimeCurrentCurves;
			tcGraph.XAxisTitle = BaseRes.CurrentAmps;
			tcGraph.YAxisTitle = BaseRes.TimeS;

			labelUID.Visible = false;
			lblUniqueID.Visible = false;
		}

		/// <summary> 清理所有正在使用的资源。</summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		protected override void CallHelp()
		{
			this.mManager.RaiseHelpClicked(this, "Protection_Element_Dialog.htm");
		}

		#region Windows 窗体设计器生成的代码

		/// <summary>
		/// Designer layout. The two sample rows put into relayList are cleared by InitData whenever
		/// a relay reference is shown, and OnLoadData moves the fuse and recloser panels from the
		/// positions set here.
		/// </summary>
		private void InitializeComponent()
		{
			System.Windows.Forms.ListViewItem listViewItem1 = new System.Windows.Forms.ListViewItem(new string[] {
            "Phase",
            "Inst.",
            "Reclose",
            "IEEE C37 Very Inverse, 800:5, TS=3, TD=2"}, -1, System.Drawing.SystemColors.WindowText, System.Drawing.SystemColors.Window, new System.Drawing.Font("Microsoft Sans Serif", 8.25F));
			System.Windows.Forms.ListViewItem listViewItem2 = new System.Windows.Forms.ListViewItem(new string[] {
            "Ground",
            "Inv. Time",
            "Lockout"}, -1, System.Drawing.SystemColors.WindowText, System.Drawing.SystemColors.Window, new System.Drawing.Font("Microsoft Sans Serif", 8.25F));
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmProtection));
			this.tcGraph = new Detailed.TimeCurrentGraph();
			this.lblNode = new Telerik.WinControls.UI.RadLabel();
			this.lblNodeID = new Telerik.WinControls.UI.RadLabel();
			this.lblID = new Telerik.WinControls.UI.RadLabel();
			this.labelID = new Telerik.WinControls.UI.RadLabel();
			this.lblDeviceType = new Telerik.WinControls.UI.RadLabel();
			this.cmbReference = new Telerik.WinControls.UI.RadDropDownList();
			this.pnlFuse = new Telerik.WinControls.UI.RadPanel();
			this.lblFuseDesc = new Telerik.WinControls.UI.RadLabel();
			this.txtFuseCurrentTap = new Telerik.WinControls.UI.RadTextBox();
			this.lblMultiple = new Telerik.WinControls.UI.RadLabel();
			this.lblFuseGroup = new Telerik.WinControls.UI.RadLabel();
			this.pnlRelay = new Telerik.WinControls.UI.RadPanel();
			this.relayList = new System.Windows.Forms.ListView();
			this.phasingHeader = new System.Windows.Forms.ColumnHeader();
			this.typeHeader = new System.Windows.Forms.ColumnHeader();
			this.opHeader = new System.Windows.Forms.ColumnHeader();
			this.settingsHeader = new System.Windows.Forms.ColumnHeader();
			this.btnEditElmt = new Telerik.WinControls.UI.RadButton();
			this.btnAddElmt = new Telerik.WinControls.UI.RadButton();
			this.btnDelElmt = new Telerik.WinControls.UI.RadButton();
			this.lblRelayElements = new Telerik.WinControls.UI.RadLabel();
			this.pnlRecloser = new Telerik.WinControls.UI.RadPanel();
			this.txtRecloserCurrMultReclose = new Telerik.WinControls.UI.RadTextBox();
			this.lblRecloseCurrMultReclose = new Telerik.WinControls.UI.RadLabel();
			this.txtRecloserCurrMultFinal = new Telerik.WinControls.UI.RadTextBox();
			this.lblRecloseCurrMultFinal = new Telerik.WinControls.UI.RadLabel();
			this.recloserFinalCombo = new Telerik.WinControls.UI.RadDropDownList();
			this.recloserFastCombo = new Telerik.WinControls.UI.RadDropDownList();
			this.lblFinalLockout = new Telerik.WinControls.UI.RadLabel();
			this.lblRecloseCurveOpt = new Telerik.WinControls.UI.RadLabel();
			this.lblRecloserCurves = new Telerik.WinControls.UI.RadLabel();
			this.cbSuggested = new System.Windows.Forms.CheckBox();
			this.labelUID = new System.Windows.Forms.Label();
			this.lblUniqueID = new System.Windows.Forms.Label();
			((System.ComponentModel.ISupportInitialize)(this.lblNode)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lblNodeID)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lblID)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.labelID)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lblDeviceType)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.cmbReference)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pnlFuse)).BeginInit();
			this.pnlFuse.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.lblFuseDesc)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtFuseCurrentTap)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lblMultiple)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lblFuseGroup)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pnlRelay)).BeginInit();
			this.pnlRelay.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.btnEditElmt)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.btnAddElmt)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.btnDelElmt)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lblRelayElements)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pnlRecloser)).BeginInit();
			this.pnlRecloser.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.txtRecloserCurrMultReclose)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lblRecloseCurrMultReclose)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtRecloserCurrMultFinal)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lblRecloseCurrMultFinal)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.recloserFinalCombo)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.recloserFastCombo)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lblFinalLockout)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lblRecloseCurveOpt)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lblRecloserCurves)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
			this.SuspendLayout();
			// 
			// tcGraph
			// 
			this.tcGraph.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.tcGraph.AxisLabelFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.tcGraph.AxisTitleFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.tcGraph.BackColor = System.Drawing.SystemColors.Window;
			this.tcGraph.Location = new System.Drawing.Point(16, 258);
			this.tcGraph.Name = "tcGraph";
			this.tcGraph.Size = new System.Drawing.Size(352, 404);
			this.tcGraph.TabIndex = 8;
			this.tcGraph.Title = "Time - Current Curves";
			this.tcGraph.TitleFont = new System.Drawing.Font("Microsoft Sans Serif", 11.55F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.tcGraph.XAxisTitle = "Current (amps)";
			this.tcGraph.YAxisTitle = "Time (sec)";
			// 
			// lblNode
			// 
			this.lblNode.Location = new System.Drawing.Point(116, 27);
			this.lblNode.Name = "lblNode";
			this.lblNode.Size = new System.Drawing.Size(36, 18);
			this.lblNode.TabIndex = 3;
			this.lblNode.Text = "Node:";
			this.lblNode.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblNodeID
			// 
			this.lblNodeID.Location = new System.Drawing.Point(163, 28);
			this.lblNodeID.Name = "lblNodeID";
			this.lblNodeID.Size = new System.Drawing.Size(11, 18);
			this.lblNodeID.TabIndex = 4;
			this.lblNodeID.Tag = "ParentNode";
			this.lblNodeID.Text = "x";
			this.lblNodeID.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblID
			// 
			this.lblID.Enabled = false;
			this.lblID.Location = new System.Drawing.Point(73, 27);
			this.lblID.Name = "lblID";
			this.lblID.Size = new System.Drawing.Size(11, 18);
			this.lblID.TabIndex = 2;
			this.lblID.Tag = "ID";
			this.lblID.Text = "x";
			this.lblID.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// labelID
			// 
			this.labelID.Enabled = false;
			this.labelID.Location = new System.Drawing.Point(44, 27);
			this.labelID.Name = "labelID";
			this.labelID.Size = new System.Drawing.Size(20, 18);
			this.labelID.TabIndex = 1;
			this.labelID.Text = "ID:";
			this.labelID.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblDeviceType
			// 
			this.lblDeviceType.Location = new System.Drawing.Point(16, 52);
			this.lblDeviceType.Name = "lblDeviceType";
			this.lblDeviceType.Size = new System.Drawing.Size(69, 18);
			this.lblDeviceType.TabIndex = 5;
			this.lblDeviceType.Text = "Device Type:";
			// 
			// cmbReference
			// 
			this.cmbReference.Location = new System.Drawing.Point(116, 52);
			this.cmbReference.Name = "cmbReference";
			this.cmbReference.Size = new System.Drawing.Size(252, 20);
			this.cmbReference.TabIndex = 6;
			this.cmbReference.Tag = "ProtectionRef";
			this.cmbReference.SelectedIndexChanged += new Telerik.WinControls.UI.Data.PositionChangedEventHandler(this.cmbReference_SelectedIndexChanged);
			// 
			// pnlFuse
			// 
			this.pnlFuse.Controls.Add(this.lblFuseDesc);
			this.pnlFuse.Controls.Add(this.txtFuseCurrentTap);
			this.pnlFuse.Controls.Add(this.lblMultiple);
			this.pnlFuse.Controls.Add(this.lblFuseGroup);
			this.pnlFuse.Location = new System.Drawing.Point(8, 489);
			this.pnlFuse.Name = "pnlFuse";
			this.pnlFuse.Size = new System.Drawing.Size(352, 166);
			this.pnlFuse.TabIndex = 7;
			// 
			// lblFuseDesc
			// 
			this.lblFuseDesc.AutoSize = false;
			this.lblFuseDesc.Location = new System.Drawing.Point(120, 46);
			this.lblFuseDesc.Name = "lblFuseDesc";
			this.lblFuseDesc.Size = new System.Drawing.Size(192, 65);
			this.lblFuseDesc.TabIndex = 2;
			this.lblFuseDesc.Text = "A value smaller than 1.0 can be used to represent the increased sensitivity of a p" +
	"artially melted fuse.";
			// 
			// txtFuseCurrentTap
			// 
			this.txtFuseCurrentTap.Location = new System.Drawing.Point(60, 53);
			this.txtFuseCurrentTap.Name = "txtFuseCurrentTap";
			this.txtFuseCurrentTap.Size = new System.Drawing.Size(48, 20);
			this.txtFuseCurrentTap.TabIndex = 1;
			this.txtFuseCurrentTap.TabStop = false;
			this.txtFuseCurrentTap.TextChanged += new System.EventHandler(this.txtTextValue_TextChanged);
			// 
			// lblMultiple
			// 
			this.lblMultiple.Location = new System.Drawing.Point(4, 55);
			this.lblMultiple.Name = "lblMultiple";
			this.lblMultiple.Size = new System.Drawing.Size(50, 18);
			this.lblMultiple.TabIndex = 0;
			this.lblMultiple.Text = "Multiple:";
			// 
			// lblFuseGroup
			// 
			this.lblFuseGroup.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Underline);
			this.lblFuseGroup.Location = new System.Drawing.Point(4, 14);
			this.lblFuseGroup.Name = "lblFuseGroup";
			this.lblFuseGroup.Size = new System.Drawing.Size(116, 16);
			this.lblFuseGroup.TabIndex = 0;
			this.lblFuseGroup.Text = "Fuse Current Modifier";
			// 
			// pnlRelay
			// 
			this.pnlRelay.Controls.Add(this.relayList);
			this.pnlRelay.Controls.Add(this.btnEditElmt);
			this.pnlRelay.Controls.Add(this.btnAddElmt);
			this.pnlRelay.Controls.Add(this.btnDelElmt);
			this.pnlRelay.Controls.Add(this.lblRelayElements);
			this.pnlRelay.Location = new System.Drawing.Point(16, 92);
			this.pnlRelay.Name = "pnlRelay";
			this.pnlRelay.Size = new System.Drawing.Size(352, 166);
			this.pnlRelay.TabIndex = 12;
			// 
			// relayList
			// 
			this.relayList.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.phasingHeader,
            this.typeHeader,
            this.opHeader,
            this.settingsHeader});
			this.relayList.FullRowSelect = true;
			this.relayList.GridLines = true;
			this.relayList.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
			this.relayList.HideSelection = false;
			this.relayList.Items.AddRange(new System.Windows.Forms.ListViewItem[] {
            listViewItem1,
            listViewItem2});
			this.relayList.Location = new System.Drawing.Point(0, 46);
			this.relayList.Name = "relayList";
			this.relayList.Size = new System.Drawing.Size(350, 104);
			this.relayList.TabIndex = 8;
			this.relayList.UseCompatibleStateImageBehavior = false;
			this.relayList.View = System.Windows.Forms.View.Details;
			this.relayList.SelectedIndexChanged += new System.EventHandler(this.relayList_SelectedIndexChanged);
			this.relayList.DoubleClick += new System.EventHandler(this.relayList_DoubleClick);
			// 
			// phasingHeader
			// 
			this.phasingHeader.Text = "Phasing";
			this.phasingHeader.Width = 54;
			// 
			// typeHeader
			// 
			this.typeHeader.Text = "Type";
			this.typeHeader.Width = 58;
			// 
			// opHeader
			// 
			this.opHeader.Text = "Operation";
			// 
			// settingsHeader
			// 
			this.settingsHeader.Text = "Settings";
			this.settingsHeader.Width = 174;
			// 
			// btnEditElmt
			// 
			this.btnEditElmt.Enabled = false;
			this.btnEditElmt.Image = ((System.Drawing.Image)(resources.GetObject("btnEditElmt.Image")));
			this.btnEditElmt.Location = new System.Drawing.Point(288, 9);
			this.btnEditElmt.Name = "btnEditElmt";
			this.btnEditElmt.Size = new System.Drawing.Size(26, 30);
			this.btnEditElmt.TabIndex = 7;
			this.btnEditElmt.Click += new System.EventHandler(this.btnEditElmt_Click);
			// 
			// btnAddElmt
			// 
			this.btnAddElmt.Image = ((System.Drawing.Image)(resources.GetObject("btnAddElmt.Image")));
			this.btnAddElmt.Location = new System.Drawing.Point(256, 9);
			this.btnAddElmt.Name = "btnAddElmt";
			this.btnAddElmt.Size = new System.Drawing.Size(26, 30);
			this.btnAddElmt.TabIndex = 5;
			this.btnAddElmt.Click += new System.EventHandler(this.btnAddElmt_Click);
			// 
			// btnDelElmt
			// 
			this.btnDelElmt.Enabled = false;
			this.btnDelElmt.Image = ((System.Drawing.Image)(resources.GetObject("btnDelElmt.Image")));
			this.btnDelElmt.Location = new System.Drawing.Point(320, 9);
			this.btnDelElmt.Name = "btnDelElmt";
			this.btnDelElmt.Size = new System.Drawing.Size(26, 30);
			this.btnDelElmt.TabIndex = 6;
			this.btnDelElmt.Click += new System.EventHandler(this.btnDelElmt_Click);
			// 
			// lblRelayElements
			// 
			this.lblRelayElements.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Underline);
			this.lblRelayElements.Location = new System.Drawing.Point(3, 9);
			this.lblRelayElements.Name = "lblRelayElements";
			this.lblRelayElements.Size = new System.Drawing.Size(85, 16);
			this.lblRelayElements.TabIndex = 0;
			this.lblRelayElements.Text = "Relay Elements";
			// 
			// pnlRecloser
			// 
			this.pnlRecloser.Controls.Add(this.txtRecloserCurrMultReclose);
			this.pnlRecloser.Controls.Add(this.lblRecloseCurrMultReclose);
			this.pnlRecloser.Controls.Add(this.txtRecloserCurrMultFinal);
			this.pnlRecloser.Controls.Add(this.lblRecloseCurrMultFinal);
			this.pnlRecloser.Controls.Add(this.recloserFinalCombo);
			this.pnlRecloser.Controls.Add(this.recloserFastCombo);
			this.pnlRecloser.Controls.Add(this.lblFinalLockout);
			this.pnlRecloser.Controls.Add(this.lblRecloseCurveOpt);
			this.pnlRecloser.Controls.Add(this.lblRecloserCurves);
			this.pnlRecloser.Location = new System.Drawing.Point(8, 295);
			this.pnlRecloser.Name = "pnlRecloser";
			this.pnlRecloser.Size = new System.Drawing.Size(352, 167);
			this.pnlRecloser.TabIndex = 13;
			// 
			// txtRecloserCurrMultReclose
			// 
			this.txtRecloserCurrMultReclose.Location = new System.Drawing.Point(200, 130);
			this.txtRecloserCurrMultReclose.Name = "txtRecloserCurrMultReclose";
			this.txtRecloserCurrMultReclose.Size = new System.Drawing.Size(72, 20);
			this.txtRecloserCurrMultReclose.TabIndex = 10;
			this.txtRecloserCurrMultReclose.TabStop = false;
			this.txtRecloserCurrMultReclose.TextChanged += new System.EventHandler(this.txtTextValue_TextChanged);
			// 
			// lblRecloseCurrMultReclose
			// 
			this.lblRecloseCurrMultReclose.Location = new System.Drawing.Point(200, 112);
			this.lblRecloseCurrMultReclose.Name = "lblRecloseCurrMultReclose";
			this.lblRecloseCurrMultReclose.Size = new System.Drawing.Size(90, 18);
			this.lblRecloseCurrMultReclose.TabIndex = 9;
			this.lblRecloseCurrMultReclose.Text = "Current Multiple:";
			// 
			// txtRecloserCurrMultFinal
			// 
			this.txtRecloserCurrMultFinal.Location = new System.Drawing.Point(200, 66);
			this.txtRecloserCurrMultFinal.Name = "txtRecloserCurrMultFinal";
			this.txtRecloserCurrMultFinal.Size = new System.Drawing.Size(72, 20);
			this.txtRecloserCurrMultFinal.TabIndex = 8;
			this.txtRecloserCurrMultFinal.TabStop = false;
			this.txtRecloserCurrMultFinal.TextChanged += new System.EventHandler(this.txtTextValue_TextChanged);
			// 
			// lblRecloseCurrMultFinal
			// 
			this.lblRecloseCurrMultFinal.Location = new System.Drawing.Point(200, 47);
			this.lblRecloseCurrMultFinal.Name = "lblRecloseCurrMultFinal";
			this.lblRecloseCurrMultFinal.Size = new System.Drawing.Size(90, 18);
			this.lblRecloseCurrMultFinal.TabIndex = 7;
			this.lblRecloseCurrMultFinal.Text = "Current Multiple:";
			// 
			// recloserFinalCombo
			// 
			this.recloserFinalCombo.DropDownStyle = Telerik.WinControls.RadDropDownStyle.DropDownList;
			this.recloserFinalCombo.Location = new System.Drawing.Point(3, 66);
			this.recloserFinalCombo.Name = "recloserFinalCombo";
			this.recloserFinalCombo.Size = new System.Drawing.Size(160, 20);
			this.recloserFinalCombo.TabIndex = 6;
			this.recloserFinalCombo.SelectedIndexChanged += new Telerik.WinControls.UI.Data.PositionChangedEventHandler(this.recloser_ComboIndexChanged);
			// 
			// recloserFastCombo
			// 
			this.recloserFastCombo.DropDownStyle = Telerik.WinControls.RadDropDownStyle.DropDownList;
			this.recloserFastCombo.Location = new System.Drawing.Point(3, 130);
			this.recloserFastCombo.Name = "recloserFastCombo";
			this.recloserFastCombo.Size = new System.Drawing.Size(160, 20);
			this.recloserFastCombo.TabIndex = 4;
			this.recloserFastCombo.SelectedIndexChanged += new Telerik.WinControls.UI.Data.PositionChangedEventHandler(this.recloser_ComboIndexChanged);
			// 
			// lblFinalLockout
			// 
			this.lblFinalLockout.Location = new System.Drawing.Point(4, 46);
			this.lblFinalLockout.Name = "lblFinalLockout";
			this.lblFinalLockout.Size = new System.Drawing.Size(114, 18);
			this.lblFinalLockout.TabIndex = 3;
			this.lblFinalLockout.Text = "Final / Lockout Curve:";
			// 
			// lblRecloseCurveOpt
			// 
			this.lblRecloseCurveOpt.Location = new System.Drawing.Point(4, 112);
			this.lblRecloseCurveOpt.Name = "lblRecloseCurveOpt";
			this.lblRecloseCurveOpt.Size = new System.Drawing.Size(130, 18);
			this.lblRecloseCurveOpt.TabIndex = 1;
			this.lblRecloseCurveOpt.Text = "Reclose Curve (optional):";
			// 
			// lblRecloserCurves
			// 
			this.lblRecloserCurves.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Underline);
			this.lblRecloserCurves.Location = new System.Drawing.Point(4, 24);
			this.lblRecloserCurves.Name = "lblRecloserCurves";
			this.lblRecloserCurves.Size = new System.Drawing.Size(90, 16);
			this.lblRecloserCurves.TabIndex = 0;
			this.lblRecloserCurves.Text = "Recloser Curves";
			// 
			// cbSuggested
			// 
			this.cbSuggested.AutoSize = true;
			this.cbSuggested.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.cbSuggested.Location = new System.Drawing.Point(291, 28);
			this.cbSuggested.Name = "cbSuggested";
			this.cbSuggested.Size = new System.Drawing.Size(81, 17);
			this.cbSuggested.TabIndex = 14;
			this.cbSuggested.Tag = "Suggested";
			this.cbSuggested.Text = "Suggested";
			this.cbSuggested.UseVisualStyleBackColor = true;
			// 
			// labelUID
			// 
			this.labelUID.AutoSize = true;
			this.labelUID.Location = new System.Drawing.Point(7, 4);
			this.labelUID.Name = "labelUID";
			this.labelUID.Size = new System.Drawing.Size(65, 13);
			this.labelUID.TabIndex = 15;
			this.labelUID.Text = "Unique ID: ";
			// 
			// lblUniqueID
			// 
			this.lblUniqueID.AutoSize = true;
			this.lblUniqueID.Location = new System.Drawing.Point(73, 4);
			this.lblUniqueID.Name = "lblUniqueID";
			this.lblUniqueID.Size = new System.Drawing.Size(12, 13);
			this.lblUniqueID.TabIndex = 16;
			this.lblUniqueID.Tag = "";
			this.lblUniqueID.Text = "x";
			// 
			// FrmProtection
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 15);
			this.ClientSize = new System.Drawing.Size(384, 715);
			this.Controls.Add(this.lblUniqueID);
			this.Controls.Add(this.labelUID);
			this.Controls.Add(this.cbSuggested);
			this.Controls.Add(this.pnlRelay);
			this.Controls.Add(this.pnlRecloser);
			this.Controls.Add(this.pnlFuse);
			this.Controls.Add(this.cmbReference);
			this.Controls.Add(this.lblDeviceType);
			this.Controls.Add(this.lblNode);
			this.Controls.Add(this.lblNodeID);
			this.Controls.Add(this.lblID);
			this.Controls.Add(this.labelID);
			this.Controls.Add(this.tcGraph);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Sizable;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MinimumSize = new System.Drawing.Size(360, 556);
			this.Name = "FrmProtection";
			this.RootElement.ApplyShapeToControl = true;
			this.ShowIcon = false;
			this.Text = "Protection Data";
			this.Controls.SetChildIndex(this.tcGraph, 0);
			this.Controls.SetChildIndex(this.labelID, 0);
			this.Controls.SetChildIndex(this.lblID, 0);
			this.Controls.SetChildIndex(this.lblNodeID, 0);
			this.Controls.SetChildIndex(this.lblNode, 0);
			this.Controls.SetChildIndex(this.lblDeviceType, 0);
			this.Controls.SetChildIndex(this.cmbReference, 0);
			this.Controls.SetChildIndex(this.pnlFuse, 0);
			this.Controls.SetChildIndex(this.pnlRecloser, 0);
			this.Controls.SetChildIndex(this.pnlRelay, 0);
			this.Controls.SetChildIndex(this.cbSuggested, 0);
			this.Controls.SetChildIndex(this.labelUID, 0);
			this.Controls.SetChildIndex(this.lblUniqueID, 0);
			((System.ComponentModel.ISupportInitialize)(this.lblNode)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lblNodeID)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lblID)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.labelID)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lblDeviceType)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.cmbReference)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pnlFuse)).EndInit();
			this.pnlFuse.ResumeLayout(false);
			this.pnlFuse.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.lblFuseDesc)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtFuseCurrentTap)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lblMultiple)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lblFuseGroup)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pnlRelay)).EndInit();
			this.pnlRelay.ResumeLayout(false);
			this.pnlRelay.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.btnEditElmt)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.btnAddElmt)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.btnDelElmt)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lblRelayElements)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pnlRecloser)).EndInit();
			this.pnlRecloser.ResumeLayout(false);
			this.pnlRecloser.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.txtRecloserCurrMultReclose)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lblRecloseCurrMultReclose)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtRecloserCurrMultFinal)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lblRecloseCurrMultFinal)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.recloserFinalCombo)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.recloserFastCombo)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lblFinalLockout)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lblRecloseCurveOpt)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lblRecloserCurves)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

		/// <summary>
		/// The fuse and recloser panels are moved to the same point, so whichever one is visible
		/// sits in the same place.
		/// </summary>
		protected override void OnLoadData()
		{
			this.pnlFuse.Location = new System.Drawing.Point(16, 80);
			this.pnlRecloser.Location = new System.Drawing.Point(16, 80);

			base.OnLoadData();
			RemoveDamageCurves();
			if ((this.mObject as Detailed.Protection).ProtectionRef == null)
				this.cmbReference.SelectedIndex = this.cmbReference.Items.Count - 1;
			this.mSettings = GetNewValue("Settings") as Detailed.TCElementSettingCollection;
			InitData();
			// An industrial system opened read-only gets all editing controls disabled.
			if (this.mManager != null && ((PowerSystem)this.mManager.System).SystemType == SystemType.Industrial && this.mManager.ReadOnly)
			{
				pnlRecloser.Enabled = false;
				pnlFuse.Enabled = false;
				pnlRelay.Enabled = false;
				cmbReference.Enabled = false;
				cbSuggested.Enabled = false;
			}
		}
		/// <summary>
		/// Matching items are collected first and removed afterwards, because removing them inside
		/// the first loop would change the collection being enumerated.
		/// </summary>
		private void RemoveDamageCurves()
		{
			List<Telerik.WinControls.UI.RadListDataItem> removeItems = new List<Telerik.WinControls.UI.RadListDataItem>();
			foreach (Telerik.WinControls.UI.RadListDataItem li in cmbReference.Items)
				if ((li.Value as Detailed.ProtectionRef).Type == Detailed.ProtectionType.ConductorDamage || (li.Value as Detailed.ProtectionRef).Type == Detailed.ProtectionType.TransformerDamage)
					removeItems.Add(li);
			foreach (Telerik.WinControls.UI.RadListDataItem li in removeItems)
				cmbReference.Items.Remove(li);
		}
		/// <summary>
		/// Sets the panels' visibility from the reference type. For a fuse, the multiple defaults
		/// to 1; if several settings are named "Fuse", the last one found wins.
		/// </summary>
		private void InitData()
		{
			if (this.mSettings == null)
				return;
			Detailed.ProtectionRef pr = this.CurrentRef;

			pnlFuse.Visible = pr.Type == Detailed.ProtectionType.Fuse;
			pnlRecloser.Visible = pr.Type == Detailed.ProtectionType.Recloser;
			pnlRelay.Visible = pr.Type == Detailed.ProtectionType.Relay;

			if (pr.Type == Detailed.ProtectionType.Fuse)
			{
				this.txtFuseCurrentTap.Text = "1";
				foreach (Detailed.TCElementSetting s in this.mSettings)
					if (s.ElementName == "Fuse")
						this.txtFuseCurrentTap.Text = s.CurrentTap.ToString();
			}
			else if (pr.Type == Detailed.ProtectionType.Recloser)
			{
				// Index 0 of each combo is the "None" entry, and every later index is a curve
				// element name. Each match selects the item just added (Count - 1), so the last
				// matching element wins.
				this.recloserFinalCombo.Items.Clear();
				this.recloserFinalCombo.Items.Add(BaseRes.None);
				this.recloserFinalCombo.SelectedIndex = 0;
				this.recloserFastCombo.Items.Clear();
				this.recloserFastCombo.Items.Add(BaseRes.None);
				this.recloserFastCombo.SelectedIndex = 0;
				this.txtRecloserCurrMultReclose.Text = "1";
				this.txtRecloserCurrMultFinal.Text = "1";
				foreach (Detailed.TCElement e in pr.CurveElements)
				{
					this.recloserFinalCombo.Items.Add(e.Name);
					this.recloserFastCombo.Items.Add(e.Name);
					Detailed.TCElementSetting s = this.mSettings.GetValue(e.Name);
					if (s != null)
					{
						if (s.GetCondition("Operation") == "Reclose")
						{
							this.recloserFastCombo.SelectedIndex = this.recloserFastCombo.Items.Count - 1;
							this.txtRecloserCurrMultReclose.Text = s.CurrentTap.ToString();
						}
						if (s.GetCondition("Operation") == "Lockout")
						{
							this.recloserFinalCombo.SelectedIndex = this.recloserFinalCombo.Items.Count - 1;
							this.txtRecloserCurrMultFinal.Text = s.CurrentTap.ToString();
						}
					}
				}
			}
			else if (pr.Type == Detailed.ProtectionType.Relay)
			{
				// Rows are unique by Phasing+Type+Operation. For example, two settings that are
				// both Phase/Instantaneous/Reclose give one row, holding the first one found in
				// curve-element order. Settings whose ElementName matches no curve element get no
				// row, so GetCurrentSettings leaves them out of what is saved.
				Hashtable hash = new Hashtable();
				relayList.Items.Clear();
				foreach (Detailed.TCElement e in pr.CurveElements)
					foreach (Detailed.TCElementSetting s in this.mSettings)
						if (s.ElementName == e.Name)
						{
							string key = s.GetCondition("Phasing") + s.GetCondition("Type") + s.GetCondition("Operation");
							if (!hash.ContainsKey(key))
							{
								hash[key] = null;
								relayList.Items.Add(GetListItem(s));
							}
						}
			}
			UpdateGraph();
		}
		/// <summary>
		/// Builds a row of four columns: phasing, type, operation and settings. Known values are
		/// shown translated and any other value is shown raw. The Tag holds the setting object
		/// itself, which GetCurrentSettings and the edit button read back.
		/// </summary>
		private ListViewItem GetListItem(Detailed.TCElementSetting setting)
		{
			ListViewItem li = new ListViewItem();
			switch (setting.GetCondition("Phasing"))
			{
				case "Phase":
					li.SubItems[0].Text = BaseRes.Phase;
					break;
				case "Ground":
					li.SubItems[0].Text = BaseRes.Ground;
					break;
				default:
					li.SubItems[0].Text = setting.GetCondition("Phasing");
					break;
			}
			switch (setting.GetCondition("Type"))
			{
				case "Instantaneous":
					li.SubItems.Add(BaseRes.Inst);
					break;
				case "Inverse Time":
					li.SubItems.Add(BaseRes.InvTime);
					break;
				default:
					li.SubItems.Add(setting.GetCondition("Type"));
					break;
			}
			switch (setting.GetCondition("Operation"))
			{
				case "Reclose":
					li.SubItems.Add(BaseRes.Reclose);
					break;
				case "Lockout":
					li.SubItems.Add(BaseRes.Lockout);
					break;
				default:
					li.SubItems.Add(setting.GetCondition("Operation"));
					break;
			}
			li.SubItems.Add(SettingsString(setting));
			li.Tag = setting;
			return li;
		}
		/// <summary>
		/// Fills the resource format with five arguments: the element name, CTRatio times
		/// RelayRating, RelayRating, CurrentTap and TimeDial. For example, CTRatio 40 and
		/// RelayRating 5 give 200 as the second argument.
		/// </summary>
		private string SettingsString(Detailed.TCElementSetting setting)
		{
			return string.Format(BaseRes.RelaySettingStr_01234, setting.ElementName, setting.CTRatio * setting.RelayRating, setting.RelayRating, setting.CurrentTap, setting.TimeDial);
		}

		/// <summary>
		/// Multiples must lie in 0.01 to 1000. A recloser combo left at "None" (index 0 or less)
		/// counts its multiple as 1, so a hidden box holding "0" cannot fail the check. The base
		/// check runs only when these pass.
		/// </summary>
		protected override bool OnValidate()
		{
			if (CurrentRef.Type == Detailed.ProtectionType.Fuse)
			{
				float currentTap = nu.FloatValue(this.txtFuseCurrentTap.Text);
				if (currentTap < 0.01f || currentTap > 1000)
				{
					this.txtFuseCurrentTap.Focus();
					MessageBox.Show(this, BaseRes.ValueForFuseCurrentValid, BaseRes.DataError);
					return false;
				}
			}
			if (CurrentRef.Type == Detailed.ProtectionType.Recloser)
			{
				float reclose = this.recloserFastCombo.SelectedIndex <= 0 ? 1 : nu.FloatValue(this.txtRecloserCurrMultReclose.Text);
				float final = this.recloserFinalCombo.SelectedIndex <= 0 ? 1 : nu.FloatValue(this.txtRecloserCurrMultFinal.Text);
				if (reclose < 0.01f || final < 0.01f || reclose > 1000 || final > 1000)
				{
					MessageBox.Show(this, BaseRes.ValueForRecloserCurrentValid, BaseRes.DataError);
					return false;
				}
			}
			return base.OnValidate();
		}
		/// <summary>
		/// Saves the collection rebuilt from the controls, not mSettings.
		/// </summary>
		protected override void OnSaveData()
		{
			SetNewValue("Settings", GetCurrentSettings());
			base.OnSaveData();
		}

		/// <summary>
		/// Builds a new collection from the current control state, for both saving and drawing. A
		/// recloser adds a setting only for each combo not at "None", named after the selected
		/// curve. For relays, the collection holds the same setting objects that the list rows
		/// reference.
		/// </summary>
		private Detailed.TCElementSettingCollection GetCurrentSettings()
		{
			Detailed.TCElementSetting s;
			Detailed.TCElementSettingCollection col = new Detailed.TCElementSettingCollection();
			Detailed.ProtectionRef pr = this.CurrentRef;
			if (pr.Type == Detailed.ProtectionType.Fuse)
			{
				s = new Detailed.TCElementSetting("Fuse");
				s.CurrentTap = GetBoundedValue(this.txtFuseCurrentTap, 0.01f, 1000);
				col.Add(s);
			}
			else if (pr.Type == Detailed.ProtectionType.Recloser)
			{
				if (this.recloserFastCombo.SelectedIndex > 0)
				{
					s = new Detailed.TCElementSetting(this.recloserFastCombo.SelectedValue as string);
					s.SetCondition("Operation", "Reclose");
					s.CurrentTap = GetBoundedValue(this.txtRecloserCurrMultReclose, 0.01f, 1000);
					col.Add(s);
				}
				if (this.recloserFinalCombo.SelectedIndex > 0)
				{
					s = new Detailed.TCElementSetting(this.recloserFinalCombo.SelectedValue as string);
					s.SetCondition("Operation", "Lockout");
					s.CurrentTap = GetBoundedValue(this.txtRecloserCurrMultFinal, 0.01f, 1000);
					col.Add(s);
				}
			}
			else if (pr.Type == Detailed.ProtectionType.Relay)
			{
				foreach (ListViewItem li in this.relayList.Items)
					col.Add(li.Tag as Detailed.TCElementSetting);
			}
			return col;
		}
		/// <summary>
		/// Clamps the parsed text into [min, max]. For example, "5000" gives 1000 and "0" gives
		/// 0.01. This matters because UpdateGraph calls it on every keystroke, with text that has
		/// not been validated.
		/// </summary>
		private float GetBoundedValue(Telerik.WinControls.UI.RadTextBox textBox, float min, float max)
		{
			float v = nu.FloatValue(textBox.Text);
			if (v < min) v = min;
			if (v > max) v = max;
			return v;
		}
		/// <summary>
		/// Null when nothing is selected or when the selected value is not a ProtectionRef; callers
		/// read .Type directly.
		/// </summary>
		private Detailed.ProtectionRef CurrentRef
		{
			get
			{
				if (this.cmbReference.SelectedItem == null) return null;
				return this.cmbReference.SelectedValue as Detailed.ProtectionRef;
			}
		}

		/// <summary>
		/// Redraws tcGraph from scratch. A recloser gets a reclose shape and a lockout shape. A
		/// relay gets four shapes, one for each pairing of operation and phasing, so settings whose
		/// phasing is neither Phase nor Ground are not drawn.
		/// </summary>
		private void UpdateGraph()
		{
			Detailed.ProtectionRef pr = this.CurrentRef;
			Detailed.TCElementSettingCollection settings = GetCurrentSettings();

			tcGraph.Shapes.Clear();

			PhaseType phases = (PhaseType)Enum.Parse(typeof(PhaseType), "ABC");
			if (pr.Type == Detailed.ProtectionType.Fuse)
			{
				AddShape(pr, settings, Color.Black, 2f, "Fuse");
			}
			else if (pr.Type == Detailed.ProtectionType.Recloser)
			{
				Detailed.TCElementSettingCollection reclose = settings.Filter("Operation", "Reclose");
				AddShape(pr, reclose, Color.Blue, 2f, "Reclose");
				Detailed.TCElementSettingCollection lockout = settings.Filter("Operation", "Lockout");
				AddShape(pr, lockout, Color.DarkBlue, 2f, "Lockout");
			}
			else if (pr.Type == Detailed.ProtectionType.Relay)
			{
				Detailed.TCElementSettingCollection reclose, lockout, phs;

				reclose = settings.Filter("Operation", "Reclose");
				phs = reclose.Filter("Phasing", "Phase");
				AddShape(pr, phs, Color.Blue, 2f, "Reclose Phase");
				phs = reclose.Filter("Phasing", "Ground");
				AddShape(pr, phs, Color.LightSeaGreen, 2f, "Reclose Ground");

				lockout = settings.Filter("Operation", "Lockout");
				phs = lockout.Filter("Phasing", "Phase");
				AddShape(pr, phs, Color.DarkBlue, 2f, "Lockout Phase");
				phs = lockout.Filter("Phasing", "Ground");
				AddShape(pr, phs, Color.SeaGreen, 2f, "Lockout Ground");
			}
			tcGraph.AutoScale(true);
			tcGraph.Refresh();
		}

		/// <summary>
		/// Appends the reversed second curve to the first, so the points trace out along one curve
		/// and back along the other as a single closed outline. That outline is filled with the
		/// same colour at alpha 100, and key names the shape.
		/// </summary>
		private void AddShape(Detailed.ProtectionRef refItem, Detailed.TCElementSettingCollection settings, Color color, float width, object key)
		{
			Detailed.PointFCollection pts = Detailed.Protection.Curve(settings, refItem, true);
			pts.AddRange(Detailed.Protection.Curve(settings, refItem, false).Reverse());
			tcGraph.Shapes.Add(new Detailed.TCGShape(key, (PointF[])pts, new Pen(color, width), new SolidBrush(Color.FromArgb(100, color)), true));
		}

		/// <summary>
		/// Reloads the panels from mSettings, so edits made under the previously selected type are
		/// discarded.
		/// </summary>
		private void cmbReference_SelectedIndexChanged(object sender, EventArgs e)
		{
			InitData();
		}
		/// <summary>
		/// Shared by the three multiple text boxes, so every change of text redraws the graph.
		/// </summary>
		private void txtTextValue_TextChanged(object sender, EventArgs e)
		{
			UpdateGraph();
		}
		/// <summary>
		/// Each multiple box and its label are shown only while a curve is chosen in the matching
		/// combo.
		/// </summary>
		private void recloser_ComboIndexChanged(object sender, EventArgs e)
		{
			this.lblRecloseCurrMultFinal.Visible = this.recloserFinalCombo.SelectedIndex > 0;
			this.txtRecloserCurrMultFinal.Visible = this.recloserFinalCombo.SelectedIndex > 0;
			this.lblRecloseCurrMultReclose.Visible = this.recloserFastCombo.SelectedIndex > 0;
			this.txtRecloserCurrMultReclose.Visible = this.recloserFastCombo.SelectedIndex > 0;
			UpdateGraph();
		}
		/// <summary>
		/// The dialog receives the new setting, with CTRatio preset to 40, and the row is built
		/// from that same object only after OK; on cancel nothing is added.
		/// </summary>
		private void btnAddElmt_Click(object sender, EventArgs e)
		{
			Detailed.TCElementSetting setting = new Detailed.TCElementSetting();
			setting.CTRatio = 40;
			FrmRelaySetting fm = new FrmRelaySetting(this.CurrentRef, setting, mManager);
			if (fm.ShowDialog(this) == DialogResult.OK)
			{
				this.relayList.Items.Add(GetListItem(setting));
				UpdateGraph();
			}
		}
		/// <summary>
		/// Reads the first selected row without a check, relying on this button being enabled only
		/// while a row is selected. The row is replaced with a fresh item for the same setting
		/// object, so its text reflects the dialog's changes.
		/// </summary>
		private void btnEditElmt_Click(object sender, EventArgs e)
		{
			ListViewItem li = this.relayList.SelectedItems[0];
			FrmRelaySetting fm = new FrmRelaySetting(this.CurrentRef, li.Tag as Detailed.TCElementSetting, mManager);
			if (fm.ShowDialog(this) == DialogResult.OK)
			{
				this.relayList.Items[this.relayList.SelectedIndices[0]] = GetListItem(li.Tag as Detailed.TCElementSetting);
				UpdateGraph();
			}
		}
		/// <summary>
		/// Does nothing when no row is selected; otherwise removes the first selected row and
		/// redraws.
		/// </summary>
		private void btnDelElmt_Click(object sender, EventArgs e)
		{
			if (this.relayList.SelectedItems.Count == 0)
				return;
			this.relayList.Items.Remove(this.relayList.SelectedItems[0]);
			UpdateGraph();
		}

		/// <summary>
		/// Edit and delete are enabled only while at least one row is selected.
		/// </summary>
		private void relayList_SelectedIndexChanged(object sender, EventArgs e)
		{
			this.btnEditElmt.Enabled = this.relayList.SelectedItems.Count > 0;
			this.btnDelElmt.Enabled = this.relayList.SelectedItems.Count > 0;
		}

		/// <summary>
		/// A double-click goes through the edit button's click handler, so it follows the same path
		/// as pressing that button.
		/// </summary>
		private void relayList_DoubleClick(object sender, EventArgs e)
		{
			this.btnEditElmt.PerformClick();
		}

	}
}
