/*
 * Edits a distribution transformer through a dialog whose designer-built controls each carry a
 * name string in their Tag. The constructor hides the area drop-down and shows a free-text area
 * box in its place. OnLoadData lets the base class fill the controls, then sets mFormIsLoaded so
 * the phasing handler starts reacting, and locks every input for read-only planning systems.
 * Picking a transformer type either locks the winding to that type's winding or lets the user
 * choose it, and the find button can replace the type through a chooser.
 */
using RENVAREN.BaseUI;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using D = RENVAREN;
using T = RENVAREN.BaseUI;
using P = Telerik.WinControls.UI.Localization;
using Telerik.WinControls.Data;
using Telerik.WinControls.UI;
using Telerik.WinControls;

namespace RENVAREN.User
{
	/// <summary>
	/// Form for editing a distribution transformer object.
	/// </summary>
	public class FrmDistTrans : T.FrmBaseEdit
	{
		#region Private Data Members

		private RadLabel lblNodeVal;
		private RadLabel lblIDVal;
		private RadLabel lblNode1;
		private RadLabel lblID;

		#region NewWindingConfig

		private RadLabel label1;
		private RadDropDownList cmbPhasing;
		private RadLabel label2;
		private RadDropDownList cmbWinding;
		private RadLabel label3;
		private RadDropDownList cmbTransRef;
		private RadLabel label4;
		private RadLabel label6;
		private RadButton btnFindTrans;
		private UnitConversionControl ucTapPosition;
		#endregion //NewWindingConfig

		#region NewDistTrans

		private Label LblAddress;
		private TextBox txtAddress;
		private Label lblArea;
		private RadDropDownList ddAreas;
		private Label label5;
		private TextBox txtOwner;
		private TextBox txtArea;

		#endregion //NewDistTrans
		# endregion // Private Data Members

		#region Constructor

		/// <summary>
		/// Constructs a form for editing a distribution transformer.
		/// </summary>
		public FrmDistTrans()
		{
			// Cleared before InitializeComponent so that phasing selections made during setup and
			// base loading do not reset the winding.
			mFormIsLoaded = false;
			InitializeComponent();

			// Overrides the designer's limit of 50 for the owner box.
			this.txtOwner.MaxLength = 30;
			this.txtAddress.MaxLength = 60;
			this.ddAreas.Visible = false;
			// The "Area" tag moves from the hidden drop-down to the text box, and the box shifts
			// from x 95 to 85 to line up with the other inputs.
			this.ddAreas.Tag = "";
			this.txtArea.Visible = true;
			this.txtArea.Left = this.txtArea.Left - 10;
			this.txtArea.Tag = "Area";
			this.txtArea.MaxLength = 20;

		}

		#endregion Constructor

		#region Public  Methods

		protected override void OnLoadData()
		{
			object obj = mObject;

			base.OnLoadData();
			mFormIsLoaded = true;
			// Runs after base.OnLoadData so the handlers see the loaded values before the guard
			// flag opens; read-only applies only to planning systems.
			if (mManager != null && mManager.System.SystemType==D.SystemType.Planning && mManager.ReadOnly)
            {
				this.txtAddress.Enabled = false;
                this.ddAreas.Enabled = false;
                this.txtOwner.Enabled = false;
                this.txtArea.Enabled = false;
                this.cmbPhasing.Enabled = false;
                this.cmbWinding.Enabled = false;
				this.cmbTransRef.Enabled = false;
                this.ucTapPosition.Enabled = false;
                this.btnFindTrans.Enabled = false;
            }
        }

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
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

		/// <summary>
		///  Call our help
		/// </summary>
		protected override void CallHelp()
		{
			// Passes the help page name to the manager, which raises the help event for this form.
			mManager.RaiseHelpClicked(this, "DistributionTransformerDialo.htm");
		}

		#endregion // Public Methods

		#region Private Methods

