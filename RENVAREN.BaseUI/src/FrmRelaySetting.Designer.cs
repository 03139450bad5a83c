namespace RENVAREN.BaseUI
{
    partial class FrmRelaySetting
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmRelaySetting));
            this.okButton = new Telerik.WinControls.UI.RadButton();
            this.cancelButton = new Telerik.WinControls.UI.RadButton();
            this.invTimePhaseRadio = new Telerik.WinControls.UI.RadRadioButton();
            this.instPhaseRadio = new Telerik.WinControls.UI.RadRadioButton();
            this.invTimeGroundRadio = new Telerik.WinControls.UI.RadRadioButton();
            this.instGroundRadio = new Telerik.WinControls.UI.RadRadioButton();
            this.settingGroup = new Telerik.WinControls.UI.RadGroupBox();
            this.operationGroup = new Telerik.WinControls.UI.RadGroupBox();
            this.lockoutRadio = new Telerik.WinControls.UI.RadRadioButton();
            this.recloseRadio = new Telerik.WinControls.UI.RadRadioButton();
            this.curveCombo = new Telerik.WinControls.UI.RadDropDownList();
            this.lblCurveElmt = new Telerik.WinControls.UI.RadLabel();
            this.lblTapSetting = new Telerik.WinControls.UI.RadLabel();
            this.lblTimeDial = new Telerik.WinControls.UI.RadLabel();
            this.lblCTRatio = new Telerik.WinControls.UI.RadLabel();
            this.ctUpperValueText = new Telerik.WinControls.UI.RadTextBox();
            this.ctLowerValueText = new Telerik.WinControls.UI.RadTextBox();
            this.label5 = new Telerik.WinControls.UI.RadLabel();
            this.tapSettingText = new Telerik.WinControls.UI.RadTextBox();
            this.timeDialText = new Telerik.WinControls.UI.RadTextBox();
            this.timeDialCombo = new Telerik.WinControls.UI.RadDropDownList();
            this.label6 = new Telerik.WinControls.UI.RadLabel();
            ((System.ComponentModel.ISupportInitialize)(this.okButton)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cancelButton)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.invTimePhaseRadio)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.instPhaseRadio)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.invTimeGroundRadio)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.instGroundRadio)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.settingGroup)).BeginInit();
            this.settingGroup.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.operationGroup)).BeginInit();
            this.operationGroup.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lockoutRadio)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.recloseRadio)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblCurveElmt)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblTapSetting)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblTimeDial)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblCTRatio)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ctUpperValueText)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ctLowerValueText)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tapSettingText)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.timeDialText)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // okButton
            // 
            this.okButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.okButton.Location = new System.Drawing.Point(269, 367);
            this.okButton.Name = "okButton";
            this.okButton.Size = new System.Drawing.Size(80, 27);
            this.okButton.TabIndex = 0;
            this.okButton.Text = "OK";
            this.okButton.Click += new System.EventHandler(this.okButton_Click);
            // 
            // cancelButton
            // 
            this.cancelButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelButton.Location = new System.Drawing.Point(362, 367);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(80, 27);
            this.cancelButton.TabIndex = 1;
            this.cancelButton.Text = "Cancel";
            this.cancelButton.Click += new System.EventHandler(this.cancelButton_Click);
            // 
            // invTimePhaseRadio
            // 
            this.invTimePhaseRadio.Location = new System.Drawing.Point(11, 28);
            this.invTimePhaseRadio.Name = "invTimePhaseRadio";
            this.invTimePhaseRadio.Size = new System.Drawing.Size(182, 18);
            this.invTimePhaseRadio.TabIndex = 3;
            this.invTimePhaseRadio.Text = "Inverse Time Phase Setting (51P)";
            // 
            // instPhaseRadio
            // 
            this.instPhaseRadio.Location = new System.Drawing.Point(11, 57);
            this.instPhaseRadio.Name = "instPhaseRadio";
            this.instPhaseRadio.Size = new System.Drawing.Size(190, 18);
            this.instPhaseRadio.TabIndex = 4;
            this.instPhaseRadio.Text = "Instantaneous Phase Setting (50P)";
            // 
            // invTimeGroundRadio
            // 
            this.invTimeGroundRadio.Location = new System.Drawing.Point(213, 28);
            this.invTimeGroundRadio.Name = "invTimeGroundRadio";
            this.invTimeGroundRadio.Size = new System.Drawing.Size(193, 18);
            this.invTimeGroundRadio.TabIndex = 5;
            this.invTimeGroundRadio.Text = "Inverse Time Ground Setting (51N)";
            // 
            // instGroundRadio
            // 
            this.instGroundRadio.Location = new System.Drawing.Point(213, 57);
            this.instGroundRadio.Name = "instGroundRadio";
            this.instGroundRadio.Size = new System.Drawing.Size(200, 18);
            this.instGroundRadio.TabIndex = 6;
            this.instGroundRadio.Text = "Instantaneous Ground Setting (50N)";
            // 
            // settingGroup
            // 
            this.settingGroup.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this.settingGroup.Controls.Add(this.invTimePhaseRadio);
            this.settingGroup.Controls.Add(this.instGroundRadio);
            this.settingGroup.Controls.Add(this.invTimeGroundRadio);
            this.settingGroup.Controls.Add(this.instPhaseRadio);
            this.settingGroup.HeaderText = "Setting Type";
            this.settingGroup.Location = new System.Drawing.Point(16, 17);
            this.settingGroup.Name = "settingGroup";
            this.settingGroup.RootElement.Padding = new System.Windows.Forms.Padding(2, 18, 2, 2);
            this.settingGroup.Size = new System.Drawing.Size(421, 95);
            this.settingGroup.TabIndex = 7;
            this.settingGroup.TabStop = false;
            this.settingGroup.Text = "Setting Type";
            // 
            // operationGroup
            // 
            this.operationGroup.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this.operationGroup.Controls.Add(this.lockoutRadio);
            this.operationGroup.Controls.Add(this.recloseRadio);
            this.operationGroup.HeaderText = "Operation Type";
            this.operationGroup.Location = new System.Drawing.Point(17, 128);
            this.operationGroup.Name = "operationGroup";
            this.operationGroup.RootElement.Padding = new System.Windows.Forms.Padding(2, 18, 2, 2);
            this.operationGroup.Size = new System.Drawing.Size(421, 64);
            this.operationGroup.TabIndex = 8;
            this.operationGroup.TabStop = false;
            this.operationGroup.Text = "Operation Type";
            // 
            // lockoutRadio
            // 
            this.lockoutRadio.Location = new System.Drawing.Point(11, 27);
            this.lockoutRadio.Name = "lockoutRadio";
            this.lockoutRadio.Size = new System.Drawing.Size(163, 18);
            this.lockoutRadio.TabIndex = 1;
            this.lockoutRadio.Text = "Permanent (Lockout) Setting";
            // 
            // recloseRadio
            // 
            this.recloseRadio.Location = new System.Drawing.Point(220, 27);
            this.recloseRadio.Name = "recloseRadio";
            this.recloseRadio.Size = new System.Drawing.Size(97, 18);
            this.recloseRadio.TabIndex = 0;
            this.recloseRadio.Text = "Reclose Setting";
            // 
            // curveCombo
            // 
            this.curveCombo.DropDownStyle = Telerik.WinControls.RadDropDownStyle.DropDownList;
            this.curveCombo.Location = new System.Drawing.Point(135, 211);
            this.curveCombo.Name = "curveCombo";
            this.curveCombo.Size = new System.Drawing.Size(216, 21);
            this.curveCombo.TabIndex = 9;
            this.curveCombo.SelectedIndexChanged += new Telerik.WinControls.UI.Data.PositionChangedEventHandler(this.curveCombo_SelectedIndexChanged);
            // 
            // lblCurveElmt
            // 
            this.lblCurveElmt.Location = new System.Drawing.Point(35, 213);
            this.lblCurveElmt.Name = "lblCurveElmt";
            this.lblCurveElmt.Size = new System.Drawing.Size(81, 18);
            this.lblCurveElmt.TabIndex = 10;
            this.lblCurveElmt.Text = "Curve Element:";
            this.lblCurveElmt.TextAlignment = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblTapSetting
            // 
            this.lblTapSetting.Location = new System.Drawing.Point(49, 297);
            this.lblTapSetting.Name = "lblTapSetting";
            this.lblTapSetting.Size = new System.Drawing.Size(66, 18);
            this.lblTapSetting.TabIndex = 11;
            this.lblTapSetting.Text = "Tap Setting:";
            this.lblTapSetting.TextAlignment = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblTimeDial
            // 
            this.lblTimeDial.Location = new System.Drawing.Point(62, 338);
            this.lblTimeDial.Name = "lblTimeDial";
            this.lblTimeDial.Size = new System.Drawing.Size(55, 18);
            this.lblTimeDial.TabIndex = 12;
            this.lblTimeDial.Text = "Time Dial:";
            this.lblTimeDial.TextAlignment = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblCTRatio
            // 
            this.lblCTRatio.Location = new System.Drawing.Point(61, 255);
            this.lblCTRatio.Name = "lblCTRatio";
            this.lblCTRatio.Size = new System.Drawing.Size(50, 18);
            this.lblCTRatio.TabIndex = 13;
            this.lblCTRatio.Text = "CT Ratio:";
            this.lblCTRatio.TextAlignment = System.Drawing.ContentAlignment.TopRight;
            // 
            // ctUpperValueText
            // 
            this.ctUpperValueText.Location = new System.Drawing.Point(135, 253);
            this.ctUpperValueText.Name = "ctUpperValueText";
            this.ctUpperValueText.Size = new System.Drawing.Size(56, 20);
            this.ctUpperValueText.TabIndex = 14;
            this.ctUpperValueText.TabStop = false;
            // 
            // ctLowerValueText
            // 
            this.ctLowerValueText.Location = new System.Drawing.Point(211, 253);
            this.ctLowerValueText.Name = "ctLowerValueText";
            this.ctLowerValueText.Size = new System.Drawing.Size(56, 20);
            this.ctLowerValueText.TabIndex = 15;
            this.ctLowerValueText.TabStop = false;
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(199, 255);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(9, 18);
            this.label5.TabIndex = 16;
            this.label5.Text = ":";
            // 
            // tapSettingText
            // 
            this.tapSettingText.Location = new System.Drawing.Point(135, 294);
            this.tapSettingText.Name = "tapSettingText";
            this.tapSettingText.Size = new System.Drawing.Size(64, 20);
            this.tapSettingText.TabIndex = 17;
            this.tapSettingText.TabStop = false;
            // 
            // timeDialText
            // 
            this.timeDialText.Location = new System.Drawing.Point(135, 336);
            this.timeDialText.Name = "timeDialText";
            this.timeDialText.Size = new System.Drawing.Size(65, 20);
            this.timeDialText.TabIndex = 18;
            this.timeDialText.TabStop = false;
            // 
            // timeDialCombo
            // 
            this.timeDialCombo.DropDownStyle = Telerik.WinControls.RadDropDownStyle.DropDownList;
            this.timeDialCombo.Location = new System.Drawing.Point(135, 336);
            this.timeDialCombo.Name = "timeDialCombo";
            this.timeDialCombo.Size = new System.Drawing.Size(101, 21);
            this.timeDialCombo.TabIndex = 19;
            this.timeDialCombo.SelectedIndexChanged += new Telerik.WinControls.UI.Data.PositionChangedEventHandler(this.timeDialCombo_SelectedIndexChanged);
            // 
            // label6
            // 
            this.label6.Location = new System.Drawing.Point(274, 257);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(13, 18);
            this.label6.TabIndex = 20;
            this.label6.Text = "A";
            // 
            // FrmRelaySetting
            // 
            this.AcceptButton = this.okButton;
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 15);
            this.CancelButton = this.cancelButton;
            this.ClientSize = new System.Drawing.Size(456, 408);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.timeDialText);
            this.Controls.Add(this.tapSettingText);
            this.Controls.Add(this.ctLowerValueText);
            this.Controls.Add(this.ctUpperValueText);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.lblCTRatio);
            this.Controls.Add(this.lblTimeDial);
            this.Controls.Add(this.lblTapSetting);
            this.Controls.Add(this.lblCurveElmt);
            this.Controls.Add(this.curveCombo);
            this.Controls.Add(this.operationGroup);
            this.Controls.Add(this.settingGroup);
            this.Controls.Add(this.cancelButton);
            this.Controls.Add(this.okButton);
            this.Controls.Add(this.timeDialCombo);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmRelaySetting";
            this.RootElement.ApplyShapeToControl = true;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Relay Element Setting";
            ((System.ComponentModel.ISupportInitialize)(this.okButton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cancelButton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.invTimePhaseRadio)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.instPhaseRadio)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.invTimeGroundRadio)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.instGroundRadio)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.settingGroup)).EndInit();
            this.settingGroup.ResumeLayout(false);
            this.settingGroup.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.operationGroup)).EndInit();
            this.operationGroup.ResumeLayout(false);
            this.operationGroup.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lockoutRadio)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.recloseRadio)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblCurveElmt)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblTapSetting)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblTimeDial)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblCTRatio)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ctUpperValueText)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ctLowerValueText)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tapSettingText)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.timeDialText)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        private Telerik.WinControls.UI.RadButton okButton;
        private Telerik.WinControls.UI.RadButton cancelButton;
        private Telerik.WinControls.UI.RadRadioButton invTimePhaseRadio;
        private Telerik.WinControls.UI.RadRadioButton instPhaseRadio;
        private Telerik.WinControls.UI.RadRadioButton invTimeGroundRadio;
        private Telerik.WinControls.UI.RadRadioButton instGroundRadio;
        private Telerik.WinControls.UI.RadGroupBox settingGroup;
        private Telerik.WinControls.UI.RadGroupBox operationGroup;
        private Telerik.WinControls.UI.RadRadioButton recloseRadio;
        private Telerik.WinControls.UI.RadRadioButton lockoutRadio;
        private Telerik.WinControls.UI.RadDropDownList curveCombo;
        private Telerik.WinControls.UI.RadLabel lblCurveElmt;
        private Telerik.WinControls.UI.RadLabel lblTapSetting;
        private Telerik.WinControls.UI.RadLabel lblTimeDial;
        private Telerik.WinControls.UI.RadLabel lblCTRatio;
        private Telerik.WinControls.UI.RadTextBox ctUpperValueText;
        private Telerik.WinControls.UI.RadTextBox ctLowerValueText;
        private Telerik.WinControls.UI.RadLabel label5;
        private Telerik.WinControls.UI.RadTextBox tapSettingText;
        private Telerik.WinControls.UI.RadTextBox timeDialText;
        private Telerik.WinControls.UI.RadDropDownList timeDialCombo;
        private Telerik.WinControls.UI.RadLabel label6;
    }
}
