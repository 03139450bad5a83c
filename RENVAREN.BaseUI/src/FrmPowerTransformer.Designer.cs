using System;
using RENVAREN.Display;
using Telerik.WinControls;

namespace RENVAREN.BaseUI
{
    internal class FrmPowerTransformer : FrmBaseEdit
    {
        private Telerik.WinControls.UI.RadLabel lblNodeVal;
        private Telerik.WinControls.UI.RadLabel lblIDVal;
        private Telerik.WinControls.UI.RadLabel lblNode1;
        private Telerik.WinControls.UI.RadLabel lblID;
        private Telerik.WinControls.UI.RadDropDownList cmboPhElementValue;
        private Telerik.WinControls.UI.RadDropDownList cmboWinding;
        private Telerik.WinControls.UI.RadTextBox txtSize;
        private Telerik.WinControls.UI.RadTextBox txtLossesQ;
        private Telerik.WinControls.UI.RadTextBox txtLossesP;
        private Telerik.WinControls.UI.RadTextBox txtLineDropCompensationX;
        private Telerik.WinControls.UI.RadTextBox txtLineDropCompensationR;
        private Telerik.WinControls.UI.RadLabel label4;
        private Telerik.WinControls.UI.RadCheckBox chkIsLineDropCompensation;
        private Telerik.WinControls.UI.RadGroupBox groupBox5;
        private Telerik.WinControls.UI.RadLabel label11;
        private Telerik.WinControls.UI.RadLabel label12;
        private Telerik.WinControls.UI.RadLabel label13;
        private Telerik.WinControls.UI.RadLabel label26;
        private Telerik.WinControls.UI.RadLabel label33;
        private Telerik.WinControls.UI.RadLabel label34;
        private Telerik.WinControls.UI.RadGroupBox grpLineDropComp;
        private Telerik.WinControls.UI.RadLabel label5;
        private Telerik.WinControls.UI.RadLabel label7;
        private Telerik.WinControls.UI.RadCheckBox chkForcedCooling;
        private Telerik.WinControls.UI.RadGroupBox grpCooling;
        private Telerik.WinControls.UI.RadPageView tabMain;
        private Telerik.WinControls.UI.RadPageViewPage tabGeneral;
        private Telerik.WinControls.UI.RadPageViewPage tabTaps;
        private Telerik.WinControls.UI.RadCheckBox chkIsAutomatic;
        private Telerik.WinControls.UI.RadGroupBox grpAutomatic;
        private Telerik.WinControls.UI.RadCheckBox chkIsTertiaryVoltRegulation;
        private Telerik.WinControls.UI.RadLabel label35;
        private Telerik.WinControls.UI.RadLabel label36;
        private Telerik.WinControls.UI.RadGroupBox groupBox3;
        private Telerik.WinControls.UI.RadCheckBox chkIsHVTap;
        private Telerik.WinControls.UI.RadLabel label32;
        private Telerik.WinControls.UI.RadLabel label31;
        private Telerik.WinControls.UI.RadLabel label30;
        private Telerik.WinControls.UI.RadLabel label29;
        private Telerik.WinControls.UI.RadLabel lblTertTapPos;
        private Telerik.WinControls.UI.RadGroupBox groupBox1;
        private Telerik.WinControls.UI.RadCheckBox chkIsSecondaryNeutralGrounded;
        private Telerik.WinControls.UI.RadCheckBox chkIsPrimaryNeutralGrounded;
        private Telerik.WinControls.UI.RadLabel label10;
        private Telerik.WinControls.UI.RadLabel lblPrimGrnd;
        private Telerik.WinControls.UI.RadLabel lblPrimTert;
        private Telerik.WinControls.UI.RadLabel lblSecGrnd;
        private Telerik.WinControls.UI.RadLabel lblSecTert;
        private Telerik.WinControls.UI.RadLabel label3;
        private Telerik.WinControls.UI.RadLabel label2;
        private Telerik.WinControls.UI.RadTextBox txtSecondaryTertiaryImpR;
        private Telerik.WinControls.UI.RadTextBox txtSecondaryTertiaryImpX;
        private Telerik.WinControls.UI.RadTextBox txtPrimarySecondaryImpR;
        private Telerik.WinControls.UI.RadTextBox txtPrimarySecondaryImpX;
        private Telerik.WinControls.UI.RadTextBox txtPrimaryNeutralImpX;
        private Telerik.WinControls.UI.RadTextBox txtPrimaryNeutralImpR;
        private Telerik.WinControls.UI.RadTextBox txtPrimaryTertiaryImpR;
        private Telerik.WinControls.UI.RadTextBox txtPrimaryTertiaryImpX;
        private Telerik.WinControls.UI.RadTextBox txtSecondaryNeutralImpR;
        private Telerik.WinControls.UI.RadTextBox txtSecondaryNeutralImpX;
        private Telerik.WinControls.UI.RadTextBox txtTertiaryNeutralImpR;
        private Telerik.WinControls.UI.RadTextBox txtTertiaryNeutralImpX;
        private Telerik.WinControls.UI.RadCheckBox chkIsTertiaryNeutralGrounded;
        private Telerik.WinControls.UI.RadLabel lblTertGrnd;
        private Telerik.WinControls.UI.RadGroupBox groupBox2;
        private Telerik.WinControls.UI.RadLabel label1;
        private Telerik.WinControls.UI.RadLabel label6;
        private Telerik.WinControls.UI.RadTextBox txtCooledSize;
        private Telerik.WinControls.UI.RadLabel label9;
        private Telerik.WinControls.UI.RadTextBox textBox1;
        private Telerik.WinControls.UI.RadLabel lblMaxSize;
        private UnitConversionControl ucTapStepSize;
        private UnitConversionControl ucMaximumTap;
        private UnitConversionControl ucMinumumTap;
        private UnitConversionControl ucTapPositionTertiary;
        private UnitConversionControl ucTapPosition;
        private UnitConversionControl ucRegulatorDeadband;
        private UnitConversionControl ucRegulatorSetting;
        private Telerik.WinControls.UI.RadLabel lblDamageCurve;
        private Telerik.WinControls.UI.RadDropDownList cmbDamageCurve;
        private System.ComponentModel.IContainer components = null;
		public FrmPowerTransformer()
		{
			InitializeComponent();
		}
		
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
            mManager.RaiseHelpClicked(this, "Power_Transformer_Element_Dial.htm");
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// This method is required for Windows Forms designer support.
        /// Do not change the method contents inside the source code editor. The Forms designer might
        /// not be able to load this method if it was changed manually.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmPowerTransformer));
            this.lblNodeVal = new Telerik.WinControls.UI.RadLabel();
            this.lblIDVal = new Telerik.WinControls.UI.RadLabel();
            this.lblNode1 = new Telerik.WinControls.UI.RadLabel();
            this.lblID = new Telerik.WinControls.UI.RadLabel();
            this.cmboPhElementValue = new Telerik.WinControls.UI.RadDropDownList();
            this.cmboWinding = new Telerik.WinControls.UI.RadDropDownList();
            this.txtSize = new Telerik.WinControls.UI.RadTextBox();
            this.txtLossesQ = new Telerik.WinControls.UI.RadTextBox();
            this.txtLossesP = new Telerik.WinControls.UI.RadTextBox();
            this.txtLineDropCompensationX = new Telerik.WinControls.UI.RadTextBox();
            this.txtLineDropCompensationR = new Telerik.WinControls.UI.RadTextBox();
            this.label4 = new Telerik.WinControls.UI.RadLabel();
            this.chkIsLineDropCompensation = new Telerik.WinControls.UI.RadCheckBox();
            this.grpLineDropComp = new Telerik.WinControls.UI.RadGroupBox();
            this.label7 = new Telerik.WinControls.UI.RadLabel();
            this.label5 = new Telerik.WinControls.UI.RadLabel();
            this.label26 = new Telerik.WinControls.UI.RadLabel();
            this.groupBox5 = new Telerik.WinControls.UI.RadGroupBox();
            this.label34 = new Telerik.WinControls.UI.RadLabel();
            this.label33 = new Telerik.WinControls.UI.RadLabel();
            this.label11 = new Telerik.WinControls.UI.RadLabel();
            this.label12 = new Telerik.WinControls.UI.RadLabel();
            this.label13 = new Telerik.WinControls.UI.RadLabel();
            this.chkForcedCooling = new Telerik.WinControls.UI.RadCheckBox();
            this.grpCooling = new Telerik.WinControls.UI.RadGroupBox();
            this.txtCooledSize = new Telerik.WinControls.UI.RadTextBox();
            this.lblMaxSize = new Telerik.WinControls.UI.RadLabel();
            this.tabMain = new Telerik.WinControls.UI.RadPageView();
            this.tabGeneral = new Telerik.WinControls.UI.RadPageViewPage();
            this.cmbDamageCurve = new Telerik.WinControls.UI.RadDropDownList();
            this.lblDamageCurve = new Telerik.WinControls.UI.RadLabel();
            this.groupBox2 = new Telerik.WinControls.UI.RadGroupBox();
            this.label1 = new Telerik.WinControls.UI.RadLabel();
            this.label6 = new Telerik.WinControls.UI.RadLabel();
            this.chkIsSecondaryNeutralGrounded = new Telerik.WinControls.UI.RadCheckBox();
            this.chkIsPrimaryNeutralGrounded = new Telerik.WinControls.UI.RadCheckBox();
            this.txtSecondaryNeutralImpR = new Telerik.WinControls.UI.RadTextBox();
            this.lblPrimGrnd = new Telerik.WinControls.UI.RadLabel();
            this.txtSecondaryNeutralImpX = new Telerik.WinControls.UI.RadTextBox();
            this.lblSecGrnd = new Telerik.WinControls.UI.RadLabel();
            this.txtTertiaryNeutralImpR = new Telerik.WinControls.UI.RadTextBox();
            this.txtTertiaryNeutralImpX = new Telerik.WinControls.UI.RadTextBox();
            this.chkIsTertiaryNeutralGrounded = new Telerik.WinControls.UI.RadCheckBox();
            this.lblTertGrnd = new Telerik.WinControls.UI.RadLabel();
            this.txtPrimaryNeutralImpX = new Telerik.WinControls.UI.RadTextBox();
            this.txtPrimaryNeutralImpR = new Telerik.WinControls.UI.RadTextBox();
            this.groupBox1 = new Telerik.WinControls.UI.RadGroupBox();
            this.textBox1 = new Telerik.WinControls.UI.RadTextBox();
            this.label9 = new Telerik.WinControls.UI.RadLabel();
            this.label10 = new Telerik.WinControls.UI.RadLabel();
            this.lblPrimTert = new Telerik.WinControls.UI.RadLabel();
            this.lblSecTert = new Telerik.WinControls.UI.RadLabel();
            this.label3 = new Telerik.WinControls.UI.RadLabel();
            this.label2 = new Telerik.WinControls.UI.RadLabel();
            this.txtSecondaryTertiaryImpR = new Telerik.WinControls.UI.RadTextBox();
            this.txtSecondaryTertiaryImpX = new Telerik.WinControls.UI.RadTextBox();
            this.txtPrimarySecondaryImpR = new Telerik.WinControls.UI.RadTextBox();
            this.txtPrimarySecondaryImpX = new Telerik.WinControls.UI.RadTextBox();
            this.txtPrimaryTertiaryImpR = new Telerik.WinControls.UI.RadTextBox();
            this.txtPrimaryTertiaryImpX = new Telerik.WinControls.UI.RadTextBox();
            this.tabTaps = new Telerik.WinControls.UI.RadPageViewPage();
            this.chkIsAutomatic = new Telerik.WinControls.UI.RadCheckBox();
            this.grpAutomatic = new Telerik.WinControls.UI.RadGroupBox();
            this.ucRegulatorDeadband = new RENVAREN.BaseUI.UnitConversionControl();
            this.ucRegulatorSetting = new RENVAREN.BaseUI.UnitConversionControl();
            this.chkIsTertiaryVoltRegulation = new Telerik.WinControls.UI.RadCheckBox();
            this.label35 = new Telerik.WinControls.UI.RadLabel();
            this.label36 = new Telerik.WinControls.UI.RadLabel();
            this.groupBox3 = new Telerik.WinControls.UI.RadGroupBox();
            this.ucTapStepSize = new RENVAREN.BaseUI.UnitConversionControl();
            this.ucMaximumTap = new RENVAREN.BaseUI.UnitConversionControl();
            this.ucMinumumTap = new RENVAREN.BaseUI.UnitConversionControl();
            this.ucTapPositionTertiary = new RENVAREN.BaseUI.UnitConversionControl();
            this.ucTapPosition = new RENVAREN.BaseUI.UnitConversionControl();
            this.chkIsHVTap = new Telerik.WinControls.UI.RadCheckBox();
            this.label32 = new Telerik.WinControls.UI.RadLabel();
            this.label31 = new Telerik.WinControls.UI.RadLabel();
            this.label30 = new Telerik.WinControls.UI.RadLabel();
            this.label29 = new Telerik.WinControls.UI.RadLabel();
            this.lblTertTapPos = new Telerik.WinControls.UI.RadLabel();
            ((System.ComponentModel.ISupportInitialize)(this.lblNodeVal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblIDVal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblNode1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblID)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmboPhElementValue)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmboWinding)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSize)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLossesQ)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLossesP)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLineDropCompensationX)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLineDropCompensationR)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkIsLineDropCompensation)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpLineDropComp)).BeginInit();
            this.grpLineDropComp.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.label7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label26)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupBox5)).BeginInit();
            this.groupBox5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.label34)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label33)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label11)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label12)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label13)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkForcedCooling)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpCooling)).BeginInit();
            this.grpCooling.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtCooledSize)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblMaxSize)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabMain)).BeginInit();
            this.tabMain.SuspendLayout();
            this.tabGeneral.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cmbDamageCurve)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblDamageCurve)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupBox2)).BeginInit();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.label1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkIsSecondaryNeutralGrounded)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkIsPrimaryNeutralGrounded)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSecondaryNeutralImpR)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblPrimGrnd)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSecondaryNeutralImpX)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblSecGrnd)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTertiaryNeutralImpR)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTertiaryNeutralImpX)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkIsTertiaryNeutralGrounded)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblTertGrnd)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPrimaryNeutralImpX)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPrimaryNeutralImpR)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupBox1)).BeginInit();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblPrimTert)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblSecTert)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSecondaryTertiaryImpR)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSecondaryTertiaryImpX)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPrimarySecondaryImpR)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPrimarySecondaryImpX)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPrimaryTertiaryImpR)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPrimaryTertiaryImpX)).BeginInit();
            this.tabTaps.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkIsAutomatic)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpAutomatic)).BeginInit();
            this.grpAutomatic.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkIsTertiaryVoltRegulation)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label35)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label36)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupBox3)).BeginInit();
            this.groupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkIsHVTap)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label32)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label31)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label30)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label29)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblTertTapPos)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // lblNodeVal
            // 
            this.lblNodeVal.Location = new System.Drawing.Point(181, 18);
            this.lblNodeVal.Name = "lblNodeVal";
            this.lblNodeVal.Size = new System.Drawing.Size(11, 18);
            this.lblNodeVal.TabIndex = 3;
            this.lblNodeVal.Tag = "ParentNode";
            this.lblNodeVal.Text = "x";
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
            // lblNode1
            // 
            this.lblNode1.Location = new System.Drawing.Point(102, 18);
            this.lblNode1.Name = "lblNode1";
            this.lblNode1.Size = new System.Drawing.Size(53, 18);
            this.lblNode1.TabIndex = 2;
            this.lblNode1.Text = "Node ID: ";
            // 
            // lblID
            // 
            this.lblID.Location = new System.Drawing.Point(16, 18);
            this.lblID.Name = "lblID";
            this.lblID.Size = new System.Drawing.Size(20, 18);
            this.lblID.TabIndex = 0;
            this.lblID.Text = "ID:";
            // 
            // cmboPhElementValue
            // 
            this.cmboPhElementValue.DropDownStyle = Telerik.WinControls.RadDropDownStyle.DropDownList;
            this.cmboPhElementValue.Location = new System.Drawing.Point(128, 53);
            this.cmboPhElementValue.Name = "cmboPhElementValue";
            this.cmboPhElementValue.Size = new System.Drawing.Size(80, 20);
            this.cmboPhElementValue.TabIndex = 5;
            this.cmboPhElementValue.Tag = "PhElementValue";
            // 
            // cmboWinding
            // 
            this.cmboWinding.DropDownStyle = Telerik.WinControls.RadDropDownStyle.DropDownList;
            this.cmboWinding.Location = new System.Drawing.Point(367, 16);
            this.cmboWinding.Name = "cmboWinding";
            this.cmboWinding.Size = new System.Drawing.Size(176, 20);
            this.cmboWinding.TabIndex = 7;
            this.cmboWinding.Tag = "Winding";
            this.cmboWinding.SelectedIndexChanged += new Telerik.WinControls.UI.Data.PositionChangedEventHandler(this.cmboWinding_SelectedIndexChanged);
            // 
            // txtSize
            // 
            this.txtSize.Location = new System.Drawing.Point(104, 25);
            this.txtSize.Name = "txtSize";
            this.txtSize.Size = new System.Drawing.Size(64, 20);
            this.txtSize.TabIndex = 1;
            this.txtSize.TabStop = false;
            this.txtSize.Tag = "Size";
            this.txtSize.Text = "Size";
            // 
            // txtLossesQ
            // 
            this.txtLossesQ.Location = new System.Drawing.Point(184, 28);
            this.txtLossesQ.Name = "txtLossesQ";
            this.txtLossesQ.Size = new System.Drawing.Size(56, 20);
            this.txtLossesQ.TabIndex = 3;
            this.txtLossesQ.TabStop = false;
            this.txtLossesQ.Tag = "LossesQ";
            this.txtLossesQ.Text = "LossesQ";
            // 
            // txtLossesP
            // 
            this.txtLossesP.Location = new System.Drawing.Point(48, 28);
            this.txtLossesP.Name = "txtLossesP";
            this.txtLossesP.Size = new System.Drawing.Size(56, 20);
            this.txtLossesP.TabIndex = 1;
            this.txtLossesP.TabStop = false;
            this.txtLossesP.Tag = "LossesP";
            this.txtLossesP.Text = "LossesP";
            // 
            // txtLineDropCompensationX
            // 
            this.txtLineDropCompensationX.Location = new System.Drawing.Point(112, 59);
            this.txtLineDropCompensationX.Name = "txtLineDropCompensationX";
            this.txtLineDropCompensationX.Size = new System.Drawing.Size(56, 20);
            this.txtLineDropCompensationX.TabIndex = 4;
            this.txtLineDropCompensationX.TabStop = false;
            this.txtLineDropCompensationX.Tag = "LineDropCompensationX";
            this.txtLineDropCompensationX.Text = "LineDropCompensationX";
            // 
            // txtLineDropCompensationR
            // 
            this.txtLineDropCompensationR.Location = new System.Drawing.Point(112, 25);
            this.txtLineDropCompensationR.Name = "txtLineDropCompensationR";
            this.txtLineDropCompensationR.Size = new System.Drawing.Size(56, 20);
            this.txtLineDropCompensationR.TabIndex = 1;
            this.txtLineDropCompensationR.TabStop = false;
            this.txtLineDropCompensationR.Tag = "LineDropCompensationR";
            this.txtLineDropCompensationR.Text = "LineDropCompensationR";
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(11, 28);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(72, 18);
            this.label4.TabIndex = 0;
            this.label4.Text = "Real Voltage:";
            this.label4.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // chkIsLineDropCompensation
            // 
            this.chkIsLineDropCompensation.Location = new System.Drawing.Point(288, 240);
            this.chkIsLineDropCompensation.Name = "chkIsLineDropCompensation";
            this.chkIsLineDropCompensation.Size = new System.Drawing.Size(166, 18);
            this.chkIsLineDropCompensation.TabIndex = 3;
            this.chkIsLineDropCompensation.Tag = "IsLineDropCompensation";
            this.chkIsLineDropCompensation.Text = "Use Line Drop Compensation";
            this.chkIsLineDropCompensation.ToggleStateChanged += new Telerik.WinControls.UI.StateChangedEventHandler(this.chkIsLineDropCompensation_CheckedChanged);
            // 
            // grpLineDropComp
            // 
            this.grpLineDropComp.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this.grpLineDropComp.Controls.Add(this.label7);
            this.grpLineDropComp.Controls.Add(this.label5);
            this.grpLineDropComp.Controls.Add(this.txtLineDropCompensationX);
            this.grpLineDropComp.Controls.Add(this.txtLineDropCompensationR);
            this.grpLineDropComp.Controls.Add(this.label4);
            this.grpLineDropComp.Controls.Add(this.label26);
            this.grpLineDropComp.HeaderText = "";
            this.grpLineDropComp.Location = new System.Drawing.Point(288, 258);
            this.grpLineDropComp.Name = "grpLineDropComp";
            this.grpLineDropComp.Padding = new System.Windows.Forms.Padding(2, 18, 2, 2);
            this.grpLineDropComp.Size = new System.Drawing.Size(216, 102);
            this.grpLineDropComp.TabIndex = 4;
            this.grpLineDropComp.TabStop = false;
            // 
            // label7
            // 
            this.label7.Location = new System.Drawing.Point(171, 60);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(24, 18);
            this.label7.TabIndex = 5;
            this.label7.Text = "p.u.";
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(171, 28);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(24, 18);
            this.label5.TabIndex = 2;
            this.label5.Text = "p.u.";
            // 
            // label26
            // 
            this.label26.Location = new System.Drawing.Point(10, 61);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(92, 18);
            this.label26.TabIndex = 3;
            this.label26.Text = "Reactive Voltage:";
            this.label26.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // groupBox5
            // 
            this.groupBox5.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this.groupBox5.Controls.Add(this.label34);
            this.groupBox5.Controls.Add(this.txtLossesP);
            this.groupBox5.Controls.Add(this.txtLossesQ);
            this.groupBox5.Controls.Add(this.label33);
            this.groupBox5.HeaderText = "Shunt Losses (kW, kVAr)";
            this.groupBox5.Location = new System.Drawing.Point(288, 102);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Padding = new System.Windows.Forms.Padding(2, 18, 2, 2);
            this.groupBox5.Size = new System.Drawing.Size(256, 64);
            this.groupBox5.TabIndex = 10;
            this.groupBox5.TabStop = false;
            this.groupBox5.Text = "Shunt Losses (kW, kVAr)";
            // 
            // label34
            // 
            this.label34.Location = new System.Drawing.Point(120, 30);
            this.label34.Name = "label34";
            this.label34.Size = new System.Drawing.Size(50, 18);
            this.label34.TabIndex = 2;
            this.label34.Text = "Reactive:";
            this.label34.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label33
            // 
            this.label33.Location = new System.Drawing.Point(8, 30);
            this.label33.Name = "label33";
            this.label33.Size = new System.Drawing.Size(30, 18);
            this.label33.TabIndex = 0;
            this.label33.Text = "Real:";
            this.label33.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label11
            // 
            this.label11.Location = new System.Drawing.Point(16, 55);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(48, 18);
            this.label11.TabIndex = 4;
            this.label11.Text = "Phasing:";
            // 
            // label12
            // 
            this.label12.Location = new System.Drawing.Point(250, 18);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(111, 18);
            this.label12.TabIndex = 6;
            this.label12.Text = "Winding Connection:";
            // 
            // label13
            // 
            this.label13.Location = new System.Drawing.Point(18, 28);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(74, 18);
            this.label13.TabIndex = 0;
            this.label13.Text = "Nominal Size:";
            this.label13.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // chkForcedCooling
            // 
            this.chkForcedCooling.Location = new System.Drawing.Point(8, 55);
            this.chkForcedCooling.Name = "chkForcedCooling";
            this.chkForcedCooling.Size = new System.Drawing.Size(96, 18);
            this.chkForcedCooling.TabIndex = 2;
            this.chkForcedCooling.Text = "Forced Cooling";
            this.chkForcedCooling.ToggleStateChanged += new Telerik.WinControls.UI.StateChangedEventHandler(this.chkForcedCooling_CheckedChanged);
            // 
            // grpCooling
            // 
            this.grpCooling.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this.grpCooling.Controls.Add(this.txtCooledSize);
            this.grpCooling.Controls.Add(this.lblMaxSize);
            this.grpCooling.Controls.Add(this.label13);
            this.grpCooling.Controls.Add(this.txtSize);
            this.grpCooling.Controls.Add(this.chkForcedCooling);
            this.grpCooling.HeaderText = "Size (kVA)";
            this.grpCooling.Location = new System.Drawing.Point(16, 102);
            this.grpCooling.Name = "grpCooling";
            this.grpCooling.Padding = new System.Windows.Forms.Padding(2, 18, 2, 2);
            this.grpCooling.Size = new System.Drawing.Size(256, 120);
            this.grpCooling.TabIndex = 8;
            this.grpCooling.TabStop = false;
            this.grpCooling.Text = "Size (kVA)";
            // 
            // txtCooledSize
            // 
            this.txtCooledSize.Location = new System.Drawing.Point(104, 83);
            this.txtCooledSize.Name = "txtCooledSize";
            this.txtCooledSize.Size = new System.Drawing.Size(64, 20);
            this.txtCooledSize.TabIndex = 4;
            this.txtCooledSize.TabStop = false;
            this.txtCooledSize.Tag = "CooledSize";
            this.txtCooledSize.Text = "Cooled Size";
            // 
            // lblMaxSize
            // 
            this.lblMaxSize.Location = new System.Drawing.Point(10, 83);
            this.lblMaxSize.Name = "lblMaxSize";
            this.lblMaxSize.Size = new System.Drawing.Size(81, 18);
            this.lblMaxSize.TabIndex = 3;
            this.lblMaxSize.Text = "Maximum Size:";
            this.lblMaxSize.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tabMain
            // 
            this.tabMain.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.tabMain.Controls.Add(this.tabGeneral);
            this.tabMain.Controls.Add(this.tabTaps);
            this.tabMain.Location = new System.Drawing.Point(9, 10);
            this.tabMain.Name = "tabMain";
            this.tabMain.SelectedPage = this.tabGeneral;
            this.tabMain.Size = new System.Drawing.Size(566, 469);
            this.tabMain.TabIndex = 1;
            // 
            // tabGeneral
            // 
            this.tabGeneral.Controls.Add(this.cmbDamageCurve);
            this.tabGeneral.Controls.Add(this.lblDamageCurve);
            this.tabGeneral.Controls.Add(this.groupBox2);
            this.tabGeneral.Controls.Add(this.groupBox1);
            this.tabGeneral.Controls.Add(this.grpCooling);
            this.tabGeneral.Controls.Add(this.label11);
            this.tabGeneral.Controls.Add(this.label12);
            this.tabGeneral.Controls.Add(this.cmboPhElementValue);
            this.tabGeneral.Controls.Add(this.cmboWinding);
            this.tabGeneral.Controls.Add(this.lblIDVal);
            this.tabGeneral.Controls.Add(this.lblNode1);
            this.tabGeneral.Controls.Add(this.lblID);
            this.tabGeneral.Controls.Add(this.lblNodeVal);
            this.tabGeneral.Controls.Add(this.groupBox5);
            this.tabGeneral.Location = new System.Drawing.Point(10, 37);
            this.tabGeneral.Name = "tabGeneral";
            this.tabGeneral.Size = new System.Drawing.Size(545, 421);
            this.tabGeneral.Text = "General Parameters";
            // 
            // cmbDamageCurve
            // 
            this.cmbDamageCurve.DropDownStyle = Telerik.WinControls.RadDropDownStyle.DropDownList;
            this.cmbDamageCurve.Location = new System.Drawing.Point(367, 53);
            this.cmbDamageCurve.Name = "cmbDamageCurve";
            this.cmbDamageCurve.Size = new System.Drawing.Size(176, 20);
            this.cmbDamageCurve.TabIndex = 18;
            this.cmbDamageCurve.Tag = "DamageCurve";
            // 
            // lblDamageCurve
            // 
            this.lblDamageCurve.Location = new System.Drawing.Point(279, 55);
            this.lblDamageCurve.Name = "lblDamageCurve";
            this.lblDamageCurve.Size = new System.Drawing.Size(82, 18);
            this.lblDamageCurve.TabIndex = 12;
            this.lblDamageCurve.Text = "Damage Curve:";
            // 
            // groupBox2
            // 
            this.groupBox2.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this.groupBox2.Controls.Add(this.label1);
            this.groupBox2.Controls.Add(this.label6);
            this.groupBox2.Controls.Add(this.chkIsSecondaryNeutralGrounded);
            this.groupBox2.Controls.Add(this.chkIsPrimaryNeutralGrounded);
            this.groupBox2.Controls.Add(this.txtSecondaryNeutralImpR);
            this.groupBox2.Controls.Add(this.lblPrimGrnd);
            this.groupBox2.Controls.Add(this.txtSecondaryNeutralImpX);
            this.groupBox2.Controls.Add(this.lblSecGrnd);
            this.groupBox2.Controls.Add(this.txtTertiaryNeutralImpR);
            this.groupBox2.Controls.Add(this.txtTertiaryNeutralImpX);
            this.groupBox2.Controls.Add(this.chkIsTertiaryNeutralGrounded);
            this.groupBox2.Controls.Add(this.lblTertGrnd);
            this.groupBox2.Controls.Add(this.txtPrimaryNeutralImpX);
            this.groupBox2.Controls.Add(this.txtPrimaryNeutralImpR);
            this.groupBox2.HeaderText = "Grounding Impedances (Ohms)";
            this.groupBox2.Location = new System.Drawing.Point(288, 175);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Padding = new System.Windows.Forms.Padding(2, 18, 2, 2);
            this.groupBox2.Size = new System.Drawing.Size(256, 240);
            this.groupBox2.TabIndex = 11;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Grounding Impedances (Ohms)";
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(204, 28);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(13, 18);
            this.label1.TabIndex = 1;
            this.label1.Text = "X";
            // 
            // label6
            // 
            this.label6.Location = new System.Drawing.Point(140, 28);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(13, 18);
            this.label6.TabIndex = 0;
            this.label6.Text = "R";
            // 
            // chkIsSecondaryNeutralGrounded
            // 
            this.chkIsSecondaryNeutralGrounded.Location = new System.Drawing.Point(8, 111);
            this.chkIsSecondaryNeutralGrounded.Name = "chkIsSecondaryNeutralGrounded";
            this.chkIsSecondaryNeutralGrounded.Size = new System.Drawing.Size(126, 18);
            this.chkIsSecondaryNeutralGrounded.TabIndex = 6;
            this.chkIsSecondaryNeutralGrounded.Tag = "IsSecondaryNeutralGrounded";
            this.chkIsSecondaryNeutralGrounded.Text = "Secondary Grounded";
            this.chkIsSecondaryNeutralGrounded.ToggleStateChanged += new Telerik.WinControls.UI.StateChangedEventHandler(this.chkIsSecondaryNeutralGrounded_CheckedChanged);
            // 
            // chkIsPrimaryNeutralGrounded
            // 
            this.chkIsPrimaryNeutralGrounded.Location = new System.Drawing.Point(8, 46);
            this.chkIsPrimaryNeutralGrounded.Name = "chkIsPrimaryNeutralGrounded";
            this.chkIsPrimaryNeutralGrounded.Size = new System.Drawing.Size(112, 18);
            this.chkIsPrimaryNeutralGrounded.TabIndex = 2;
            this.chkIsPrimaryNeutralGrounded.Tag = "IsPrimaryNeutralGrounded";
            this.chkIsPrimaryNeutralGrounded.Text = "Primary Grounded";
            this.chkIsPrimaryNeutralGrounded.ToggleStateChanged += new Telerik.WinControls.UI.StateChangedEventHandler(this.chkIsPrimaryNeutralGrounded_CheckedChanged);
            // 
            // txtSecondaryNeutralImpR
            // 
            this.txtSecondaryNeutralImpR.Location = new System.Drawing.Point(120, 138);
            this.txtSecondaryNeutralImpR.Name = "txtSecondaryNeutralImpR";
            this.txtSecondaryNeutralImpR.Size = new System.Drawing.Size(56, 20);
            this.txtSecondaryNeutralImpR.TabIndex = 8;
            this.txtSecondaryNeutralImpR.TabStop = false;
            this.txtSecondaryNeutralImpR.Tag = "SecondaryNeutralImpR";
            this.txtSecondaryNeutralImpR.Text = "SecondaryNeutralImpR";
            // 
            // lblPrimGrnd
            // 
            this.lblPrimGrnd.Location = new System.Drawing.Point(18, 75);
            this.lblPrimGrnd.Name = "lblPrimGrnd";
            this.lblPrimGrnd.Size = new System.Drawing.Size(87, 18);
            this.lblPrimGrnd.TabIndex = 3;
            this.lblPrimGrnd.Text = "Primary Neutral:";
            this.lblPrimGrnd.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtSecondaryNeutralImpX
            // 
            this.txtSecondaryNeutralImpX.Location = new System.Drawing.Point(184, 138);
            this.txtSecondaryNeutralImpX.Name = "txtSecondaryNeutralImpX";
            this.txtSecondaryNeutralImpX.Size = new System.Drawing.Size(56, 20);
            this.txtSecondaryNeutralImpX.TabIndex = 9;
            this.txtSecondaryNeutralImpX.TabStop = false;
            this.txtSecondaryNeutralImpX.Tag = "SecondaryNeutralImpX";
            this.txtSecondaryNeutralImpX.Text = "SecondaryNeutralImpX";
            // 
            // lblSecGrnd
            // 
            this.lblSecGrnd.Location = new System.Drawing.Point(10, 140);
            this.lblSecGrnd.Name = "lblSecGrnd";
            this.lblSecGrnd.Size = new System.Drawing.Size(101, 18);
            this.lblSecGrnd.TabIndex = 7;
            this.lblSecGrnd.Text = "Secondary Neutral:";
            this.lblSecGrnd.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtTertiaryNeutralImpR
            // 
            this.txtTertiaryNeutralImpR.Location = new System.Drawing.Point(120, 203);
            this.txtTertiaryNeutralImpR.Name = "txtTertiaryNeutralImpR";
            this.txtTertiaryNeutralImpR.Size = new System.Drawing.Size(56, 20);
            this.txtTertiaryNeutralImpR.TabIndex = 12;
            this.txtTertiaryNeutralImpR.TabStop = false;
            this.txtTertiaryNeutralImpR.Tag = "TertiaryNeutralImpR";
            this.txtTertiaryNeutralImpR.Text = "TertiaryNeytralImpR";
            // 
            // txtTertiaryNeutralImpX
            // 
            this.txtTertiaryNeutralImpX.Location = new System.Drawing.Point(184, 203);
            this.txtTertiaryNeutralImpX.Name = "txtTertiaryNeutralImpX";
            this.txtTertiaryNeutralImpX.Size = new System.Drawing.Size(56, 20);
            this.txtTertiaryNeutralImpX.TabIndex = 13;
            this.txtTertiaryNeutralImpX.TabStop = false;
            this.txtTertiaryNeutralImpX.Tag = "TertiaryNeutralImpX";
            this.txtTertiaryNeutralImpX.Text = "TertiaryNeutralImpX";
            // 
            // chkIsTertiaryNeutralGrounded
            // 
            this.chkIsTertiaryNeutralGrounded.Location = new System.Drawing.Point(8, 175);
            this.chkIsTertiaryNeutralGrounded.Name = "chkIsTertiaryNeutralGrounded";
            this.chkIsTertiaryNeutralGrounded.Size = new System.Drawing.Size(111, 18);
            this.chkIsTertiaryNeutralGrounded.TabIndex = 10;
            this.chkIsTertiaryNeutralGrounded.Tag = "IsTertiaryNeutralGrounded";
            this.chkIsTertiaryNeutralGrounded.Text = "Tertiary Grounded";
            this.chkIsTertiaryNeutralGrounded.ToggleStateChanged += new Telerik.WinControls.UI.StateChangedEventHandler(this.chkIsTertiaryNeutralGrounded_CheckedChanged);
            // 
            // lblTertGrnd
            // 
            this.lblTertGrnd.Location = new System.Drawing.Point(18, 204);
            this.lblTertGrnd.Name = "lblTertGrnd";
            this.lblTertGrnd.Size = new System.Drawing.Size(86, 18);
            this.lblTertGrnd.TabIndex = 11;
            this.lblTertGrnd.Text = "Tertiary Neutral:";
            this.lblTertGrnd.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtPrimaryNeutralImpX
            // 
            this.txtPrimaryNeutralImpX.Location = new System.Drawing.Point(184, 74);
            this.txtPrimaryNeutralImpX.Name = "txtPrimaryNeutralImpX";
            this.txtPrimaryNeutralImpX.Size = new System.Drawing.Size(56, 20);
            this.txtPrimaryNeutralImpX.TabIndex = 5;
            this.txtPrimaryNeutralImpX.TabStop = false;
            this.txtPrimaryNeutralImpX.Tag = "PrimaryNeutralImpX";
            this.txtPrimaryNeutralImpX.Text = "PrimaryNeutralImpX";
            // 
            // txtPrimaryNeutralImpR
            // 
            this.txtPrimaryNeutralImpR.Location = new System.Drawing.Point(120, 74);
            this.txtPrimaryNeutralImpR.Name = "txtPrimaryNeutralImpR";
            this.txtPrimaryNeutralImpR.Size = new System.Drawing.Size(56, 20);
            this.txtPrimaryNeutralImpR.TabIndex = 4;
            this.txtPrimaryNeutralImpR.TabStop = false;
            this.txtPrimaryNeutralImpR.Tag = "PrimaryNeutralImpR";
            this.txtPrimaryNeutralImpR.Text = "PrimaryNeutralImpR";
            // 
            // groupBox1
            // 
            this.groupBox1.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this.groupBox1.Controls.Add(this.textBox1);
            this.groupBox1.Controls.Add(this.label9);
            this.groupBox1.Controls.Add(this.label10);
            this.groupBox1.Controls.Add(this.lblPrimTert);
            this.groupBox1.Controls.Add(this.lblSecTert);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.txtSecondaryTertiaryImpR);
            this.groupBox1.Controls.Add(this.txtSecondaryTertiaryImpX);
            this.groupBox1.Controls.Add(this.txtPrimarySecondaryImpR);
            this.groupBox1.Controls.Add(this.txtPrimarySecondaryImpX);
            this.groupBox1.Controls.Add(this.txtPrimaryTertiaryImpR);
            this.groupBox1.Controls.Add(this.txtPrimaryTertiaryImpX);
            this.groupBox1.HeaderText = "Impedances (per unit on kVA size)";
            this.groupBox1.Location = new System.Drawing.Point(16, 231);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Padding = new System.Windows.Forms.Padding(2, 18, 2, 2);
            this.groupBox1.Size = new System.Drawing.Size(256, 184);
            this.groupBox1.TabIndex = 9;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Impedances (per unit on kVA size)";
            // 
            // textBox1
            // 
            this.textBox1.Location = new System.Drawing.Point(120, 148);
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new System.Drawing.Size(56, 20);
            this.textBox1.TabIndex = 12;
            this.textBox1.TabStop = false;
            this.textBox1.Tag = "X0X1Ratio";
            this.textBox1.Text = "X0X1Ratio";
            // 
            // label9
            // 
            this.label9.Location = new System.Drawing.Point(10, 150);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(80, 18);
            this.label9.TabIndex = 11;
            this.label9.Text = "X0 to X1 Ratio:";
            this.label9.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label10
            // 
            this.label10.Location = new System.Drawing.Point(10, 39);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(102, 18);
            this.label10.TabIndex = 2;
            this.label10.Text = "Primary Secondary:";
            this.label10.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblPrimTert
            // 
            this.lblPrimTert.Location = new System.Drawing.Point(10, 76);
            this.lblPrimTert.Name = "lblPrimTert";
            this.lblPrimTert.Size = new System.Drawing.Size(87, 18);
            this.lblPrimTert.TabIndex = 5;
            this.lblPrimTert.Text = "Primary Tertiary:";
            this.lblPrimTert.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblSecTert
            // 
            this.lblSecTert.Location = new System.Drawing.Point(10, 113);
            this.lblSecTert.Name = "lblSecTert";
            this.lblSecTert.Size = new System.Drawing.Size(101, 18);
            this.lblSecTert.TabIndex = 8;
            this.lblSecTert.Text = "Secondary Tertiary:";
            this.lblSecTert.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(200, 18);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(13, 18);
            this.label3.TabIndex = 1;
            this.label3.Text = "X";
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(136, 18);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(13, 18);
            this.label2.TabIndex = 0;
            this.label2.Text = "R";
            // 
            // txtSecondaryTertiaryImpR
            // 
            this.txtSecondaryTertiaryImpR.Location = new System.Drawing.Point(120, 111);
            this.txtSecondaryTertiaryImpR.Name = "txtSecondaryTertiaryImpR";
            this.txtSecondaryTertiaryImpR.Size = new System.Drawing.Size(56, 20);
            this.txtSecondaryTertiaryImpR.TabIndex = 9;
            this.txtSecondaryTertiaryImpR.TabStop = false;
            this.txtSecondaryTertiaryImpR.Tag = "SecondaryTertiaryImpR";
            this.txtSecondaryTertiaryImpR.Text = "SecondaryTertiaryImpR";
            // 
            // txtSecondaryTertiaryImpX
            // 
            this.txtSecondaryTertiaryImpX.Location = new System.Drawing.Point(184, 111);
            this.txtSecondaryTertiaryImpX.Name = "txtSecondaryTertiaryImpX";
            this.txtSecondaryTertiaryImpX.Size = new System.Drawing.Size(56, 20);
            this.txtSecondaryTertiaryImpX.TabIndex = 10;
            this.txtSecondaryTertiaryImpX.TabStop = false;
            this.txtSecondaryTertiaryImpX.Tag = "SecondaryTertiaryImpX";
            this.txtSecondaryTertiaryImpX.Text = "SecondaryTertiaryImpX";
            // 
            // txtPrimarySecondaryImpR
            // 
            this.txtPrimarySecondaryImpR.Location = new System.Drawing.Point(120, 37);
            this.txtPrimarySecondaryImpR.Name = "txtPrimarySecondaryImpR";
            this.txtPrimarySecondaryImpR.Size = new System.Drawing.Size(56, 20);
            this.txtPrimarySecondaryImpR.TabIndex = 3;
            this.txtPrimarySecondaryImpR.TabStop = false;
            this.txtPrimarySecondaryImpR.Tag = "PrimarySecondaryImpR";
            this.txtPrimarySecondaryImpR.Text = "PrimarySecondaryImpR";
            // 
            // txtPrimarySecondaryImpX
            // 
            this.txtPrimarySecondaryImpX.Location = new System.Drawing.Point(184, 37);
            this.txtPrimarySecondaryImpX.Name = "txtPrimarySecondaryImpX";
            this.txtPrimarySecondaryImpX.Size = new System.Drawing.Size(56, 20);
            this.txtPrimarySecondaryImpX.TabIndex = 4;
            this.txtPrimarySecondaryImpX.TabStop = false;
            this.txtPrimarySecondaryImpX.Tag = "PrimarySecondaryImpX";
            this.txtPrimarySecondaryImpX.Text = "PrimarySecondaryImpX";
            // 
            // txtPrimaryTertiaryImpR
            // 
            this.txtPrimaryTertiaryImpR.Location = new System.Drawing.Point(120, 74);
            this.txtPrimaryTertiaryImpR.Name = "txtPrimaryTertiaryImpR";
            this.txtPrimaryTertiaryImpR.Size = new System.Drawing.Size(56, 20);
            this.txtPrimaryTertiaryImpR.TabIndex = 6;
            this.txtPrimaryTertiaryImpR.TabStop = false;
            this.txtPrimaryTertiaryImpR.Tag = "PrimaryTertiaryImpR";
            this.txtPrimaryTertiaryImpR.Text = "PrimaryTertiaryImpR";
            // 
            // txtPrimaryTertiaryImpX
            // 
            this.txtPrimaryTertiaryImpX.Location = new System.Drawing.Point(184, 74);
            this.txtPrimaryTertiaryImpX.Name = "txtPrimaryTertiaryImpX";
            this.txtPrimaryTertiaryImpX.Size = new System.Drawing.Size(56, 20);
            this.txtPrimaryTertiaryImpX.TabIndex = 7;
            this.txtPrimaryTertiaryImpX.TabStop = false;
            this.txtPrimaryTertiaryImpX.Tag = "PrimaryTertiaryImpX";
            this.txtPrimaryTertiaryImpX.Text = "PrimaryTertiaryImpX";
            // 
            // tabTaps
            // 
            this.tabTaps.Controls.Add(this.chkIsAutomatic);
            this.tabTaps.Controls.Add(this.grpAutomatic);
            this.tabTaps.Controls.Add(this.chkIsLineDropCompensation);
            this.tabTaps.Controls.Add(this.grpLineDropComp);
            this.tabTaps.Controls.Add(this.groupBox3);
            this.tabTaps.Location = new System.Drawing.Point(10, 37);
            this.tabTaps.Name = "tabTaps";
            this.tabTaps.Size = new System.Drawing.Size(545, 421);
            this.tabTaps.Text = "Tap Settings";
            // 
            // chkIsAutomatic
            // 
            this.chkIsAutomatic.Location = new System.Drawing.Point(288, 55);
            this.chkIsAutomatic.Name = "chkIsAutomatic";
            this.chkIsAutomatic.Size = new System.Drawing.Size(138, 18);
            this.chkIsAutomatic.TabIndex = 1;
            this.chkIsAutomatic.Tag = "IsAutomatic";
            this.chkIsAutomatic.Text = "Automatic Tap Changer";
            this.chkIsAutomatic.ToggleStateChanged += new Telerik.WinControls.UI.StateChangedEventHandler(this.chkIsAutomatic_CheckedChanged);
            // 
            // grpAutomatic
            // 
            this.grpAutomatic.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this.grpAutomatic.Controls.Add(this.ucRegulatorDeadband);
            this.grpAutomatic.Controls.Add(this.ucRegulatorSetting);
            this.grpAutomatic.Controls.Add(this.chkIsTertiaryVoltRegulation);
            this.grpAutomatic.Controls.Add(this.label35);
            this.grpAutomatic.Controls.Add(this.label36);
            this.grpAutomatic.HeaderText = "";
            this.grpAutomatic.Location = new System.Drawing.Point(288, 74);
            this.grpAutomatic.Name = "grpAutomatic";
            this.grpAutomatic.Padding = new System.Windows.Forms.Padding(2, 18, 2, 2);
            this.grpAutomatic.Size = new System.Drawing.Size(216, 138);
            this.grpAutomatic.TabIndex = 2;
            this.grpAutomatic.TabStop = false;
            // 
            // ucRegulatorDeadband
            // 
            this.ucRegulatorDeadband.Location = new System.Drawing.Point(80, 65);
            this.ucRegulatorDeadband.Name = "ucRegulatorDeadband";
            this.ucRegulatorDeadband.Size = new System.Drawing.Size(104, 23);
            this.ucRegulatorDeadband.TabIndex = 3;
            this.ucRegulatorDeadband.Tag = "RegulatorDeadband";
            this.ucRegulatorDeadband.Type = RENVAREN.BaseUI.ConversionType.None;
            this.ucRegulatorDeadband.Unit = RENVAREN.BaseUI.ConversionUnit.V_Second;
            this.ucRegulatorDeadband.Value = 0F;
            // 
            // ucRegulatorSetting
            // 
            this.ucRegulatorSetting.Location = new System.Drawing.Point(80, 31);
            this.ucRegulatorSetting.Name = "ucRegulatorSetting";
            this.ucRegulatorSetting.Size = new System.Drawing.Size(104, 23);
            this.ucRegulatorSetting.TabIndex = 1;
            this.ucRegulatorSetting.Tag = "RegulatorSetting";
            this.ucRegulatorSetting.Type = RENVAREN.BaseUI.ConversionType.None;
            this.ucRegulatorSetting.Unit = RENVAREN.BaseUI.ConversionUnit.V_Second;
            this.ucRegulatorSetting.Value = 0F;
            // 
            // chkIsTertiaryVoltRegulation
            // 
            this.chkIsTertiaryVoltRegulation.Location = new System.Drawing.Point(16, 102);
            this.chkIsTertiaryVoltRegulation.Name = "chkIsTertiaryVoltRegulation";
            this.chkIsTertiaryVoltRegulation.Size = new System.Drawing.Size(168, 18);
            this.chkIsTertiaryVoltRegulation.TabIndex = 4;
            this.chkIsTertiaryVoltRegulation.Tag = "IsTertiaryVoltRegulation";
            this.chkIsTertiaryVoltRegulation.Text = "Tertiary Winding is Regulated";
            // 
            // label35
            // 
            this.label35.Location = new System.Drawing.Point(14, 31);
            this.label35.Name = "label35";
            this.label35.Size = new System.Drawing.Size(44, 18);
            this.label35.TabIndex = 0;
            this.label35.Text = "Setting:";
            this.label35.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label36
            // 
            this.label36.Location = new System.Drawing.Point(11, 65);
            this.label36.Name = "label36";
            this.label36.Size = new System.Drawing.Size(60, 18);
            this.label36.TabIndex = 2;
            this.label36.Text = "Deadband:";
            this.label36.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // groupBox3
            // 
            this.groupBox3.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this.groupBox3.Controls.Add(this.ucTapStepSize);
            this.groupBox3.Controls.Add(this.ucMaximumTap);
            this.groupBox3.Controls.Add(this.ucMinumumTap);
            this.groupBox3.Controls.Add(this.ucTapPositionTertiary);
            this.groupBox3.Controls.Add(this.ucTapPosition);
            this.groupBox3.Controls.Add(this.chkIsHVTap);
            this.groupBox3.Controls.Add(this.label32);
            this.groupBox3.Controls.Add(this.label31);
            this.groupBox3.Controls.Add(this.label30);
            this.groupBox3.Controls.Add(this.label29);
            this.groupBox3.Controls.Add(this.lblTertTapPos);
            this.groupBox3.HeaderText = "Tap Settings";
            this.groupBox3.Location = new System.Drawing.Point(28, 46);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Padding = new System.Windows.Forms.Padding(2, 18, 2, 2);
            this.groupBox3.Size = new System.Drawing.Size(239, 314);
            this.groupBox3.TabIndex = 0;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Tap Settings";
            // 
            // ucTapStepSize
            // 
            this.ucTapStepSize.Location = new System.Drawing.Point(133, 260);
            this.ucTapStepSize.Name = "ucTapStepSize";
            this.ucTapStepSize.Size = new System.Drawing.Size(100, 23);
            this.ucTapStepSize.TabIndex = 10;
            this.ucTapStepSize.Tag = "TapStepSize";
            this.ucTapStepSize.Type = RENVAREN.BaseUI.ConversionType.None;
            this.ucTapStepSize.Unit = RENVAREN.BaseUI.ConversionUnit.V_Second;
            this.ucTapStepSize.Value = 0F;
            // 
            // ucMaximumTap
            // 
            this.ucMaximumTap.Location = new System.Drawing.Point(132, 204);
            this.ucMaximumTap.Name = "ucMaximumTap";
            this.ucMaximumTap.Size = new System.Drawing.Size(101, 23);
            this.ucMaximumTap.TabIndex = 8;
            this.ucMaximumTap.Tag = "MaximumTap";
            this.ucMaximumTap.Type = RENVAREN.BaseUI.ConversionType.None;
            this.ucMaximumTap.Unit = RENVAREN.BaseUI.ConversionUnit.V_Second;
            this.ucMaximumTap.Value = 0F;
            // 
            // ucMinumumTap
            // 
            this.ucMinumumTap.Location = new System.Drawing.Point(132, 167);
            this.ucMinumumTap.Name = "ucMinumumTap";
            this.ucMinumumTap.Size = new System.Drawing.Size(101, 23);
            this.ucMinumumTap.TabIndex = 6;
            this.ucMinumumTap.Tag = "MinimumTap";
            this.ucMinumumTap.Type = RENVAREN.BaseUI.ConversionType.None;
            this.ucMinumumTap.Unit = RENVAREN.BaseUI.ConversionUnit.V_Second;
            this.ucMinumumTap.Value = 0F;
            // 
            // ucTapPositionTertiary
            // 
            this.ucTapPositionTertiary.Location = new System.Drawing.Point(132, 112);
            this.ucTapPositionTertiary.Name = "ucTapPositionTertiary";
            this.ucTapPositionTertiary.Size = new System.Drawing.Size(101, 23);
            this.ucTapPositionTertiary.TabIndex = 4;
            this.ucTapPositionTertiary.Tag = "TapPositionTertiary";
            this.ucTapPositionTertiary.Type = RENVAREN.BaseUI.ConversionType.None;
            this.ucTapPositionTertiary.Unit = RENVAREN.BaseUI.ConversionUnit.V_Second;
            this.ucTapPositionTertiary.Value = 0F;
            // 
            // ucTapPosition
            // 
            this.ucTapPosition.Location = new System.Drawing.Point(133, 74);
            this.ucTapPosition.Name = "ucTapPosition";
            this.ucTapPosition.Size = new System.Drawing.Size(100, 23);
            this.ucTapPosition.TabIndex = 2;
            this.ucTapPosition.Tag = "TapPosition";
            this.ucTapPosition.Type = RENVAREN.BaseUI.ConversionType.None;
            this.ucTapPosition.Unit = RENVAREN.BaseUI.ConversionUnit.V_Second;
            this.ucTapPosition.Value = 0F;
            // 
            // chkIsHVTap
            // 
            this.chkIsHVTap.Location = new System.Drawing.Point(9, 37);
            this.chkIsHVTap.Name = "chkIsHVTap";
            this.chkIsHVTap.Size = new System.Drawing.Size(118, 18);
            this.chkIsHVTap.TabIndex = 0;
            this.chkIsHVTap.Tag = "IsHVTap";
            this.chkIsHVTap.Text = "Tap on HV Winding";
            this.chkIsHVTap.ToggleStateChanged += new Telerik.WinControls.UI.StateChangedEventHandler(this.chkIsHVTap_CheckedChanged);
            // 
            // label32
            // 
            this.label32.Location = new System.Drawing.Point(44, 74);
            this.label32.Name = "label32";
            this.label32.Size = new System.Drawing.Size(70, 18);
            this.label32.TabIndex = 1;
            this.label32.Text = "Tap Position:";
            this.label32.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label31
            // 
            this.label31.Location = new System.Drawing.Point(26, 258);
            this.label31.Name = "label31";
            this.label31.Size = new System.Drawing.Size(75, 18);
            this.label31.TabIndex = 9;
            this.label31.Text = "Tap Step Size:";
            this.label31.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label30
            // 
            this.label30.Location = new System.Drawing.Point(1, 203);
            this.label30.Name = "label30";
            this.label30.Size = new System.Drawing.Size(123, 18);
            this.label30.TabIndex = 7;
            this.label30.Text = "Maximum Tap Position:";
            this.label30.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label29
            // 
            this.label29.Location = new System.Drawing.Point(4, 166);
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size(121, 18);
            this.label29.TabIndex = 5;
            this.label29.Text = "Minimum Tap Position:";
            this.label29.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblTertTapPos
            // 
            this.lblTertTapPos.Location = new System.Drawing.Point(16, 111);
            this.lblTertTapPos.Name = "lblTertTapPos";
            this.lblTertTapPos.Size = new System.Drawing.Size(111, 18);
            this.lblTertTapPos.TabIndex = 3;
            this.lblTertTapPos.Text = "Tertiary Tap Position:";
            this.lblTertTapPos.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // FrmPowerTransformer
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 15);
            this.ClientSize = new System.Drawing.Size(587, 532);
            this.Controls.Add(this.tabMain);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FrmPowerTransformer";
            this.RootElement.ApplyShapeToControl = true;
            this.Text = "Power Transformer Data";
            this.Controls.SetChildIndex(this.tabMain, 0);
            ((System.ComponentModel.ISupportInitialize)(this.lblNodeVal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblIDVal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblNode1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblID)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmboPhElementValue)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmboWinding)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSize)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLossesQ)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLossesP)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLineDropCompensationX)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLineDropCompensationR)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkIsLineDropCompensation)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpLineDropComp)).EndInit();
            this.grpLineDropComp.ResumeLayout(false);
            this.grpLineDropComp.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.label7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label26)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupBox5)).EndInit();
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.label34)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label33)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label11)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label12)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label13)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkForcedCooling)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpCooling)).EndInit();
            this.grpCooling.ResumeLayout(false);
            this.grpCooling.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtCooledSize)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblMaxSize)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabMain)).EndInit();
            this.tabMain.ResumeLayout(false);
            this.tabGeneral.ResumeLayout(false);
            this.tabGeneral.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cmbDamageCurve)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblDamageCurve)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupBox2)).EndInit();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.label1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkIsSecondaryNeutralGrounded)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkIsPrimaryNeutralGrounded)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSecondaryNeutralImpR)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblPrimGrnd)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSecondaryNeutralImpX)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblSecGrnd)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTertiaryNeutralImpR)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTertiaryNeutralImpX)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkIsTertiaryNeutralGrounded)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblTertGrnd)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPrimaryNeutralImpX)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPrimaryNeutralImpR)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupBox1)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblPrimTert)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblSecTert)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSecondaryTertiaryImpR)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSecondaryTertiaryImpX)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPrimarySecondaryImpR)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPrimarySecondaryImpX)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPrimaryTertiaryImpR)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPrimaryTertiaryImpX)).EndInit();
            this.tabTaps.ResumeLayout(false);
            this.tabTaps.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkIsAutomatic)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpAutomatic)).EndInit();
            this.grpAutomatic.ResumeLayout(false);
            this.grpAutomatic.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkIsTertiaryVoltRegulation)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label35)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label36)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupBox3)).EndInit();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkIsHVTap)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label32)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label31)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label30)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label29)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblTertTapPos)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);

        }

        private void EnableControls()
        {
            PowerTransformer xfmr = mObject as PowerTransformer;
            WindingType selection = (WindingType)cmboWinding.SelectedItem.Value;
            Boolean isillegal = (selection == WindingType.Auto || selection == WindingType.Open_Wye);
            Boolean tert = (xfmr.TertiaryNode != null);

            lblMaxSize.Enabled = chkForcedCooling.Checked;
            txtCooledSize.Enabled = chkForcedCooling.Checked;

            lblPrimTert.Enabled = isillegal || tert;
            txtPrimaryTertiaryImpR.Enabled = isillegal || tert;
            txtPrimaryTertiaryImpX.Enabled = isillegal || tert;
            lblSecTert.Enabled = isillegal || tert;
            txtSecondaryTertiaryImpR.Enabled = isillegal || tert;
            txtSecondaryTertiaryImpX.Enabled = isillegal || tert;

            lblPrimGrnd.Enabled = chkIsPrimaryNeutralGrounded.Checked;
            txtPrimaryNeutralImpR.Enabled = chkIsPrimaryNeutralGrounded.Checked;
            txtPrimaryNeutralImpX.Enabled = chkIsPrimaryNeutralGrounded.Checked;

            lblSecGrnd.Enabled = chkIsSecondaryNeutralGrounded.Checked;
            txtSecondaryNeutralImpR.Enabled = chkIsSecondaryNeutralGrounded.Checked;
            txtSecondaryNeutralImpX.Enabled = chkIsSecondaryNeutralGrounded.Checked;

            chkIsTertiaryNeutralGrounded.Enabled = tert;
            lblTertGrnd.Enabled = chkIsTertiaryNeutralGrounded.Checked && tert;
            txtTertiaryNeutralImpR.Enabled = chkIsTertiaryNeutralGrounded.Checked && tert;
            txtTertiaryNeutralImpX.Enabled = chkIsTertiaryNeutralGrounded.Checked && tert;

            grpAutomatic.Enabled = chkIsAutomatic.Checked;
            chkIsTertiaryVoltRegulation.Enabled = grpAutomatic.Enabled && tert;

            lblTertTapPos.Enabled = tert && !chkIsHVTap.Checked;
            ucTapPositionTertiary.Enabled = tert && !chkIsHVTap.Checked;

            grpLineDropComp.Enabled = chkIsLineDropCompensation.Checked;

        }

        protected override void OnLoadData()
        {
            base.OnLoadData();
            RemoveInvalidProtectionElements();
            //Update the cooling checkbox
            chkForcedCooling.Checked = RENVAREN.Util.Extract.IntegerValue(txtCooledSize.Text) > 0;
            if ((mObject as PowerTransformer).DamageCurve == null)
                cmbDamageCurve.SelectedIndex = cmbDamageCurve.Items.Count - 1;
            EnableControls();
            if (mManager != null && mManager.System.SystemType == SystemType.EMTP && mManager.ReadOnly)
            {
                grpAutomatic.Enabled = grpCooling.Enabled = groupBox1.Enabled = groupBox2.Enabled = groupBox3.Enabled = false;
                cmboPhElementValue.Enabled = cmboWinding.Enabled = cmbDamageCurve.Enabled = false;
                chkIsAutomatic.Enabled = chkIsLineDropCompensation.Enabled = false;
                groupBox5.Enabled = grpLineDropComp.Enabled = false;
            }
        }
        //Keep only the None entry and TCC curves in the damage curve list.
        private void RemoveInvalidProtectionElements()
        {
            var tBadOptions = new System.Collections.Generic.List<Telerik.WinControls.UI.RadListDataItem>();
            foreach (Telerik.WinControls.UI.RadListDataItem li in cmbDamageCurve.Items)
                if ((li.Value as RENVAREN.Detailed.ProtectionRef).ID != 0)
                    if (!(li.Value as RENVAREN.Detailed.ProtectionRef).Type.Equals(RENVAREN.Detailed.ProtectionType.TransformerDamage))
                        tBadOptions.Add(li);
            foreach (Telerik.WinControls.UI.RadListDataItem li in tBadOptions)
                cmbDamageCurve.Items.Remove(li);
        }

        protected override void OnSaveData()
        {
            if (!chkForcedCooling.Checked) txtCooledSize.Text = "0";
            base.OnSaveData();
        }

        private void cmboWinding_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            EnableControls();
        }


        private void chkIsPrimaryNeutralGrounded_CheckedChanged(object sender, System.EventArgs e)
        {
            EnableControls();
        }

        private void chkIsSecondaryNeutralGrounded_CheckedChanged(object sender, System.EventArgs e)
        {
            EnableControls();
        }

        private void chkIsTertiaryNeutralGrounded_CheckedChanged(object sender, System.EventArgs e)
        {
            EnableControls();
        }

        private void chkIsAutomatic_CheckedChanged(object sender, System.EventArgs e)
        {
            EnableControls();
        }

        private void chkIsLineDropCompensation_CheckedChanged(object sender, System.EventArgs e)
        {
            EnableControls();
        }

        private void chkIsHVTap_CheckedChanged(object sender, System.EventArgs e)
        {
            EnableControls();
        }

        private void chkForcedCooling_CheckedChanged(object sender, System.EventArgs e)
        {
            EnableControls();
        }
        #endregion

        private void cmboWinding_SelectedIndexChanged(object sender, Telerik.WinControls.UI.Data.PositionChangedEventArgs e)
        {
            EnableControls();
        }
    }
}
