/*
 * An edit form for protection reference data: five radio buttons pick a protection type, the
 * matching panel is shown, and a collection of time-current curve elements is edited and drawn on
 * a graph. OnLoadData reads "Type" and "CurveElements" through GetNewValue, checks the matching
 * radio button and seeds default elements when the collection is empty. OnSaveData writes both
 * values back before the base save runs. The fields mType and mCurveElmts are shared by every
 * handler. Handlers that add, remove or rename elements refresh through UpdateUI, while in-place
 * curve edits only call UpdateGraph. Picking a different type through a radio button clears the
 * collection via InitData.
 */
using Telerik.WinControls.UI;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using RENVAREN.Util;
using System.Drawing;
using RENVAREN.Detailed;


namespace RENVAREN.BaseUI
{
	class FrmProtectionRef : FrmBaseEdit
	{
		/// <summary>
		/// Working collection that every panel edits; OnLoadData replaces it with the value stored
		/// under "CurveElements", and OnSaveData writes it back under that name.
		/// </summary>
		private TCElementCollection mCurveElmts;
		/// <summary>
		/// Currently selected protection type; it decides which panel is visible, what InitData
		/// seeds and how UpdateGraph chooses highlighted elements.
		/// </summary>
		private ProtectionType mType;
		private Telerik.WinControls.UI.RadTextBox txtDescription;
		private Telerik.WinControls.UI.RadLabel lblDescription;
		private Telerik.WinControls.UI.RadLabel lblIDVal;
		private Telerik.WinControls.UI.RadLabel lblID;
		private RENVAREN.Detailed.TimeCurrentGraph tcDisplay;
		private Telerik.WinControls.UI.RadRadioButton radFuse;
		private Telerik.WinControls.UI.RadRadioButton radRelay;
		private Telerik.WinControls.UI.RadRadioButton radRecloser;
		private System.Windows.Forms.Panel pnlFuse;
		private Telerik.WinControls.UI.RadButton btnFuseClear;
		private System.Windows.Forms.Panel pnlRecloser;
		private Telerik.WinControls.UI.RadButton btnRecloserAdd;
		private Telerik.WinControls.UI.RadButton btnRecloserEdit;
		private Telerik.WinControls.UI.RadButton btnRecloserDel;
		private Telerik.WinControls.UI.RadListControl lstRecloserCurves;
		private Telerik.WinControls.UI.RadLabel lblReclCurv;
		private System.Windows.Forms.Panel pnlRelay;
		private Telerik.WinControls.UI.RadButton btnRelayAddDigitized;
		private Telerik.WinControls.UI.RadButton btnRelayEditCurve;
		private Telerik.WinControls.UI.RadButton btnRelayAddEquation;
		private Telerik.WinControls.UI.RadButton btnRelayDelCurve;
		private Telerik.WinControls.UI.RadListControl lstRelayElements;
		private Telerik.WinControls.UI.RadLabel lblDevCurve;
		private Telerik.WinControls.UI.RadRadioButton radTDC;
		private Telerik.WinControls.UI.RadRadioButton radLDC;
		private System.Windows.Forms.Panel pnlCndctrDC;
		private System.Windows.Forms.TextBox txtConductorDC;
		private Telerik.WinControls.UI.RadButton btnCndctrEquation;
		private Telerik.WinControls.UI.RadLabel CndctrEquasion;
		private System.Windows.Forms.Panel pnlTXDC;
		private Telerik.WinControls.UI.RadButton btnTXDCDigitize;
		private Telerik.WinControls.UI.RadButton btnFuseMelt;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		public FrmProtectionRef()
			: base() {

			// Gives the form an empty collection until OnLoadData replaces it, so handlers have
			// something to clear or enumerate before data is loaded.
			mCurveElmts = new TCElementCollection();

			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			// The designer texts are replaced with resource strings here, after
			// InitializeComponent, because the controls exist only from that point.
			this.Text = BaseRes.ProtectionReferenceData;
			this.lblID.Text = BaseRes.ID;
			this.lblDescription.Text = BaseRes.DescriptionC;
			this.radFuse.Text = BaseRes.Fuse;
			this.radRelay.Text = BaseRes.Relay;
			this.radRecloser.Text = BaseRes.Recloser;
			this.btnFuseMelt.Text = BaseRes.MeltCurveBtn;
			this.btnFuseClear.Text = BaseRes.ClearCurveBtn;
			this.lblDevCurve.Text = BaseRes.DevCurveElmts;
			this.btnRelayAddEquation.Text = BaseRes.Equation;
			this.btnRelayAddDigitized.Text = BaseRes.Digitized;
			this.lblReclCurv.Text = BaseRes.RecloserCurvesC;
			this.tcDisplay.Title = BaseRes.TimeCurrentCurves;
			this.tcDisplay.XAxisTitle = BaseRes.CurrentAmpsPerMult;
			this.tcDisplay.YAxisTitle = BaseRes.TimeS;
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Managed components are released only when called through Dispose(); on the finalizer
			// path only the base cleanup runs.
			if( disposing )
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		protected override void CallHelp() {
            // Asks the manager to raise its help event with this form's help topic.
            mManager.RaiseHelpClicked(this, "Protection_Type_Reference_Data.htm");
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmProtectionRef));
            this.txtDescription = new Telerik.WinControls.UI.RadTextBox();
            this.lblDescription = new Telerik.WinControls.UI.RadLabel();
            this.lblIDVal = new Telerik.WinControls.UI.RadLabel();
            this.lblID = new Telerik.WinControls.UI.RadLabel();
            this.tcDisplay = new RENVAREN.Detailed.TimeCurrentGraph();
            this.radFuse = new Telerik.WinControls.UI.RadRadioButton();
            this.radRelay = new Telerik.WinControls.UI.RadRadioButton();
            this.radRecloser = new Telerik.WinControls.UI.RadRadioButton();
            this.pnlFuse = new System.Windows.Forms.Panel();
            this.btnFuseClear = new Telerik.WinControls.UI.RadButton();
            this.btnFuseMelt = new Telerik.WinControls.UI.RadButton();
            this.pnlRecloser = new System.Windows.Forms.Panel();
            this.btnRecloserAdd = new Telerik.WinControls.UI.RadButton();
            this.btnRecloserEdit = new Telerik.WinControls.UI.RadButton();
            this.btnRecloserDel = new Telerik.WinControls.UI.RadButton();
            this.lstRecloserCurves = new Telerik.WinControls.UI.RadListControl();
            this.lblReclCurv = new Telerik.WinControls.UI.RadLabel();
            this.pnlRelay = new System.Windows.Forms.Panel();
            this.btnRelayAddDigitized = new Telerik.WinControls.UI.RadButton();
            this.btnRelayEditCurve = new Telerik.WinControls.UI.RadButton();
            this.btnRelayAddEquation = new Telerik.WinControls.UI.RadButton();
            this.btnRelayDelCurve = new Telerik.WinControls.UI.RadButton();
            this.lstRelayElements = new Telerik.WinControls.UI.RadListControl();
            this.lblDevCurve = new Telerik.WinControls.UI.RadLabel();
            this.radTDC = new Telerik.WinControls.UI.RadRadioButton();
            this.radLDC = new Telerik.WinControls.UI.RadRadioButton();
            this.pnlCndctrDC = new System.Windows.Forms.Panel();
            this.txtConductorDC = new System.Windows.Forms.TextBox();
            this.btnCndctrEquation = new Telerik.WinControls.UI.RadButton();
            this.CndctrEquasion = new Telerik.WinControls.UI.RadLabel();
            this.pnlTXDC = new System.Windows.Forms.Panel();
            this.btnTXDCDigitize = new Telerik.WinControls.UI.RadButton();
            ((System.ComponentModel.ISupportInitialize)(this.txtDescription)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblDescription)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblIDVal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblID)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radFuse)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radRelay)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radRecloser)).BeginInit();
            this.pnlFuse.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnFuseClear)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnFuseMelt)).BeginInit();
            this.pnlRecloser.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnRecloserAdd)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnRecloserEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnRecloserDel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lstRecloserCurves)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblReclCurv)).BeginInit();
            this.pnlRelay.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnRelayAddDigitized)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnRelayEditCurve)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnRelayAddEquation)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnRelayDelCurve)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lstRelayElements)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblDevCurve)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radTDC)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLDC)).BeginInit();
            this.pnlCndctrDC.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnCndctrEquation)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CndctrEquasion)).BeginInit();
            this.pnlTXDC.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnTXDCDigitize)).BeginInit();
            this.SuspendLayout();
            // 
            // txtDescription
            // 
            this.txtDescription.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtDescription.Location = new System.Drawing.Point(88, 46);
            this.txtDescription.Name = "txtDescription";
            this.txtDescription.Size = new System.Drawing.Size(451, 20);
            this.txtDescription.TabIndex = 3;
            this.txtDescription.TabStop = false;
            this.txtDescription.Tag = "Description";
            // 
            // lblDescription
            // 
            this.lblDescription.Location = new System.Drawing.Point(16, 46);
            this.lblDescription.Name = "lblDescription";
            this.lblDescription.Size = new System.Drawing.Size(63, 18);
            this.lblDescription.TabIndex = 2;
            this.lblDescription.Tag = "";
            this.lblDescription.Text = "Description";
            // 
            // lblIDVal
            // 
            this.lblIDVal.Location = new System.Drawing.Point(61, 18);
            this.lblIDVal.Name = "lblIDVal";
            this.lblIDVal.Size = new System.Drawing.Size(11, 18);
            this.lblIDVal.TabIndex = 1;
            this.lblIDVal.Tag = "ID";
            this.lblIDVal.Text = "x";
            // 
            // lblID
            // 
            this.lblID.Location = new System.Drawing.Point(16, 18);
            this.lblID.Name = "lblID";
            this.lblID.Size = new System.Drawing.Size(20, 18);
            this.lblID.TabIndex = 0;
            this.lblID.Text = "ID:";
            // 
            // tcDisplay
            // 
            this.tcDisplay.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tcDisplay.AxisLabelFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.tcDisplay.AxisTitleFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tcDisplay.BackColor = System.Drawing.SystemColors.Window;
            this.tcDisplay.Location = new System.Drawing.Point(180, 92);
            this.tcDisplay.Name = "tcDisplay";
            this.tcDisplay.Size = new System.Drawing.Size(359, 426);
            this.tcDisplay.TabIndex = 8;
            this.tcDisplay.Title = "Time - Current Curves";
            this.tcDisplay.TitleFont = new System.Drawing.Font("Microsoft Sans Serif", 11.55F);
            this.tcDisplay.XAxisTitle = "Current (amps/multiple)";
            this.tcDisplay.YAxisTitle = "Time (sec)";
            // 
            // radFuse
            // 
            this.radFuse.Location = new System.Drawing.Point(16, 102);
            this.radFuse.Name = "radFuse";
            this.radFuse.Size = new System.Drawing.Size(43, 18);
            this.radFuse.TabIndex = 4;
            this.radFuse.Text = "Fuse";
            this.radFuse.ToggleStateChanged += new Telerik.WinControls.UI.StateChangedEventHandler(this.TypeRadioButton_ToggleStateChanged);
            // 
            // radRelay
            // 
            this.radRelay.Location = new System.Drawing.Point(16, 125);
            this.radRelay.Name = "radRelay";
            this.radRelay.Size = new System.Drawing.Size(47, 18);
            this.radRelay.TabIndex = 5;
            this.radRelay.Text = "Relay";
            this.radRelay.ToggleStateChanged += new Telerik.WinControls.UI.StateChangedEventHandler(this.TypeRadioButton_ToggleStateChanged);
            // 
            // radRecloser
            // 
            this.radRecloser.Location = new System.Drawing.Point(16, 148);
            this.radRecloser.Name = "radRecloser";
            this.radRecloser.Size = new System.Drawing.Size(62, 18);
            this.radRecloser.TabIndex = 6;
            this.radRecloser.Text = "Recloser";
            this.radRecloser.ToggleStateChanged += new Telerik.WinControls.UI.StateChangedEventHandler(this.TypeRadioButton_ToggleStateChanged);
            // 
            // pnlFuse
            // 
            this.pnlFuse.Controls.Add(this.btnFuseClear);
            this.pnlFuse.Controls.Add(this.btnFuseMelt);
            this.pnlFuse.Location = new System.Drawing.Point(14, 215);
            this.pnlFuse.Name = "pnlFuse";
            this.pnlFuse.Size = new System.Drawing.Size(102, 173);
            this.pnlFuse.TabIndex = 10;
            // 
            // btnFuseClear
            // 
            this.btnFuseClear.Location = new System.Drawing.Point(6, 66);
            this.btnFuseClear.Name = "btnFuseClear";
            this.btnFuseClear.Size = new System.Drawing.Size(88, 39);
            this.btnFuseClear.TabIndex = 3;
            this.btnFuseClear.Text = "Clear Curve...";
            this.btnFuseClear.Click += new System.EventHandler(this.btnFuseClear_Click);
            // 
            // btnFuseMelt
            // 
            this.btnFuseMelt.Location = new System.Drawing.Point(6, 19);
            this.btnFuseMelt.Name = "btnFuseMelt";
            this.btnFuseMelt.Size = new System.Drawing.Size(88, 40);
            this.btnFuseMelt.TabIndex = 2;
            this.btnFuseMelt.Text = "Melt Curve...";
            this.btnFuseMelt.Click += new System.EventHandler(this.btnFuseMelt_Click);
            // 
            // pnlRecloser
            // 
            this.pnlRecloser.Controls.Add(this.btnRecloserAdd);
            this.pnlRecloser.Controls.Add(this.btnRecloserEdit);
            this.pnlRecloser.Controls.Add(this.btnRecloserDel);
            this.pnlRecloser.Controls.Add(this.lstRecloserCurves);
            this.pnlRecloser.Controls.Add(this.lblReclCurv);
            this.pnlRecloser.Location = new System.Drawing.Point(11, 229);
            this.pnlRecloser.Name = "pnlRecloser";
            this.pnlRecloser.Size = new System.Drawing.Size(102, 231);
            this.pnlRecloser.TabIndex = 11;
            // 
            // btnRecloserAdd
            // 
            this.btnRecloserAdd.Image = ((System.Drawing.Image)(resources.GetObject("btnRecloserAdd.Image")));
            this.btnRecloserAdd.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnRecloserAdd.Location = new System.Drawing.Point(9, 167);
            this.btnRecloserAdd.Name = "btnRecloserAdd";
            this.btnRecloserAdd.Size = new System.Drawing.Size(25, 25);
            this.btnRecloserAdd.TabIndex = 8;
            this.btnRecloserAdd.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.btnRecloserAdd.Click += new System.EventHandler(this.btnRecloserAdd_Click);
            // 
            // btnRecloserEdit
            // 
            this.btnRecloserEdit.Enabled = false;
            this.btnRecloserEdit.Image = ((System.Drawing.Image)(resources.GetObject("btnRecloserEdit.Image")));
            this.btnRecloserEdit.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnRecloserEdit.Location = new System.Drawing.Point(41, 167);
            this.btnRecloserEdit.Name = "btnRecloserEdit";
            this.btnRecloserEdit.Size = new System.Drawing.Size(25, 25);
            this.btnRecloserEdit.TabIndex = 9;
            this.btnRecloserEdit.Click += new System.EventHandler(this.btnRecloserEdit_Click);
            // 
            // btnRecloserDel
            // 
            this.btnRecloserDel.Enabled = false;
            this.btnRecloserDel.Image = ((System.Drawing.Image)(resources.GetObject("btnRecloserDel.Image")));
            this.btnRecloserDel.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnRecloserDel.Location = new System.Drawing.Point(72, 167);
            this.btnRecloserDel.Name = "btnRecloserDel";
            this.btnRecloserDel.Size = new System.Drawing.Size(25, 25);
            this.btnRecloserDel.TabIndex = 10;
            this.btnRecloserDel.Click += new System.EventHandler(this.btnRecloserDel_Click);
            // 
            // lstRecloserCurves
            // 
            this.lstRecloserCurves.Location = new System.Drawing.Point(9, 47);
            this.lstRecloserCurves.Name = "lstRecloserCurves";
            // 
            // 
            // 
            this.lstRecloserCurves.RootElement.StretchVertically = true;
            this.lstRecloserCurves.Size = new System.Drawing.Size(88, 108);
            this.lstRecloserCurves.TabIndex = 7;
            this.lstRecloserCurves.SelectedIndexChanged += new Telerik.WinControls.UI.Data.PositionChangedEventHandler(this.lstRecloserCurves_SelectedIndexChanged);
            this.lstRecloserCurves.DoubleClick += new System.EventHandler(this.lstRecloserCurves_DoubleClick);
            // 
            // lblReclCurv
            // 
            this.lblReclCurv.Location = new System.Drawing.Point(11, 10);
            this.lblReclCurv.Name = "lblReclCurv";
            this.lblReclCurv.Size = new System.Drawing.Size(87, 18);
            this.lblReclCurv.TabIndex = 6;
            this.lblReclCurv.Text = "Recloser Curves:";
            // 
            // pnlRelay
            // 
            this.pnlRelay.Controls.Add(this.btnRelayAddDigitized);
            this.pnlRelay.Controls.Add(this.btnRelayEditCurve);
            this.pnlRelay.Controls.Add(this.btnRelayAddEquation);
            this.pnlRelay.Controls.Add(this.btnRelayDelCurve);
            this.pnlRelay.Controls.Add(this.lstRelayElements);
            this.pnlRelay.Controls.Add(this.lblDevCurve);
            this.pnlRelay.Location = new System.Drawing.Point(14, 214);
            this.pnlRelay.Name = "pnlRelay";
            this.pnlRelay.Size = new System.Drawing.Size(102, 314);
            this.pnlRelay.TabIndex = 11;
            // 
            // btnRelayAddDigitized
            // 
            this.btnRelayAddDigitized.Image = ((System.Drawing.Image)(resources.GetObject("btnRelayAddDigitized.Image")));
            this.btnRelayAddDigitized.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnRelayAddDigitized.Location = new System.Drawing.Point(12, 202);
            this.btnRelayAddDigitized.Name = "btnRelayAddDigitized";
            this.btnRelayAddDigitized.Size = new System.Drawing.Size(77, 30);
            this.btnRelayAddDigitized.TabIndex = 9;
            this.btnRelayAddDigitized.Text = "Digitized";
            this.btnRelayAddDigitized.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnRelayAddDigitized.Click += new System.EventHandler(this.btnRelayAddDigitized_Click);
            // 
            // btnRelayEditCurve
            // 
            this.btnRelayEditCurve.Enabled = false;
            this.btnRelayEditCurve.Image = ((System.Drawing.Image)(resources.GetObject("btnRelayEditCurve.Image")));
            this.btnRelayEditCurve.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnRelayEditCurve.Location = new System.Drawing.Point(12, 238);
            this.btnRelayEditCurve.Name = "btnRelayEditCurve";
            this.btnRelayEditCurve.Size = new System.Drawing.Size(25, 25);
            this.btnRelayEditCurve.TabIndex = 10;
            this.btnRelayEditCurve.Click += new System.EventHandler(this.btnRelayEditCurve_Click);
            // 
            // btnRelayAddEquation
            // 
            this.btnRelayAddEquation.Image = ((System.Drawing.Image)(resources.GetObject("btnRelayAddEquation.Image")));
            this.btnRelayAddEquation.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnRelayAddEquation.Location = new System.Drawing.Point(12, 165);
            this.btnRelayAddEquation.Name = "btnRelayAddEquation";
            this.btnRelayAddEquation.Size = new System.Drawing.Size(77, 30);
            this.btnRelayAddEquation.TabIndex = 8;
            this.btnRelayAddEquation.Text = "Equation";
            this.btnRelayAddEquation.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnRelayAddEquation.Click += new System.EventHandler(this.btnRelayAddEquation_Click);
            // 
            // btnRelayDelCurve
            // 
            this.btnRelayDelCurve.Enabled = false;
            this.btnRelayDelCurve.Image = ((System.Drawing.Image)(resources.GetObject("btnRelayDelCurve.Image")));
            this.btnRelayDelCurve.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnRelayDelCurve.Location = new System.Drawing.Point(12, 269);
            this.btnRelayDelCurve.Name = "btnRelayDelCurve";
            this.btnRelayDelCurve.Size = new System.Drawing.Size(25, 25);
            this.btnRelayDelCurve.TabIndex = 11;
            this.btnRelayDelCurve.Click += new System.EventHandler(this.btnRelayDelCurve_Click);
            // 
            // lstRelayElements
            // 
            this.lstRelayElements.Location = new System.Drawing.Point(7, 45);
            this.lstRelayElements.Name = "lstRelayElements";
            // 
            // 
            // 
            this.lstRelayElements.RootElement.StretchVertically = true;
            this.lstRelayElements.Size = new System.Drawing.Size(88, 108);
            this.lstRelayElements.TabIndex = 7;
            this.lstRelayElements.SelectedIndexChanged += new Telerik.WinControls.UI.Data.PositionChangedEventHandler(this.lstRelayElements_SelectedIndexChanged);
            this.lstRelayElements.DoubleClick += new System.EventHandler(this.lstRelayElements_DoubleClick);
            // 
            // lblDevCurve
            // 
            this.lblDevCurve.AutoSize = false;
            this.lblDevCurve.Location = new System.Drawing.Point(7, 8);
            this.lblDevCurve.Name = "lblDevCurve";
            this.lblDevCurve.Size = new System.Drawing.Size(88, 37);
            this.lblDevCurve.TabIndex = 6;
            this.lblDevCurve.Text = "Device Curve Elements:";
            // 
            // radTDC
            // 
            this.radTDC.Location = new System.Drawing.Point(16, 171);
            this.radTDC.Name = "radTDC";
            this.radTDC.Size = new System.Drawing.Size(158, 18);
            this.radTDC.TabIndex = 7;
            this.radTDC.Text = "Transformer Damage Curve";
            this.radTDC.ToggleStateChanged += new Telerik.WinControls.UI.StateChangedEventHandler(this.TypeRadioButton_ToggleStateChanged);
            // 
            // radLDC
            // 
            this.radLDC.Location = new System.Drawing.Point(16, 194);
            this.radLDC.Name = "radLDC";
            this.radLDC.Size = new System.Drawing.Size(150, 18);
            this.radLDC.TabIndex = 8;
            this.radLDC.Text = "Conductor Damage Curve";
            this.radLDC.ToggleStateChanged += new Telerik.WinControls.UI.StateChangedEventHandler(this.TypeRadioButton_ToggleStateChanged);
            // 
            // pnlCndctrDC
            // 
            this.pnlCndctrDC.Controls.Add(this.txtConductorDC);
            this.pnlCndctrDC.Controls.Add(this.btnCndctrEquation);
            this.pnlCndctrDC.Controls.Add(this.CndctrEquasion);
            this.pnlCndctrDC.Location = new System.Drawing.Point(14, 215);
            this.pnlCndctrDC.Name = "pnlCndctrDC";
            this.pnlCndctrDC.Size = new System.Drawing.Size(152, 245);
            this.pnlCndctrDC.TabIndex = 12;
            // 
            // txtConductorDC
            // 
            this.txtConductorDC.Enabled = false;
            this.txtConductorDC.Location = new System.Drawing.Point(9, 28);
            this.txtConductorDC.Multiline = true;
            this.txtConductorDC.Name = "txtConductorDC";
            this.txtConductorDC.Size = new System.Drawing.Size(127, 102);
            this.txtConductorDC.TabIndex = 9;
            // 
            // btnCndctrEquation
            // 
            this.btnCndctrEquation.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnCndctrEquation.Location = new System.Drawing.Point(8, 136);
            this.btnCndctrEquation.Name = "btnCndctrEquation";
            this.btnCndctrEquation.Size = new System.Drawing.Size(77, 30);
            this.btnCndctrEquation.TabIndex = 8;
            this.btnCndctrEquation.Text = "Equation";
            this.btnCndctrEquation.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnCndctrEquation.Click += new System.EventHandler(this.btnCndctrEquation_Click);
            // 
            // CndctrEquasion
            // 
            this.CndctrEquasion.AutoSize = false;
            this.CndctrEquasion.Location = new System.Drawing.Point(7, 10);
            this.CndctrEquasion.Name = "CndctrEquasion";
            this.CndctrEquasion.Size = new System.Drawing.Size(88, 25);
            this.CndctrEquasion.TabIndex = 6;
            this.CndctrEquasion.Text = "Curve:";
            // 
            // pnlTXDC
            // 
            this.pnlTXDC.Controls.Add(this.btnTXDCDigitize);
            this.pnlTXDC.Location = new System.Drawing.Point(14, 212);
            this.pnlTXDC.Name = "pnlTXDC";
            this.pnlTXDC.Size = new System.Drawing.Size(160, 194);
            this.pnlTXDC.TabIndex = 13;
            // 
            // btnTXDCDigitize
            // 
            this.btnTXDCDigitize.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnTXDCDigitize.Location = new System.Drawing.Point(6, 22);
            this.btnTXDCDigitize.Name = "btnTXDCDigitize";
            this.btnTXDCDigitize.Size = new System.Drawing.Size(88, 40);
            this.btnTXDCDigitize.TabIndex = 8;
            this.btnTXDCDigitize.Text = "Digitize";
            this.btnTXDCDigitize.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnTXDCDigitize.Click += new System.EventHandler(this.btnTXDCDigitize_Click);
            // 
            // FrmProtectionRef
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 15);
            this.ClientSize = new System.Drawing.Size(553, 576);
            this.Controls.Add(this.pnlTXDC);
            this.Controls.Add(this.pnlCndctrDC);
            this.Controls.Add(this.radLDC);
            this.Controls.Add(this.radTDC);
            this.Controls.Add(this.pnlRelay);
            this.Controls.Add(this.pnlRecloser);
            this.Controls.Add(this.pnlFuse);
            this.Controls.Add(this.radRecloser);
            this.Controls.Add(this.radRelay);
            this.Controls.Add(this.radFuse);
            this.Controls.Add(this.tcDisplay);
            this.Controls.Add(this.txtDescription);
            this.Controls.Add(this.lblDescription);
            this.Controls.Add(this.lblIDVal);
            this.Controls.Add(this.lblID);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Sizable;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MinimumSize = new System.Drawing.Size(350, 404);
            this.Name = "FrmProtectionRef";
            this.RootElement.ApplyShapeToControl = true;
            this.ShowIcon = false;
            this.Text = "Protection Reference Data";
            this.Controls.SetChildIndex(this.lblID, 0);
            this.Controls.SetChildIndex(this.lblIDVal, 0);
            this.Controls.SetChildIndex(this.lblDescription, 0);
            this.Controls.SetChildIndex(this.txtDescription, 0);
            this.Controls.SetChildIndex(this.tcDisplay, 0);
            this.Controls.SetChildIndex(this.radFuse, 0);
            this.Controls.SetChildIndex(this.radRelay, 0);
            this.Controls.SetChildIndex(this.radRecloser, 0);
            this.Controls.SetChildIndex(this.pnlFuse, 0);
            this.Controls.SetChildIndex(this.pnlRecloser, 0);
            this.Controls.SetChildIndex(this.pnlRelay, 0);
            this.Controls.SetChildIndex(this.radTDC, 0);
            this.Controls.SetChildIndex(this.radLDC, 0);
            this.Controls.SetChildIndex(this.pnlCndctrDC, 0);
            this.Controls.SetChildIndex(this.pnlTXDC, 0);
            ((System.ComponentModel.ISupportInitialize)(this.txtDescription)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblDescription)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblIDVal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblID)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radFuse)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radRelay)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radRecloser)).EndInit();
            this.pnlFuse.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.btnFuseClear)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnFuseMelt)).EndInit();
            this.pnlRecloser.ResumeLayout(false);
            this.pnlRecloser.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnRecloserAdd)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnRecloserEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnRecloserDel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lstRecloserCurves)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblReclCurv)).EndInit();
            this.pnlRelay.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.btnRelayAddDigitized)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnRelayEditCurve)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnRelayAddEquation)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnRelayDelCurve)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lstRelayElements)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblDevCurve)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radTDC)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLDC)).EndInit();
            this.pnlCndctrDC.ResumeLayout(false);
            this.pnlCndctrDC.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnCndctrEquation)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CndctrEquasion)).EndInit();
            this.pnlTXDC.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.btnTXDCDigitize)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion

		#region - Settings Methods -

		/// <summary>
		/// Recurses into children before disabling the control itself, so every nested control ends
		/// up with its own Enabled set to false.
		/// </summary>
		private void DisableControls(Control con) {
			foreach (Control c in con.Controls) {
				DisableControls(c);
			}
			con.Enabled = false;
		}

		#endregion

		#region - Base Override Methods -

		protected override void OnLoadData() {
			// System references are read-only: all controls are disabled, then the form alone is
			// re-enabled so the window stays usable while each child remains disabled.
			if (((Reference)mObject).IsSystemRef) {
				DisableControls(this);
				Enabled = true;
			}

			base.OnLoadData();

			// Only three panels are hidden here; UpdateUI sets the visibility of all five once the
			// type is known.
			this.pnlFuse.Visible = false;
			this.pnlRelay.Visible = false;
			this.pnlRecloser.Visible = false;

			// Any type other than the four tested falls through to the transformer damage button.
			mType = (ProtectionType) GetNewValue("Type");
			if (mType == ProtectionType.Fuse)
				this.radFuse.IsChecked = true;
			else if (mType == ProtectionType.Relay)
				this.radRelay.IsChecked = true;
			else if (mType == ProtectionType.Recloser)
				this.radRecloser.IsChecked = true;
			else if (mType == ProtectionType.ConductorDamage)
				this.radLDC.IsChecked = true;
			else this.radTDC.IsChecked = true;

			// This must run after the radio button is checked, because checking it fires
			// TypeRadioButton_ToggleStateChanged, whose InitData clears the current collection;
			// loading first would wipe the stored elements. For an empty stored collection, only
			// Fuse and TransformerDamage get default elements.
			mCurveElmts = GetNewValue("CurveElements") as TCElementCollection;
			if (mCurveElmts.Count == 0)
				InitData();

			UpdateUI();
		}

		protected override void OnSaveData() {
			// Both values are stored before base.OnSaveData runs.
			SetNewValue("CurveElements", mCurveElmts);
			SetNewValue("Type", mType);

			base.OnSaveData();
		}

		#endregion

		#region - Event Handlers -

		/// <summary>
		/// The toggle event fires for the button being switched off as well as the one switched on;
		/// Off events return early so the work runs once per switch.
		/// </summary>
		private void TypeRadioButton_ToggleStateChanged(object sender, StateChangedEventArgs args) {
			if(args.ToggleState == Telerik.WinControls.Enumerations.ToggleState.Off)
				return;
            if (this.radFuse.IsChecked)
                mType = ProtectionType.Fuse;
            else if (this.radRelay.IsChecked)
                mType = ProtectionType.Relay;
            else if (this.radRecloser.IsChecked)
                mType = ProtectionType.Recloser;
			else if (this.radLDC.IsChecked)
				mType = ProtectionType.ConductorDamage;
			else 
				mType = ProtectionType.TransformerDamage;

			// Switching type discards every existing element and seeds the defaults for the new
			// type.
			InitData();
            UpdateUI();
		}

		/// <summary>
		/// Fuse gets one UpperLower element with two empty curves, which btnFuseMelt_Click and
		/// btnFuseClear_Click use as Curves[0] and Curves[1]. TransformerDamage gets one UpperLower
		/// element with one curve for btnTXDCDigitize_Click. Relay, Recloser and ConductorDamage
		/// stay empty until elements are added from their panels.
		/// </summary>
		private void InitData() {
			mCurveElmts.Clear();

			if (mType == ProtectionType.Fuse) {
				mCurveElmts.Add(new TCElement());
				mCurveElmts[0].Name = "Fuse";
				mCurveElmts[0].Type = TCElementType.UpperLower;
				mCurveElmts[0].Curves.Add(new TCCurve());
				mCurveElmts[0].Curves.Add(new TCCurve());
			}

			if (mType == ProtectionType.TransformerDamage) {
				mCurveElmts.Add(new TCElement());
				mCurveElmts[0].Name = "Transformer Damage Curve";
				mCurveElmts[0].Type = TCElementType.UpperLower;
				mCurveElmts[0].Curves.Add(new TCCurve());
			}
		}

		private void UpdateUI() {
			// Exactly one panel is visible for each of the five types.
			this.pnlFuse.Visible = (mType == ProtectionType.Fuse);
            this.pnlRelay.Visible = (mType == ProtectionType.Relay);
			this.pnlCndctrDC.Visible = (mType == ProtectionType.ConductorDamage);
            this.pnlRecloser.Visible = (mType == ProtectionType.Recloser);
            this.pnlTXDC.Visible = (mType == ProtectionType.TransformerDamage);

			if (mType == ProtectionType.Relay) {
				// The list is rebuilt from the collection, and the previous selection is restored
				// by element reference; a removed element no longer matches, so nothing is
				// reselected.
				TCElement old = this.lstRelayElements.SelectedValue as TCElement;
                this.lstRelayElements.Items.Clear();
                foreach (TCElement elmt in mCurveElmts)
					this.lstRelayElements.Items.Add(new RadListDataItem(elmt.ToString(), elmt));
				this.lstRelayElements.SelectedValue = old;
			}

			if (mType == ProtectionType.Recloser) {
				TCElement old = this.lstRecloserCurves.SelectedValue as TCElement;
				this.lstRecloserCurves.Items.Clear();
				foreach (TCElement elmt in mCurveElmts)
					this.lstRecloserCurves.Items.Add(new RadListDataItem(elmt.ToString(), elmt));
				this.lstRecloserCurves.SelectedValue = old;
			}

			// The equation is shown only when there is exactly one element with exactly one curve;
			// with zero elements, before any equation is entered, the box is blank.
			if (mType == ProtectionType.ConductorDamage)
				this.txtConductorDC.Text = (mCurveElmts.Count == 1 && mCurveElmts[0].Curves.Count == 1) ? mCurveElmts[0].Curves[0].Equation : "";

			UpdateGraph();
		}

		/// <summary>
		/// Rebuilds every graph shape on each call. An active element gets a red pen of width 3
		/// with a dark hatch over the graph background, and an inactive one a black pen of width 2
		/// with a light hatch on transparent.
		/// </summary>
		private void UpdateGraph() {
			Pen blackPen = new Pen(Color.Black, 2);
			Pen redPen = new Pen(Color.Red, 3);
			Brush hachBlack = new System.Drawing.Drawing2D.HatchBrush(System.Drawing.Drawing2D.HatchStyle.LightUpwardDiagonal, Color.Black, Color.Transparent);
			Brush hachRed = new System.Drawing.Drawing2D.HatchBrush(System.Drawing.Drawing2D.HatchStyle.DarkUpwardDiagonal, Color.Red, this.tcDisplay.BackColor);

			bool isActive;
			Pen curPen;
			Brush curBrush;

			int i = 0;
			this.tcDisplay.Shapes.Clear();
			foreach (TCElement elmt in mCurveElmts) {
				// Fuse and transformer damage elements are always highlighted; for the other cases
				// the element is highlighted when it equals the list selection compared against
				// it.
				switch (mType) {
					case ProtectionType.Fuse: isActive = true; break;
					case ProtectionType.Relay: isActive = (elmt == this.lstRelayElements.SelectedValue); break;
					case ProtectionType.Recloser: isActive = (elmt == this.lstRecloserCurves.SelectedValue); break;
					case ProtectionType.ConductorDamage: isActive = (elmt == this.lstRecloserCurves.SelectedValue); break;
					case ProtectionType.TransformerDamage: isActive = true; break;
					default: isActive = false; break;
				}

				curPen = (isActive ? redPen : blackPen);
				curBrush = (isActive ? hachRed : hachBlack);
				// The shape index i advances once per shape. For example, relay elements A
				// (EquationSet) and B (DiscreteSet) produce shapes 0 and 1 for A at its minimum
				// and maximum time dial, and 2 and 3 for B. UpperLower and Single elements add one
				// shape, passing 0.
				switch (elmt.Type) {
					case TCElementType.UpperLower: case TCElementType.Single:
						this.tcDisplay.Shapes.Add(new TCGShape(i++, elmt, 0, curPen, curBrush));
						break;
                    case TCElementType.EquationSet: case TCElementType.DiscreteSet:
						this.tcDisplay.Shapes.Add(new TCGShape(i++, elmt, elmt.TimeDial.Minimum, curPen, curBrush));
						this.tcDisplay.Shapes.Add(new TCGShape(i++, elmt, elmt.TimeDial.Maximum, curPen, curBrush));
						break;
				}
			}

			// Rescales the axes to the new shapes before repainting.
			this.tcDisplay.AutoScale(true);
			this.tcDisplay.Refresh();
		}

		/// <summary>
		/// Edits the melt curve, Curves[0] of the element seeded by InitData, in place; the graph
		/// is redrawn whatever the dialog returns.
		/// </summary>
		private void btnFuseMelt_Click(object sender, System.EventArgs e) {
			// setup and display the dialog
			FrmPointCurve frm = new FrmPointCurve();
			frm.ShowDialog(this, mCurveElmts[0].Curves[0], null, mManager);

			// update the view
			UpdateGraph();
		}

		private void btnFuseClear_Click(object sender, System.EventArgs e) {
			// Same as the melt button but edits Curves[1].
			FrmPointCurve frm = new FrmPointCurve();
			frm.ShowDialog(this, mCurveElmts[0].Curves[1], null, mManager);

			UpdateGraph();
		}

		/// <summary>
		/// The new EquationSet element joins the collection only when the dialog returns OK; a
		/// cancelled element is dropped.
		/// </summary>
		private void btnRelayAddEquation_Click(object sender, System.EventArgs e) {
			FrmEquationElmt frm = new FrmEquationElmt();
			TCElement elmt = new TCElement();
			elmt.Type = TCElementType.EquationSet;

			if (frm.ShowDialog(this, elmt, mManager) == DialogResult.OK) {
				mCurveElmts.Add(elmt);
				UpdateUI();
			}
		}

		/// <summary>
		/// Same flow as the equation button, but builds a DiscreteSet element with the point-set
		/// dialog.
		/// </summary>
		private void btnRelayAddDigitized_Click(object sender, System.EventArgs e) {
			FrmPointSetElmt frm = new FrmPointSetElmt();
			TCElement elmt = new TCElement();
			elmt.Type = TCElementType.DiscreteSet;

			if (frm.ShowDialog(this, elmt, mManager) == DialogResult.OK) {
				mCurveElmts.Add(elmt);
				UpdateUI();
			}
		}

		/// <summary>
		/// Chooses the dialog by element type; other element types open no dialog. The list's
		/// double-click also calls this with null arguments.
		/// </summary>
		private void btnRelayEditCurve_Click(object sender, System.EventArgs e) {
			if (this.lstRelayElements.SelectedItem == null)	return;

			TCElement elmt = this.lstRelayElements.SelectedValue as TCElement;
			if (elmt.Type == TCElementType.EquationSet) {
				FrmEquationElmt frm = new FrmEquationElmt();
				if (frm.ShowDialog(this, elmt, mManager) == DialogResult.OK)
					UpdateUI();
			}
			if (elmt.Type == TCElementType.DiscreteSet) {
				FrmPointSetElmt frm = new FrmPointSetElmt();
				if (frm.ShowDialog(this, elmt, mManager) == DialogResult.OK)
					UpdateUI();
			}
		}

		private void btnRelayDelCurve_Click(object sender, System.EventArgs e) {
			if (this.lstRelayElements.SelectedItem == null)	return;

			// Removes the element by reference; UpdateUI then rebuilds the list and graph.
			this.mCurveElmts.Remove(this.lstRelayElements.SelectedValue as TCElement);
			UpdateUI();
		}
		 
		private void lstRelayElements_SelectedIndexChanged(object sender, Telerik.WinControls.UI.Data.PositionChangedEventArgs e) {
			// Redraws so the newly selected element is highlighted, and allows edit and delete
			// only while an item is selected.
			UpdateGraph();

			this.btnRelayEditCurve.Enabled = (this.lstRelayElements.SelectedItem != null);
			this.btnRelayDelCurve.Enabled = (this.lstRelayElements.SelectedItem != null);
		}

		private void lstRelayElements_DoubleClick(object sender, EventArgs e) {
			btnRelayEditCurve_Click(null, null);
		}

		private void lstRecloserCurves_SelectedIndexChanged(object sender, Telerik.WinControls.UI.Data.PositionChangedEventArgs e) {
			UpdateGraph();

			this.btnRecloserEdit.Enabled = (this.lstRecloserCurves.SelectedItem != null);
			this.btnRecloserDel.Enabled = (this.lstRecloserCurves.SelectedItem != null);
		}

		private void lstRecloserCurves_DoubleClick(object sender, EventArgs e) {
			btnRecloserEdit_Click(null, null);
		}

		private void btnRecloserAdd_Click(object sender, System.EventArgs e) {
			FrmPointCurve frmPointDlg = new FrmPointCurve();
			// The new curve's name starts as the resource default. On OK it is wrapped in a Single
			// element named from the dialog.
			frmPointDlg.CurveName = BaseRes.Name;
			TCCurve curve = new TCCurve();

			if (frmPointDlg.ShowDialog(this, curve, null, mManager) == DialogResult.OK) {
				TCElement elmt = new TCElement();
				elmt.Type = TCElementType.Single;
				elmt.Curves.Add(curve);
				elmt.Name = frmPointDlg.CurveName;
				mCurveElmts.Add(elmt);

				UpdateUI();
			}
		}

		/// <summary>
		/// Edits the element's first curve in place; the element name is taken from the dialog only
		/// on OK.
		/// </summary>
		private void btnRecloserEdit_Click(object sender, System.EventArgs e) {
			if (this.lstRecloserCurves.SelectedItem == null)	return;

			TCElement elmt = this.lstRecloserCurves.SelectedValue as TCElement;
			FrmPointCurve frmPointDlg = new FrmPointCurve();
			frmPointDlg.CurveName = elmt.Name;

            if (frmPointDlg.ShowDialog(this, elmt.Curves[0], null, mManager) == DialogResult.OK) {
				elmt.Name = frmPointDlg.CurveName;
                UpdateUI();
            }
		}

		private void btnRecloserDel_Click(object sender, System.EventArgs e) {
			if (this.lstRecloserCurves.SelectedItem == null)	return;

			this.mCurveElmts.Remove(this.lstRecloserCurves.SelectedValue as TCElement);
			UpdateUI();
		}

		/// <summary>
		/// With exactly one element, that element is edited. With none, a new EquationSet element
		/// is edited and added only on OK. Any exception is shown as a message box instead of
		/// propagating.
		/// </summary>
		private void btnCndctrEquation_Click(object sender, System.EventArgs e) {
			try {
				TCElement elmt = new TCElement() { Type = TCElementType.EquationSet };

				if (this.mCurveElmts.Count == 1)
					elmt = this.mCurveElmts[0];

				FrmConductorDCEquationElmt frmCndctrDCEqtnDlg = new FrmConductorDCEquationElmt(true);

				if (frmCndctrDCEqtnDlg.ShowDialog(this, elmt, mManager) == DialogResult.OK) {
					if (this.mCurveElmts.Count == 0)
						this.mCurveElmts.Add(elmt);
					UpdateUI();
				}
			} catch (Exception ex) {
				MessageBox.Show(ex.Message);
			}
		}

		private void btnTXDCDigitize_Click(object sender, System.EventArgs e) {
            // Edits Curves[0] of the transformer damage element seeded by InitData, then redraws
            // the graph.
            FrmTransformerDCPointCurve frm = new FrmTransformerDCPointCurve(false);
			frm.ShowDialog(this, mCurveElmts[0].Curves[0], null, mManager);
			UpdateGraph();
		}
		#endregion
	}
}
