namespace RENVAREN.UI
{
    partial class FrmEditMeasurementItem
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RENVAREN.UI.FrmEditMeasurementItem));
            this.label1 = new Telerik.WinControls.UI.RadLabel();
            this.txtNode = new Telerik.WinControls.UI.RadTextBox();
            this.btnSelected = new Telerik.WinControls.UI.RadButton();
            this.btnFind = new Telerik.WinControls.UI.RadButton();
            this.label2 = new Telerik.WinControls.UI.RadLabel();
            this.cmbUnit = new Telerik.WinControls.UI.RadDropDownList();
            this.lblA = new Telerik.WinControls.UI.RadLabel();
            this.lblB = new Telerik.WinControls.UI.RadLabel();
            this.lblC = new Telerik.WinControls.UI.RadLabel();
            this.lblUnit1 = new Telerik.WinControls.UI.RadLabel();
            this.lblUnit2 = new Telerik.WinControls.UI.RadLabel();
            this.txtA1 = new Telerik.WinControls.UI.RadTextBox();
            this.txtB1 = new Telerik.WinControls.UI.RadTextBox();
            this.txtC1 = new Telerik.WinControls.UI.RadTextBox();
            this.txtA2 = new Telerik.WinControls.UI.RadTextBox();
            this.txtB2 = new Telerik.WinControls.UI.RadTextBox();
            this.txtC2 = new Telerik.WinControls.UI.RadTextBox();
            this.btnOK = new Telerik.WinControls.UI.RadButton();
            this.btnCancel = new Telerik.WinControls.UI.RadButton();
            ((System.ComponentModel.ISupportInitialize)(this.label1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNode)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnSelected)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnFind)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblA)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblC)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblUnit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblUnit2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtA1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtB1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtC1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtA2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtB2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtC2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnOK)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnCancel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(16, 18);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(108, 18);
            this.label1.TabIndex = 0;
            this.label1.Text = "Measurement Node:";
            // 
            // txtNode
            // 
            this.txtNode.Location = new System.Drawing.Point(16, 48);
            this.txtNode.Name = "txtNode";
            this.txtNode.Size = new System.Drawing.Size(112, 20);
            this.txtNode.TabIndex = 1;
            this.txtNode.TabStop = false;
            // 
            // btnSelected
            // 
            this.btnSelected.Location = new System.Drawing.Point(148, 42);
            this.btnSelected.Name = "btnSelected";
            this.btnSelected.Size = new System.Drawing.Size(105, 28);
            this.btnSelected.TabIndex = 2;
            this.btnSelected.Text = "Selected Nodes...";
            this.btnSelected.Click += new System.EventHandler(this.btnSelected_Click);
            // 
            // btnFind
            // 
            this.btnFind.Location = new System.Drawing.Point(271, 42);
            this.btnFind.Name = "btnFind";
            this.btnFind.Size = new System.Drawing.Size(105, 28);
            this.btnFind.TabIndex = 3;
            this.btnFind.Text = "Find Node...";
            this.btnFind.Click += new System.EventHandler(this.btnFind_Click);
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(16, 92);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(34, 18);
            this.label2.TabIndex = 5;
            this.label2.Text = "Units:";
            // 
            // cmbUnit
            // 
            this.cmbUnit.DropDownStyle = Telerik.WinControls.RadDropDownStyle.DropDownList;
            this.cmbUnit.Location = new System.Drawing.Point(16, 111);
            this.cmbUnit.Name = "cmbUnit";
            this.cmbUnit.Size = new System.Drawing.Size(128, 21);
            this.cmbUnit.TabIndex = 4;
            this.cmbUnit.SelectedIndexChanged += new Telerik.WinControls.UI.Data.PositionChangedEventHandler(this.cmbUnit_SelectedIndexChanged);
            // 
            // lblA
            // 
            this.lblA.Location = new System.Drawing.Point(16, 185);
            this.lblA.Name = "lblA";
            this.lblA.Size = new System.Drawing.Size(16, 18);
            this.lblA.TabIndex = 8;
            this.lblA.Text = "A:";
            // 
            // lblB
            // 
            this.lblB.Location = new System.Drawing.Point(16, 222);
            this.lblB.Name = "lblB";
            this.lblB.Size = new System.Drawing.Size(15, 18);
            this.lblB.TabIndex = 9;
            this.lblB.Text = "B:";
            // 
            // lblC
            // 
            this.lblC.Location = new System.Drawing.Point(16, 258);
            this.lblC.Name = "lblC";
            this.lblC.Size = new System.Drawing.Size(16, 18);
            this.lblC.TabIndex = 10;
            this.lblC.Text = "C:";
            // 
            // lblUnit1
            // 
            this.lblUnit1.Location = new System.Drawing.Point(56, 157);
            this.lblUnit1.Name = "lblUnit1";
            this.lblUnit1.Size = new System.Drawing.Size(22, 18);
            this.lblUnit1.TabIndex = 6;
            this.lblUnit1.Text = "kW";
            // 
            // lblUnit2
            // 
            this.lblUnit2.Location = new System.Drawing.Point(152, 157);
            this.lblUnit2.Name = "lblUnit2";
            this.lblUnit2.Size = new System.Drawing.Size(30, 18);
            this.lblUnit2.TabIndex = 7;
            this.lblUnit2.Text = "kVAr";
            // 
            // txtA1
            // 
            this.txtA1.Location = new System.Drawing.Point(48, 182);
            this.txtA1.Name = "txtA1";
            this.txtA1.Size = new System.Drawing.Size(80, 20);
            this.txtA1.TabIndex = 11;
            this.txtA1.TabStop = false;
            // 
            // txtB1
            // 
            this.txtB1.Location = new System.Drawing.Point(48, 219);
            this.txtB1.Name = "txtB1";
            this.txtB1.Size = new System.Drawing.Size(80, 20);
            this.txtB1.TabIndex = 13;
            this.txtB1.TabStop = false;
            // 
            // txtC1
            // 
            this.txtC1.Location = new System.Drawing.Point(48, 256);
            this.txtC1.Name = "txtC1";
            this.txtC1.Size = new System.Drawing.Size(80, 20);
            this.txtC1.TabIndex = 15;
            this.txtC1.TabStop = false;
            // 
            // txtA2
            // 
            this.txtA2.Location = new System.Drawing.Point(144, 182);
            this.txtA2.Name = "txtA2";
            this.txtA2.Size = new System.Drawing.Size(80, 20);
            this.txtA2.TabIndex = 12;
            this.txtA2.TabStop = false;
            // 
            // txtB2
            // 
            this.txtB2.Location = new System.Drawing.Point(144, 219);
            this.txtB2.Name = "txtB2";
            this.txtB2.Size = new System.Drawing.Size(80, 20);
            this.txtB2.TabIndex = 14;
            this.txtB2.TabStop = false;
            // 
            // txtC2
            // 
            this.txtC2.Location = new System.Drawing.Point(144, 256);
            this.txtC2.Name = "txtC2";
            this.txtC2.Size = new System.Drawing.Size(80, 20);
            this.txtC2.TabIndex = 16;
            this.txtC2.TabStop = false;
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK.Location = new System.Drawing.Point(205, 291);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(80, 28);
            this.btnOK.TabIndex = 17;
            this.btnOK.Text = "OK";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(293, 291);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(80, 28);
            this.btnCancel.TabIndex = 18;
            this.btnCancel.Text = "Cancel";
            // 
            // FrmEditMeasurementItem
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 15);
            this.ClientSize = new System.Drawing.Size(388, 335);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.txtC2);
            this.Controls.Add(this.txtB2);
            this.Controls.Add(this.txtA2);
            this.Controls.Add(this.txtC1);
            this.Controls.Add(this.txtB1);
            this.Controls.Add(this.txtA1);
            this.Controls.Add(this.lblUnit2);
            this.Controls.Add(this.lblUnit1);
            this.Controls.Add(this.lblC);
            this.Controls.Add(this.lblB);
            this.Controls.Add(this.lblA);
            this.Controls.Add(this.cmbUnit);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.btnFind);
            this.Controls.Add(this.btnSelected);
            this.Controls.Add(this.txtNode);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmEditMeasurementItem";
            this.RootElement.ApplyShapeToControl = true;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Edit Measurement Set Data";
            ((System.ComponentModel.ISupportInitialize)(this.label1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNode)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnSelected)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnFind)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblA)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblC)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblUnit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblUnit2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtA1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtB1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtC1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtA2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtB2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtC2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnOK)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnCancel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private Telerik.WinControls.UI.RadLabel label1;
        private Telerik.WinControls.UI.RadTextBox txtNode;
        private Telerik.WinControls.UI.RadButton btnSelected;
        private Telerik.WinControls.UI.RadButton btnFind;
        private Telerik.WinControls.UI.RadLabel label2;
        private Telerik.WinControls.UI.RadDropDownList cmbUnit;
        private Telerik.WinControls.UI.RadLabel lblA;
        private Telerik.WinControls.UI.RadLabel lblB;
        private Telerik.WinControls.UI.RadLabel lblC;
        private Telerik.WinControls.UI.RadLabel lblUnit1;
        private Telerik.WinControls.UI.RadLabel lblUnit2;
        private Telerik.WinControls.UI.RadTextBox txtA1;
        private Telerik.WinControls.UI.RadTextBox txtB1;
        private Telerik.WinControls.UI.RadTextBox txtC1;
        private Telerik.WinControls.UI.RadTextBox txtA2;
        private Telerik.WinControls.UI.RadTextBox txtB2;
        private Telerik.WinControls.UI.RadTextBox txtC2;
        private Telerik.WinControls.UI.RadButton btnOK;
        private Telerik.WinControls.UI.RadButton btnCancel;
    }
}
