/*
 * Edits a load element's connection, phasing, category, flags and list of seasonal load sets.
 * OnLoadData pulls the load-set collection and phasing from the edit buffer, infers
 * micro-generation from a negative summed loading, and fills the list view. The phasing combo, the
 * phase-to-phase toggle and the micro-generation checkbox can rewrite the loadings of those load
 * sets in place, then refresh the list. Add and Edit open FrmLoadSet modally, and Delete removes
 * the selected set. OnValidate rejects a second unmetered load on the node and load sets that
 * share a month, then defers to the base validation.
 */
using System;

namespace RENVAREN.BaseUI
{
	internal class FrmLoad : FrmBaseEdit
	{
		private Telerik.WinControls.UI.RadLabel label2;
		private Telerik.WinControls.UI.RadLabel lblID;
		private Telerik.WinControls.UI.RadLabel lblNodeID;
		private Telerik.WinControls.UI.RadLabel label4;
		private Telerik.WinControls.UI.RadLabel lblPhasing;
		private Telerik.WinControls.UI.RadDropDownList cmbPhasing;
		private Telerik.WinControls.UI.RadGroupBox grpBool;
		private RadioBool boolPhase;
		private Telerik.WinControls.UI.RadButton btnEditLoadSet;
		private Telerik.WinControls.UI.RadButton btnAddLoadSet;
		private Telerik.WinControls.UI.RadGroupBox grpLoadSet;
		private Telerik.WinControls.UI.RadButton btnDeleteLoadSet;
		private System.Windows.Forms.ListView lvLoadSet;
		private System.Windows.Forms.ColumnHeader clmnID;
		private System.Windows.Forms.ColumnHeader clmnLoadingA;
		private System.Windows.Forms.ColumnHeader clmnLoadingB;
		private System.Windows.Forms.ColumnHeader clmnLoadingC;
		private System.Windows.Forms.ColumnHeader clmnSeason;
		private System.Windows.Forms.ColumnHeader clmnLoadUnit;
		private System.Windows.Forms.ColumnHeader clmnScaling;
		private Telerik.WinControls.UI.RadLabel label3;
		private Telerik.WinControls.UI.RadDropDownList cmbCategory;
		private Telerik.WinControls.UI.RadCheckBox chkMicroGen;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// Collection read from the "Loads" buffer value; every handler mutates it and its LoadSet
		/// objects directly rather than a copy.
		/// </summary>
		private RENVAREN.Detailed.LoadSetCollection mLoadSets;
		/// <summary>
		/// Last phasing taken from the buffer or the combo; boolPhase_ValueChanged maps it to the
		/// combo value when the connection toggles.
		/// </summary>
		private Phasing mPhasing;
		private Telerik.WinControls.UI.RadCheckBox chkUnmetered;

		/// <summary>
		/// While true, PhasingChanged and chkMicroGen_CheckedChanged return at once, so events
		/// raised during setup cannot rewrite or negate the stored loadings.
		/// </summary>
		private bool mSuppressPhaseChange;