		/// <summary>
		///  Required designer variable.
		/// </summary>
		private Container components = null;

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmDistTrans));
			this.lblNodeVal = new Telerik.WinControls.UI.RadLabel();
			this.lblIDVal = new Telerik.WinControls.UI.RadLabel();
			this.lblNode1 = new Telerik.WinControls.UI.RadLabel();
			this.lblID = new Telerik.WinControls.UI.RadLabel();
			this.label1 = new Telerik.WinControls.UI.RadLabel();
			this.cmbPhasing = new Telerik.WinControls.UI.RadDropDownList();
			this.label2 = new Telerik.WinControls.UI.RadLabel();
			this.cmbWinding = new Telerik.WinControls.UI.RadDropDownList();
			this.label3 = new Telerik.WinControls.UI.RadLabel();
			this.cmbTransRef = new Telerik.WinControls.UI.RadDropDownList();
			this.label4 = new Telerik.WinControls.UI.RadLabel();
			this.label6 = new Telerik.WinControls.UI.RadLabel();
			this.btnFindTrans = new Telerik.WinControls.UI.RadButton();
			this.ucTapPosition = new RENVAREN.BaseUI.UnitConversionControl();
			this.LblAddress = new System.Windows.Forms.Label();
			this.txtAddress = new System.Windows.Forms.TextBox();
			this.lblArea = new System.Windows.Forms.Label();
			this.ddAreas = new Telerik.WinControls.UI.RadDropDownList();
			this.label5 = new System.Windows.Forms.Label();
			this.txtOwner = new System.Windows.Forms.TextBox();
			this.txtArea = new System.Windows.Forms.TextBox();
			((System.ComponentModel.ISupportInitialize)(this.lblNodeVal)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lblIDVal)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lblNode1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lblID)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.label1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.cmbPhasing)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.label2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.cmbWinding)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.label3)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.cmbTransRef)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.label4)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.label6)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.btnFindTrans)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ddAreas)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
			this.SuspendLayout();
			// 
			// lblNodeVal
			// 
			this.lblNodeVal.Location = new System.Drawing.Point(85, 46);
			this.lblNodeVal.Name = "lblNodeVal";
			this.lblNodeVal.Size = new System.Drawing.Size(11, 18);
			this.lblNodeVal.TabIndex = 3;
			this.lblNodeVal.Tag = "ParentNode";
			this.lblNodeVal.Text = "x";
			// 
			// lblIDVal
			// 
			this.lblIDVal.Location = new System.Drawing.Point(85, 16);
			this.lblIDVal.Name = "lblIDVal";
			this.lblIDVal.Size = new System.Drawing.Size(11, 18);
			this.lblIDVal.TabIndex = 1;
			this.lblIDVal.Tag = "ID";
			this.lblIDVal.Text = "x";
			// 
			// lblNode1
			// 
			this.lblNode1.Location = new System.Drawing.Point(9, 46);
			this.lblNode1.Name = "lblNode1";
			this.lblNode1.Size = new System.Drawing.Size(50, 18);
			this.lblNode1.TabIndex = 2;
			this.lblNode1.Text = "Node ID:";
			this.lblNode1.TextAlignment = System.Drawing.ContentAlignment.TopRight;
			// 
			// lblID
			// 
			this.lblID.Location = new System.Drawing.Point(40, 16);
			this.lblID.Name = "lblID";
			this.lblID.Size = new System.Drawing.Size(20, 18);
			this.lblID.TabIndex = 0;
			this.lblID.Text = "ID:";
			this.lblID.TextAlignment = System.Drawing.ContentAlignment.TopRight;
			this.lblID.Click += new System.EventHandler(this.lblID_Click);
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(37, 76);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(45, 18);
			this.label1.TabIndex = 4;
			this.label1.Text = "Phasing";
			this.label1.TextAlignment = System.Drawing.ContentAlignment.TopRight;
			// 
			// cmbPhasing
			// 
			this.cmbPhasing.DropDownStyle = Telerik.WinControls.RadDropDownStyle.DropDownList;
			this.cmbPhasing.Location = new System.Drawing.Point(85, 76);
			this.cmbPhasing.Name = "cmbPhasing";
			// 
			// 
			// 
			this.cmbPhasing.RootElement.StringAlignment = System.Drawing.StringAlignment.Near;
			this.cmbPhasing.Size = new System.Drawing.Size(88, 20);
			this.cmbPhasing.TabIndex = 5;
			this.cmbPhasing.Tag = "PhElementValue";
			this.cmbPhasing.ThemeName = "ControlDefault";
			this.cmbPhasing.SelectedIndexChanged += new Telerik.WinControls.UI.Data.PositionChangedEventHandler(this.cmbPhasing_SelectedIndexChanged);
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(19, 156);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(63, 18);
			this.label2.TabIndex = 9;
			this.label2.Text = "Connection";
			this.label2.TextAlignment = System.Drawing.ContentAlignment.TopRight;
			// 
			// cmbWinding
			// 
			this.cmbWinding.DropDownStyle = Telerik.WinControls.RadDropDownStyle.DropDownList;
			this.cmbWinding.Location = new System.Drawing.Point(85, 155);
			this.cmbWinding.Name = "cmbWinding";
			// 
			// 
			// 
			this.cmbWinding.RootElement.StringAlignment = System.Drawing.StringAlignment.Near;
			this.cmbWinding.Size = new System.Drawing.Size(136, 20);
			this.cmbWinding.TabIndex = 10;
			this.cmbWinding.Tag = "Winding";
			this.cmbWinding.ThemeName = "ControlDefault";
			// 
			// label3
			// 
			this.label3.Location = new System.Drawing.Point(52, 115);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(30, 18);
			this.label3.TabIndex = 6;
			this.label3.Text = "Type";
			this.label3.TextAlignment = System.Drawing.ContentAlignment.TopRight;
			// 
			// cmbTransRef
			// 
			this.cmbTransRef.DropDownStyle = Telerik.WinControls.RadDropDownStyle.DropDownList;
			this.cmbTransRef.Location = new System.Drawing.Point(85, 115);
			this.cmbTransRef.Name = "cmbTransRef";
			// 
			// 
			// 
			this.cmbTransRef.RootElement.StringAlignment = System.Drawing.StringAlignment.Near;
			this.cmbTransRef.Size = new System.Drawing.Size(348, 20);
			this.cmbTransRef.TabIndex = 7;
			this.cmbTransRef.Tag = "TransRef";
			this.cmbTransRef.ThemeName = "ControlDefault";
			this.cmbTransRef.SelectedIndexChanged += new Telerik.WinControls.UI.Data.PositionChangedEventHandler(this.cmbTransRef_SelectedIndexChanged);
			// 
			// label4
			// 
			this.label4.Location = new System.Drawing.Point(206, 76);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(68, 18);
			this.label4.TabIndex = 12;
			this.label4.Text = "Tap Position";
			this.label4.TextAlignment = System.Drawing.ContentAlignment.TopRight;
			// 
			// label6
			// 
			this.label6.AutoSize = false;
			this.label6.Location = new System.Drawing.Point(230, 153);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(180, 34);
			this.label6.TabIndex = 11;
			this.label6.Text = "Combined connection for banked single-phase";
			// 
			// btnFindTrans
			// 
			this.btnFindTrans.Image = ((System.Drawing.Image)(resources.GetObject("btnFindTrans.Image")));
			this.btnFindTrans.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
			this.btnFindTrans.Location = new System.Drawing.Point(439, 114);
			this.btnFindTrans.Name = "btnFindTrans";
			// 
			// 
			// 
			this.btnFindTrans.RootElement.StringAlignment = System.Drawing.StringAlignment.Near;
			this.btnFindTrans.Size = new System.Drawing.Size(23, 27);
			this.btnFindTrans.TabIndex = 8;
			this.btnFindTrans.Click += new System.EventHandler(this.btnFindTrans_Click);
			// 
			// ucTapPosition
			// 
			this.ucTapPosition.Location = new System.Drawing.Point(282, 75);
			this.ucTapPosition.Name = "ucTapPosition";
			this.ucTapPosition.Size = new System.Drawing.Size(117, 23);
			this.ucTapPosition.TabIndex = 13;
			this.ucTapPosition.Tag = "TapPosition";
			this.ucTapPosition.Type = RENVAREN.BaseUI.ConversionType.RealNumber;
			this.ucTapPosition.Unit = RENVAREN.BaseUI.ConversionUnit.None;
			this.ucTapPosition.Value = 0F;
			// 
			// LblAddress
			// 
			this.LblAddress.AutoSize = true;
			this.LblAddress.Location = new System.Drawing.Point(31, 198);
			this.LblAddress.Name = "LblAddress";
			this.LblAddress.Size = new System.Drawing.Size(48, 13);
			this.LblAddress.TabIndex = 14;
			this.LblAddress.Text = "Address";
			// 
			// txtAddress
			// 
			this.txtAddress.Location = new System.Drawing.Point(85, 195);
			this.txtAddress.MaxLength = 60;
			this.txtAddress.Name = "txtAddress";
			this.txtAddress.Size = new System.Drawing.Size(201, 20);
			this.txtAddress.TabIndex = 15;
			this.txtAddress.Tag = "Address";
			// 
			// lblArea
			// 
			this.lblArea.AutoSize = true;
			this.lblArea.Location = new System.Drawing.Point(49, 231);
			this.lblArea.Name = "lblArea";
			this.lblArea.Size = new System.Drawing.Size(30, 13);
			this.lblArea.TabIndex = 16;
			this.lblArea.Tag = "";
			this.lblArea.Text = "Area";
			// 
			// ddAreas
			// 
			this.ddAreas.DropDownStyle = Telerik.WinControls.RadDropDownStyle.DropDownList;
			this.ddAreas.Location = new System.Drawing.Point(85, 228);
			this.ddAreas.Name = "ddAreas";
			// 
			// 
			// 
			this.ddAreas.RootElement.StringAlignment = System.Drawing.StringAlignment.Near;
			this.ddAreas.Size = new System.Drawing.Size(88, 20);
			this.ddAreas.TabIndex = 17;
			this.ddAreas.Tag = "Area";
			this.ddAreas.ThemeName = "ControlDefault";
			// 
			// label5
			// 
			this.label5.AutoSize = true;
			this.label5.Location = new System.Drawing.Point(203, 231);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(42, 13);
			this.label5.TabIndex = 18;
			this.label5.Text = "Owner";
			// 
			// txtOwner
			// 
			this.txtOwner.Location = new System.Drawing.Point(251, 228);
			this.txtOwner.MaxLength = 50;
			this.txtOwner.Name = "txtOwner";
			this.txtOwner.Size = new System.Drawing.Size(100, 20);
			this.txtOwner.TabIndex = 19;
			this.txtOwner.Tag = "Owner";
			// 
			// txtArea
			// 
			this.txtArea.Location = new System.Drawing.Point(95, 228);
			this.txtArea.Name = "txtArea";
			this.txtArea.Size = new System.Drawing.Size(100, 20);
			this.txtArea.TabIndex = 20;
			this.txtArea.Tag = "";
			this.txtArea.Visible = false;
			// 
			// FrmDistTrans
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 15);
			this.ClientSize = new System.Drawing.Size(470, 333);
			this.Controls.Add(this.txtArea);
			this.Controls.Add(this.txtOwner);
			this.Controls.Add(this.label5);
			this.Controls.Add(this.ddAreas);
			this.Controls.Add(this.lblArea);
			this.Controls.Add(this.txtAddress);
			this.Controls.Add(this.LblAddress);
			this.Controls.Add(this.ucTapPosition);
			this.Controls.Add(this.btnFindTrans);
			this.Controls.Add(this.label6);
			this.Controls.Add(this.label4);
			this.Controls.Add(this.cmbTransRef);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.cmbWinding);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.cmbPhasing);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.lblNodeVal);
			this.Controls.Add(this.lblIDVal);
			this.Controls.Add(this.lblNode1);
			this.Controls.Add(this.lblID);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "FrmDistTrans";
			this.RootElement.ApplyShapeToControl = true;
			this.Text = "Distribution Transformer Data";
			this.Controls.SetChildIndex(this.lblID, 0);
			this.Controls.SetChildIndex(this.lblNode1, 0);
			this.Controls.SetChildIndex(this.lblIDVal, 0);
			this.Controls.SetChildIndex(this.lblNodeVal, 0);
			this.Controls.SetChildIndex(this.label1, 0);
			this.Controls.SetChildIndex(this.cmbPhasing, 0);
			this.Controls.SetChildIndex(this.label2, 0);
			this.Controls.SetChildIndex(this.cmbWinding, 0);
			this.Controls.SetChildIndex(this.label3, 0);
			this.Controls.SetChildIndex(this.cmbTransRef, 0);
			this.Controls.SetChildIndex(this.label4, 0);
			this.Controls.SetChildIndex(this.label6, 0);
			this.Controls.SetChildIndex(this.btnFindTrans, 0);
			this.Controls.SetChildIndex(this.ucTapPosition, 0);
			this.Controls.SetChildIndex(this.LblAddress, 0);
			this.Controls.SetChildIndex(this.txtAddress, 0);
			this.Controls.SetChildIndex(this.lblArea, 0);
			this.Controls.SetChildIndex(this.ddAreas, 0);
			this.Controls.SetChildIndex(this.label5, 0);
			this.Controls.SetChildIndex(this.txtOwner, 0);
			this.Controls.SetChildIndex(this.txtArea, 0);
			((System.ComponentModel.ISupportInitialize)(this.lblNodeVal)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lblIDVal)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lblNode1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lblID)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.label1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.cmbPhasing)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.label2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.cmbWinding)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.label3)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.cmbTransRef)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.label4)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.label6)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.btnFindTrans)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ddAreas)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

		private void cmbTransRef_SelectedIndexChanged(object sender, EventArgs e)
		{
			D.TransformerRef t = cmbTransRef.SelectedValue as D.TransformerRef;
			// A type with an undefined winding leaves the connection open; for any phasing other
			// than ABC it is reset to Undefined.
			if (t.Winding == D.WindingType.Undefined)
			{
				// allow user to pick one
				cmbWinding.Enabled = true;
				// if the phasing is not multi phase, set the value to be listed in db
				if ((D.PhaseType)cmbPhasing.SelectedValue != D.PhaseType.ABC) cmbWinding.SelectedValue = D.WindingType.Undefined;
			}
			else
			{
				// we must find the winding type in the transref and select it in the drop-down
				cmbWinding.SelectedValue = t.Winding;
				// The winding comes from the chosen type, so the user may not override it.
				cmbWinding.Enabled = false;
			}
		}

		/// <summary>
		/// Stays false until OnLoadData finishes.
		/// </summary>
		private bool mFormIsLoaded;
		private void cmbPhasing_SelectedIndexChanged(object sender, EventArgs e)
		{
			// Ignores changes fired before OnLoadData has finished.
			if (!mFormIsLoaded) return;
			D.TransformerRef t = cmbTransRef.SelectedValue as D.TransformerRef;
			// if the phasing is not multi phase, reset the winding to the value selected in t
			if ((D.PhaseType)cmbPhasing.SelectedValue != D.PhaseType.ABC && t.Winding == D.WindingType.Undefined)
				cmbWinding.SelectedValue = D.WindingType.Undefined;
		}

		private void btnFindTrans_Click(object sender, EventArgs e)
		{
			FrmFindTransformerRef f = new FrmFindTransformerRef();
			// Seeds the chooser with the current type, or null when nothing is selected.
			RENVAREN.TransformerRef selTR = cmbTransRef.SelectedItem == null ? null : cmbTransRef.SelectedValue as RENVAREN.TransformerRef;
			RENVAREN.TransformerRef tr = f.ChooseTransformer(mManager, this, selTR);
			// A null result keeps the current selection; a new one goes through the type change
			// handler's winding logic.
			if (tr != null) cmbTransRef.SelectedValue = tr;
		}

		private void lblID_Click(object sender, EventArgs e)
		{

		}

        private void cmbPhasing_SelectedIndexChanged(object sender, Telerik.WinControls.UI.Data.PositionChangedEventArgs e)
        {
			// The designer wires this overload; the cast picks the EventArgs overload instead of
			// calling itself.
			cmbPhasing_SelectedIndexChanged(sender, (EventArgs)e);
        }
    }
}
