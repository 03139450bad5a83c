namespace RENVAREN.BaseUI
{
    internal partial class FrmRegulator
    {
        private System.ComponentModel.IContainer components = null;

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmRegulator));
            this.lblNodeVal = new Telerik.WinControls.UI.RadLabel();
            this.lblIDVal = new Telerik.WinControls.UI.RadLabel();
            this.lblNode1 = new Telerik.WinControls.UI.RadLabel();
            this.lblID = new Telerik.WinControls.UI.RadLabel();
            this.cmbPhasing = new Telerik.WinControls.UI.RadDropDownList();
            this.label6 = new Telerik.WinControls.UI.RadLabel();
            this.txtRating = new Telerik.WinControls.UI.RadTextBox();
            this.label2 = new Telerik.WinControls.UI.RadLabel();
            this.label32 = new Telerik.WinControls.UI.RadLabel();
            this.label31 = new Telerik.WinControls.UI.RadLabel();
            this.label30 = new Telerik.WinControls.UI.RadLabel();
            this.label29 = new Telerik.WinControls.UI.RadLabel();
            this.grpLDC = new Telerik.WinControls.UI.RadGroupBox();
            this.label11 = new Telerik.WinControls.UI.RadLabel();
            this.label10 = new Telerik.WinControls.UI.RadLabel();
            this.txtLineDropCompensationX = new Telerik.WinControls.UI.RadTextBox();
            this.txtLineDropCompensationR = new Telerik.WinControls.UI.RadTextBox();
            this.label4 = new Telerik.WinControls.UI.RadLabel();
            this.label26 = new Telerik.WinControls.UI.RadLabel();
            this.chkIsLineDropCompensation = new Telerik.WinControls.UI.RadCheckBox();
            this.label35 = new Telerik.WinControls.UI.RadLabel();
            this.chkIsAutomatic = new Telerik.WinControls.UI.RadCheckBox();
            this.label36 = new Telerik.WinControls.UI.RadLabel();
            this.txtPositiveImpR = new Telerik.WinControls.UI.RadTextBox();
            this.txtPositiveImpX = new Telerik.WinControls.UI.RadTextBox();
            this.txtZeroImpR = new Telerik.WinControls.UI.RadTextBox();
            this.txtZeroImpX = new Telerik.WinControls.UI.RadTextBox();
            this.groupBox1 = new Telerik.WinControls.UI.RadGroupBox();
            this.ucTapStepSize = new RENVAREN.BaseUI.UnitConversionControl();
            this.ucMaximumTap = new RENVAREN.BaseUI.UnitConversionControl();
            this.ucMinimumTap = new RENVAREN.BaseUI.UnitConversionControl();
            this.ucTapPosition = new RENVAREN.BaseUI.UnitConversionControl();
            this.grpAVR = new Telerik.WinControls.UI.RadGroupBox();
            this.ucRegulatorDeadband = new RENVAREN.BaseUI.UnitConversionControl();
            this.ucRegulatorSetting = new RENVAREN.BaseUI.UnitConversionControl();
            this.label3 = new Telerik.WinControls.UI.RadLabel();
            this.label5 = new Telerik.WinControls.UI.RadLabel();
            this.label7 = new Telerik.WinControls.UI.RadLabel();
            this.label8 = new Telerik.WinControls.UI.RadLabel();
            this.groupBox3 = new Telerik.WinControls.UI.RadGroupBox();
            this.label9 = new Telerik.WinControls.UI.RadLabel();
            ((System.ComponentModel.ISupportInitialize)(this.lblNodeVal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblIDVal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblNode1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblID)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbPhasing)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRating)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label32)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label31)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label30)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label29)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpLDC)).BeginInit();
            this.grpLDC.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.label11)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLineDropCompensationX)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLineDropCompensationR)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label26)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkIsLineDropCompensation)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label35)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkIsAutomatic)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label36)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPositiveImpR)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPositiveImpX)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtZeroImpR)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtZeroImpX)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupBox1)).BeginInit();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grpAVR)).BeginInit();
            this.grpAVR.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.label3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupBox3)).BeginInit();
            this.groupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.label9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // lblNodeVal
            // 
            this.lblNodeVal.Location = new System.Drawing.Point(89, 40);
            this.lblNodeVal.Name = "lblNodeVal";
            this.lblNodeVal.Size = new System.Drawing.Size(11, 18);
            this.lblNodeVal.TabIndex = 3;
            this.lblNodeVal.Tag = "ParentNode";
            this.lblNodeVal.Text = "x";
            // 
            // lblIDVal
            // 
            this.lblIDVal.Location = new System.Drawing.Point(89, 16);
            this.lblIDVal.Name = "lblIDVal";
            this.lblIDVal.Size = new System.Drawing.Size(11, 18);
            this.lblIDVal.TabIndex = 1;
            this.lblIDVal.Tag = "ID";
            this.lblIDVal.Text = "x";
            // 
            // lblNode1
            // 
            this.lblNode1.Location = new System.Drawing.Point(13, 40);
            this.lblNode1.Name = "lblNode1";
            this.lblNode1.Size = new System.Drawing.Size(70, 18);
            this.lblNode1.TabIndex = 2;
            this.lblNode1.Text = "Node " + RENVAREN.Util.BuildConstants.IDLabel + ":";
            this.lblNode1.TextAlignment = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblID
            // 
            this.lblID.Location = new System.Drawing.Point(44, 16);
            this.lblID.Name = "lblID";
            this.lblID.Size = new System.Drawing.Size(39, 18);
            this.lblID.TabIndex = 0;
            this.lblID.Text = RENVAREN.Util.BuildConstants.IDLabel + ":";
            this.lblID.TextAlignment = System.Drawing.ContentAlignment.TopRight;
            // 
            // cmbPhasing
            // 
            this.cmbPhasing.DropDownStyle = Telerik.WinControls.RadDropDownStyle.DropDownList;
            this.cmbPhasing.Location = new System.Drawing.Point(77, 66);
            this.cmbPhasing.Name = "cmbPhasing";
            this.cmbPhasing.Size = new System.Drawing.Size(88, 20);
            this.cmbPhasing.TabIndex = 5;
            this.cmbPhasing.Tag = "PhElementValue";
            // 
            // label6
            // 
            this.label6.Location = new System.Drawing.Point(19, 68);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(48, 18);
            this.label6.TabIndex = 4;
            this.label6.Text = "Phasing:";
            this.label6.TextAlignment = System.Drawing.ContentAlignment.TopRight;
            // 
            // txtRating
            // 
            this.txtRating.Location = new System.Drawing.Point(77, 105);
            this.txtRating.Name = "txtRating";
            this.txtRating.Size = new System.Drawing.Size(88, 20);
            this.txtRating.TabIndex = 7;
            this.txtRating.TabStop = false;
            this.txtRating.Tag = "Rating";
            this.txtRating.Text = "Rating";
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(19, 107);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(41, 18);
            this.label2.TabIndex = 6;
            this.label2.Text = "Rating:";
            this.label2.TextAlignment = System.Drawing.ContentAlignment.TopRight;
            // 
            // label32
            // 
            this.label32.Location = new System.Drawing.Point(48, 31);
            this.label32.Name = "label32";
            this.label32.Size = new System.Drawing.Size(70, 18);
            this.label32.TabIndex = 0;
            this.label32.Text = "Tap Position:";
            this.label32.TextAlignment = System.Drawing.ContentAlignment.TopRight;
            // 
            // label31
            // 
            this.label31.Location = new System.Drawing.Point(40, 135);
            this.label31.Name = "label31";
            this.label31.Size = new System.Drawing.Size(75, 18);
            this.label31.TabIndex = 6;
            this.label31.Text = "Tap Step Size:";
            this.label31.TextAlignment = System.Drawing.ContentAlignment.TopRight;
            // 
            // label30
            // 
            this.label30.Location = new System.Drawing.Point(4, 100);
            this.label30.Name = "label30";
            this.label30.Size = new System.Drawing.Size(123, 18);
            this.label30.TabIndex = 4;
            this.label30.Text = "Maximum Tap Position:";
            this.label30.TextAlignment = System.Drawing.ContentAlignment.TopRight;
            // 
            // label29
            // 
            this.label29.Location = new System.Drawing.Point(4, 66);
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size(121, 18);
            this.label29.TabIndex = 2;
            this.label29.Text = "Minimum Tap Position:";
            this.label29.TextAlignment = System.Drawing.ContentAlignment.TopRight;
            // 
            // grpLDC
            // 
            this.grpLDC.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this.grpLDC.Controls.Add(this.label11);
            this.grpLDC.Controls.Add(this.label10);
            this.grpLDC.Controls.Add(this.txtLineDropCompensationX);
            this.grpLDC.Controls.Add(this.txtLineDropCompensationR);
            this.grpLDC.Controls.Add(this.label4);
            this.grpLDC.Controls.Add(this.label26);
            this.grpLDC.HeaderText = "";
            this.grpLDC.Location = new System.Drawing.Point(241, 290);
            this.grpLDC.Name = "grpLDC";
            this.grpLDC.RootElement.Padding = new System.Windows.Forms.Padding(2, 18, 2, 2);
            this.grpLDC.Size = new System.Drawing.Size(223, 98);
            this.grpLDC.TabIndex = 14;
            this.grpLDC.TabStop = false;
            // 
            // label11
            // 
            this.label11.Location = new System.Drawing.Point(168, 24);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(24, 18);
            this.label11.TabIndex = 2;
            this.label11.Text = "p.u.";
            // 
            // label10
            // 
            this.label10.Location = new System.Drawing.Point(169, 60);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(24, 18);
            this.label10.TabIndex = 5;
            this.label10.Text = "p.u.";
            // 
            // txtLineDropCompensationX
            // 
            this.txtLineDropCompensationX.Location = new System.Drawing.Point(108, 58);
            this.txtLineDropCompensationX.Name = "txtLineDropCompensationX";
            this.txtLineDropCompensationX.Size = new System.Drawing.Size(56, 20);
            this.txtLineDropCompensationX.TabIndex = 4;
            this.txtLineDropCompensationX.TabStop = false;
            this.txtLineDropCompensationX.Tag = "LineDropCompensationX";
            this.txtLineDropCompensationX.Text = "LineDropCompensationX";
            // 
            // txtLineDropCompensationR
            // 
            this.txtLineDropCompensationR.Location = new System.Drawing.Point(108, 22);
            this.txtLineDropCompensationR.Name = "txtLineDropCompensationR";
            this.txtLineDropCompensationR.Size = new System.Drawing.Size(56, 20);
            this.txtLineDropCompensationR.TabIndex = 1;
            this.txtLineDropCompensationR.TabStop = false;
            this.txtLineDropCompensationR.Tag = "LineDropCompensationR";
            this.txtLineDropCompensationR.Text = "LineDropCompensationR";
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(27, 24);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(72, 18);
            this.label4.TabIndex = 0;
            this.label4.Text = "Real Voltage:";
            this.label4.TextAlignment = System.Drawing.ContentAlignment.TopRight;
            // 
            // label26
            // 
            this.label26.Location = new System.Drawing.Point(6, 60);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(92, 18);
            this.label26.TabIndex = 3;
            this.label26.Text = "Reactive Voltage:";
            this.label26.TextAlignment = System.Drawing.ContentAlignment.TopRight;
            // 
            // chkIsLineDropCompensation
            // 
            this.chkIsLineDropCompensation.Location = new System.Drawing.Point(241, 272);
            this.chkIsLineDropCompensation.Name = "chkIsLineDropCompensation";
            this.chkIsLineDropCompensation.Size = new System.Drawing.Size(145, 18);
            this.chkIsLineDropCompensation.TabIndex = 13;
            this.chkIsLineDropCompensation.Tag = "IsLineDropCompensation";
            this.chkIsLineDropCompensation.Text = "Line Drop Compensation";
            this.chkIsLineDropCompensation.ToggleStateChanged += new Telerik.WinControls.UI.StateChangedEventHandler(this.chkIsLineDropCompensation_CheckedChanged);
            // 
            // label35
            // 
            this.label35.Location = new System.Drawing.Point(21, 23);
            this.label35.Name = "label35";
            this.label35.Size = new System.Drawing.Size(96, 18);
            this.label35.TabIndex = 0;
            this.label35.Text = "Regulator Setting:";
            this.label35.TextAlignment = System.Drawing.ContentAlignment.TopRight;
            // 
            // chkIsAutomatic
            // 
            this.chkIsAutomatic.Location = new System.Drawing.Point(14, 273);
            this.chkIsAutomatic.Name = "chkIsAutomatic";
            this.chkIsAutomatic.Size = new System.Drawing.Size(129, 18);
            this.chkIsAutomatic.TabIndex = 11;
            this.chkIsAutomatic.Tag = "IsAutomatic";
            this.chkIsAutomatic.Text = "Automatic Regulation";
            this.chkIsAutomatic.ToggleStateChanged += new Telerik.WinControls.UI.StateChangedEventHandler(this.chkIsAutomatic_CheckedChanged);
            // 
            // label36
            // 
            this.label36.Location = new System.Drawing.Point(5, 60);
            this.label36.Name = "label36";
            this.label36.Size = new System.Drawing.Size(112, 18);
            this.label36.TabIndex = 2;
            this.label36.Text = "Regulator Deadband:";
            this.label36.TextAlignment = System.Drawing.ContentAlignment.TopRight;
            // 
            // txtPositiveImpR
            // 
            this.txtPositiveImpR.Location = new System.Drawing.Point(64, 46);
            this.txtPositiveImpR.Name = "txtPositiveImpR";
            this.txtPositiveImpR.Size = new System.Drawing.Size(64, 20);
            this.txtPositiveImpR.TabIndex = 3;
            this.txtPositiveImpR.TabStop = false;
            this.txtPositiveImpR.Tag = "PositiveImpR";
            this.txtPositiveImpR.Text = "positiveimpr";
            // 
            // txtPositiveImpX
            // 
            this.txtPositiveImpX.Location = new System.Drawing.Point(138, 46);
            this.txtPositiveImpX.Name = "txtPositiveImpX";
            this.txtPositiveImpX.Size = new System.Drawing.Size(64, 20);
            this.txtPositiveImpX.TabIndex = 4;
            this.txtPositiveImpX.TabStop = false;
            this.txtPositiveImpX.Tag = "PositiveImpX";
            this.txtPositiveImpX.Text = "PositiveImpX";
            // 
            // txtZeroImpR
            // 
            this.txtZeroImpR.Location = new System.Drawing.Point(64, 83);
            this.txtZeroImpR.Name = "txtZeroImpR";
            this.txtZeroImpR.Size = new System.Drawing.Size(64, 20);
            this.txtZeroImpR.TabIndex = 6;
            this.txtZeroImpR.TabStop = false;
            this.txtZeroImpR.Tag = "ZeroImpR";
            this.txtZeroImpR.Text = "ZeroImpR";
            // 
            // txtZeroImpX
            // 
            this.txtZeroImpX.Location = new System.Drawing.Point(138, 83);
            this.txtZeroImpX.Name = "txtZeroImpX";
            this.txtZeroImpX.Size = new System.Drawing.Size(64, 20);
            this.txtZeroImpX.TabIndex = 7;
            this.txtZeroImpX.TabStop = false;
            this.txtZeroImpX.Tag = "ZeroImpX";
            this.txtZeroImpX.Text = "ZeroImpX";
            // 
            // groupBox1
            // 
            this.groupBox1.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this.groupBox1.Controls.Add(this.ucTapStepSize);
            this.groupBox1.Controls.Add(this.ucMaximumTap);
            this.groupBox1.Controls.Add(this.ucMinimumTap);
            this.groupBox1.Controls.Add(this.ucTapPosition);
            this.groupBox1.Controls.Add(this.label30);
            this.groupBox1.Controls.Add(this.label29);
            this.groupBox1.Controls.Add(this.label32);
            this.groupBox1.Controls.Add(this.label31);
            this.groupBox1.HeaderText = "Tap Settings";
            this.groupBox1.Location = new System.Drawing.Point(240, 90);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.RootElement.Padding = new System.Windows.Forms.Padding(2, 18, 2, 2);
            this.groupBox1.Size = new System.Drawing.Size(224, 172);
            this.groupBox1.TabIndex = 10;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Tap Settings";
            // 
            // ucTapStepSize
            // 
            this.ucTapStepSize.Location = new System.Drawing.Point(123, 132);
            this.ucTapStepSize.Name = "ucTapStepSize";
            this.ucTapStepSize.Size = new System.Drawing.Size(94, 23);
            this.ucTapStepSize.TabIndex = 7;
            this.ucTapStepSize.Tag = "TapStep";
            this.ucTapStepSize.Type = RENVAREN.BaseUI.ConversionType.Voltage;
            this.ucTapStepSize.Unit = RENVAREN.BaseUI.ConversionUnit.Ratio;
            this.ucTapStepSize.Value = 0F;
            // 
            // ucMaximumTap
            // 
            this.ucMaximumTap.Location = new System.Drawing.Point(123, 97);
            this.ucMaximumTap.Name = "ucMaximumTap";
            this.ucMaximumTap.Size = new System.Drawing.Size(94, 23);
            this.ucMaximumTap.TabIndex = 5;
            this.ucMaximumTap.Tag = "MaxTap";
            this.ucMaximumTap.Type = RENVAREN.BaseUI.ConversionType.Voltage;
            this.ucMaximumTap.Unit = RENVAREN.BaseUI.ConversionUnit.Ratio;
            this.ucMaximumTap.Value = 0F;
            // 
            // ucMinimumTap
            // 
            this.ucMinimumTap.Location = new System.Drawing.Point(123, 62);
            this.ucMinimumTap.Name = "ucMinimumTap";
            this.ucMinimumTap.Size = new System.Drawing.Size(94, 23);
            this.ucMinimumTap.TabIndex = 3;
            this.ucMinimumTap.Tag = "MinTap";
            this.ucMinimumTap.Type = RENVAREN.BaseUI.ConversionType.Voltage;
            this.ucMinimumTap.Unit = RENVAREN.BaseUI.ConversionUnit.Ratio;
            this.ucMinimumTap.Value = 0F;
            // 
            // ucTapPosition
            // 
            this.ucTapPosition.Location = new System.Drawing.Point(123, 28);
            this.ucTapPosition.Name = "ucTapPosition";
            this.ucTapPosition.Size = new System.Drawing.Size(94, 23);
            this.ucTapPosition.TabIndex = 1;
            this.ucTapPosition.Tag = "TapPosition";
            this.ucTapPosition.Type = RENVAREN.BaseUI.ConversionType.Voltage;
            this.ucTapPosition.Unit = RENVAREN.BaseUI.ConversionUnit.Ratio;
            this.ucTapPosition.Value = 0F;
            // 
            // grpAVR
            // 
            this.grpAVR.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this.grpAVR.Controls.Add(this.ucRegulatorDeadband);
            this.grpAVR.Controls.Add(this.ucRegulatorSetting);
            this.grpAVR.Controls.Add(this.label35);
            this.grpAVR.Controls.Add(this.label36);
            this.grpAVR.HeaderText = "";
            this.grpAVR.Location = new System.Drawing.Point(13, 290);
            this.grpAVR.Name = "grpAVR";
            this.grpAVR.RootElement.Padding = new System.Windows.Forms.Padding(2, 18, 2, 2);
            this.grpAVR.Size = new System.Drawing.Size(216, 97);
            this.grpAVR.TabIndex = 12;
            this.grpAVR.TabStop = false;
            // 
            // ucRegulatorDeadband
            // 
            this.ucRegulatorDeadband.Location = new System.Drawing.Point(120, 57);
            this.ucRegulatorDeadband.Name = "ucRegulatorDeadband";
            this.ucRegulatorDeadband.Size = new System.Drawing.Size(92, 23);
            this.ucRegulatorDeadband.TabIndex = 3;
            this.ucRegulatorDeadband.Tag = "RegulatorDeadband";
            this.ucRegulatorDeadband.Type = RENVAREN.BaseUI.ConversionType.Voltage;
            this.ucRegulatorDeadband.Unit = RENVAREN.BaseUI.ConversionUnit.Ratio;
            this.ucRegulatorDeadband.Value = 0F;
            // 
            // ucRegulatorSetting
            // 
            this.ucRegulatorSetting.Location = new System.Drawing.Point(120, 20);
            this.ucRegulatorSetting.Name = "ucRegulatorSetting";
            this.ucRegulatorSetting.Size = new System.Drawing.Size(92, 23);
            this.ucRegulatorSetting.TabIndex = 1;
            this.ucRegulatorSetting.Tag = "RegulatorSetting";
            this.ucRegulatorSetting.Type = RENVAREN.BaseUI.ConversionType.Voltage;
            this.ucRegulatorSetting.Unit = RENVAREN.BaseUI.ConversionUnit.Ratio;
            this.ucRegulatorSetting.Value = 0F;
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(88, 24);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(13, 18);
            this.label3.TabIndex = 0;
            this.label3.Text = "R";
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(162, 24);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(13, 18);
            this.label5.TabIndex = 1;
            this.label5.Text = "X";
            // 
            // label7
            // 
            this.label7.Location = new System.Drawing.Point(9, 48);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(47, 18);
            this.label7.TabIndex = 2;
            this.label7.Text = "Positive:";
            this.label7.TextAlignment = System.Drawing.ContentAlignment.TopRight;
            // 
            // label8
            // 
            this.label8.Location = new System.Drawing.Point(25, 85);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(32, 18);
            this.label8.TabIndex = 5;
            this.label8.Text = "Zero:";
            this.label8.TextAlignment = System.Drawing.ContentAlignment.TopRight;
            // 
            // groupBox3
            // 
            this.groupBox3.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this.groupBox3.Controls.Add(this.label3);
            this.groupBox3.Controls.Add(this.label5);
            this.groupBox3.Controls.Add(this.label7);
            this.groupBox3.Controls.Add(this.label8);
            this.groupBox3.Controls.Add(this.txtPositiveImpR);
            this.groupBox3.Controls.Add(this.txtPositiveImpX);
            this.groupBox3.Controls.Add(this.txtZeroImpR);
            this.groupBox3.Controls.Add(this.txtZeroImpX);
            this.groupBox3.HeaderText = "Sequence Impedances (p.u. on kVA)";
            this.groupBox3.Location = new System.Drawing.Point(13, 142);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.RootElement.Padding = new System.Windows.Forms.Padding(2, 18, 2, 2);
            this.groupBox3.Size = new System.Drawing.Size(216, 120);
            this.groupBox3.TabIndex = 9;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Sequence Impedances (p.u. on kVA)";
            // 
            // label9
            // 
            this.label9.Location = new System.Drawing.Point(173, 107);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(26, 18);
            this.label9.TabIndex = 8;
            this.label9.Text = "kVA";
            // 
            // FrmRegulator
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 15);
            this.ClientSize = new System.Drawing.Size(476, 444);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.grpAVR);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.grpLDC);
            this.Controls.Add(this.txtRating);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.cmbPhasing);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.lblNodeVal);
            this.Controls.Add(this.lblIDVal);
            this.Controls.Add(this.lblNode1);
            this.Controls.Add(this.lblID);
            this.Controls.Add(this.chkIsLineDropCompensation);
            this.Controls.Add(this.chkIsAutomatic);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FrmRegulator";
            this.RootElement.ApplyShapeToControl = true;
            this.Text = "Regulator Data";
            this.Controls.SetChildIndex(this.chkIsAutomatic, 0);
            this.Controls.SetChildIndex(this.chkIsLineDropCompensation, 0);
            this.Controls.SetChildIndex(this.lblID, 0);
            this.Controls.SetChildIndex(this.lblNode1, 0);
            this.Controls.SetChildIndex(this.lblIDVal, 0);
            this.Controls.SetChildIndex(this.lblNodeVal, 0);
            this.Controls.SetChildIndex(this.label6, 0);
            this.Controls.SetChildIndex(this.cmbPhasing, 0);
            this.Controls.SetChildIndex(this.label2, 0);
            this.Controls.SetChildIndex(this.txtRating, 0);
            this.Controls.SetChildIndex(this.grpLDC, 0);
            this.Controls.SetChildIndex(this.groupBox1, 0);
            this.Controls.SetChildIndex(this.grpAVR, 0);
            this.Controls.SetChildIndex(this.groupBox3, 0);
            this.Controls.SetChildIndex(this.label9, 0);
            ((System.ComponentModel.ISupportInitialize)(this.lblNodeVal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblIDVal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblNode1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblID)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbPhasing)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRating)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label32)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label31)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label30)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label29)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpLDC)).EndInit();
            this.grpLDC.ResumeLayout(false);
            this.grpLDC.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.label11)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLineDropCompensationX)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLineDropCompensationR)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label26)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkIsLineDropCompensation)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label35)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkIsAutomatic)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label36)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPositiveImpR)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPositiveImpX)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtZeroImpR)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtZeroImpX)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupBox1)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grpAVR)).EndInit();
            this.grpAVR.ResumeLayout(false);
            this.grpAVR.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.label3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupBox3)).EndInit();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.label9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private Telerik.WinControls.UI.RadLabel lblNodeVal;
        private Telerik.WinControls.UI.RadLabel lblIDVal;
        private Telerik.WinControls.UI.RadLabel lblNode1;
        private Telerik.WinControls.UI.RadLabel lblID;
        private Telerik.WinControls.UI.RadDropDownList cmbPhasing;
        private Telerik.WinControls.UI.RadLabel label6;
        private Telerik.WinControls.UI.RadTextBox txtRating;
        private Telerik.WinControls.UI.RadLabel label2;
        private Telerik.WinControls.UI.RadLabel label32;
        private Telerik.WinControls.UI.RadLabel label31;
        private Telerik.WinControls.UI.RadLabel label30;
        private Telerik.WinControls.UI.RadLabel label29;
        private Telerik.WinControls.UI.RadTextBox txtLineDropCompensationX;
        private Telerik.WinControls.UI.RadTextBox txtLineDropCompensationR;
        private Telerik.WinControls.UI.RadLabel label4;
        private Telerik.WinControls.UI.RadCheckBox chkIsLineDropCompensation;
        private Telerik.WinControls.UI.RadLabel label26;
        private Telerik.WinControls.UI.RadLabel label35;
        private Telerik.WinControls.UI.RadCheckBox chkIsAutomatic;
        private Telerik.WinControls.UI.RadLabel label36;
        private Telerik.WinControls.UI.RadTextBox txtPositiveImpR;
        private Telerik.WinControls.UI.RadTextBox txtPositiveImpX;
        private Telerik.WinControls.UI.RadTextBox txtZeroImpR;
        private Telerik.WinControls.UI.RadTextBox txtZeroImpX;
        private UnitConversionControl ucTapStepSize;
        private UnitConversionControl ucMaximumTap;
        private UnitConversionControl ucMinimumTap;
        private UnitConversionControl ucTapPosition;
        private UnitConversionControl ucRegulatorDeadband;
        private UnitConversionControl ucRegulatorSetting;
        private Telerik.WinControls.UI.RadGroupBox groupBox1;
        private Telerik.WinControls.UI.RadGroupBox grpLDC;
        private Telerik.WinControls.UI.RadGroupBox grpAVR;
        private Telerik.WinControls.UI.RadLabel label3;
        private Telerik.WinControls.UI.RadLabel label5;
        private Telerik.WinControls.UI.RadLabel label7;
        private Telerik.WinControls.UI.RadLabel label8;
        private Telerik.WinControls.UI.RadLabel label10;
        private Telerik.WinControls.UI.RadLabel label11;
        private Telerik.WinControls.UI.RadGroupBox groupBox3;
        private Telerik.WinControls.UI.RadLabel label9;
    }
}