		public FrmLoad()
		{
			// Set before InitializeComponent because mLoadSets is still null here and handlers may
			// fire while controls are built; OnLoadData clears it at the end.
			mSuppressPhaseChange = true;
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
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

		protected override void CallHelp()
		{
			this.mManager.RaiseHelpClicked(this, "LoadElementDialog.htm");
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmLoad));
			this.label2 = new Telerik.WinControls.UI.RadLabel();
			this.lblID = new Telerik.WinControls.UI.RadLabel();
			this.lblNodeID = new Telerik.WinControls.UI.RadLabel();
			this.label4 = new Telerik.WinControls.UI.RadLabel();
			this.lblPhasing = new Telerik.WinControls.UI.RadLabel();
			this.cmbPhasing = new Telerik.WinControls.UI.RadDropDownList();
			this.boolPhase = new RENVAREN.BaseUI.RadioBool();
			this.grpBool = new Telerik.WinControls.UI.RadGroupBox();
			this.btnEditLoadSet = new Telerik.WinControls.UI.RadButton();
			this.btnAddLoadSet = new Telerik.WinControls.UI.RadButton();
			this.lvLoadSet = new System.Windows.Forms.ListView();
			this.clmnID = new System.Windows.Forms.ColumnHeader();
			this.clmnLoadingA = new System.Windows.Forms.ColumnHeader();
			this.clmnLoadingB = new System.Windows.Forms.ColumnHeader();
			this.clmnLoadingC = new System.Windows.Forms.ColumnHeader();
			this.clmnSeason = new System.Windows.Forms.ColumnHeader();
			this.clmnLoadUnit = new System.Windows.Forms.ColumnHeader();
			this.clmnScaling = new System.Windows.Forms.ColumnHeader();
			this.grpLoadSet = new Telerik.WinControls.UI.RadGroupBox();
			this.btnDeleteLoadSet = new Telerik.WinControls.UI.RadButton();
			this.label3 = new Telerik.WinControls.UI.RadLabel();
			this.cmbCategory = new Telerik.WinControls.UI.RadDropDownList();
			this.chkMicroGen = new Telerik.WinControls.UI.RadCheckBox();
			this.chkUnmetered = new Telerik.WinControls.UI.RadCheckBox();
			((System.ComponentModel.ISupportInitialize)(this.label2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lblID)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lblNodeID)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.label4)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lblPhasing)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.cmbPhasing)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.grpBool)).BeginInit();
			this.grpBool.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.btnEditLoadSet)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.btnAddLoadSet)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.grpLoadSet)).BeginInit();
			this.grpLoadSet.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.btnDeleteLoadSet)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.label3)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.cmbCategory)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.chkMicroGen)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.chkUnmetered)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
			this.SuspendLayout();
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(43, 12);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(20, 18);
			this.label2.TabIndex = 1;
			this.label2.Text = "ID:";
			this.label2.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// lblID
			// 
			this.lblID.Location = new System.Drawing.Point(88, 12);
			this.lblID.Name = "lblID";
			this.lblID.Size = new System.Drawing.Size(11, 18);
			this.lblID.TabIndex = 2;
			this.lblID.Tag = "ID";
			this.lblID.Text = "x";
			this.lblID.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblNodeID
			// 
			this.lblNodeID.Location = new System.Drawing.Point(88, 36);
			this.lblNodeID.Name = "lblNodeID";
			this.lblNodeID.Size = new System.Drawing.Size(11, 18);
			this.lblNodeID.TabIndex = 4;
			this.lblNodeID.Tag = "ParentNode";
			this.lblNodeID.Text = "x";
			// 
			// label4
			// 
			this.label4.Location = new System.Drawing.Point(12, 36);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(50, 18);
			this.label4.TabIndex = 3;
			this.label4.Text = "Node ID:";
			this.label4.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// lblPhasing
			// 
			this.lblPhasing.Location = new System.Drawing.Point(392, 24);
			this.lblPhasing.Name = "lblPhasing";
			this.lblPhasing.Size = new System.Drawing.Size(48, 18);
			this.lblPhasing.TabIndex = 5;
			this.lblPhasing.Tag = "";
			this.lblPhasing.Text = "Phasing:";
			this.lblPhasing.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// cmbPhasing
			// 
			this.cmbPhasing.DropDownStyle = Telerik.WinControls.RadDropDownStyle.DropDownList;
			this.cmbPhasing.Location = new System.Drawing.Point(443, 27);
			this.cmbPhasing.Name = "cmbPhasing";
			this.cmbPhasing.Size = new System.Drawing.Size(80, 20);
			this.cmbPhasing.TabIndex = 6;
			this.cmbPhasing.Tag = "PhElementValue";
			this.cmbPhasing.SelectedIndexChanged += new Telerik.WinControls.UI.Data.PositionChangedEventHandler(this.cmbPhasing_SelectedIndexChanged);
			// 
			// boolPhase
			// 
			this.boolPhase.Location = new System.Drawing.Point(8, 18);
			this.boolPhase.Name = "boolPhase";
			this.boolPhase.Size = new System.Drawing.Size(104, 56);
			this.boolPhase.TabIndex = 0;
			this.boolPhase.Tag = "IsPhaseToPhase";
			this.boolPhase.TextFalse = "Phase to neutral";
			this.boolPhase.TextTrue = "Phase to phase";
			this.boolPhase.Value = true;
			this.boolPhase.ValueChanged += new System.EventHandler(this.boolPhase_ValueChanged);
			// 
			// grpBool
			// 
			this.grpBool.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
			this.grpBool.Controls.Add(this.boolPhase);
			this.grpBool.HeaderText = "Load Connection";
			this.grpBool.Location = new System.Drawing.Point(217, 14);
			this.grpBool.Name = "grpBool";
			this.grpBool.RootElement.Padding = new System.Windows.Forms.Padding(2, 18, 2, 2);
			this.grpBool.Size = new System.Drawing.Size(120, 83);
			this.grpBool.TabIndex = 9;
			this.grpBool.TabStop = false;
			this.grpBool.Text = "Load Connection";
			// 
			// btnEditLoadSet
			// 
			this.btnEditLoadSet.Location = new System.Drawing.Point(494, 62);
			this.btnEditLoadSet.Name = "btnEditLoadSet";
			this.btnEditLoadSet.Size = new System.Drawing.Size(72, 28);
			this.btnEditLoadSet.TabIndex = 2;
			this.btnEditLoadSet.Text = "Edit...";
			this.btnEditLoadSet.Click += new System.EventHandler(this.btnEditLoadSet_Click);
			// 
			// btnAddLoadSet
			// 
			this.btnAddLoadSet.Location = new System.Drawing.Point(494, 25);
			this.btnAddLoadSet.Name = "btnAddLoadSet";
			this.btnAddLoadSet.Size = new System.Drawing.Size(72, 28);
			this.btnAddLoadSet.TabIndex = 1;
			this.btnAddLoadSet.Text = "Add...";
			this.btnAddLoadSet.Click += new System.EventHandler(this.btnAddLoadSet_Click);
			// 
			// lvLoadSet
			// 
			this.lvLoadSet.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.clmnID,
            this.clmnLoadingA,
            this.clmnLoadingB,
            this.clmnLoadingC,
            this.clmnSeason,
            this.clmnLoadUnit,
            this.clmnScaling});
			this.lvLoadSet.FullRowSelect = true;
			this.lvLoadSet.Location = new System.Drawing.Point(14, 25);
			this.lvLoadSet.Name = "lvLoadSet";
			this.lvLoadSet.Size = new System.Drawing.Size(466, 120);
			this.lvLoadSet.TabIndex = 0;
			this.lvLoadSet.UseCompatibleStateImageBehavior = false;
			this.lvLoadSet.View = System.Windows.Forms.View.Details;
			this.lvLoadSet.ItemActivate += new System.EventHandler(this.lvLoadSet_ItemActivate);
			// 
			// clmnID
			// 
			this.clmnID.Text = "ID";
			this.clmnID.Width = 35;
			// 
			// clmnLoadingA
			// 
			this.clmnLoadingA.Text = "Loading A";
			this.clmnLoadingA.Width = 67;
			// 
			// clmnLoadingB
			// 
			this.clmnLoadingB.Text = "Loading B";
			this.clmnLoadingB.Width = 67;
			// 
			// clmnLoadingC
			// 
			this.clmnLoadingC.Text = "Loading C";
			this.clmnLoadingC.Width = 68;
			// 
			// clmnSeason
			// 
			this.clmnSeason.Text = "Season";
			this.clmnSeason.Width = 71;
			// 
			// clmnLoadUnit
			// 
			this.clmnLoadUnit.Text = "Load Unit";
			this.clmnLoadUnit.Width = 70;
			// 
			// clmnScaling
			// 
			this.clmnScaling.Text = "Scaling Factor";
			this.clmnScaling.Width = 84;
			// 
			// grpLoadSet
			// 
			this.grpLoadSet.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
			this.grpLoadSet.Controls.Add(this.btnDeleteLoadSet);
			this.grpLoadSet.Controls.Add(this.lvLoadSet);
			this.grpLoadSet.Controls.Add(this.btnAddLoadSet);
			this.grpLoadSet.Controls.Add(this.btnEditLoadSet);
			this.grpLoadSet.HeaderText = "Load Set Info";
			this.grpLoadSet.Location = new System.Drawing.Point(8, 134);
			this.grpLoadSet.Name = "grpLoadSet";
			this.grpLoadSet.RootElement.Padding = new System.Windows.Forms.Padding(2, 18, 2, 2);
			this.grpLoadSet.Size = new System.Drawing.Size(583, 166);
			this.grpLoadSet.TabIndex = 10;
			this.grpLoadSet.TabStop = false;
			this.grpLoadSet.Text = "Load Set Info";
			// 
			// btnDeleteLoadSet
			// 
			this.btnDeleteLoadSet.Location = new System.Drawing.Point(494, 118);
			this.btnDeleteLoadSet.Name = "btnDeleteLoadSet";
			this.btnDeleteLoadSet.Size = new System.Drawing.Size(72, 27);
			this.btnDeleteLoadSet.TabIndex = 3;
			this.btnDeleteLoadSet.Text = "Delete";
			this.btnDeleteLoadSet.Click += new System.EventHandler(this.btnDeleteLoadSet_Click);
			// 
			// label3
			// 
			this.label3.Location = new System.Drawing.Point(354, 69);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(81, 18);
			this.label3.TabIndex = 7;
			this.label3.Text = "Load Category:";
			this.label3.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// cmbCategory
			// 
			this.cmbCategory.DropDownStyle = Telerik.WinControls.RadDropDownStyle.DropDownList;
			this.cmbCategory.Location = new System.Drawing.Point(443, 67);
			this.cmbCategory.Name = "cmbCategory";
			this.cmbCategory.Size = new System.Drawing.Size(149, 20);
			this.cmbCategory.TabIndex = 8;
			this.cmbCategory.Tag = "Category";
			// 
			// chkMicroGen
			// 
			this.chkMicroGen.CheckAlignment = System.Drawing.ContentAlignment.MiddleRight;
			this.chkMicroGen.Location = new System.Drawing.Point(281, 107);
			this.chkMicroGen.Name = "chkMicroGen";
			this.chkMicroGen.Size = new System.Drawing.Size(155, 18);
			this.chkMicroGen.TabIndex = 11;
			this.chkMicroGen.Tag = "IsMicroGeneration";
			this.chkMicroGen.Text = "Micro-Generation Element:";
			this.chkMicroGen.ToggleStateChanged += new Telerik.WinControls.UI.StateChangedEventHandler(this.chkMicroGen_CheckedChanged);
			// 
			// chkUnmetered
			// 
			this.chkUnmetered.CheckAlignment = System.Drawing.ContentAlignment.MiddleRight;
			this.chkUnmetered.Location = new System.Drawing.Point(464, 107);
			this.chkUnmetered.Name = "chkUnmetered";
			this.chkUnmetered.Size = new System.Drawing.Size(106, 18);
			this.chkUnmetered.TabIndex = 12;
			this.chkUnmetered.Tag = "IsUnmetered";
			this.chkUnmetered.Text = "Unmetered Load:";
			// 
			// FrmLoad
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 15);
			this.ClientSize = new System.Drawing.Size(602, 350);
			this.Controls.Add(this.chkUnmetered);
			this.Controls.Add(this.cmbCategory);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.grpLoadSet);
			this.Controls.Add(this.grpBool);
			this.Controls.Add(this.cmbPhasing);
			this.Controls.Add(this.lblPhasing);
			this.Controls.Add(this.label4);
			this.Controls.Add(this.lblNodeID);
			this.Controls.Add(this.lblID);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.chkMicroGen);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.IconScaling = Telerik.WinControls.Enumerations.ImageScaling.SizeToFit;
			this.Name = "FrmLoad";
			this.RootElement.ApplyShapeToControl = true;
			this.Text = "Load Data";
			this.Controls.SetChildIndex(this.chkMicroGen, 0);
			this.Controls.SetChildIndex(this.label2, 0);
			this.Controls.SetChildIndex(this.lblID, 0);
			this.Controls.SetChildIndex(this.lblNodeID, 0);
			this.Controls.SetChildIndex(this.label4, 0);
			this.Controls.SetChildIndex(this.lblPhasing, 0);
			this.Controls.SetChildIndex(this.cmbPhasing, 0);
			this.Controls.SetChildIndex(this.grpBool, 0);
			this.Controls.SetChildIndex(this.grpLoadSet, 0);
			this.Controls.SetChildIndex(this.label3, 0);
			this.Controls.SetChildIndex(this.cmbCategory, 0);
			this.Controls.SetChildIndex(this.chkUnmetered, 0);
			((System.ComponentModel.ISupportInitialize)(this.label2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lblID)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lblNodeID)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.label4)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lblPhasing)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.cmbPhasing)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.grpBool)).EndInit();
			this.grpBool.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.btnEditLoadSet)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.btnAddLoadSet)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.grpLoadSet)).EndInit();
			this.grpLoadSet.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.btnDeleteLoadSet)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.label3)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.cmbCategory)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.chkMicroGen)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.chkUnmetered)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion


		protected override void OnLoadData()
		{
			base.OnLoadData ();
      
			this.mLoadSets = this.GetNewValue("Loads") as RENVAREN.Detailed.LoadSetCollection;
            // The buffer value is unboxed to PhaseType first, then converted to Phasing.
            this.mPhasing = (Phasing)(PhaseType)this.GetNewValue("PhElementValue");
 
			Node n = (this.mObject as Load).ParentNode;
			// Loads on a subtransmission layer are forced to phase-to-phase and the toggle is
			// locked.
			bool isNegative = n.LayerRef.Type == LayerType.Subtransmission;
			if (isNegative)
			{
				boolPhase.Value = true;
				boolPhase.Enabled = false;
			}
			// Sums every phase of every set; a negative total ticks micro-generation, e.g. sets
			// A=-5 and A=2 give -3. Suppression is still on, so ticking here does not negate the
			// loadings.
			float tmpTotal = 0;
			foreach (RENVAREN.Detailed.LoadSet tmpLS in this.mLoadSets)
			{
				tmpTotal += tmpLS.Loading.A + tmpLS.Loading.B + tmpLS.Loading.C;
			}
			if (tmpTotal < 0 ) this.chkMicroGen.Checked = true;
			// Must follow the checkbox step, since the view multiplies loadings by -1 when
			// micro-generation is ticked.
			this.UpdateLoadSetView();
			// Called directly to set the column titles and combo selection. PhasingChanged still
			// returns early here because suppression is cleared only on the next line.
			this.boolPhase_ValueChanged(null, null);
			this.mSuppressPhaseChange = false;

			if (this.mManager != null && ((PowerSystem)this.mManager.System).SystemType == SystemType.Subtransmission && this.mManager.ReadOnly)
			{
				grpBool.Enabled=false;
				grpLoadSet.Enabled=false;
				chkMicroGen.Enabled=false;
				chkUnmetered.Enabled=false;
				cmbPhasing.Enabled=false;
				cmbCategory.Enabled=false;
			}
		}
		/// <summary>
		/// Rebuilds every row, numbered from 1. Selection is restored by matching each row's Tag
		/// against the previously selected LoadSet reference, and Edit and Delete are enabled only
		/// when at least one row exists.
		/// </summary>
		private void UpdateLoadSetView()
		{
			string[] items;
			int i = 1;
			RENVAREN.Detailed.LoadSet oldLS = lvLoadSet.SelectedItems.Count > 0 ? lvLoadSet.SelectedItems[0].Tag as RENVAREN.Detailed.LoadSet : null;
			float microSign = 1;
			if (chkMicroGen.Checked) microSign = -1;

			lvLoadSet.Items.Clear();
			foreach (RENVAREN.Detailed.LoadSet tmpLS in this.mLoadSets)
			{
				// Displayed loadings are sign-flipped when micro-generation is ticked, so a stored
				// -4 shows as 4.
				items = new string[] { i.ToString(), (microSign * tmpLS.LoadingA).ToString(), (microSign * tmpLS.LoadingB).ToString(), (microSign * tmpLS.LoadingC).ToString(), tmpLS.Season.Description, tmpLS.LoadUnit.ToString(), tmpLS.Scaling.ToString() };
				System.Windows.Forms.ListViewItem item = new System.Windows.Forms.ListViewItem(items);
				item.Tag = tmpLS;
				lvLoadSet.Items.Add(item);
				item.Selected = (item.Tag == oldLS);
				i++;
			}
			btnEditLoadSet.Enabled = lvLoadSet.Items.Count > 0;
			btnDeleteLoadSet.Enabled = lvLoadSet.Items.Count > 0;
		}

		private void btnEditLoadSet_Click(object sender, System.EventArgs e)
		{
			if (lvLoadSet.SelectedItems.Count == 0) return;
			RENVAREN.Detailed.LoadSet ls = lvLoadSet.SelectedItems[0].Tag as RENVAREN.Detailed.LoadSet;
			// FrmLoadSet gets the set itself, so its changes land in place and OK only needs a
			// refresh.
			FrmLoadSet frm = new FrmLoadSet(this.mManager, ls, (Phasing)(PhaseType)cmbPhasing.SelectedValue, boolPhase.Value, this.chkMicroGen.Checked);
			if (frm.ShowDialog(this) == System.Windows.Forms.DialogResult.OK) this.UpdateLoadSetView();
		}

		private void btnAddLoadSet_Click(object sender, System.EventArgs e)
		{
			// The new set joins the collection only on OK; on cancel it is dropped.
			RENVAREN.Detailed.LoadSet ls = new RENVAREN.Detailed.LoadSet();
			FrmLoadSet frm = new FrmLoadSet(this.mManager, ls, (Phasing)(PhaseType)cmbPhasing.SelectedValue, boolPhase.Value, this.chkMicroGen.Checked);
			if (frm.ShowDialog(this) == System.Windows.Forms.DialogResult.OK)
			{
				this.mLoadSets.Add(ls);
				this.UpdateLoadSetView();
			}
		}

		private void btnDeleteLoadSet_Click(object sender, System.EventArgs e)
		{
			if (lvLoadSet.SelectedItems.Count == 0) return;
			RENVAREN.Detailed.LoadSet ls = lvLoadSet.SelectedItems[0].Tag as RENVAREN.Detailed.LoadSet;			
			this.mLoadSets.Remove(ls);
			this.UpdateLoadSetView();
		}

		private void lvLoadSet_ItemActivate(object sender, System.EventArgs e)
		{
			// Activating a row, by double-click or Enter, behaves like pressing Edit.
			btnEditLoadSet.PerformClick();
		}

		protected override bool OnValidate()
		{
			Load load = this.mObject as Load;
			
			// Counts other loads on the same node flagged unmetered; elements whose SubType equals
			// 5 are cast to Load.
			int unmeteredLoadCount = 0;
			if (chkUnmetered.Checked)
			{
				foreach(Element element in load.ParentNode.Elements)
				{
					if (((DessObject)element).SubType == 5)
					{
						Load existingLoad = element as Load;
						if (existingLoad.IsUnmetered && existingLoad != load)
						{
							unmeteredLoadCount++;
						}
					}
				}

				// The load being edited is not counted, so no other unmetered load on the node is
				// allowed.
				if(!mIsNew && unmeteredLoadCount > 0)
				{
					System.Windows.Forms.MessageBox.Show("Only one unmetered load can be attached.");
					return false;
				}
			
				if(mIsNew && unmeteredLoadCount > 0)					
				{
					System.Windows.Forms.MessageBox.Show("Only one unmetered load can be attached.");
					return false;
				}
			}

			// Every ordered pair of distinct sets is compared, so each pair is checked twice.
			// Months is ANDed as a bitmask, so masks 0b0011 and 0b0110 share bit 0b0010 and are
			// rejected.
			foreach(Detailed.LoadSet loadSet1 in this.mLoadSets)
			{
				foreach(Detailed.LoadSet loadSet2 in this.mLoadSets)
				{
					if(loadSet1 != loadSet2)
					{
						if((loadSet1.Season.Months & loadSet2.Season.Months) != 0)
						{
							System.Windows.Forms.MessageBox.Show("At least one month of the year is covered by more than one load set. " +
								"Please ensure that each load set covers a unique period of the year.",
								"Edit Value Error",
								System.Windows.Forms.MessageBoxButtons.OK,
								System.Windows.Forms.MessageBoxIcon.Warning);
							return false;
						}
					}
				}
			}
			// Base validation runs only after both checks pass.
			return base.OnValidate ();
		}

		/// <summary>
		/// Finds which phases currently carry load, then computes the target phasing from the
		/// combo. In phase-to-phase mode the pairs AB, BC and CA map to the single columns A, B and
		/// C. If the two differ, each set's total is spread evenly over the target phases, e.g.
		/// A=6,B=0,C=0 becomes 2,2,2 for ABC.
		/// </summary>
		private void PhasingChanged()
		{
			if (this.mSuppressPhaseChange) return;
			if (this.cmbPhasing.SelectedValue == null) return;
			// A phase counts as used if any set has a nonzero loading on it; all-zero sets leave
			// it None.
			Phasing oldPhs = new Phasing(PhaseType.None);
			foreach (RENVAREN.Detailed.LoadSet tmpLS in this.mLoadSets)
			{
				if (tmpLS.LoadingA != 0) oldPhs[0] = true;
				if (tmpLS.LoadingB != 0) oldPhs[1] = true;
				if (tmpLS.LoadingC != 0) oldPhs[2] = true;
			}

            this.mPhasing = (Phasing)(PhaseType)this.cmbPhasing.SelectedValue;
			Phasing newPhasing = this.mPhasing;
			if (this.boolPhase.Value)
			{
				if ((PhaseType)newPhasing == PhaseType.AB) newPhasing = (Phasing)PhaseType.A;
				if ((PhaseType)newPhasing == PhaseType.BC) newPhasing = (Phasing)PhaseType.B;
				if ((PhaseType)newPhasing == PhaseType.CA) newPhasing = (Phasing)PhaseType.C;
			}

			if ((int)newPhasing != (int)oldPhs)
			{
				foreach (RENVAREN.Detailed.LoadSet tmpLS in this.mLoadSets)
				{
					// The signed total is kept, so negative micro-generation loadings stay
					// negative after redistribution.
					float tmpID = tmpLS.LoadingA + tmpLS.LoadingB + tmpLS.LoadingC;
					tmpLS.Loading = new FloatSet(0,0,0);
					if (newPhasing[0]) tmpLS.LoadingA = tmpID / newPhasing.NumPhases();
					if (newPhasing[1]) tmpLS.LoadingB = tmpID / newPhasing.NumPhases();
					if (newPhasing[2]) tmpLS.LoadingC = tmpID / newPhasing.NumPhases();
				}
				this.UpdateLoadSetView();
			}
		}

		private void cmbPhasing_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			this.PhasingChanged();
		}

		/// <summary>
		/// Phase-to-phase relabels the columns as phase pairs and moves a single-phase combo value
		/// to its pair, e.g. A to AB. PhasingChanged maps AB back to A, so loadings stay in the
		/// first column. Setting the combo may itself raise PhasingChanged before the explicit
		/// call.
		/// </summary>
		private void boolPhase_ValueChanged(object sender, System.EventArgs e)
		{
			RENVAREN.PhaseType newPhsType = (RENVAREN.PhaseType)this.mPhasing;
			if (this.boolPhase.Value)
			{
				this.clmnLoadingA.Text = this.mManager.PhaseA + this.mManager.PhaseB;
				this.clmnLoadingB.Text = this.mManager.PhaseB + this.mManager.PhaseC;
				this.clmnLoadingC.Text = this.mManager.PhaseA + this.mManager.PhaseC;

				if (newPhsType == PhaseType.A) newPhsType = PhaseType.AB;
				if (newPhsType == PhaseType.B) newPhsType = PhaseType.BC;
				if (newPhsType == PhaseType.C) newPhsType = PhaseType.CA;
			}
			else
			{
				this.clmnLoadingA.Text = this.mManager.PhaseA;
				this.clmnLoadingB.Text = this.mManager.PhaseB;
				this.clmnLoadingC.Text = this.mManager.PhaseC;
			}
			this.cmbPhasing.SelectedValue = newPhsType;
			this.PhasingChanged();
		}

    /// <summary>
    /// Flips the sign of every stored loading while the view flips it back, so a stored 4 becomes
    /// -4 yet still displays as 4.
    /// </summary>
    private void chkMicroGen_CheckedChanged(object sender, System.EventArgs e)
    {
			if (this.mSuppressPhaseChange) return;

      foreach (RENVAREN.Detailed.LoadSet tmpLS in this.mLoadSets)
      {
        tmpLS.LoadingA = -tmpLS.LoadingA;
        tmpLS.LoadingB = -tmpLS.LoadingB;
        tmpLS.LoadingC = -tmpLS.LoadingC;
      }
      this.UpdateLoadSetView();
    }
	}
}
