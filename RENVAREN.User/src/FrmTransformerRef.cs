/*
 * Provides an edit dialog for transformer reference data, built on the shared base edit form and
 * Telerik WinForms controls, with each input tagged by the name of a record field. Loading runs
 * the base load first, then prunes the fuse and damage-curve lists, picks a default entry when the
 * record has none, and sets which fields are enabled. The winding list and the two
 * neutral-grounding boxes re-run that enabling step whenever they change. The View Curve button
 * asks GetCurve for a damage curve built from the values on screen. GetCurve does this by briefly
 * changing the edited record (mObject) and then restoring it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using RENVAREN.BaseUI;
using RENVAREN.Detailed;

using RENVAREN.Display;
using RENVAREN.Util;

namespace RENVAREN.User
{
	/// <summary>
	/// Dialog for one transformer reference record, reached through the base form's mObject and
	/// mManager.
	/// </summary>
	public class FrmTransformerRef : RENVAREN.BaseUI.FrmBaseEdit
    {
        private Telerik.WinControls.UI.RadLabel label2;
        private Telerik.WinControls.UI.RadLabel lblID;
        private Telerik.WinControls.UI.RadTextBox txtDescription;
        private Telerik.WinControls.UI.RadLabel label8;
        private Telerik.WinControls.UI.RadLabel label12;
        private Telerik.WinControls.UI.RadDropDownList cmboWinding;
        private Telerik.WinControls.UI.RadLabel label14;
        private Telerik.WinControls.UI.RadLabel label13;
        private Telerik.WinControls.UI.RadTextBox txtSize;
        private Telerik.WinControls.UI.RadTextBox txtTotalImpR;
        private Telerik.WinControls.UI.RadTextBox txtTotalImpX;
        private Telerik.WinControls.UI.RadLabel label3;
        private Telerik.WinControls.UI.RadCheckBox chkIsHVTap;
        private Telerik.WinControls.UI.RadGroupBox groupBox5;
        private Telerik.WinControls.UI.RadLabel label34;
        private Telerik.WinControls.UI.RadLabel label19;
        private Telerik.WinControls.UI.RadTextBox txtLossesP;
        private Telerik.WinControls.UI.RadTextBox txtLossesQ;
        private Telerik.WinControls.UI.RadLabel label18;
        private Telerik.WinControls.UI.RadLabel label33;
        private Telerik.WinControls.UI.RadTextBox txtHighTertiaryImpR;
        private Telerik.WinControls.UI.RadTextBox txtHighTertiaryImpX;
        private Telerik.WinControls.UI.RadTextBox txtLowTertiaryImpR;
        private Telerik.WinControls.UI.RadTextBox txtLowTertiaryImpX;
        private Telerik.WinControls.UI.RadCheckBox chkLVNeutralGrounded;
        private Telerik.WinControls.UI.RadCheckBox chkHVNeutralGrounded;
        private Telerik.WinControls.UI.RadTextBox txtHVNeutralImpX;
        private Telerik.WinControls.UI.RadTextBox txtHighVoltage;
        private Telerik.WinControls.UI.RadTextBox txtLowVoltage;
        private Telerik.WinControls.UI.RadLabel label15;
        private Telerik.WinControls.UI.RadLabel label16;
        private Telerik.WinControls.UI.RadTextBox txtLVNeutralImpR;
        private Telerik.WinControls.UI.RadTextBox txtLVNeutralImpX;
        private Telerik.WinControls.UI.RadGroupBox groupBox1;
        private Telerik.WinControls.UI.RadLabel label21;
        private Telerik.WinControls.UI.RadLabel label22;
        private Telerik.WinControls.UI.RadLabel label6;
        private Telerik.WinControls.UI.RadGroupBox groupBox2;
        private Telerik.WinControls.UI.RadTextBox txtHVNeutralImpR;
        private Telerik.WinControls.UI.RadLabel lblHVNeutral;
        private Telerik.WinControls.UI.RadLabel lblLVNeutral;
        private Telerik.WinControls.UI.RadLabel lblLVNeutralOhms;
        private Telerik.WinControls.UI.RadLabel lblHVNeutralOhms;
        private Telerik.WinControls.UI.RadLabel lblPrimTert;
        private Telerik.WinControls.UI.RadLabel lblSecTert;
        private Telerik.WinControls.UI.RadLabel lblPrimTertUnit;
        private Telerik.WinControls.UI.RadLabel lblSecTertUnit;
		/// <summary>
		/// Designer container. Dispose releases it only when it is not null.
		/// </summary>
		private Container components = null;
        private Telerik.WinControls.UI.RadLabel label4;
        private Telerik.WinControls.UI.RadDropDownList cmbMounting;
        private Telerik.WinControls.UI.RadDropDownList cmbFuse;
        private Telerik.WinControls.UI.RadLabel radLabel1;
        private Telerik.WinControls.UI.RadDropDownList cmbDamageCurve;
        private Telerik.WinControls.UI.RadLabel radLabel2;
        private Button btnViewCurve;

        public FrmTransformerRef()
        {
            InitializeComponent();
        }

        protected override void Dispose( bool disposing )
        {
            if ( disposing )
            {
                if ( components != null ) 
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }

        /// <summary>
        /// Opens the help page for this dialog by passing its page name to the manager.
        /// </summary>
        protected override void CallHelp()
        {
            mManager.RaiseHelpClicked(this, "Transformer_Reference_Data_Dialog.htm");
        }

		#region Windows Form Designer generated code
        /// <summary>
        /// Besides layout, this method wires the only event handlers this form uses: winding
        /// selection, HV and LV neutral toggles, and the View Curve click.
        /// </summary>
        private void InitializeComponent()
        {
            this.label2 = new Telerik.WinControls.UI.RadLabel();
            this.lblID = new Telerik.WinControls.UI.RadLabel();
            this.txtDescription = new Telerik.WinControls.UI.RadTextBox();
            this.label8 = new Telerik.WinControls.UI.RadLabel();
            this.label12 = new Telerik.WinControls.UI.RadLabel();
            this.cmboWinding = new Telerik.WinControls.UI.RadDropDownList();
            this.label14 = new Telerik.WinControls.UI.RadLabel();
            this.label13 = new Telerik.WinControls.UI.RadLabel();
            this.txtSize = new Telerik.WinControls.UI.RadTextBox();
            this.txtTotalImpR = new Telerik.WinControls.UI.RadTextBox();
            this.txtTotalImpX = new Telerik.WinControls.UI.RadTextBox();
            this.label3 = new Telerik.WinControls.UI.RadLabel();
            this.chkIsHVTap = new Telerik.WinControls.UI.RadCheckBox();
            this.groupBox5 = new Telerik.WinControls.UI.RadGroupBox();
            this.label34 = new Telerik.WinControls.UI.RadLabel();
            this.label19 = new Telerik.WinControls.UI.RadLabel();
            this.txtLossesP = new Telerik.WinControls.UI.RadTextBox();
            this.txtLossesQ = new Telerik.WinControls.UI.RadTextBox();
            this.label18 = new Telerik.WinControls.UI.RadLabel();
            this.label33 = new Telerik.WinControls.UI.RadLabel();
            this.txtHighTertiaryImpR = new Telerik.WinControls.UI.RadTextBox();
            this.txtHighTertiaryImpX = new Telerik.WinControls.UI.RadTextBox();
            this.lblPrimTert = new Telerik.WinControls.UI.RadLabel();
            this.txtLowTertiaryImpR = new Telerik.WinControls.UI.RadTextBox();
            this.txtLowTertiaryImpX = new Telerik.WinControls.UI.RadTextBox();
            this.lblSecTert = new Telerik.WinControls.UI.RadLabel();
            this.chkLVNeutralGrounded = new Telerik.WinControls.UI.RadCheckBox();
            this.chkHVNeutralGrounded = new Telerik.WinControls.UI.RadCheckBox();
            this.txtHVNeutralImpR = new Telerik.WinControls.UI.RadTextBox();
            this.txtHVNeutralImpX = new Telerik.WinControls.UI.RadTextBox();
            this.lblHVNeutral = new Telerik.WinControls.UI.RadLabel();
            this.txtHighVoltage = new Telerik.WinControls.UI.RadTextBox();
            this.txtLowVoltage = new Telerik.WinControls.UI.RadTextBox();
            this.label15 = new Telerik.WinControls.UI.RadLabel();
            this.label16 = new Telerik.WinControls.UI.RadLabel();
            this.txtLVNeutralImpR = new Telerik.WinControls.UI.RadTextBox();
            this.txtLVNeutralImpX = new Telerik.WinControls.UI.RadTextBox();
            this.lblLVNeutral = new Telerik.WinControls.UI.RadLabel();
            this.groupBox1 = new Telerik.WinControls.UI.RadGroupBox();
            this.lblLVNeutralOhms = new Telerik.WinControls.UI.RadLabel();
            this.label22 = new Telerik.WinControls.UI.RadLabel();
            this.label21 = new Telerik.WinControls.UI.RadLabel();
            this.label6 = new Telerik.WinControls.UI.RadLabel();
            this.lblPrimTertUnit = new Telerik.WinControls.UI.RadLabel();
            this.lblSecTertUnit = new Telerik.WinControls.UI.RadLabel();
            this.lblHVNeutralOhms = new Telerik.WinControls.UI.RadLabel();
            this.groupBox2 = new Telerik.WinControls.UI.RadGroupBox();
            this.label4 = new Telerik.WinControls.UI.RadLabel();
            this.cmbMounting = new Telerik.WinControls.UI.RadDropDownList();
            this.cmbFuse = new Telerik.WinControls.UI.RadDropDownList();
            this.radLabel1 = new Telerik.WinControls.UI.RadLabel();
            this.cmbDamageCurve = new Telerik.WinControls.UI.RadDropDownList();
            this.radLabel2 = new Telerik.WinControls.UI.RadLabel();
            this.btnViewCurve = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.label2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblID)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDescription)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label12)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmboWinding)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label14)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label13)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSize)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotalImpR)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotalImpX)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkIsHVTap)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupBox5)).BeginInit();
            this.groupBox5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.label34)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label19)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLossesP)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLossesQ)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label18)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label33)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtHighTertiaryImpR)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtHighTertiaryImpX)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblPrimTert)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLowTertiaryImpR)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLowTertiaryImpX)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblSecTert)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkLVNeutralGrounded)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkHVNeutralGrounded)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtHVNeutralImpR)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtHVNeutralImpX)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblHVNeutral)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtHighVoltage)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLowVoltage)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label15)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label16)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLVNeutralImpR)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLVNeutralImpX)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblLVNeutral)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupBox1)).BeginInit();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lblLVNeutralOhms)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label22)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label21)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblPrimTertUnit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblSecTertUnit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblHVNeutralOhms)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupBox2)).BeginInit();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.label4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbMounting)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbFuse)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbDamageCurve)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(97, 15);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(20, 18);
            this.label2.TabIndex = 1;
            this.label2.Text = "ID:";
            this.label2.TextAlignment = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblID
            // 
            this.lblID.Location = new System.Drawing.Point(125, 15);
            this.lblID.Name = "lblID";
            this.lblID.Size = new System.Drawing.Size(17, 18);
            this.lblID.TabIndex = 2;
            this.lblID.Tag = "ID";
            this.lblID.Text = "ID";
            // 
            // txtDescription
            // 
            this.txtDescription.Location = new System.Drawing.Point(128, 43);
            this.txtDescription.Name = "txtDescription";
            this.txtDescription.Size = new System.Drawing.Size(419, 20);
            this.txtDescription.TabIndex = 4;
            this.txtDescription.TabStop = false;
            this.txtDescription.Tag = "Description";
            // 
            // label8
            // 
            this.label8.Location = new System.Drawing.Point(57, 43);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(66, 18);
            this.label8.TabIndex = 3;
            this.label8.Tag = "";
            this.label8.Text = "Description:";
            this.label8.TextAlignment = System.Drawing.ContentAlignment.TopRight;
            // 
            // label12
            // 
            this.label12.Location = new System.Drawing.Point(9, 82);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(111, 18);
            this.label12.TabIndex = 5;
            this.label12.Text = "Winding Connection:";
            this.label12.TextAlignment = System.Drawing.ContentAlignment.TopRight;
            // 
            // cmboWinding
            // 
            this.cmboWinding.DropDownStyle = Telerik.WinControls.RadDropDownStyle.DropDownList;
            this.cmboWinding.Location = new System.Drawing.Point(128, 80);
            this.cmboWinding.Name = "cmboWinding";
            this.cmboWinding.Size = new System.Drawing.Size(144, 20);
            this.cmboWinding.TabIndex = 6;
            this.cmboWinding.Tag = "Winding";
            this.cmboWinding.SelectedIndexChanged += new Telerik.WinControls.UI.Data.PositionChangedEventHandler(this.cmboWinding_SelectedIndexChanged);
            // 
            // label14
            // 
            this.label14.Location = new System.Drawing.Point(199, 121);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(26, 18);
            this.label14.TabIndex = 11;
            this.label14.Text = "kVA";
            // 
            // label13
            // 
            this.label13.Location = new System.Drawing.Point(89, 121);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(28, 18);
            this.label13.TabIndex = 9;
            this.label13.Text = "Size:";
            this.label13.TextAlignment = System.Drawing.ContentAlignment.TopRight;
            // 
            // txtSize
            // 
            this.txtSize.Location = new System.Drawing.Point(128, 119);
            this.txtSize.Name = "txtSize";
            this.txtSize.Size = new System.Drawing.Size(64, 20);
            this.txtSize.TabIndex = 10;
            this.txtSize.TabStop = false;
            this.txtSize.Tag = "Size";
            this.txtSize.Text = "Size";
            // 
            // txtTotalImpR
            // 
            this.txtTotalImpR.Location = new System.Drawing.Point(94, 37);
            this.txtTotalImpR.Name = "txtTotalImpR";
            this.txtTotalImpR.Size = new System.Drawing.Size(72, 20);
            this.txtTotalImpR.TabIndex = 3;
            this.txtTotalImpR.TabStop = false;
            this.txtTotalImpR.Tag = "TotalImpR";
            this.txtTotalImpR.Text = "TotalImpR";
            // 
            // txtTotalImpX
            // 
            this.txtTotalImpX.Location = new System.Drawing.Point(179, 37);
            this.txtTotalImpX.Name = "txtTotalImpX";
            this.txtTotalImpX.Size = new System.Drawing.Size(72, 20);
            this.txtTotalImpX.TabIndex = 4;
            this.txtTotalImpX.TabStop = false;
            this.txtTotalImpX.Tag = "TotalImpX";
            this.txtTotalImpX.Text = "TotalImpX";
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(50, 39);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(34, 18);
            this.label3.TabIndex = 2;
            this.label3.Text = "Total:";
            this.label3.TextAlignment = System.Drawing.ContentAlignment.TopRight;
            // 
            // chkIsHVTap
            // 
            this.chkIsHVTap.Location = new System.Drawing.Point(19, 417);
            this.chkIsHVTap.Name = "chkIsHVTap";
            this.chkIsHVTap.Size = new System.Drawing.Size(118, 18);
            this.chkIsHVTap.TabIndex = 14;
            this.chkIsHVTap.Tag = "HasHVTap";
            this.chkIsHVTap.Text = "Tap on HV Winding";
            // 
            // groupBox5
            // 
            this.groupBox5.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this.groupBox5.Controls.Add(this.label34);
            this.groupBox5.Controls.Add(this.label19);
            this.groupBox5.Controls.Add(this.txtLossesP);
            this.groupBox5.Controls.Add(this.txtLossesQ);
            this.groupBox5.Controls.Add(this.label18);
            this.groupBox5.Controls.Add(this.label33);
            this.groupBox5.HeaderText = "Shunt Losses";
            this.groupBox5.Location = new System.Drawing.Point(18, 298);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Padding = new System.Windows.Forms.Padding(2, 18, 2, 2);
            this.groupBox5.Size = new System.Drawing.Size(169, 99);
            this.groupBox5.TabIndex = 13;
            this.groupBox5.TabStop = false;
            this.groupBox5.Text = "Shunt Losses";
            // 
            // label34
            // 
            this.label34.Location = new System.Drawing.Point(5, 60);
            this.label34.Name = "label34";
            this.label34.Size = new System.Drawing.Size(50, 18);
            this.label34.TabIndex = 3;
            this.label34.Text = "Reactive:";
            this.label34.TextAlignment = System.Drawing.ContentAlignment.TopRight;
            // 
            // label19
            // 
            this.label19.Location = new System.Drawing.Point(132, 60);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(30, 18);
            this.label19.TabIndex = 5;
            this.label19.Text = "kVAr";
            // 
            // txtLossesP
            // 
            this.txtLossesP.Location = new System.Drawing.Point(64, 24);
            this.txtLossesP.Name = "txtLossesP";
            this.txtLossesP.Size = new System.Drawing.Size(64, 20);
            this.txtLossesP.TabIndex = 1;
            this.txtLossesP.TabStop = false;
            this.txtLossesP.Tag = "LossesP";
            this.txtLossesP.Text = "LossesP";
            // 
            // txtLossesQ
            // 
            this.txtLossesQ.Location = new System.Drawing.Point(64, 58);
            this.txtLossesQ.Name = "txtLossesQ";
            this.txtLossesQ.Size = new System.Drawing.Size(64, 20);
            this.txtLossesQ.TabIndex = 4;
            this.txtLossesQ.TabStop = false;
            this.txtLossesQ.Tag = "LossesQ";
            this.txtLossesQ.Text = "LossesQ";
            // 
            // label18
            // 
            this.label18.Location = new System.Drawing.Point(132, 27);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(22, 18);
            this.label18.TabIndex = 2;
            this.label18.Text = "kW";
            // 
            // label33
            // 
            this.label33.Location = new System.Drawing.Point(27, 27);
            this.label33.Name = "label33";
            this.label33.Size = new System.Drawing.Size(30, 18);
            this.label33.TabIndex = 0;
            this.label33.Text = "Real:";
            this.label33.TextAlignment = System.Drawing.ContentAlignment.TopRight;
            // 
            // txtHighTertiaryImpR
            // 
            this.txtHighTertiaryImpR.Location = new System.Drawing.Point(94, 73);
            this.txtHighTertiaryImpR.Name = "txtHighTertiaryImpR";
            this.txtHighTertiaryImpR.Size = new System.Drawing.Size(72, 20);
            this.txtHighTertiaryImpR.TabIndex = 7;
            this.txtHighTertiaryImpR.TabStop = false;
            this.txtHighTertiaryImpR.Tag = "HighTertiaryImpR";
            this.txtHighTertiaryImpR.Text = "HighTertiaryImpR";
            // 
            // txtHighTertiaryImpX
            // 
            this.txtHighTertiaryImpX.Location = new System.Drawing.Point(179, 73);
            this.txtHighTertiaryImpX.Name = "txtHighTertiaryImpX";
            this.txtHighTertiaryImpX.Size = new System.Drawing.Size(72, 20);
            this.txtHighTertiaryImpX.TabIndex = 8;
            this.txtHighTertiaryImpX.TabStop = false;
            this.txtHighTertiaryImpX.Tag = "HighTertiaryImpX";
            this.txtHighTertiaryImpX.Text = "HighTertiaryImpX";
            // 
            // lblPrimTert
            // 
            this.lblPrimTert.Location = new System.Drawing.Point(11, 75);
            this.lblPrimTert.Name = "lblPrimTert";
            this.lblPrimTert.Size = new System.Drawing.Size(75, 18);
            this.lblPrimTert.TabIndex = 6;
            this.lblPrimTert.Text = "High-Tertiary:";
            this.lblPrimTert.TextAlignment = System.Drawing.ContentAlignment.TopRight;
            // 
            // txtLowTertiaryImpR
            // 
            this.txtLowTertiaryImpR.Location = new System.Drawing.Point(94, 108);
            this.txtLowTertiaryImpR.Name = "txtLowTertiaryImpR";
            this.txtLowTertiaryImpR.Size = new System.Drawing.Size(72, 20);
            this.txtLowTertiaryImpR.TabIndex = 11;
            this.txtLowTertiaryImpR.TabStop = false;
            this.txtLowTertiaryImpR.Tag = "LowTertiaryImpR";
            this.txtLowTertiaryImpR.Text = "LowTertiaryImpR";
            // 
            // txtLowTertiaryImpX
            // 
            this.txtLowTertiaryImpX.Location = new System.Drawing.Point(179, 108);
            this.txtLowTertiaryImpX.Name = "txtLowTertiaryImpX";
            this.txtLowTertiaryImpX.Size = new System.Drawing.Size(72, 20);
            this.txtLowTertiaryImpX.TabIndex = 12;
            this.txtLowTertiaryImpX.TabStop = false;
            this.txtLowTertiaryImpX.Tag = "LowTertiaryImpX";
            this.txtLowTertiaryImpX.Text = "LowTertiaryImpX";
            // 
            // lblSecTert
            // 
            this.lblSecTert.Location = new System.Drawing.Point(16, 111);
            this.lblSecTert.Name = "lblSecTert";
            this.lblSecTert.Size = new System.Drawing.Size(71, 18);
            this.lblSecTert.TabIndex = 10;
            this.lblSecTert.Text = "Low-Tertiary:";
            this.lblSecTert.TextAlignment = System.Drawing.ContentAlignment.TopRight;
            // 
            // chkLVNeutralGrounded
            // 
            this.chkLVNeutralGrounded.Location = new System.Drawing.Point(9, 219);
            this.chkLVNeutralGrounded.Name = "chkLVNeutralGrounded";
            this.chkLVNeutralGrounded.Size = new System.Drawing.Size(126, 18);
            this.chkLVNeutralGrounded.TabIndex = 19;
            this.chkLVNeutralGrounded.Tag = "LVNeutralGrounded";
            this.chkLVNeutralGrounded.Text = "LV Neutral Grounded";
            this.chkLVNeutralGrounded.ToggleStateChanged += new Telerik.WinControls.UI.StateChangedEventHandler(this.chkLVNeutralGrounded_CheckedChanged);
            // 
            // chkHVNeutralGrounded
            // 
            this.chkHVNeutralGrounded.Location = new System.Drawing.Point(9, 150);
            this.chkHVNeutralGrounded.Name = "chkHVNeutralGrounded";
            this.chkHVNeutralGrounded.Size = new System.Drawing.Size(129, 18);
            this.chkHVNeutralGrounded.TabIndex = 14;
            this.chkHVNeutralGrounded.Tag = "HVNeutralGrounded";
            this.chkHVNeutralGrounded.Text = "HV Neutral Grounded";
            this.chkHVNeutralGrounded.ToggleStateChanged += new Telerik.WinControls.UI.StateChangedEventHandler(this.chkHVNeutralGrounded_CheckedChanged);
            // 
            // txtHVNeutralImpR
            // 
            this.txtHVNeutralImpR.Location = new System.Drawing.Point(94, 178);
            this.txtHVNeutralImpR.Name = "txtHVNeutralImpR";
            this.txtHVNeutralImpR.Size = new System.Drawing.Size(72, 20);
            this.txtHVNeutralImpR.TabIndex = 16;
            this.txtHVNeutralImpR.TabStop = false;
            this.txtHVNeutralImpR.Tag = "HVNeutralImpR";
            this.txtHVNeutralImpR.Text = "HVNeutralImpr";
            // 
            // txtHVNeutralImpX
            // 
            this.txtHVNeutralImpX.Location = new System.Drawing.Point(179, 178);
            this.txtHVNeutralImpX.Name = "txtHVNeutralImpX";
            this.txtHVNeutralImpX.Size = new System.Drawing.Size(72, 20);
            this.txtHVNeutralImpX.TabIndex = 17;
            this.txtHVNeutralImpX.TabStop = false;
            this.txtHVNeutralImpX.Tag = "HVNeutralImpX";
            this.txtHVNeutralImpX.Text = "HVNeutralImpX";
            // 
            // lblHVNeutral
            // 
            this.lblHVNeutral.Location = new System.Drawing.Point(24, 180);
            this.lblHVNeutral.Name = "lblHVNeutral";
            this.lblHVNeutral.Size = new System.Drawing.Size(64, 18);
            this.lblHVNeutral.TabIndex = 15;
            this.lblHVNeutral.Text = "HV Neutral:";
            this.lblHVNeutral.TextAlignment = System.Drawing.ContentAlignment.TopRight;
            // 
            // txtHighVoltage
            // 
            this.txtHighVoltage.Location = new System.Drawing.Point(70, 28);
            this.txtHighVoltage.Name = "txtHighVoltage";
            this.txtHighVoltage.Size = new System.Drawing.Size(64, 20);
            this.txtHighVoltage.TabIndex = 1;
            this.txtHighVoltage.TabStop = false;
            this.txtHighVoltage.Tag = "HighVoltage";
            this.txtHighVoltage.Text = "HighVoltage";
            // 
            // txtLowVoltage
            // 
            this.txtLowVoltage.Location = new System.Drawing.Point(70, 61);
            this.txtLowVoltage.Name = "txtLowVoltage";
            this.txtLowVoltage.Size = new System.Drawing.Size(64, 20);
            this.txtLowVoltage.TabIndex = 3;
            this.txtLowVoltage.TabStop = false;
            this.txtLowVoltage.Tag = "LowVoltage";
            this.txtLowVoltage.Text = "LowVoltage";
            // 
            // label15
            // 
            this.label15.Location = new System.Drawing.Point(25, 30);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(32, 18);
            this.label15.TabIndex = 0;
            this.label15.Text = "High:";
            this.label15.TextAlignment = System.Drawing.ContentAlignment.TopRight;
            // 
            // label16
            // 
            this.label16.Location = new System.Drawing.Point(25, 63);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(29, 18);
            this.label16.TabIndex = 2;
            this.label16.Text = "Low:";
            this.label16.TextAlignment = System.Drawing.ContentAlignment.TopRight;
            // 
            // txtLVNeutralImpR
            // 
            this.txtLVNeutralImpR.Location = new System.Drawing.Point(94, 247);
            this.txtLVNeutralImpR.Name = "txtLVNeutralImpR";
            this.txtLVNeutralImpR.Size = new System.Drawing.Size(72, 20);
            this.txtLVNeutralImpR.TabIndex = 21;
            this.txtLVNeutralImpR.TabStop = false;
            this.txtLVNeutralImpR.Tag = "LVNeutralImpR";
            this.txtLVNeutralImpR.Text = "LVNeutralImpR";
            // 
            // txtLVNeutralImpX
            // 
            this.txtLVNeutralImpX.Location = new System.Drawing.Point(179, 247);
            this.txtLVNeutralImpX.Name = "txtLVNeutralImpX";
            this.txtLVNeutralImpX.Size = new System.Drawing.Size(72, 20);
            this.txtLVNeutralImpX.TabIndex = 22;
            this.txtLVNeutralImpX.TabStop = false;
            this.txtLVNeutralImpX.Tag = "LVNeutralImpX";
            this.txtLVNeutralImpX.Text = "LVNeutralImpX";
            // 
            // lblLVNeutral
            // 
            this.lblLVNeutral.Location = new System.Drawing.Point(24, 249);
            this.lblLVNeutral.Name = "lblLVNeutral";
            this.lblLVNeutral.Size = new System.Drawing.Size(61, 18);
            this.lblLVNeutral.TabIndex = 20;
            this.lblLVNeutral.Text = "LV Neutral:";
            this.lblLVNeutral.TextAlignment = System.Drawing.ContentAlignment.TopRight;
            // 
            // groupBox1
            // 
            this.groupBox1.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this.groupBox1.Controls.Add(this.lblLVNeutralOhms);
            this.groupBox1.Controls.Add(this.txtHVNeutralImpR);
            this.groupBox1.Controls.Add(this.lblHVNeutral);
            this.groupBox1.Controls.Add(this.txtHVNeutralImpX);
            this.groupBox1.Controls.Add(this.lblPrimTert);
            this.groupBox1.Controls.Add(this.txtHighTertiaryImpX);
            this.groupBox1.Controls.Add(this.txtHighTertiaryImpR);
            this.groupBox1.Controls.Add(this.txtLowTertiaryImpR);
            this.groupBox1.Controls.Add(this.txtLVNeutralImpR);
            this.groupBox1.Controls.Add(this.txtLowTertiaryImpX);
            this.groupBox1.Controls.Add(this.lblSecTert);
            this.groupBox1.Controls.Add(this.lblLVNeutral);
            this.groupBox1.Controls.Add(this.txtLVNeutralImpX);
            this.groupBox1.Controls.Add(this.chkLVNeutralGrounded);
            this.groupBox1.Controls.Add(this.chkHVNeutralGrounded);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.txtTotalImpX);
            this.groupBox1.Controls.Add(this.txtTotalImpR);
            this.groupBox1.Controls.Add(this.label22);
            this.groupBox1.Controls.Add(this.label21);
            this.groupBox1.Controls.Add(this.label6);
            this.groupBox1.Controls.Add(this.lblPrimTertUnit);
            this.groupBox1.Controls.Add(this.lblSecTertUnit);
            this.groupBox1.Controls.Add(this.lblHVNeutralOhms);
            this.groupBox1.HeaderText = "Impedances";
            this.groupBox1.Location = new System.Drawing.Point(205, 182);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Padding = new System.Windows.Forms.Padding(2, 18, 2, 2);
            this.groupBox1.Size = new System.Drawing.Size(342, 290);
            this.groupBox1.TabIndex = 15;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Impedances";
            // 
            // lblLVNeutralOhms
            // 
            this.lblLVNeutralOhms.Location = new System.Drawing.Point(261, 249);
            this.lblLVNeutralOhms.Name = "lblLVNeutralOhms";
            this.lblLVNeutralOhms.Size = new System.Drawing.Size(36, 18);
            this.lblLVNeutralOhms.TabIndex = 23;
            this.lblLVNeutralOhms.Text = "Ohms";
            // 
            // label22
            // 
            this.label22.Location = new System.Drawing.Point(211, 18);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(13, 18);
            this.label22.TabIndex = 1;
            this.label22.Text = "X";
            // 
            // label21
            // 
            this.label21.Location = new System.Drawing.Point(126, 18);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(13, 18);
            this.label21.TabIndex = 0;
            this.label21.Text = "R";
            // 
            // label6
            // 
            this.label6.Location = new System.Drawing.Point(261, 39);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(63, 18);
            this.label6.TabIndex = 5;
            this.label6.Text = "p.u. on kVA";
            // 
            // lblPrimTertUnit
            // 
            this.lblPrimTertUnit.Location = new System.Drawing.Point(261, 75);
            this.lblPrimTertUnit.Name = "lblPrimTertUnit";
            this.lblPrimTertUnit.Size = new System.Drawing.Size(63, 18);
            this.lblPrimTertUnit.TabIndex = 9;
            this.lblPrimTertUnit.Text = "p.u. on kVA";
            // 
            // lblSecTertUnit
            // 
            this.lblSecTertUnit.Location = new System.Drawing.Point(261, 111);
            this.lblSecTertUnit.Name = "lblSecTertUnit";
            this.lblSecTertUnit.Size = new System.Drawing.Size(63, 18);
            this.lblSecTertUnit.TabIndex = 13;
            this.lblSecTertUnit.Text = "p.u. on kVA";
            // 
            // lblHVNeutralOhms
            // 
            this.lblHVNeutralOhms.Location = new System.Drawing.Point(261, 180);
            this.lblHVNeutralOhms.Name = "lblHVNeutralOhms";
            this.lblHVNeutralOhms.Size = new System.Drawing.Size(36, 18);
            this.lblHVNeutralOhms.TabIndex = 18;
            this.lblHVNeutralOhms.Text = "Ohms";
            // 
            // groupBox2
            // 
            this.groupBox2.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this.groupBox2.Controls.Add(this.label15);
            this.groupBox2.Controls.Add(this.label16);
            this.groupBox2.Controls.Add(this.txtLowVoltage);
            this.groupBox2.Controls.Add(this.txtHighVoltage);
            this.groupBox2.HeaderText = "Nominal 3 Phase Voltages";
            this.groupBox2.Location = new System.Drawing.Point(18, 183);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Padding = new System.Windows.Forms.Padding(2, 18, 2, 2);
            this.groupBox2.Size = new System.Drawing.Size(167, 99);
            this.groupBox2.TabIndex = 12;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Nominal 3 Phase Voltages";
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(341, 82);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(58, 18);
            this.label4.TabIndex = 7;
            this.label4.Text = "Mounting:";
            // 
            // cmbMounting
            // 
            this.cmbMounting.DropDownStyle = Telerik.WinControls.RadDropDownStyle.DropDownList;
            this.cmbMounting.Location = new System.Drawing.Point(403, 80);
            this.cmbMounting.Name = "cmbMounting";
            this.cmbMounting.Size = new System.Drawing.Size(144, 20);
            this.cmbMounting.TabIndex = 8;
            this.cmbMounting.Tag = "Mounting";
            // 
            // cmbFuse
            // 
            this.cmbFuse.DropDownStyle = Telerik.WinControls.RadDropDownStyle.DropDownList;
            this.cmbFuse.Location = new System.Drawing.Point(403, 106);
            this.cmbFuse.Name = "cmbFuse";
            this.cmbFuse.Size = new System.Drawing.Size(144, 20);
            this.cmbFuse.TabIndex = 17;
            this.cmbFuse.Tag = "Fuse";
            // 
            // radLabel1
            // 
            this.radLabel1.Location = new System.Drawing.Point(368, 108);
            this.radLabel1.Name = "radLabel1";
            this.radLabel1.Size = new System.Drawing.Size(31, 18);
            this.radLabel1.TabIndex = 16;
            this.radLabel1.Text = "Fuse:";
            // 
            // cmbDamageCurve
            // 
            this.cmbDamageCurve.DropDownStyle = Telerik.WinControls.RadDropDownStyle.DropDownList;
            this.cmbDamageCurve.Location = new System.Drawing.Point(403, 132);
            this.cmbDamageCurve.Name = "cmbDamageCurve";
            this.cmbDamageCurve.Size = new System.Drawing.Size(144, 20);
            this.cmbDamageCurve.TabIndex = 19;
            this.cmbDamageCurve.Tag = "DamageCurve";
            // 
            // radLabel2
            // 
            this.radLabel2.Location = new System.Drawing.Point(317, 134);
            this.radLabel2.Name = "radLabel2";
            this.radLabel2.Size = new System.Drawing.Size(82, 18);
            this.radLabel2.TabIndex = 18;
            this.radLabel2.Text = "Damage Curve:";
            // 
            // btnViewCurve
            // 
            this.btnViewCurve.Location = new System.Drawing.Point(472, 158);
            this.btnViewCurve.Name = "btnViewCurve";
            this.btnViewCurve.Size = new System.Drawing.Size(75, 23);
            this.btnViewCurve.TabIndex = 20;
            this.btnViewCurve.Text = "View Curve";
            this.btnViewCurve.UseVisualStyleBackColor = true;
            this.btnViewCurve.Click += new System.EventHandler(this.btnViewCurve_Click);
            // 
            // FrmTransformerRef
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 15);
            this.ClientSize = new System.Drawing.Size(561, 524);
            this.Controls.Add(this.btnViewCurve);
            this.Controls.Add(this.cmbDamageCurve);
            this.Controls.Add(this.radLabel2);
            this.Controls.Add(this.cmbFuse);
            this.Controls.Add(this.radLabel1);
            this.Controls.Add(this.cmbMounting);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.groupBox5);
            this.Controls.Add(this.chkIsHVTap);
            this.Controls.Add(this.label14);
            this.Controls.Add(this.label13);
            this.Controls.Add(this.txtSize);
            this.Controls.Add(this.label12);
            this.Controls.Add(this.cmboWinding);
            this.Controls.Add(this.txtDescription);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.lblID);
            this.Controls.Add(this.label2);
            this.Name = "FrmTransformerRef";
            this.RootElement.ApplyShapeToControl = true;
            this.Text = "Transformer Reference Data";
            this.Controls.SetChildIndex(this.label2, 0);
            this.Controls.SetChildIndex(this.lblID, 0);
            this.Controls.SetChildIndex(this.label8, 0);
            this.Controls.SetChildIndex(this.txtDescription, 0);
            this.Controls.SetChildIndex(this.cmboWinding, 0);
            this.Controls.SetChildIndex(this.label12, 0);
            this.Controls.SetChildIndex(this.txtSize, 0);
            this.Controls.SetChildIndex(this.label13, 0);
            this.Controls.SetChildIndex(this.label14, 0);
            this.Controls.SetChildIndex(this.chkIsHVTap, 0);
            this.Controls.SetChildIndex(this.groupBox5, 0);
            this.Controls.SetChildIndex(this.groupBox1, 0);
            this.Controls.SetChildIndex(this.groupBox2, 0);
            this.Controls.SetChildIndex(this.label4, 0);
            this.Controls.SetChildIndex(this.cmbMounting, 0);
            this.Controls.SetChildIndex(this.radLabel1, 0);
            this.Controls.SetChildIndex(this.cmbFuse, 0);
            this.Controls.SetChildIndex(this.radLabel2, 0);
            this.Controls.SetChildIndex(this.cmbDamageCurve, 0);
            this.Controls.SetChildIndex(this.btnViewCurve, 0);
            ((System.ComponentModel.ISupportInitialize)(this.label2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblID)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDescription)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label12)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmboWinding)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label14)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label13)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSize)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotalImpR)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTotalImpX)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkIsHVTap)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupBox5)).EndInit();
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.label34)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label19)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLossesP)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLossesQ)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label18)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label33)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtHighTertiaryImpR)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtHighTertiaryImpX)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblPrimTert)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLowTertiaryImpR)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLowTertiaryImpX)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblSecTert)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkLVNeutralGrounded)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkHVNeutralGrounded)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtHVNeutralImpR)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtHVNeutralImpX)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblHVNeutral)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtHighVoltage)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLowVoltage)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label15)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label16)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLVNeutralImpR)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLVNeutralImpX)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblLVNeutral)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupBox1)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lblLVNeutralOhms)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label22)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label21)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblPrimTertUnit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblSecTertUnit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblHVNeutralOhms)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupBox2)).EndInit();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.label4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbMounting)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbFuse)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbDamageCurve)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        /// <summary>
        /// The pruning and defaults must run after base.OnLoadData, because they work on the list
        /// items and record as they stand at that point.
        /// </summary>
        protected override void OnLoadData()
        {
            base.OnLoadData();
            RemoveInvalidProtectionElements();
            // With no damage curve on the record, the last remaining item is selected. For
            // example, with three items left, index 2 is chosen. If the list is empty, the index
            // becomes -1 and nothing is selected.
            if ((mObject as TransformerRef).DamageCurve == null)
                this.cmbDamageCurve.SelectedIndex = cmbDamageCurve.Items.Count - 1;
            if ((mObject as TransformerRef).Fuse == null)
                this.cmbFuse.SelectedIndex = cmbFuse.Items.Count - 1;
            // Run last, so the enabled fields match the winding and checkboxes as loaded.
            EnableControls();
        }

        /// <summary>
        /// Keeps a damage-curve item only if its ProtectionRef has ID 0 or type TransformerDamage.
        /// Keeps a fuse item only if it has ID 0 or type Fuse. Items to drop are gathered first and
        /// removed in a second loop, because removing from Items while looping over it would break
        /// the foreach. Every item's Value must be a ProtectionRef, since a null cast result would
        /// throw on reading ID.
        /// </summary>
        private void RemoveInvalidProtectionElements()
        {
            List<Telerik.WinControls.UI.RadListDataItem> accessItems = new List<Telerik.WinControls.UI.RadListDataItem>();
            foreach (Telerik.WinControls.UI.RadListDataItem item in this.cmbDamageCurve.Items)
                if ((item.Value as RENVAREN.Detailed.ProtectionRef).ID != 0)
                    if (!((item.Value as RENVAREN.Detailed.ProtectionRef).Type == RENVAREN.Detailed.ProtectionType.TransformerDamage))
                        accessItems.Add(item);
            foreach (Telerik.WinControls.UI.RadListDataItem item in accessItems)
                this.cmbDamageCurve.Items.Remove(item);

            // A new list is used so the damage-curve removals are not applied again to the fuse
            // list.
            accessItems = new List<Telerik.WinControls.UI.RadListDataItem>();
            foreach (Telerik.WinControls.UI.RadListDataItem item in this.cmbFuse.Items)
                if ((item.Value as RENVAREN.Detailed.ProtectionRef).ID != 0)
                    if ((item.Value as RENVAREN.Detailed.ProtectionRef).Type != RENVAREN.Detailed.ProtectionType.Fuse)
                        accessItems.Add(item);
            foreach (Telerik.WinControls.UI.RadListDataItem item in accessItems)
                this.cmbFuse.Items.Remove(item);
        }

        /// <summary>
        /// Sets the enabled state of the tertiary and neutral impedance fields from the current
        /// selections. It reads SelectedItem.Value directly, so a winding must be selected before
        /// it runs, and that value must be a WindingType.
        /// </summary>
        private void EnableControls()
        {
            WindingType winding = (WindingType)this.cmboWinding.SelectedItem.Value;
            // Only the YNyn0 and Yn_D1 windings enable the High-Tertiary and Low-Tertiary
            // impedance rows. Any other winding disables them.
            bool tertiaryEnable = winding == WindingType.YNyn0 || winding == WindingType.Yn_D1;

            this.lblPrimTert.Enabled = tertiaryEnable;
            this.txtHighTertiaryImpR.Enabled = tertiaryEnable;
            this.txtHighTertiaryImpX.Enabled = tertiaryEnable;
            this.lblPrimTertUnit.Enabled = tertiaryEnable;
            this.lblSecTert.Enabled = tertiaryEnable;
            this.txtLowTertiaryImpR.Enabled = tertiaryEnable;
            this.txtLowTertiaryImpX.Enabled = tertiaryEnable;
            this.lblSecTertUnit.Enabled = tertiaryEnable;

            // Each neutral's impedance boxes and labels follow its own Grounded checkbox.
            // Unchecking HV disables only the HV row and leaves the LV row as it is.
            this.lblHVNeutral.Enabled = this.chkHVNeutralGrounded.Checked;
            this.txtHVNeutralImpR.Enabled = this.chkHVNeutralGrounded.Checked;
            this.txtHVNeutralImpX.Enabled = this.chkHVNeutralGrounded.Checked;
            this.lblHVNeutralOhms.Enabled = this.chkHVNeutralGrounded.Checked;
            this.lblLVNeutral.Enabled = this.chkLVNeutralGrounded.Checked;
            this.txtLVNeutralImpR.Enabled = this.chkLVNeutralGrounded.Checked;
            this.txtLVNeutralImpX.Enabled = this.chkLVNeutralGrounded.Checked;
            this.lblLVNeutralOhms.Enabled = this.chkLVNeutralGrounded.Checked;
        }

        /// <summary>
        /// These three handlers all call EnableControls, so the enabled state is always recomputed
        /// from every control, not only the one that changed.
        /// </summary>
        private void cmboWinding_SelectedIndexChanged(object sender, EventArgs e)
        {
            EnableControls();
        }

        private void chkHVNeutralGrounded_CheckedChanged(object sender, EventArgs e)
        {
            EnableControls();
        }

        private void chkLVNeutralGrounded_CheckedChanged(object sender, EventArgs e)
        {
            EnableControls();
        }

        #region Transformer damage curve
        /// <summary>
        /// Builds the damage curve from the values currently on screen, not the saved ones. Damage
        /// curve, size and high voltage are swapped onto the object, the element is built, then the
        /// saved values are put back. The saved values are also put back when a parse of size or
        /// high voltage or the build throws; the damage curve is always assigned before either
        /// parse.
        /// </summary>
        public RENVAREN.Detailed.TCCurve GetCurve()
        {
            // The saved values are read before the try block, so the finally block always has them
            // to put back.
            RENVAREN.Detailed.ProtectionRef origDamageCurve = (mObject as TransformerRef).DamageCurve;
            float orgSize = (mObject as TransformerRef).Size;
            int orgHighVoltage = (mObject as TransformerRef).HighVoltage;
            
            RENVAREN.Detailed.TCElement el;
            try
            {
                (mObject as TransformerRef).DamageCurve = cmbDamageCurve.SelectedItem.Value as RENVAREN.Detailed.ProtectionRef;
                (mObject as TransformerRef).Size = Single.Parse(this.txtSize.Text);
                (mObject as TransformerRef).HighVoltage = Int32.Parse(this.txtHighVoltage.Text);


                // The saved values are restored right after this call, so the shown curve never
                // changes the object being edited, even if this call throws.
                el = (mObject as TransformerRef).GetTCElementForDamageCurve();
            }
            finally
            {
                (mObject as TransformerRef).DamageCurve = origDamageCurve;
                (mObject as TransformerRef).Size = orgSize;
                (mObject as TransformerRef).HighVoltage = orgHighVoltage;
            }

            // An element with no curves yields a new, empty TCCurve. Otherwise only the first
            // curve is returned, and any further curves are ignored.
            if (el.Curves.Count  == 0)
                return new RENVAREN.Detailed.TCCurve();
            else
                return el.Curves[0];
        }


        /// <summary>
        /// GetCurve runs before the dialog opens. If the size or high-voltage text does not parse,
        /// the exception leaves this handler and no dialog is shown.
        /// </summary>
        private void btnViewCurve_Click(object sender, EventArgs e)
        {
            FrmTransformerDCPointCurve frm = new FrmTransformerDCPointCurve(true);
            frm.ShowDialog(this, GetCurve(), null, mManager);
        }
        #endregion
    }
}
