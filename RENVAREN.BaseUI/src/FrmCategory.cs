/*
 * Edits a load category's three season-and-week collections: load curves, optional load component
 * sets and load characteristics. OnLoadData reads each collection with GetNewValue and hands it to
 * an Update method. That method clones it into the matching m-field and rebuilds a year-coverage
 * control, a drop-down and a graph or list view, all keyed by the same position i. Add, edit and
 * delete buttons change the m-field through mManager.EditObject and then rebuild. Coverage and
 * drop-down selections drive each other, and OnSaveData writes the three working copies back.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using RENVAREN.Detailed;
using Telerik.WinControls.UI;

namespace RENVAREN.BaseUI
{
	/// <summary>
	/// Edit category data.
	/// </summary>
	internal class FrmCategory : RENVAREN.BaseUI.FrmBaseEdit
	{
		private Telerik.WinControls.UI.RadTextBox txtDescription;
		private Telerik.WinControls.UI.RadLabel label8;
		private Telerik.WinControls.UI.RadLabel lblIDVal;
		private Telerik.WinControls.UI.RadLabel lblID;
		private Telerik.WinControls.UI.RadGroupBox grpCurves;
		private Telerik.WinControls.UI.RadGroupBox grpCharacteristics;
		private Telerik.WinControls.UI.RadGroupBox grpComponents;
		private YearCoverage ycCurves;
		private GraphControl grCurves;
		private YearCoverage ycChars;
		private System.Windows.Forms.ListView lvChars;
		private Telerik.WinControls.UI.RadButton btnAddComp;
		private Telerik.WinControls.UI.RadButton btnDelComp;
		private GraphControl grComps;
		private YearCoverage ycComps;
		private Telerik.WinControls.UI.RadButton btnAddCurve;
		private Telerik.WinControls.UI.RadButton btnDelCurve;
		private Telerik.WinControls.UI.RadButton btnAddChar;
		private Telerik.WinControls.UI.RadButton btnDelChar;
		private Telerik.WinControls.UI.RadDropDownList cmbCurves;
		private Telerik.WinControls.UI.RadDropDownList cmbComps;
		private Telerik.WinControls.UI.RadDropDownList cmbChars;
		private ColumnHeader chPeriod;
		private ColumnHeader chPV;
		private ColumnHeader chQV;
		private ColumnHeader chPF;
		private ColumnHeader chMotor;
		private ColumnHeader chReen;
		private Telerik.WinControls.UI.RadButton btnEditCurve;
		private Telerik.WinControls.UI.RadButton btnEditComp;
		private Telerik.WinControls.UI.RadButton btnEditChar;
		
		/// <summary>
		/// Palette shared by all three sections; set i gets mColors[i % 12], so the thirteenth set
		/// (i = 12) reuses Red.
		/// </summary>
		private System.Drawing.Color[] mColors;
		/// <summary>
		/// Working copy of the curves, replaced by a fresh clone on every UpdateCurves call and
		/// written back only in OnSaveData.
		/// </summary>
		private RENVAREN.Detailed.CurveInfoSetCollection mCurves;
		private RENVAREN.Detailed.ComponentInfoSetCollection mComps;
		private System.Windows.Forms.ToolTip toolTip;
		/// <summary>
		/// Working copy of the characteristics, kept the same way as mCurves.
		/// </summary>
		private RENVAREN.Detailed.CharacteristicsInfoSetCollection mChars;
		private System.ComponentModel.IContainer components = null;

		public FrmCategory()
		{
			InitializeComponent();
			mColors = new Color[] { 
									  Color.Red, 
									  Color.Blue, 
									  Color.Green, 
									  Color.Yellow,
									  Color.Cyan,
									  Color.Magenta,
									  Color.Pink,
									  Color.LightBlue,
									  Color.LightGreen,
									  Color.Brown,
									  Color.Firebrick,
									  Color.Aqua
								  };
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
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

		/// <summary>
		/// Passes this form's help topic name to the manager, which raises the help event.
		/// </summary>
		protected override void CallHelp()
		{
			this.mManager.RaiseHelpClicked(this,"Load_Category_Reference_Data_D.htm");
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmCategory));
			this.txtDescription = new Telerik.WinControls.UI.RadTextBox();
			
			this.label8 = new Telerik.WinControls.UI.RadLabel();
			
			this.lblIDVal = new Telerik.WinControls.UI.RadLabel();
			this.lblID = new Telerik.WinControls.UI.RadLabel();
			this.grpCurves = new Telerik.WinControls.UI.RadGroupBox();
			this.btnEditCurve = new Telerik.WinControls.UI.RadButton();
			this.cmbCurves = new Telerik.WinControls.UI.RadDropDownList();
			this.btnAddCurve = new Telerik.WinControls.UI.RadButton();
			this.btnDelCurve = new Telerik.WinControls.UI.RadButton();
			this.ycCurves = new RENVAREN.BaseUI.YearCoverage();
			this.grCurves = new RENVAREN.BaseUI.GraphControl();
			this.grpCharacteristics = new Telerik.WinControls.UI.RadGroupBox();
			this.btnEditChar = new Telerik.WinControls.UI.RadButton();
			this.cmbChars = new Telerik.WinControls.UI.RadDropDownList();
			this.btnAddChar = new Telerik.WinControls.UI.RadButton();
			this.btnDelChar = new Telerik.WinControls.UI.RadButton();
			this.ycChars = new RENVAREN.BaseUI.YearCoverage();
			this.lvChars = new System.Windows.Forms.ListView();
			this.chPeriod = new System.Windows.Forms.ColumnHeader();
			this.chPV = new System.Windows.Forms.ColumnHeader();
			this.chQV = new System.Windows.Forms.ColumnHeader();
			this.chPF = new System.Windows.Forms.ColumnHeader();
			this.chMotor = new System.Windows.Forms.ColumnHeader();
			this.chReen = new System.Windows.Forms.ColumnHeader();
			this.grpComponents = new Telerik.WinControls.UI.RadGroupBox();
			this.btnEditComp = new Telerik.WinControls.UI.RadButton();
			this.cmbComps = new Telerik.WinControls.UI.RadDropDownList();
			this.btnAddComp = new Telerik.WinControls.UI.RadButton();
			this.btnDelComp = new Telerik.WinControls.UI.RadButton();
			this.grComps = new RENVAREN.BaseUI.GraphControl();
			this.ycComps = new RENVAREN.BaseUI.YearCoverage();
			this.toolTip = new System.Windows.Forms.ToolTip(this.components);
			((System.ComponentModel.ISupportInitialize)(this.txtDescription)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.label8)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lblIDVal)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lblID)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.grpCurves)).BeginInit();
			this.grpCurves.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.btnEditCurve)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.cmbCurves)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.btnAddCurve)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.btnDelCurve)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.grpCharacteristics)).BeginInit();
			this.grpCharacteristics.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.btnEditChar)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.cmbChars)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.btnAddChar)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.btnDelChar)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.grpComponents)).BeginInit();
			this.grpComponents.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.btnEditComp)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.cmbComps)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.btnAddComp)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.btnDelComp)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
			this.SuspendLayout();
			// 
			// txtDescription
			// 
			this.txtDescription.Location = new System.Drawing.Point(89, 43);
			this.txtDescription.Name = "txtDescription";
			this.txtDescription.Size = new Size(306, 20);
			this.txtDescription.TabIndex = 4;
			this.txtDescription.TabStop = false;
			this.txtDescription.Tag = "Description";
			// 
			// label8
			// 
			this.label8.Location = new System.Drawing.Point(13, 43);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(66, 18);
			this.label8.TabIndex = 3;
			this.label8.Tag = "";
			this.label8.Text = "Description:";
			this.label8.TextAlignment = System.Drawing.ContentAlignment.TopRight;
			// 
			// lblIDVal
			// 
			this.lblIDVal.Location = new System.Drawing.Point(89, 15);
			this.lblIDVal.Name = "lblIDVal";
			this.lblIDVal.Size = new System.Drawing.Size(11, 18);
			this.lblIDVal.TabIndex = 2;
			this.lblIDVal.Tag = "ID";
			this.lblIDVal.Text = "x";
			// 
			// lblID
			// 
			this.lblID.Location = new System.Drawing.Point(40, 15);
			this.lblID.Name = "lblID";
			this.lblID.Size = new System.Drawing.Size(39, 18);
			this.lblID.TabIndex = 1;
			this.lblID.Text = RENVAREN.Util.BuildConstants.IDLabel + ":";
			this.lblID.TextAlignment = System.Drawing.ContentAlignment.TopRight;
			// 
			// grpCurves
			// 
			this.grpCurves.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
			this.grpCurves.Controls.Add(this.btnEditCurve);
			this.grpCurves.Controls.Add(this.cmbCurves);
			this.grpCurves.Controls.Add(this.btnAddCurve);
			this.grpCurves.Controls.Add(this.btnDelCurve);
			this.grpCurves.Controls.Add(this.ycCurves);
			this.grpCurves.Controls.Add(this.grCurves);
			this.grpCurves.HeaderText = "Load Curves";
			this.grpCurves.Location = new System.Drawing.Point(13, 80);
			this.grpCurves.Name = "grpCurves";
			this.grpCurves.RootElement.Padding = new Padding(2, 18, 2, 2);
			this.grpCurves.Size = new System.Drawing.Size(568, 166);
			this.grpCurves.TabIndex = 5;
			this.grpCurves.TabStop = false;
			this.grpCurves.Text = "Load Curves";
			// 
			// btnEditCurve
			// 
			this.btnEditCurve.Enabled = false;
			this.btnEditCurve.Image = ((System.Drawing.Image)(resources.GetObject("btnEditCurve.Image")));
			this.btnEditCurve.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
			this.btnEditCurve.Location = new System.Drawing.Point(530, 18);
			this.btnEditCurve.Name = "btnEditCurve";
			this.btnEditCurve.Size = new System.Drawing.Size(26, 30);
			this.btnEditCurve.TabIndex = 4;
			this.toolTip.SetToolTip(this.btnEditCurve, "Edit");
			this.btnEditCurve.Click += new System.EventHandler(this.btnEditCurve_Click);
			// 
			// cmbCurves
			// 
			this.cmbCurves.DropDownStyle = Telerik.WinControls.RadDropDownStyle.DropDownList;
			this.cmbCurves.Location = new System.Drawing.Point(336, 21);
			this.cmbCurves.Name = "cmbCurves";
			this.cmbCurves.Size = new System.Drawing.Size(118, 20);
			this.cmbCurves.TabIndex = 1;
			this.cmbCurves.SelectedIndexChanged += new Telerik.WinControls.UI.Data.PositionChangedEventHandler(this.cmbCurves_SelectedIndexChanged);
			// 
			// btnAddCurve
			// 
			this.btnAddCurve.Image = ((System.Drawing.Image)(resources.GetObject("btnAddCurve.Image")));
			this.btnAddCurve.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
			this.btnAddCurve.Location = new System.Drawing.Point(466, 18);
			this.btnAddCurve.Name = "btnAddCurve";
			this.btnAddCurve.Size = new System.Drawing.Size(26, 30);
			this.btnAddCurve.TabIndex = 2;
			this.toolTip.SetToolTip(this.btnAddCurve, "Add");
			this.btnAddCurve.Click += new System.EventHandler(this.btnAddCurve_Click);
			// 
			// btnDelCurve
			// 
			this.btnDelCurve.Enabled = false;
			this.btnDelCurve.Image = ((System.Drawing.Image)(resources.GetObject("btnDelCurve.Image")));
			this.btnDelCurve.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
			this.btnDelCurve.Location = new System.Drawing.Point(498, 18);
			this.btnDelCurve.Name = "btnDelCurve";
			this.btnDelCurve.Size = new System.Drawing.Size(26, 30);
			this.btnDelCurve.TabIndex = 3;
			this.toolTip.SetToolTip(this.btnDelCurve, "Delete");
			this.btnDelCurve.Click += new System.EventHandler(this.btnDelCurve_Click);
			// 
			// ycCurves
			// 
			this.ycCurves.DayTextLength = 1;
			this.ycCurves.HorizontalMonth = true;
			this.ycCurves.Location = new System.Drawing.Point(332, 53);
			this.ycCurves.MonthTextLength = 1;
			this.ycCurves.Name = "ycCurves";
			this.ycCurves.SelectedItem = null;
			
			this.ycCurves.ShowDays = true;
			this.ycCurves.Size = new System.Drawing.Size(224, 109);
			this.ycCurves.TabIndex = 5;
			this.toolTip.SetToolTip(this.ycCurves, "Year coverage. Double-click a block to edit");
			this.ycCurves.SelectionChanged += new System.EventHandler(this.ycCurves_SelectionChanged);
			this.ycCurves.DoubleClick += new System.EventHandler(this.ycCurves_DoubleClick);
			// 
			// grCurves
			// 
			this.grCurves.ActiveCurve = null;
			this.grCurves.BackgroundColor1 = System.Drawing.SystemColors.Window;
			this.grCurves.BackgroundColor2 = System.Drawing.Color.Azure;
			this.grCurves.BackgroundIsGradient = false;
			this.grCurves.Location = new System.Drawing.Point(8, 18);
			this.grCurves.Maximum = 1F;
			this.grCurves.Minimum = 0F;
			this.grCurves.Name = "grCurves";
			this.grCurves.SelectedBar = -1;
			this.grCurves.ShowAxis = true;
			this.grCurves.Size = new System.Drawing.Size(320, 139);
			this.grCurves.TabIndex = 0;
			// 
			// grpCharacteristics
			// 
			this.grpCharacteristics.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
			this.grpCharacteristics.Controls.Add(this.btnEditChar);
			this.grpCharacteristics.Controls.Add(this.cmbChars);
			this.grpCharacteristics.Controls.Add(this.btnAddChar);
			this.grpCharacteristics.Controls.Add(this.btnDelChar);
			this.grpCharacteristics.Controls.Add(this.ycChars);
			this.grpCharacteristics.Controls.Add(this.lvChars);
			this.grpCharacteristics.HeaderText = "Load Characteristics";
			this.grpCharacteristics.Location = new System.Drawing.Point(13, 430);
			this.grpCharacteristics.Name = "grpCharacteristics";
			this.grpCharacteristics.RootElement.Padding = new Padding(2, 18, 2, 2);
			this.grpCharacteristics.Size = new System.Drawing.Size(568, 167);
			this.grpCharacteristics.TabIndex = 7;
			this.grpCharacteristics.TabStop = false;
			this.grpCharacteristics.Text = "Load Characteristics";
			// 
			// btnEditChar
			// 
			this.btnEditChar.Enabled = false;
			this.btnEditChar.Image = ((System.Drawing.Image)(resources.GetObject("btnEditChar.Image")));
			this.btnEditChar.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
			this.btnEditChar.Location = new System.Drawing.Point(530, 18);
			this.btnEditChar.Name = "btnEditChar";
			this.btnEditChar.Size = new System.Drawing.Size(26, 30);
			this.btnEditChar.TabIndex = 4;
			this.toolTip.SetToolTip(this.btnEditChar, "Edit");
			this.btnEditChar.Click += new System.EventHandler(this.btnEditChar_Click);
			// 
			// cmbChars
			// 
			this.cmbChars.DropDownStyle = Telerik.WinControls.RadDropDownStyle.DropDownList;
			this.cmbChars.Location = new System.Drawing.Point(336, 21);
			this.cmbChars.Name = "cmbChars";
			this.cmbChars.Size = new System.Drawing.Size(118, 20);
			this.cmbChars.TabIndex = 1;
			this.cmbChars.SelectedIndexChanged += new Telerik.WinControls.UI.Data.PositionChangedEventHandler(this.cmbChars_SelectedIndexChanged);
			// 
			// btnAddChar
			// 
			this.btnAddChar.Image = ((System.Drawing.Image)(resources.GetObject("btnAddChar.Image")));
			this.btnAddChar.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
			this.btnAddChar.Location = new System.Drawing.Point(466, 18);
			this.btnAddChar.Name = "btnAddChar";
			this.btnAddChar.Size = new System.Drawing.Size(26, 30);
			this.btnAddChar.TabIndex = 2;
			this.toolTip.SetToolTip(this.btnAddChar, "Add");
			this.btnAddChar.Click += new System.EventHandler(this.btnAddChar_Click);
			// 
			// btnDelChar
			// 
			this.btnDelChar.Enabled = false;
			this.btnDelChar.Image = ((System.Drawing.Image)(resources.GetObject("btnDelChar.Image")));
			this.btnDelChar.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
			this.btnDelChar.Location = new System.Drawing.Point(498, 18);
			this.btnDelChar.Name = "btnDelChar";
			this.btnDelChar.Size = new System.Drawing.Size(26, 30);
			this.btnDelChar.TabIndex = 3;
			this.toolTip.SetToolTip(this.btnDelChar, "Delete");
			this.btnDelChar.Click += new System.EventHandler(this.btnDelChar_Click);
			// 
			// ycChars
			// 
			this.ycChars.DayTextLength = 1;
			this.ycChars.HorizontalMonth = true;
			this.ycChars.Location = new System.Drawing.Point(332, 53);
			this.ycChars.MonthTextLength = 1;
			this.ycChars.Name = "ycChars";
			this.ycChars.SelectedItem = null;
			
			this.ycChars.ShowDays = true;
			this.ycChars.Size = new System.Drawing.Size(224, 109);
			this.ycChars.TabIndex = 5;
			this.toolTip.SetToolTip(this.ycChars, "Year coverage. Double-click a block to edit");
			this.ycChars.SelectionChanged += new System.EventHandler(this.ycChars_SelectionChanged);
			this.ycChars.DoubleClick += new System.EventHandler(this.ycChars_DoubleClick);
			// 
			// lvChars
			// 
			this.lvChars.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
																					  this.chPeriod,
																					  this.chPV,
																					  this.chQV,
																					  this.chPF,
																					  this.chMotor,
																					  this.chReen});
			this.lvChars.FullRowSelect = true;
			this.lvChars.Location = new System.Drawing.Point(8, 18);
			this.lvChars.MultiSelect = false;
			this.lvChars.Name = "lvChars";
			this.lvChars.Size = new System.Drawing.Size(320, 139);
			this.lvChars.TabIndex = 0;
			this.lvChars.UseCompatibleStateImageBehavior = false;
			this.lvChars.View = System.Windows.Forms.View.Details;
			this.lvChars.ItemActivate += new System.EventHandler(this.lvChars_ItemActivate);
			this.lvChars.SelectedIndexChanged += new System.EventHandler(this.lvChars_SelectedIndexChanged);
			// 
			// chPeriod
			// 
			this.chPeriod.Text = "Period";
			this.chPeriod.Width = 95;
			// 
			// chPV
			// 
			this.chPV.Text = "PV";
			this.chPV.Width = 44;
			// 
			// chQV
			// 
			this.chQV.Text = "QV";
			this.chQV.Width = 43;
			// 
			// chPF
			// 
			this.chPF.Text = "PF";
			this.chPF.Width = 38;
			// 
			// chMotor
			// 
			this.chMotor.Text = "Motor";
			this.chMotor.Width = 41;
			// 
			// chReen
			// 
			this.chReen.Text = "Re-energize";
			this.chReen.Width = 54;
			// 
			// grpComponents
			// 
			this.grpComponents.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
			this.grpComponents.Controls.Add(this.btnEditComp);
			this.grpComponents.Controls.Add(this.cmbComps);
			this.grpComponents.Controls.Add(this.btnAddComp);
			this.grpComponents.Controls.Add(this.btnDelComp);
			this.grpComponents.Controls.Add(this.grComps);
			this.grpComponents.Controls.Add(this.ycComps);
			this.grpComponents.HeaderText = "Load Components (Optional)";
			this.grpComponents.Location = new System.Drawing.Point(13, 255);
			this.grpComponents.Name = "grpComponents";
			this.grpComponents.RootElement.Padding = new System.Windows.Forms.Padding(2, 18, 2, 2);
			this.grpComponents.Size = new System.Drawing.Size(568, 166);
			this.grpComponents.TabIndex = 6;
			this.grpComponents.TabStop = false;
			this.grpComponents.Text = "Load Components (Optional)";
			// 
			// btnEditComp
			// 
			this.btnEditComp.Enabled = false;
			this.btnEditComp.Image = ((System.Drawing.Image)(resources.GetObject("btnEditComp.Image")));
			this.btnEditComp.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
			this.btnEditComp.Location = new System.Drawing.Point(530, 18);
			this.btnEditComp.Name = "btnEditComp";
			this.btnEditComp.Size = new System.Drawing.Size(26, 30);
			this.btnEditComp.TabIndex = 4;
			this.toolTip.SetToolTip(this.btnEditComp, "Edit");
			this.btnEditComp.Click += new System.EventHandler(this.btnEditComp_Click);
			// 
			// cmbComps
			// 
			this.cmbComps.DropDownStyle = Telerik.WinControls.RadDropDownStyle.DropDownList;
			this.cmbComps.Location = new System.Drawing.Point(336, 21);
			this.cmbComps.Name = "cmbComps";
			this.cmbComps.Size = new System.Drawing.Size(118, 20);
			this.cmbComps.TabIndex = 1;
			this.cmbComps.SelectedIndexChanged += new Telerik.WinControls.UI.Data.PositionChangedEventHandler(this.cmbComps_SelectedIndexChanged);
			// 
			// btnAddComp
			// 
			this.btnAddComp.Image = ((System.Drawing.Image)(resources.GetObject("btnAddComp.Image")));
			this.btnAddComp.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
			this.btnAddComp.Location = new System.Drawing.Point(466, 18);
			this.btnAddComp.Name = "btnAddComp";
			this.btnAddComp.Size = new System.Drawing.Size(26, 30);
			this.btnAddComp.TabIndex = 2;
			this.toolTip.SetToolTip(this.btnAddComp, "Add");
			this.btnAddComp.Click += new System.EventHandler(this.btnAddComp_Click);
			// 
			// btnDelComp
			// 
			this.btnDelComp.Enabled = false;
			this.btnDelComp.Image = ((System.Drawing.Image)(resources.GetObject("btnDelComp.Image")));
			this.btnDelComp.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
			this.btnDelComp.Location = new System.Drawing.Point(498, 18);
			this.btnDelComp.Name = "btnDelComp";
			this.btnDelComp.Size = new System.Drawing.Size(26, 30);
			this.btnDelComp.TabIndex = 3;
			this.toolTip.SetToolTip(this.btnDelComp, "Delete");
			this.btnDelComp.Click += new System.EventHandler(this.btnDelComp_Click);
			// 
			// grComps
			// 
			this.grComps.ActiveCurve = null;
			this.grComps.BackgroundColor1 = System.Drawing.SystemColors.Window;
			this.grComps.BackgroundColor2 = System.Drawing.Color.Azure;
			this.grComps.BackgroundIsGradient = false;
			this.grComps.Location = new System.Drawing.Point(8, 18);
			this.grComps.Maximum = 1F;
			this.grComps.Minimum = 0F;
			this.grComps.Name = "grComps";
			this.grComps.SelectedBar = -1;
			this.grComps.ShowAxis = true;
			this.grComps.Size = new System.Drawing.Size(320, 139);
			this.grComps.TabIndex = 0;
			// 
			// ycComps
			// 
			this.ycComps.DayTextLength = 1;
			this.ycComps.HorizontalMonth = true;
			this.ycComps.Location = new System.Drawing.Point(332, 53);
			this.ycComps.MonthTextLength = 1;
			this.ycComps.Name = "ycComps";
			this.ycComps.SelectedItem = null;
			
			this.ycComps.ShowDays = true;
			this.ycComps.Size = new System.Drawing.Size(224, 109);
			this.ycComps.TabIndex = 5;
			this.toolTip.SetToolTip(this.ycComps, "Year coverage. Double-click a block to edit");
			this.ycComps.SelectionChanged += new System.EventHandler(this.ycComps_SelectionChanged);
			this.ycComps.DoubleClick += new System.EventHandler(this.ycComps_DoubleClick);
			// 
			// FrmCategory
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 15);
			this.ClientSize = new System.Drawing.Size(593, 655);
			this.Controls.Add(this.grpComponents);
			this.Controls.Add(this.grpCharacteristics);
			this.Controls.Add(this.grpCurves);
			this.Controls.Add(this.txtDescription);
			this.Controls.Add(this.label8);
			this.Controls.Add(this.lblIDVal);
			this.Controls.Add(this.lblID);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "FrmCategory";
			this.RootElement.ApplyShapeToControl = true;
			this.Text = "Load Category Data";
			this.Controls.SetChildIndex(this.lblID, 0);
			this.Controls.SetChildIndex(this.lblIDVal, 0);
			this.Controls.SetChildIndex(this.label8, 0);
			this.Controls.SetChildIndex(this.txtDescription, 0);
			this.Controls.SetChildIndex(this.grpCurves, 0);
			this.Controls.SetChildIndex(this.grpCharacteristics, 0);
			this.Controls.SetChildIndex(this.grpComponents, 0);
			((System.ComponentModel.ISupportInitialize)(this.txtDescription)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.label8)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lblIDVal)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lblID)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.grpCurves)).EndInit();
			this.grpCurves.ResumeLayout(false);
			this.grpCurves.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.btnEditCurve)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.cmbCurves)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.btnAddCurve)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.btnDelCurve)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.grpCharacteristics)).EndInit();
			this.grpCharacteristics.ResumeLayout(false);
			this.grpCharacteristics.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.btnEditChar)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.cmbChars)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.btnAddChar)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.btnDelChar)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.grpComponents)).EndInit();
			this.grpComponents.ResumeLayout(false);
			this.grpComponents.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.btnEditComp)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.cmbComps)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.btnAddComp)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.btnDelComp)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

		/// <summary>
		/// The base load runs first, then the three sections are filled from the values the base
		/// form holds.
		/// </summary>
		protected override void OnLoadData()
		{
			base.OnLoadData();
			InitCurves();
			InitComps();
			InitChars();
		}

		/// <summary>
		/// Only curves and characteristics must cover the whole year, because components are
		/// optional. The first failing check shows a warning, moves focus to that coverage control
		/// and stops validation.
		/// </summary>
		protected override bool OnValidate()
		{
			if (!base.OnValidate())
				return false;

			if (!ycCurves.FullYearCoverage())
			{
				String s = "You must define one or more Load Curves that cover the entire year";
				MessageBox.Show(this, s, "Edit Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				ycCurves.Focus();
				return false;
			}
			if (!ycChars.FullYearCoverage())
			{
				String s = "You must define one or more sets of Load Characteristics that cover the entire year";
				MessageBox.Show(this, s, "Edit Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				ycChars.Focus();
				return false;
			}
			return true;
		}

		/// <summary>
		/// Stores the edited clones under the same keys OnLoadData read, before the base save runs.
		/// </summary>
		protected override void OnSaveData()
		{
			SetNewValue("Curves", mCurves);
			SetNewValue("ComponentSets", mComps);
			SetNewValue("Characteristics", mChars);
			base.OnSaveData();
		}

		private void InitCurves()
		{
			CurveInfoSetCollection curves = GetNewValue("Curves") as CurveInfoSetCollection;
			UpdateCurves(curves);
		}

		private void InitComps()
		{
			ComponentInfoSetCollection comps = GetNewValue("ComponentSets") as ComponentInfoSetCollection;
			UpdateComps(comps);
		}

		private void InitChars()
		{
			CharacteristicsInfoSetCollection chars = GetNewValue("Characteristics") as CharacteristicsInfoSetCollection;
			UpdateChars(chars);
		}

		/// <summary>
		/// The combo index is used directly as the collection index. This works because the Update
		/// methods add combo items in collection order. The views are rebuilt only when the edit is
		/// accepted.
		/// </summary>
		private void btnEditCurve_Click(object sender, System.EventArgs e)
		{
			CurveInfoSet cis = mCurves[cmbCurves.SelectedIndex];
			if (mManager.EditObject(cis, null, false))
				UpdateCurves(mCurves);
		}

		/// <summary>
		/// Maps the selected coverage block back to a combo entry by comparing names of the form
		/// "Season, Week". If two sets share a name, the first one matches. The curve tagged with
		/// that combo item is then drawn as a bar at the bottom of the graph, and every other curve
		/// is drawn as a line.
		/// </summary>
		private void ycCurves_SelectionChanged(object sender, System.EventArgs e)
		{
			YearCoverage yc = sender as YearCoverage;
			if (yc.SelectedItem == null)
			{
				btnDelCurve.Enabled = false;
				btnEditCurve.Enabled = false;
			}
			else
			{
				int i = 0;
				foreach (RadListDataItem item in cmbCurves.Items)
				{
					if (item.Text.CompareTo(yc.SelectedItem.Name) == 0)
					{
						// Setting the index raises cmbCurves_SelectedIndexChanged. That handler
						// sees the coverage item is already selected and does nothing, so the two
						// handlers don't call each other in a loop.
						cmbCurves.SelectedIndex = i;
						break;
					}
					i ++;
				}

				Curve2D c = null;
				foreach (Curve2D cc in grCurves.Curves)
				{
					// Tags are the combo items assigned in UpdateCurves, so reference equality
					// finds the curve belonging to entry i.
					if (cc.Tag == cmbCurves.Items[i])
					{
						c = cc;
						break;
					}
				}
				c.CurveType = CurveType.Bar;
				grCurves.Curves.SendToBottom(c);
				for (int j = 0; j < grCurves.Curves.Count; j ++)
				{
					if (grCurves.Curves[j] != c)
						grCurves.Curves[j].CurveType = CurveType.Line;
				}
				
				btnDelCurve.Enabled = true;
				btnEditCurve.Enabled = true;
				grCurves.Refresh();
			}
		}

		/// <summary>
		/// A -1 index means the list is empty or nothing is selected. The equality check skips
		/// reselecting an item the coverage control already holds.
		/// </summary>
		private void cmbCurves_SelectedIndexChanged(object sender, Telerik.WinControls.UI.Data.PositionChangedEventArgs e)
		{
			int i = (sender as RadDropDownList).SelectedIndex;
			if ((i != -1) && (ycCurves.SelectedItem != ycCurves.Items[i]))
				ycCurves.SelectedItem = ycCurves.Items[i] as CoverageItem;
		}

		/// <summary>
		/// Removes the set at the combo's position, then rebuilds every view from the shortened
		/// copy.
		/// </summary>
		private void btnDelCurve_Click(object sender, System.EventArgs e)
		{
			mCurves.RemoveAt(cmbCurves.SelectedIndex);
			UpdateCurves(mCurves);
			if (mCurves.Count == 0)
			{
				btnEditCurve.Enabled = false;
				btnDelCurve.Enabled = false;
			}

		}

		/// <summary>
		/// Passes true to EditObject, where the edit handlers pass false. The new set is added only
		/// if the edit returns true.
		/// </summary>
		private void btnAddCurve_Click(object sender, System.EventArgs e)
		{
			CurveInfoSet ci = new CurveInfoSet();
			if (mManager.EditObject(ci, null, true))
			{
				mCurves.Add(ci);
				UpdateCurves(mCurves);
			}
		}

		/// <summary>
		/// Double-clicking a coverage block goes through the same path as the Edit button.
		/// </summary>
		private void ycCurves_DoubleClick(object sender, System.EventArgs e)
		{
			btnEditCurve.PerformClick();
		}

		private void cmbComps_SelectedIndexChanged(object sender, Telerik.WinControls.UI.Data.PositionChangedEventArgs e)
		{
			int i = (sender as RadDropDownList).SelectedIndex;
			if ((i != -1) && (ycComps.SelectedItem != ycComps.Items[i]))
				ycComps.SelectedItem = ycComps.Items[i] as CoverageItem;
		}

		/// <summary>
		/// Same name-based sync as the curves handler, but no graph highlight. It also writes the
		/// control's text to the console.
		/// </summary>
		private void ycComps_SelectionChanged(object sender, System.EventArgs e)
		{
			YearCoverage yc = sender as YearCoverage;
			System.Console.WriteLine(yc.ToString ());
			if (yc.SelectedItem == null)
			{
				btnDelComp.Enabled = false;
				btnEditComp.Enabled = false;
			}
			else
			{
				int i = 0;
				foreach (RadListDataItem item in cmbComps.Items)
				{
					if (item.Text.CompareTo(yc.SelectedItem.Name) == 0)
					{
						cmbComps.SelectedIndex = i;
						break;
					}
					i ++;
				}
				btnDelComp.Enabled = true;
				btnEditComp.Enabled = true;
			}
		}

		private void btnEditComp_Click(object sender, System.EventArgs e)
		{
			ComponentInfoSet cis = mComps[cmbComps.SelectedIndex];
			if (mManager.EditObject(cis, null, false))
			{
				UpdateComps(mComps);
				// Invalidate makes the component graph repaint after the rebuild.
				grComps.Invalidate();
			}
		}

		/// <summary>
		/// After removal the views are rebuilt, and both buttons are disabled once no sets remain.
		/// </summary>
		private void btnDelComp_Click(object sender, System.EventArgs e)
		{
			mComps.RemoveAt(cmbComps.SelectedIndex);
			UpdateComps(mComps);
			if (mComps.Count == 0)
			{
				btnEditComp.Enabled = false;
				btnDelComp.Enabled = false;
			}
			grComps.Invalidate();
		}

		/// <summary>
		/// Like btnAddCurve_Click, the set is added only when EditObject returns true.
		/// </summary>
		private void btnAddComp_Click(object sender, System.EventArgs e)
		{
			ComponentInfoSet ci = new ComponentInfoSet();
			if (mManager.EditObject(ci, null, true))
			{
				mComps.Add(ci);
				UpdateComps(mComps);
			}
		}

		private void ycComps_DoubleClick(object sender, System.EventArgs e)
		{
			btnEditComp.PerformClick();
		}

		private void btnEditChar_Click(object sender, System.EventArgs e)
		{
			CharacteristicsInfoSet cis = mChars[cmbChars.SelectedIndex];
			if (mManager.EditObject(cis, null, false))
				UpdateChars(mChars);
		}

		private void cmbChars_SelectedIndexChanged(object sender, Telerik.WinControls.UI.Data.PositionChangedEventArgs e)
		{
			int i = (sender as RadDropDownList).SelectedIndex;
			if ((i != -1) && (ycChars.SelectedItem != ycChars.Items[i]))
				ycChars.SelectedItem = ycChars.Items[i] as CoverageItem;
		}

		private void ycChars_SelectionChanged(object sender, System.EventArgs e)
		{
			YearCoverage yc = sender as YearCoverage;
			if (yc.SelectedItem == null)
			{
				btnDelChar.Enabled = false;
				btnEditChar.Enabled = false;
			}
			else
			{
				int i = 0;
				foreach (RadListDataItem item in cmbChars.Items)
				{
					if (item.Text.CompareTo(yc.SelectedItem.Name) == 0)
					{
						cmbChars.SelectedIndex = i;
						break;
					}
					i ++;
				}
				btnDelChar.Enabled = true;
				btnEditChar.Enabled = true;
			}
		}

		/// <summary>
		/// A list row index equals its combo index, since UpdateChars fills both in the same order.
		/// Selecting the combo entry then selects the coverage block, whose handler enables the
		/// buttons.
		/// </summary>
		private void lvChars_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if ((cmbChars.Items.Count > 0) && (lvChars.SelectedIndices.Count > 0))
				cmbChars.SelectedIndex = lvChars.SelectedIndices[0];
		}

		/// <summary>
		/// Activating a row (for example by double-clicking it) opens the selected set for editing.
		/// </summary>
		private void lvChars_ItemActivate(object sender, System.EventArgs e)
		{
			btnEditChar.PerformClick();
		}

		/// <summary>
		/// Same delete flow as for curves: remove at the combo index, rebuild, and disable the
		/// buttons when empty.
		/// </summary>
		private void btnDelChar_Click(object sender, System.EventArgs e)
		{
			mChars.RemoveAt(cmbChars.SelectedIndex);
			UpdateChars(mChars);
			if (mChars.Count == 0)
			{
				btnEditChar.Enabled = false;
				btnDelChar.Enabled = false;
			}
		}

		private void btnAddChar_Click(object sender, System.EventArgs e)
		{
			CharacteristicsInfoSet ci = new CharacteristicsInfoSet();
			if (mManager.EditObject(ci, null, true))
			{
				mChars.Add(ci);
				UpdateChars(mChars);
			}
		}

		private void ycChars_DoubleClick(object sender, System.EventArgs e)
		{
			btnEditChar.PerformClick();
		}

		/// <summary>
		/// Each set's RealCurve is cloned before Scale, so scaling never changes the stored curve.
		/// Every set adds one graph curve, one coverage item carrying its index i and color, and
		/// one combo item whose value is i. The loop reads the passed collection, while later
		/// handlers use the clone in mCurves.
		/// </summary>
		private void UpdateCurves(CurveInfoSetCollection curves)
		{
			mCurves = curves.Clone() as CurveInfoSetCollection;
			grCurves.Curves.Clear();
			ycCurves.Items.Clear();
			cmbCurves.Items.Clear();
			for (int i = 0; i < curves.Count; i ++)
			{
				String name = curves[i].Season.Description + ", " + curves[i].Week.Description;
				DailyCurve dcs = curves[i].RealCurve.Clone() as DailyCurve;
				dcs.Scale(curves[i].Scaling);
				Curve2D c = new Curve2D(dcs);
				c.CurveType = CurveType.Line;
				c.CurveColor1 = mColors[i % 12];
				grCurves.Curves.Add(c);
				ycCurves.Items.Add(new CoverageItem(curves[i].Season.Months, 
					curves[i].Week.Days, name, mColors[i % 12], i));
				cmbCurves.Items.Add(new RadListDataItem(name, i));
				// This tag is how ycCurves_SelectionChanged finds which graph curve belongs to a
				// combo entry.
				c.Tag = cmbCurves.Items[i];
			}
			this.Refresh();
		}

		/// <summary>
		/// The graph shows each scaled component curve in the set's color at alpha 64, plus their
		/// hourly sum at full color. For example, components with hour-5 values 0.2 and 0.3, scaled
		/// by 1 and 2, give a sum of 0.2 + 0.6 = 0.8.
		/// </summary>
		private void UpdateComps(ComponentInfoSetCollection comps)
		{
			mComps = comps.Clone() as ComponentInfoSetCollection;
			grComps.Curves.Clear();
			ycComps.Items.Clear();
			cmbComps.Items.Clear();
			for (int i = 0; i < comps.Count; i ++)
			{
				String name = comps[i].Season.Description + ", " + comps[i].Week.Description;
				DailyCurve dc = new DailyCurve(true, false);
				// Clears all 24 hourly values so the sum below starts from zero.
				for (int j = 0; j < 24; j ++)
					dc[j] = 0;
				for (int j = 0; j < comps[i].ComponentInfo.Count; j ++)
				{
					// The clone is scaled in place, so the component's own curve stays unchanged.
					DailyCurve xdc = comps[i].ComponentInfo[j].Component.Curve.Clone() as DailyCurve;
					for (int k = 0; k < 24; k ++)
					{
						xdc[k] *= comps[i].ComponentInfo[j].Scaling;
						dc[k] += xdc[k];
					}
					Curve2D c = new Curve2D(xdc);
					c.CurveType = CurveType.Line;
					c.CurveColor1 = Color.FromArgb(64, mColors[i % 12]);
					grComps.Curves.Add(c);
				}
				Curve2D cc = new Curve2D(dc);
				cc.CurveType = CurveType.Line;
				cc.CurveColor1 = mColors[i % 12];
				grComps.Curves.Add(cc);
				ycComps.Items.Add(new CoverageItem(comps[i].Season.Months, 
					comps[i].Week.Days, name, mColors[i % 12], i));
				cmbComps.Items.Add(new RadListDataItem(name, i));
			}
			this.Refresh();
		}

		/// <summary>
		/// Characteristics have no graph. Each set becomes one list row showing its factors, in the
		/// same order as the coverage items and combo entries.
		/// </summary>
		private void UpdateChars(CharacteristicsInfoSetCollection chars)
		{
			mChars = chars.Clone() as CharacteristicsInfoSetCollection;
			ycChars.Items.Clear();
			lvChars.Items.Clear();
			cmbChars.Items.Clear();
			for (int i = 0; i < chars.Count; i ++)
			{
				String name = chars[i].Season.Description + ", " + chars[i].Week.Description;
				lvChars.Items.Add(new ListViewItem(new String[] {
					name,
					chars[i].PV.ToString(),
					chars[i].QV.ToString(),
					chars[i].PowerFactor.ToString(),
					chars[i].MotorFactor.ToString(),
					chars[i].ReenergizationFactor.ToString()}));
				ycChars.Items.Add(new CoverageItem(chars[i].Season.Months, 
					chars[i].Week.Days, name, mColors[i % 12], i));
				cmbChars.Items.Add(new RadListDataItem(name, i));
			}
		}
	}
}
