namespace VellaNia_Host.Switching
{
    partial class FrmSwitchingOrder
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmSwitchingOrder));
            this.grpNextOperation = new System.Windows.Forms.GroupBox();
            this.lblCurrent = new System.Windows.Forms.Label();
            this.lblCurrentTitle = new System.Windows.Forms.Label();
            this.btnList = new System.Windows.Forms.Button();
            this.lblEffectContent = new System.Windows.Forms.Label();
            this.lblEffectsTitle = new System.Windows.Forms.Label();
            this.btnOperate = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnUndo = new System.Windows.Forms.Button();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.lblProgress = new System.Windows.Forms.Label();
            this.rtfBox = new System.Windows.Forms.RichTextBox();
            this.chkHideSingle = new System.Windows.Forms.CheckBox();
            this.Print = new System.Windows.Forms.Button();
            this.rtfBox1 = new System.Windows.Forms.RichTextBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.radioButton2 = new System.Windows.Forms.RadioButton();
            this.radioButton1 = new System.Windows.Forms.RadioButton();
            this.grpNextOperation.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpNextOperation
            // 
            this.grpNextOperation.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.grpNextOperation.Controls.Add(this.lblCurrent);
            this.grpNextOperation.Controls.Add(this.lblCurrentTitle);
            this.grpNextOperation.Controls.Add(this.btnList);
            this.grpNextOperation.Controls.Add(this.lblEffectContent);
            this.grpNextOperation.Controls.Add(this.lblEffectsTitle);
            this.grpNextOperation.Controls.Add(this.btnOperate);
            this.grpNextOperation.Location = new System.Drawing.Point(12, 12);
            this.grpNextOperation.Name = "grpNextOperation";
            this.grpNextOperation.Size = new System.Drawing.Size(275, 255);
            this.grpNextOperation.TabIndex = 0;
            this.grpNextOperation.TabStop = false;
            this.grpNextOperation.Text = "Next Switch Operation";
            // 
            // lblCurrent
            // 
            this.lblCurrent.Location = new System.Drawing.Point(10, 38);
            this.lblCurrent.Name = "lblCurrent";
            this.lblCurrent.Size = new System.Drawing.Size(157, 34);
            this.lblCurrent.TabIndex = 1;
            // 
            // lblCurrentTitle
            // 
            this.lblCurrentTitle.AutoSize = true;
            this.lblCurrentTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCurrentTitle.Location = new System.Drawing.Point(7, 21);
            this.lblCurrentTitle.Name = "lblCurrentTitle";
            this.lblCurrentTitle.Size = new System.Drawing.Size(87, 13);
            this.lblCurrentTitle.TabIndex = 0;
            this.lblCurrentTitle.Text = "Selected Switch:";
            // 
            // btnList
            // 
            this.btnList.Location = new System.Drawing.Point(177, 38);
            this.btnList.Name = "btnList";
            this.btnList.Size = new System.Drawing.Size(87, 23);
            this.btnList.TabIndex = 2;
            this.btnList.Text = "From List...";
            this.btnList.UseVisualStyleBackColor = true;
            this.btnList.Click += new System.EventHandler(this.btnList_Click);
            // 
            // lblEffectContent
            // 
            this.lblEffectContent.Location = new System.Drawing.Point(10, 97);
            this.lblEffectContent.Name = "lblEffectContent";
            this.lblEffectContent.Size = new System.Drawing.Size(254, 53);
            this.lblEffectContent.TabIndex = 4;
            // 
            // lblEffectsTitle
            // 
            this.lblEffectsTitle.AutoSize = true;
            this.lblEffectsTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblEffectsTitle.Location = new System.Drawing.Point(7, 84);
            this.lblEffectsTitle.Name = "lblEffectsTitle";
            this.lblEffectsTitle.Size = new System.Drawing.Size(78, 13);
            this.lblEffectsTitle.TabIndex = 3;
            this.lblEffectsTitle.Text = "Switch Effects:";
            // 
            // btnOperate
            // 
            this.btnOperate.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOperate.Location = new System.Drawing.Point(10, 213);
            this.btnOperate.Name = "btnOperate";
            this.btnOperate.Size = new System.Drawing.Size(254, 31);
            this.btnOperate.TabIndex = 5;
            this.btnOperate.Text = "Operate Switch";
            this.btnOperate.UseVisualStyleBackColor = true;
            this.btnOperate.Click += new System.EventHandler(this.btnOperate_Click);
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK.Location = new System.Drawing.Point(339, 315);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(109, 23);
            this.btnOK.TabIndex = 4;
            this.btnOK.Text = "Accept Switching";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.Location = new System.Drawing.Point(463, 315);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(109, 23);
            this.btnCancel.TabIndex = 5;
            this.btnCancel.Text = "Cancel Switching";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnUndo
            // 
            this.btnUndo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnUndo.Location = new System.Drawing.Point(338, 274);
            this.btnUndo.Name = "btnUndo";
            this.btnUndo.Size = new System.Drawing.Size(110, 23);
            this.btnUndo.TabIndex = 3;
            this.btnUndo.Text = "Undo Last Change";
            this.btnUndo.UseVisualStyleBackColor = true;
            this.btnUndo.Click += new System.EventHandler(this.btnUndo_Click);
            // 
            // lblProgress
            // 
            this.lblProgress.AutoSize = true;
            this.lblProgress.Location = new System.Drawing.Point(302, 12);
            this.lblProgress.Name = "lblProgress";
            this.lblProgress.Size = new System.Drawing.Size(128, 13);
            this.lblProgress.TabIndex = 1;
            this.lblProgress.Text = "Switch Change Summary:";
            // 
            // rtfBox
            // 
            this.rtfBox.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.rtfBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.rtfBox.Location = new System.Drawing.Point(310, 28);
            this.rtfBox.Name = "rtfBox";
            this.rtfBox.Size = new System.Drawing.Size(350, 239);
            this.rtfBox.TabIndex = 2;
            this.rtfBox.Text = "";
            // 
            // chkHideSingle
            // 
            this.chkHideSingle.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.chkHideSingle.AutoSize = true;
            this.chkHideSingle.Location = new System.Drawing.Point(13, 274);
            this.chkHideSingle.Name = "chkHideSingle";
            this.chkHideSingle.Size = new System.Drawing.Size(205, 17);
            this.chkHideSingle.TabIndex = 6;
            this.chkHideSingle.Text = "Grey out single phase nodes and lines";
            this.chkHideSingle.UseVisualStyleBackColor = true;
            this.chkHideSingle.CheckedChanged += new System.EventHandler(this.chkHideSingle_CheckedChanged);
            // 
            // Print
            // 
            this.Print.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.Print.Location = new System.Drawing.Point(71, 20);
            this.Print.Name = "Print";
            this.Print.Size = new System.Drawing.Size(68, 23);
            this.Print.TabIndex = 7;
            this.Print.Text = "Print";
            this.Print.UseVisualStyleBackColor = true;
            this.Print.Click += new System.EventHandler(this.Print_Click);
            // 
            // rtfBox1
            // 
            this.rtfBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.rtfBox1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.rtfBox1.Location = new System.Drawing.Point(224, 274);
            this.rtfBox1.Name = "rtfBox1";
            this.rtfBox1.Size = new System.Drawing.Size(108, 67);
            this.rtfBox1.TabIndex = 8;
            this.rtfBox1.Text = "";
            this.rtfBox1.Visible = false;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.radioButton2);
            this.groupBox1.Controls.Add(this.radioButton1);
            this.groupBox1.Controls.Add(this.Print);
            this.groupBox1.Location = new System.Drawing.Point(578, 273);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(148, 68);
            this.groupBox1.TabIndex = 9;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Print Form";
            // 
            // radioButton2
            // 
            this.radioButton2.AutoSize = true;
            this.radioButton2.Location = new System.Drawing.Point(7, 42);
            this.radioButton2.Name = "radioButton2";
            this.radioButton2.Size = new System.Drawing.Size(58, 17);
            this.radioButton2.TabIndex = 1;
            this.radioButton2.Text = "PC17B";
            this.radioButton2.UseVisualStyleBackColor = true;
            // 
            // radioButton1
            // 
            this.radioButton1.AutoSize = true;
            this.radioButton1.Checked = true;
            this.radioButton1.Location = new System.Drawing.Point(7, 20);
            this.radioButton1.Name = "radioButton1";
            this.radioButton1.Size = new System.Drawing.Size(58, 17);
            this.radioButton1.TabIndex = 0;
            this.radioButton1.TabStop = true;
            this.radioButton1.Text = "PC17A";
            this.radioButton1.UseVisualStyleBackColor = true;
            // 
            // FrmSwitchingOrder
            // 
            this.ClientSize = new System.Drawing.Size(729, 350);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.rtfBox1);
            this.Controls.Add(this.chkHideSingle);
            this.Controls.Add(this.rtfBox);
            this.Controls.Add(this.btnUndo);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.lblProgress);
            this.Controls.Add(this.grpNextOperation);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmSwitchingOrder";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Switching Order";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmSwitchingOrder_FormClosing);
            this.grpNextOperation.ResumeLayout(false);
            this.grpNextOperation.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.GroupBox grpNextOperation;
        private System.Windows.Forms.Button btnOperate;
        private System.Windows.Forms.Label lblEffectContent;
        private System.Windows.Forms.Label lblEffectsTitle;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnUndo;
        private System.Windows.Forms.ToolTip toolTip;
        private System.Windows.Forms.Label lblProgress;
        private System.Windows.Forms.Button btnList;
        private System.Windows.Forms.Label lblCurrentTitle;
        private System.Windows.Forms.RichTextBox rtfBox;
        private System.Windows.Forms.Label lblCurrent;
        private System.Windows.Forms.CheckBox chkHideSingle;
        private System.Windows.Forms.Button Print;
        private System.Windows.Forms.RichTextBox rtfBox1;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.RadioButton radioButton2;
        private System.Windows.Forms.RadioButton radioButton1;
    }
}
