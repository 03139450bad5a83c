namespace RENVAREN.Analysis.User.ArcFlash
{
    partial class FrmArcFlash
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Telerik.WinControls.UI.RadListDataItem radListDataItem1 = new Telerik.WinControls.UI.RadListDataItem();
            Telerik.WinControls.UI.RadListDataItem radListDataItem2 = new Telerik.WinControls.UI.RadListDataItem();
            Telerik.WinControls.UI.RadListDataItem radListDataItem3 = new Telerik.WinControls.UI.RadListDataItem();
            Telerik.WinControls.UI.RadListDataItem radListDataItem4 = new Telerik.WinControls.UI.RadListDataItem();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmArcFlash));
            this.grpBasicInfo = new Telerik.WinControls.UI.RadGroupBox();
            this.btnGetData = new Telerik.WinControls.UI.RadButton();
            this.ddNodes = new Telerik.WinControls.UI.RadDropDownList();
            this.chkGrounded = new Telerik.WinControls.UI.RadCheckBox();
            this.label3 = new Telerik.WinControls.UI.RadLabel();
            this.txtVoltage = new Telerik.WinControls.UI.RadTextBox();
            this.label2 = new Telerik.WinControls.UI.RadLabel();
            this.label1 = new Telerik.WinControls.UI.RadLabel();
            this.label6 = new Telerik.WinControls.UI.RadLabel();
            this.label7 = new Telerik.WinControls.UI.RadLabel();
            this.txtMaxClearing = new Telerik.WinControls.UI.RadTextBox();
            this.txtMinClearing = new Telerik.WinControls.UI.RadTextBox();
            this.txtMaxCurrent = new Telerik.WinControls.UI.RadTextBox();
            this.txtMinCurrent = new Telerik.WinControls.UI.RadTextBox();
            this.grpEmpiricalInfo = new Telerik.WinControls.UI.RadGroupBox();
            this.lblRange = new Telerik.WinControls.UI.RadLabel();
            this.label11 = new Telerik.WinControls.UI.RadLabel();
            this.cmbEquipType = new Telerik.WinControls.UI.RadDropDownList();
            this.txtDistance = new Telerik.WinControls.UI.RadTextBox();
            this.label10 = new Telerik.WinControls.UI.RadLabel();
            this.radClosed = new Telerik.WinControls.UI.RadRadioButton();
            this.radOpen = new Telerik.WinControls.UI.RadRadioButton();
            this.label9 = new Telerik.WinControls.UI.RadLabel();
            this.label8 = new Telerik.WinControls.UI.RadLabel();
            this.btnOK = new Telerik.WinControls.UI.RadButton();
            this.btnCancel = new Telerik.WinControls.UI.RadButton();
            this.radEmpirical = new Telerik.WinControls.UI.RadRadioButton();
            this.radTheoretical = new Telerik.WinControls.UI.RadRadioButton();
            this.label12 = new Telerik.WinControls.UI.RadLabel();
            this.groupBox1 = new Telerik.WinControls.UI.RadGroupBox();
            this.label13 = new Telerik.WinControls.UI.RadLabel();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.txtWorkingDistance = new Telerik.WinControls.UI.RadTextBox();
            this.label15 = new Telerik.WinControls.UI.RadLabel();
            this.label14 = new Telerik.WinControls.UI.RadLabel();
            this.chkIgnoreWarnings = new Telerik.WinControls.UI.RadCheckBox();
            this.radGroupBox1 = new Telerik.WinControls.UI.RadGroupBox();
            this.radLabel4 = new Telerik.WinControls.UI.RadLabel();
            this.radLabel3 = new Telerik.WinControls.UI.RadLabel();
            this.radLabel2 = new Telerik.WinControls.UI.RadLabel();
            this.radLabel1 = new Telerik.WinControls.UI.RadLabel();
            ((System.ComponentModel.ISupportInitialize)(this.grpBasicInfo)).BeginInit();
            this.grpBasicInfo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnGetData)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddNodes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkGrounded)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtVoltage)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMaxClearing)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMinClearing)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMaxCurrent)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMinCurrent)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpEmpiricalInfo)).BeginInit();
            this.grpEmpiricalInfo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lblRange)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label11)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbEquipType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDistance)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radClosed)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radOpen)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnOK)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnCancel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radEmpirical)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radTheoretical)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label12)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupBox1)).BeginInit();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.label13)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtWorkingDistance)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label15)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label14)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkIgnoreWarnings)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radGroupBox1)).BeginInit();
            this.radGroupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // grpBasicInfo
            // 
            this.grpBasicInfo.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this.grpBasicInfo.Controls.Add(this.btnGetData);
            this.grpBasicInfo.Controls.Add(this.ddNodes);
            this.grpBasicInfo.Controls.Add(this.chkGrounded);
            this.grpBasicInfo.Controls.Add(this.label3);
            this.grpBasicInfo.Controls.Add(this.txtVoltage);
            this.grpBasicInfo.Controls.Add(this.label2);
            this.grpBasicInfo.Controls.Add(this.label1);
            this.grpBasicInfo.Controls.Add(this.label6);
            this.grpBasicInfo.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grpBasicInfo.HeaderText = "Basic Fault Information";
            this.grpBasicInfo.Location = new System.Drawing.Point(12, 12);
            this.grpBasicInfo.Name = "grpBasicInfo";
            this.grpBasicInfo.Padding = new System.Windows.Forms.Padding(2, 18, 2, 2);
            this.grpBasicInfo.Size = new System.Drawing.Size(400, 188);
            this.grpBasicInfo.TabIndex = 0;
            this.grpBasicInfo.TabStop = false;
            this.grpBasicInfo.Text = "Basic Fault Information";
            // 
            // btnGetData
            // 
            this.btnGetData.Location = new System.Drawing.Point(5, 71);
            this.btnGetData.Name = "btnGetData";
            this.btnGetData.Size = new System.Drawing.Size(183, 23);
            this.btnGetData.TabIndex = 1;
            this.btnGetData.Text = "Get Data From Current System...\r\n";
            this.btnGetData.Click += new System.EventHandler(this.btnGetData_Click);
            // 
            // ddNodes
            // 
            this.ddNodes.Location = new System.Drawing.Point(149, 100);
            this.ddNodes.Name = "ddNodes";
            this.ddNodes.Size = new System.Drawing.Size(236, 20);
            this.ddNodes.TabIndex = 20;
            this.ddNodes.SelectedIndexChanged += new Telerik.WinControls.UI.Data.PositionChangedEventHandler(this.ddNodes_SelectedIndexChanged);
            // 
            // chkGrounded
            // 
            this.chkGrounded.Location = new System.Drawing.Point(152, 160);
            this.chkGrounded.Name = "chkGrounded";
            this.chkGrounded.Size = new System.Drawing.Size(154, 18);
            this.chkGrounded.TabIndex = 7;
            this.chkGrounded.Text = "Fault Location is Grounded";
            ((Telerik.WinControls.UI.RadToggleButton)(this.chkGrounded)).ToggleState = Telerik.WinControls.Enumerations.ToggleState.On;
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(251, 132);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(13, 18);
            this.label3.TabIndex = 6;
            this.label3.Text = "V";
            // 
            // txtVoltage
            // 
            this.txtVoltage.Location = new System.Drawing.Point(149, 128);
            this.txtVoltage.Name = "txtVoltage";
            this.txtVoltage.Size = new System.Drawing.Size(100, 20);
            this.txtVoltage.TabIndex = 5;
            this.txtVoltage.TabStop = false;
            this.toolTip.SetToolTip(this.txtVoltage, "The nominal 3-phase voltage of the equipment \r\nwhere the arc flash would occurr");
            this.txtVoltage.TextChanged += new System.EventHandler(this.txtVoltage_TextChanged);
            this.txtVoltage.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtInt_KeyDown);
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(27, 131);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(121, 18);
            this.label2.TabIndex = 4;
            this.label2.Text = "Voltage (phase-phase):";
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(36, 103);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(111, 18);
            this.label1.TabIndex = 2;
            this.label1.Text = "Location Description:";
            // 
            // label6
            // 
            this.label6.AutoSize = false;
            this.label6.Location = new System.Drawing.Point(5, 21);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(390, 44);
            this.label6.TabIndex = 0;
            this.label6.Text = "Enter basic data for voltage, fault levels and clearing times below\r\nor click the" +
    " button to retrieve this information for nodes in the current system.";
            // 
            // label7
            // 
            this.label7.Location = new System.Drawing.Point(109, 109);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(286, 18);
            this.label7.TabIndex = 16;
            this.label7.Text = "Minimum fault should be 15% less than calculated value";
            // 
            // txtMaxClearing
            // 
            this.txtMaxClearing.Location = new System.Drawing.Point(172, 83);
            this.txtMaxClearing.Name = "txtMaxClearing";
            this.txtMaxClearing.Size = new System.Drawing.Size(77, 20);
            this.txtMaxClearing.TabIndex = 12;
            this.txtMaxClearing.TabStop = false;
            this.toolTip.SetToolTip(this.txtMaxClearing, "The clearing time for maximum fault conditions.\r\n\r\nFor relays this should include" +
        " both the relay\r\ncurve response time and the relay opening time.");
            this.txtMaxClearing.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txt_KeyDown);
            // 
            // txtMinClearing
            // 
            this.txtMinClearing.Location = new System.Drawing.Point(290, 83);
            this.txtMinClearing.Name = "txtMinClearing";
            this.txtMinClearing.Size = new System.Drawing.Size(77, 20);
            this.txtMinClearing.TabIndex = 15;
            this.txtMinClearing.TabStop = false;
            this.toolTip.SetToolTip(this.txtMinClearing, "The clearing time for minimum fault conditions.\r\n\r\nFor relays this should include" +
        " both the relay\r\ncurve response time and the relay opening time.");
            this.txtMinClearing.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txt_KeyDown);
            // 
            // txtMaxCurrent
            // 
            this.txtMaxCurrent.Location = new System.Drawing.Point(172, 58);
            this.txtMaxCurrent.Name = "txtMaxCurrent";
            this.txtMaxCurrent.Size = new System.Drawing.Size(77, 20);
            this.txtMaxCurrent.TabIndex = 11;
            this.txtMaxCurrent.TabStop = false;
            this.toolTip.SetToolTip(this.txtMaxCurrent, "The maximum 3-phase fault value in A\r\nat the arc location");
            this.txtMaxCurrent.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txt_KeyDown);
            // 
            // txtMinCurrent
            // 
            this.txtMinCurrent.Location = new System.Drawing.Point(290, 56);
            this.txtMinCurrent.Name = "txtMinCurrent";
            this.txtMinCurrent.Size = new System.Drawing.Size(77, 20);
            this.txtMinCurrent.TabIndex = 14;
            this.txtMinCurrent.TabStop = false;
            this.toolTip.SetToolTip(this.txtMinCurrent, "The minimum 3-phase fault in A\r\nat the arc flash location.\r\n\r\nThis value should b" +
        "e 15% below the \r\nminimum theoretical value in order\r\nto calculate arc flash ene" +
        "rgy for longer\r\nclearing times.");
            this.txtMinCurrent.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txt_KeyDown);
            // 
            // grpEmpiricalInfo
            // 
            this.grpEmpiricalInfo.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this.grpEmpiricalInfo.Controls.Add(this.lblRange);
            this.grpEmpiricalInfo.Controls.Add(this.label11);
            this.grpEmpiricalInfo.Controls.Add(this.cmbEquipType);
            this.grpEmpiricalInfo.Controls.Add(this.txtDistance);
            this.grpEmpiricalInfo.Controls.Add(this.label10);
            this.grpEmpiricalInfo.Controls.Add(this.radClosed);
            this.grpEmpiricalInfo.Controls.Add(this.radOpen);
            this.grpEmpiricalInfo.Controls.Add(this.label9);
            this.grpEmpiricalInfo.Controls.Add(this.label8);
            this.grpEmpiricalInfo.HeaderText = "Empirical Arc Flash Parameters";
            this.grpEmpiricalInfo.Location = new System.Drawing.Point(12, 314);
            this.grpEmpiricalInfo.Name = "grpEmpiricalInfo";
            this.grpEmpiricalInfo.Padding = new System.Windows.Forms.Padding(2, 18, 2, 2);
            this.grpEmpiricalInfo.Size = new System.Drawing.Size(400, 126);
            this.grpEmpiricalInfo.TabIndex = 2;
            this.grpEmpiricalInfo.TabStop = false;
            this.grpEmpiricalInfo.Text = "Empirical Arc Flash Parameters";
            // 
            // lblRange
            // 
            this.lblRange.Location = new System.Drawing.Point(230, 67);
            this.lblRange.Name = "lblRange";
            this.lblRange.Size = new System.Drawing.Size(153, 18);
            this.lblRange.TabIndex = 5;
            this.lblRange.Text = "(IEEE 1584 range: 10 - 40mm)";
            // 
            // label11
            // 
            this.label11.Location = new System.Drawing.Point(9, 32);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(90, 18);
            this.label11.TabIndex = 0;
            this.label11.Text = "Equipment Type:";
            // 
            // cmbEquipType
            // 
            this.cmbEquipType.DropDownStyle = Telerik.WinControls.RadDropDownStyle.DropDownList;
            radListDataItem1.Text = "Open Air";
            radListDataItem1.TextWrap = true;
            radListDataItem2.Text = "Switchgear";
            radListDataItem2.TextWrap = true;
            radListDataItem3.Text = "MCCs and Panels";
            radListDataItem3.TextWrap = true;
            radListDataItem4.Text = "Cables";
            radListDataItem4.TextWrap = true;
            this.cmbEquipType.Items.Add(radListDataItem1);
            this.cmbEquipType.Items.Add(radListDataItem2);
            this.cmbEquipType.Items.Add(radListDataItem3);
            this.cmbEquipType.Items.Add(radListDataItem4);
            this.cmbEquipType.Location = new System.Drawing.Point(112, 30);
            this.cmbEquipType.Name = "cmbEquipType";
            this.cmbEquipType.Size = new System.Drawing.Size(121, 20);
            this.cmbEquipType.TabIndex = 1;
            this.toolTip.SetToolTip(this.cmbEquipType, "Type of equipment where arc would be located");
            this.cmbEquipType.SelectedIndexChanged += new Telerik.WinControls.UI.Data.PositionChangedEventHandler(this.cmbEquipType_SelectedIndexChanged);
            // 
            // txtDistance
            // 
            this.txtDistance.Location = new System.Drawing.Point(112, 64);
            this.txtDistance.Name = "txtDistance";
            this.txtDistance.Size = new System.Drawing.Size(85, 20);
            this.txtDistance.TabIndex = 3;
            this.txtDistance.TabStop = false;
            this.toolTip.SetToolTip(this.txtDistance, resources.GetString("txtDistance.ToolTip"));
            this.txtDistance.TextChanged += new System.EventHandler(this.txtDistance_TextChanged);
            // 
            // label10
            // 
            this.label10.Location = new System.Drawing.Point(26, 99);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(71, 18);
            this.label10.TabIndex = 6;
            this.label10.Text = "Arc Location:";
            // 
            // radClosed
            // 
            this.radClosed.Location = new System.Drawing.Point(208, 97);
            this.radClosed.Name = "radClosed";
            this.radClosed.Size = new System.Drawing.Size(79, 18);
            this.radClosed.TabIndex = 8;
            this.radClosed.Text = "Arc in a Box";
            this.toolTip.SetToolTip(this.radClosed, "Arc flash occurs in a constricted box\r\n(more energy reflected to worker)");
            this.radClosed.ToggleStateChanged += new Telerik.WinControls.UI.StateChangedEventHandler(this.arcLocToggleStateChanged);
            // 
            // radOpen
            // 
            this.radOpen.Location = new System.Drawing.Point(112, 97);
            this.radOpen.Name = "radOpen";
            this.radOpen.Size = new System.Drawing.Size(84, 18);
            this.radOpen.TabIndex = 7;
            this.radOpen.TabStop = true;
            this.radOpen.Text = "Open Air Arc";
            ((Telerik.WinControls.UI.RadToggleButton)(this.radOpen)).ToggleState = Telerik.WinControls.Enumerations.ToggleState.On;
            this.toolTip.SetToolTip(this.radOpen, "Arc flash occurs in open air\r\n(where energy is released in all directions)");
            this.radOpen.ToggleStateChanged += new Telerik.WinControls.UI.StateChangedEventHandler(this.arcLocToggleStateChanged);
            // 
            // label9
            // 
            this.label9.Location = new System.Drawing.Point(199, 67);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(26, 18);
            this.label9.TabIndex = 4;
            this.label9.Text = "mm";
            // 
            // label8
            // 
            this.label8.Location = new System.Drawing.Point(14, 67);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(85, 18);
            this.label8.TabIndex = 2;
            this.label8.Text = "Conductor Gap:";
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK.Location = new System.Drawing.Point(253, 591);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 3;
            this.btnOK.Text = "Continue";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(337, 591);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 4;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // radEmpirical
            // 
            this.radEmpirical.Location = new System.Drawing.Point(10, 19);
            this.radEmpirical.Name = "radEmpirical";
            this.radEmpirical.Size = new System.Drawing.Size(65, 18);
            this.radEmpirical.TabIndex = 0;
            this.radEmpirical.TabStop = true;
            this.radEmpirical.Text = "Empirical";
            ((Telerik.WinControls.UI.RadToggleButton)(this.radEmpirical)).ToggleState = Telerik.WinControls.Enumerations.ToggleState.On;
            this.toolTip.SetToolTip(this.radEmpirical, resources.GetString("radEmpirical.ToolTip"));
            this.radEmpirical.ToggleStateChanged += new Telerik.WinControls.UI.StateChangedEventHandler(this.calcMethod_CheckedChanged);
            // 
            // radTheoretical
            // 
            this.radTheoretical.Location = new System.Drawing.Point(10, 40);
            this.radTheoretical.Name = "radTheoretical";
            this.radTheoretical.Size = new System.Drawing.Size(75, 18);
            this.radTheoretical.TabIndex = 2;
            this.radTheoretical.Text = "Theoretical";
            this.toolTip.SetToolTip(this.radTheoretical, resources.GetString("radTheoretical.ToolTip"));
            this.radTheoretical.ToggleStateChanged += new Telerik.WinControls.UI.StateChangedEventHandler(this.calcMethod_CheckedChanged);
            // 
            // label12
            // 
            this.label12.Location = new System.Drawing.Point(122, 21);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(209, 18);
            this.label12.TabIndex = 1;
            this.label12.Text = "(More Accurate - Valid for 208V to 15kV)";
            // 
            // groupBox1
            // 
            this.groupBox1.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this.groupBox1.Controls.Add(this.label13);
            this.groupBox1.Controls.Add(this.radEmpirical);
            this.groupBox1.Controls.Add(this.label12);
            this.groupBox1.Controls.Add(this.radTheoretical);
            this.groupBox1.HeaderText = "Calculation Method";
            this.groupBox1.Location = new System.Drawing.Point(12, 236);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Padding = new System.Windows.Forms.Padding(2, 18, 2, 2);
            this.groupBox1.Size = new System.Drawing.Size(400, 72);
            this.groupBox1.TabIndex = 1;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Calculation Method";
            // 
            // label13
            // 
            this.label13.Location = new System.Drawing.Point(122, 44);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(215, 18);
            this.label13.TabIndex = 3;
            this.label13.Text = "(More Conservative - Use for above 15kV)";
            // 
            // toolTip
            // 
            this.toolTip.AutoPopDelay = 20000;
            this.toolTip.InitialDelay = 400;
            this.toolTip.IsBalloon = true;
            this.toolTip.ReshowDelay = 100;
            this.toolTip.ShowAlways = true;
            this.toolTip.ToolTipIcon = System.Windows.Forms.ToolTipIcon.Info;
            // 
            // txtWorkingDistance
            // 
            this.txtWorkingDistance.Location = new System.Drawing.Point(120, 204);
            this.txtWorkingDistance.Name = "txtWorkingDistance";
            this.txtWorkingDistance.Size = new System.Drawing.Size(77, 20);
            this.txtWorkingDistance.TabIndex = 21;
            this.txtWorkingDistance.TabStop = false;
            this.txtWorkingDistance.Text = "455";
            this.toolTip.SetToolTip(this.txtWorkingDistance, resources.GetString("txtWorkingDistance.ToolTip"));
            this.txtWorkingDistance.TextChanged += new System.EventHandler(this.txtWorkingDistance_TextChanged);
            this.txtWorkingDistance.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtInt_KeyDown);
            // 
            // label15
            // 
            this.label15.Location = new System.Drawing.Point(204, 206);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(26, 18);
            this.label15.TabIndex = 22;
            this.label15.Text = "mm";
            // 
            // label14
            // 
            this.label14.Location = new System.Drawing.Point(17, 206);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(97, 18);
            this.label14.TabIndex = 20;
            this.label14.Text = "Working Distance:";
            // 
            // chkIgnoreWarnings
            // 
            this.chkIgnoreWarnings.Location = new System.Drawing.Point(247, 206);
            this.chkIgnoreWarnings.Name = "chkIgnoreWarnings";
            this.chkIgnoreWarnings.Size = new System.Drawing.Size(160, 18);
            this.chkIgnoreWarnings.TabIndex = 21;
            this.chkIgnoreWarnings.Text = "Ignore Node Data Warnings";
            ((Telerik.WinControls.UI.RadToggleButton)(this.chkIgnoreWarnings)).ToggleState = Telerik.WinControls.Enumerations.ToggleState.On;
            // 
            // radGroupBox1
            // 
            this.radGroupBox1.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this.radGroupBox1.Controls.Add(this.radLabel4);
            this.radGroupBox1.Controls.Add(this.radLabel3);
            this.radGroupBox1.Controls.Add(this.label7);
            this.radGroupBox1.Controls.Add(this.radLabel2);
            this.radGroupBox1.Controls.Add(this.radLabel1);
            this.radGroupBox1.Controls.Add(this.txtMaxClearing);
            this.radGroupBox1.Controls.Add(this.txtMinCurrent);
            this.radGroupBox1.Controls.Add(this.txtMaxCurrent);
            this.radGroupBox1.Controls.Add(this.txtMinClearing);
            this.radGroupBox1.HeaderText = "Arc Fault Conditions";
            this.radGroupBox1.Location = new System.Drawing.Point(12, 447);
            this.radGroupBox1.Name = "radGroupBox1";
            this.radGroupBox1.Padding = new System.Windows.Forms.Padding(2, 18, 2, 2);
            this.radGroupBox1.Size = new System.Drawing.Size(400, 132);
            this.radGroupBox1.TabIndex = 23;
            this.radGroupBox1.Text = "Arc Fault Conditions";
            // 
            // radLabel4
            // 
            this.radLabel4.AutoSize = false;
            this.radLabel4.Location = new System.Drawing.Point(278, 21);
            this.radLabel4.Name = "radLabel4";
            this.radLabel4.Size = new System.Drawing.Size(102, 33);
            this.radLabel4.TabIndex = 17;
            this.radLabel4.Text = "Minimum Fault Conditions";
            this.radLabel4.TextAlignment = System.Drawing.ContentAlignment.TopCenter;
            // 
            // radLabel3
            // 
            this.radLabel3.AutoSize = false;
            this.radLabel3.Location = new System.Drawing.Point(158, 21);
            this.radLabel3.Name = "radLabel3";
            this.radLabel3.Size = new System.Drawing.Size(102, 33);
            this.radLabel3.TabIndex = 16;
            this.radLabel3.Text = "Maximum Fault Conditions";
            this.radLabel3.TextAlignment = System.Drawing.ContentAlignment.TopCenter;
            // 
            // radLabel2
            // 
            this.radLabel2.Location = new System.Drawing.Point(5, 83);
            this.radLabel2.Name = "radLabel2";
            this.radLabel2.Size = new System.Drawing.Size(147, 18);
            this.radLabel2.TabIndex = 1;
            this.radLabel2.Text = "Protection Clearing Time (s):";
            // 
            // radLabel1
            // 
            this.radLabel1.Location = new System.Drawing.Point(5, 58);
            this.radLabel1.Name = "radLabel1";
            this.radLabel1.Size = new System.Drawing.Size(83, 18);
            this.radLabel1.TabIndex = 0;
            this.radLabel1.Text = "Arc Current (A):";
            // 
            // FrmArcFlash
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(428, 629);
            this.Controls.Add(this.radGroupBox1);
            this.Controls.Add(this.chkIgnoreWarnings);
            this.Controls.Add(this.label15);
            this.Controls.Add(this.txtWorkingDistance);
            this.Controls.Add(this.label14);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.grpEmpiricalInfo);
            this.Controls.Add(this.grpBasicInfo);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmArcFlash";
            this.RootElement.ApplyShapeToControl = true;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Calculate Arc Flash Energy - IEEE 1584";
            ((System.ComponentModel.ISupportInitialize)(this.grpBasicInfo)).EndInit();
            this.grpBasicInfo.ResumeLayout(false);
            this.grpBasicInfo.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnGetData)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddNodes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkGrounded)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtVoltage)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMaxClearing)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMinClearing)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMaxCurrent)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMinCurrent)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpEmpiricalInfo)).EndInit();
            this.grpEmpiricalInfo.ResumeLayout(false);
            this.grpEmpiricalInfo.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lblRange)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label11)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbEquipType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDistance)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radClosed)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radOpen)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnOK)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnCancel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radEmpirical)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radTheoretical)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label12)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupBox1)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.label13)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtWorkingDistance)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label15)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label14)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkIgnoreWarnings)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radGroupBox1)).EndInit();
            this.radGroupBox1.ResumeLayout(false);
            this.radGroupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
