using RENVAREN.BaseUI;

namespace RENVAREN.UI
{
    partial class FrmObjectEdit
    {
        #region Windows Form Designer generated code

        /// <summary>
        /// Method required for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            global::System.ComponentModel.ComponentResourceManager resources = new global::System.ComponentModel.ComponentResourceManager(typeof(global::RENVAREN.UI.FrmObjectEdit));
            this.lblPropertyName = new global::Telerik.WinControls.UI.RadLabel();
            this.lblName = new global::Telerik.WinControls.UI.RadLabel();
            this.lblTest = new global::Telerik.WinControls.UI.RadLabel();
            this.cmbCompare = new global::Telerik.WinControls.UI.RadDropDownList();
            this.lstValue = new global::Telerik.WinControls.UI.RadListControl();
            this.ucValue = new global::RENVAREN.BaseUI.UnitConversionControl();
            this.txtValue = new global::Telerik.WinControls.UI.RadTextBox();
            this.btnCancel = new global::Telerik.WinControls.UI.RadButton();
            this.btnOK = new global::Telerik.WinControls.UI.RadButton();
            this.rbTrue = new global::Telerik.WinControls.UI.RadRadioButton();
            this.rbFalse = new global::Telerik.WinControls.UI.RadRadioButton();
            this.grpValue = new global::Telerik.WinControls.UI.RadGroupBox();
            this.helpButton = new global::Telerik.WinControls.UI.RadButton();
            ((global::System.ComponentModel.ISupportInitialize)(this.lblPropertyName)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.lblName)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.lblTest)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.cmbCompare)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.lstValue)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.txtValue)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.btnCancel)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.btnOK)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.rbTrue)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.rbFalse)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.grpValue)).BeginInit();
            this.grpValue.SuspendLayout();
            ((global::System.ComponentModel.ISupportInitialize)(this.helpButton)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // lblPropertyName
            // 
            this.lblPropertyName.Location = new global::System.Drawing.Point(8, 9);
            this.lblPropertyName.Name = "lblPropertyName";
            this.lblPropertyName.Size = new global::System.Drawing.Size(84, 18);
            this.lblPropertyName.TabIndex = 0;
            this.lblPropertyName.Text = "Property Name:";
            this.lblPropertyName.TextAlignment = global::System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblName
            // 
            this.lblName.Location = new global::System.Drawing.Point(96, 9);
            this.lblName.Name = "lblName";
            this.lblName.Size = new global::System.Drawing.Size(36, 18);
            this.lblName.TabIndex = 1;
            this.lblName.Text = "Name";
            this.lblName.TextAlignment = global::System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblTest
            // 
            this.lblTest.Location = new global::System.Drawing.Point(8, 55);
            this.lblTest.Name = "lblTest";
            this.lblTest.Size = new global::System.Drawing.Size(29, 18);
            this.lblTest.TabIndex = 2;
            this.lblTest.Text = "Test:";
            this.lblTest.TextAlignment = global::System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cmbCompare
            // 
            this.cmbCompare.AutoCompleteDisplayMember = "Display";
            this.cmbCompare.AutoCompleteValueMember = "Value";
            this.cmbCompare.DisplayMember = "Display";
            this.cmbCompare.DropDownStyle = global::Telerik.WinControls.RadDropDownStyle.DropDownList;
            this.cmbCompare.ImeMode = global::System.Windows.Forms.ImeMode.NoControl;
            this.cmbCompare.Location = new global::System.Drawing.Point(48, 55);
            this.cmbCompare.Name = "cmbCompare";
            this.cmbCompare.Size = new global::System.Drawing.Size(272, 20);
            this.cmbCompare.TabIndex = 3;
            this.cmbCompare.ValueMember = "Value";
            // 
            // lstValue
            // 
            this.lstValue.Location = new global::System.Drawing.Point(8, 28);
            this.lstValue.Name = "lstValue";
            this.lstValue.SelectionMode = global::System.Windows.Forms.SelectionMode.MultiExtended;
            this.lstValue.Size = new global::System.Drawing.Size(296, 251);
            this.lstValue.TabIndex = 0;
            this.lstValue.Visible = false;
            this.lstValue.SelectedIndexChanged += new global::Telerik.WinControls.UI.Data.PositionChangedEventHandler(this.lstValue_SelectedIndexChanged);
            // 
            // ucValue
            // 
            this.ucValue.Location = new global::System.Drawing.Point(8, 28);
            this.ucValue.Name = "ucValue";
            this.ucValue.Size = new global::System.Drawing.Size(296, 23);
            this.ucValue.TabIndex = 1;
            this.ucValue.Type = ConversionType.ukNone;
            this.ucValue.Unit = ConversionUnit.ukNone;
            this.ucValue.Value = 0F;
            this.ucValue.Visible = false;
            // 
            // txtValue
            // 
            this.txtValue.Location = new global::System.Drawing.Point(8, 28);
            this.txtValue.Name = "txtValue";
            this.txtValue.Size = new global::System.Drawing.Size(296, 20);
            this.txtValue.TabIndex = 1;
            this.txtValue.TabStop = false;
            this.txtValue.Visible = false;
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = global::System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new global::System.Drawing.Point(150, 399);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new global::System.Drawing.Size(80, 28);
            this.btnCancel.TabIndex = 6;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.Click += new global::System.EventHandler(this.btnCancel_Click);
            // 
            // btnOK
            // 
            this.btnOK.Location = new global::System.Drawing.Point(61, 399);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new global::System.Drawing.Size(80, 28);
            this.btnOK.TabIndex = 5;
            this.btnOK.Text = "OK";
            this.btnOK.Click += new global::System.EventHandler(this.btnOK_Click);
            // 
            // rbTrue
            // 
            this.rbTrue.Location = new global::System.Drawing.Point(16, 28);
            this.rbTrue.Name = "rbTrue";
            this.rbTrue.Size = new global::System.Drawing.Size(42, 18);
            this.rbTrue.TabIndex = 2;
            this.rbTrue.TabStop = true;
            this.rbTrue.Text = "True";
            this.rbTrue.ToggleState = global::Telerik.WinControls.Enumerations.ToggleState.On;
            this.rbTrue.Visible = false;
            // 
            // rbFalse
            // 
            this.rbFalse.Location = new global::System.Drawing.Point(16, 55);
            this.rbFalse.Name = "rbFalse";
            this.rbFalse.Size = new global::System.Drawing.Size(45, 18);
            this.rbFalse.TabIndex = 3;
            this.rbFalse.Text = "False";
            this.rbFalse.Visible = false;
            // 
            // grpValue
            // 
            this.grpValue.AccessibleRole = global::System.Windows.Forms.AccessibleRole.Grouping;
            this.grpValue.Controls.Add(this.rbFalse);
            this.grpValue.Controls.Add(this.rbTrue);
            this.grpValue.Controls.Add(this.txtValue);
            this.grpValue.Controls.Add(this.lstValue);
            this.grpValue.Controls.Add(this.ucValue);
            this.grpValue.HeaderText = "Choose value to compare to:";
            this.grpValue.Location = new global::System.Drawing.Point(8, 92);
            this.grpValue.Name = "grpValue";
            this.grpValue.Padding = new global::System.Windows.Forms.Padding(2, 18, 2, 2);
            this.grpValue.Size = new global::System.Drawing.Size(312, 296);
            this.grpValue.TabIndex = 4;
            this.grpValue.TabStop = false;
            this.grpValue.Text = "Choose value to compare to:";
            // 
            // helpButton
            // 
            this.helpButton.Location = new global::System.Drawing.Point(239, 399);
            this.helpButton.Name = "helpButton";
            this.helpButton.Size = new global::System.Drawing.Size(80, 28);
            this.helpButton.TabIndex = 7;
            this.helpButton.Text = "Help";
            this.helpButton.Click += new global::System.EventHandler(this.helpButton_Click);
            // 
            // FrmObjectEdit
            // 
            this.AutoScaleBaseSize = new global::System.Drawing.Size(5, 15);
            this.CancelButton = this.btnCancel;
            this.ClientSize = new global::System.Drawing.Size(330, 440);
            this.Controls.Add(this.helpButton);
            this.Controls.Add(this.grpValue);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.cmbCompare);
            this.Controls.Add(this.lblTest);
            this.Controls.Add(this.lblName);
            this.Controls.Add(this.lblPropertyName);
            this.FormBorderStyle = global::System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((global::System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmObjectEdit";
            this.RootElement.ApplyShapeToControl = true;
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = global::System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Edit Property";
            this.Load += new global::System.EventHandler(this.FrmObjectEdit_Load);
            ((global::System.ComponentModel.ISupportInitialize)(this.lblPropertyName)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.lblName)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.lblTest)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.cmbCompare)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.lstValue)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.txtValue)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.btnCancel)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.btnOK)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.rbTrue)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.rbFalse)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.grpValue)).EndInit();
            this.grpValue.ResumeLayout(false);
            this.grpValue.PerformLayout();
            ((global::System.ComponentModel.ISupportInitialize)(this.helpButton)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

    }
}
