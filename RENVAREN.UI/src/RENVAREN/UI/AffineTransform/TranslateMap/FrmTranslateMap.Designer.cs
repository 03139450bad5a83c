using RENVAREN.Display;

namespace RENVAREN.UI.AffineTransform.TranslateMap
{
	partial class FrmTranslateMap : global::Telerik.WinControls.UI.RadForm
	{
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

        protected override System.Windows.Forms.CreateParams CreateParams
        {
            get
            {
                System.Windows.Forms.CreateParams parms = base.CreateParams;
                parms.ExStyle |= 0x02000000;
                return parms;
            }
        }

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmTranslateMap));
            this.groupBox1 = new global::Telerik.WinControls.UI.RadGroupBox();
            this.buttonConvert = new global::Telerik.WinControls.UI.RadButton();
            this.label5 = new global::Telerik.WinControls.UI.RadLabel();
            this.label4 = new global::Telerik.WinControls.UI.RadLabel();
            this.textBoxNewY = new global::Telerik.WinControls.UI.RadTextBox();
            this.textBoxNewX = new global::Telerik.WinControls.UI.RadTextBox();
            this.label3 = new global::Telerik.WinControls.UI.RadLabel();
            this.label2 = new global::Telerik.WinControls.UI.RadLabel();
            this.textBoxOldY = new global::Telerik.WinControls.UI.RadTextBox();
            this.textBoxOldX = new global::Telerik.WinControls.UI.RadTextBox();
            this.buttonLoadSystem = new global::Telerik.WinControls.UI.RadButton();
            this.label1 = new global::Telerik.WinControls.UI.RadLabel();
            this.buttonClose = new global::Telerik.WinControls.UI.RadButton();
            this.buttonSave = new global::Telerik.WinControls.UI.RadButton();
            this.label6 = new global::Telerik.WinControls.UI.RadLabel();
            this.viewer = new OpenStreetMapViewer(); this.textBoxPath = new Telerik.WinControls.UI.RadTextBox();
            ((System.ComponentModel.ISupportInitialize)(this.groupBox1)).BeginInit();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.buttonConvert)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxNewY)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxNewX)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxOldY)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxOldX)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.buttonLoadSystem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.buttonClose)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.buttonSave)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxPath)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this.groupBox1.Controls.Add(this.buttonConvert);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.textBoxNewY);
            this.groupBox1.Controls.Add(this.textBoxNewX);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.textBoxOldY);
            this.groupBox1.Controls.Add(this.textBoxOldX);
            this.groupBox1.HeaderText = "Center Coordinates";
            this.groupBox1.Location = new System.Drawing.Point(8, 82);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.RootElement.Padding = new System.Windows.Forms.Padding(2, 18, 2, 2);
            this.groupBox1.Size = new System.Drawing.Size(610, 78);
            this.groupBox1.TabIndex = 12;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Center Coordinates";
            // 
            // buttonConvert
            // 
            this.buttonConvert.Location = new System.Drawing.Point(495, 22);
            this.buttonConvert.Name = "buttonConvert";
            this.buttonConvert.Size = new System.Drawing.Size(96, 39);
            this.buttonConvert.TabIndex = 5;
            this.buttonConvert.Text = "Preview";
            this.buttonConvert.Click += new System.EventHandler(this.buttonConvert_Click);
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(394, 48);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(89, 18);
            this.label5.TabIndex = 5;
            this.label5.Text = "New Y (Latitude)";
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(394, 22);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(99, 18);
            this.label4.TabIndex = 5;
            this.label4.Text = "New X (Longitude)";
            // 
            // textBoxNewY
            // 
            this.textBoxNewY.Location = new System.Drawing.Point(258, 45);
            this.textBoxNewY.Name = "textBoxNewY";
            this.textBoxNewY.Size = new System.Drawing.Size(130, 20);
            this.textBoxNewY.TabIndex = 5;
            this.textBoxNewY.TabStop = false;
            // 
            // textBoxNewX
            // 
            this.textBoxNewX.Location = new System.Drawing.Point(258, 19);
            this.textBoxNewX.Name = "textBoxNewX";
            this.textBoxNewX.Size = new System.Drawing.Size(130, 20);
            this.textBoxNewX.TabIndex = 4;
            this.textBoxNewX.TabStop = false;
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(171, 48);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(84, 18);
            this.label3.TabIndex = 3;
            this.label3.Text = "Current Y Value";
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(171, 22);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(84, 18);
            this.label2.TabIndex = 2;
            this.label2.Text = "Current X Value";
            // 
            // textBoxOldY
            // 
            this.textBoxOldY.Location = new System.Drawing.Point(35, 45);
            this.textBoxOldY.Name = "textBoxOldY";
            this.textBoxOldY.ReadOnly = true;
            this.textBoxOldY.Size = new System.Drawing.Size(130, 20);
            this.textBoxOldY.TabIndex = 1;
            this.textBoxOldY.TabStop = false;
            // 
            // textBoxOldX
            // 
            this.textBoxOldX.Location = new System.Drawing.Point(35, 19);
            this.textBoxOldX.Name = "textBoxOldX";
            this.textBoxOldX.ReadOnly = true;
            this.textBoxOldX.Size = new System.Drawing.Size(130, 20);
            this.textBoxOldX.TabIndex = 0;
            this.textBoxOldX.TabStop = false;
            // 
            // buttonLoadSystem
            // 
            this.buttonLoadSystem.Location = new System.Drawing.Point(8, 12);
            this.buttonLoadSystem.Name = "buttonLoadSystem";
            this.buttonLoadSystem.Size = new System.Drawing.Size(98, 23);
            this.buttonLoadSystem.TabIndex = 13;
            this.buttonLoadSystem.Text = "Load System";
            this.buttonLoadSystem.Click += new System.EventHandler(this.buttonLoadSystem_Click);
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(122, 48);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(396, 33);
            this.label1.TabIndex = 15;
            this.label1.Text = "For best results, please open the system you are converting in the main form,\r\ncl" +
    "ick on \"View All...\" under the View menu, and save the result.";
            this.label1.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // buttonClose
            // 
            this.buttonClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonClose.Location = new System.Drawing.Point(519, 649);
            this.buttonClose.Name = "buttonClose";
            this.buttonClose.Size = new System.Drawing.Size(96, 23);
            this.buttonClose.TabIndex = 16;
            this.buttonClose.Text = "Close";
            this.buttonClose.Click += new System.EventHandler(this.buttonClose_Click);
            // 
            // buttonSave
            // 
            this.buttonSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonSave.Location = new System.Drawing.Point(438, 649);
            this.buttonSave.Name = "buttonSave";
            this.buttonSave.Size = new System.Drawing.Size(75, 23);
            this.buttonSave.TabIndex = 17;
            this.buttonSave.Text = "Save";
            this.buttonSave.Click += new System.EventHandler(this.buttonSave_Click);
            // 
            // label6
            // 
            this.label6.Location = new System.Drawing.Point(170, 164);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(264, 47);
            this.label6.TabIndex = 19;
            this.label6.Text = "Left click to select locations for the transformation.\r\nRight click and drag to " +
    "move the system around.\r\nMiddle click and drag to move the map around.";
            this.label6.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // viewer
            // 
            this.viewer.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.viewer.CenterCoord = ((System.Drawing.PointF)(resources.GetObject("viewer.CenterCoord")));
            this.viewer.CSS = "";
            this.viewer.Location = new System.Drawing.Point(8, 217);
            this.viewer.MarkModifiers = System.Windows.Forms.Keys.None;
            this.viewer.MoveModifiers = System.Windows.Forms.Keys.None;
            this.viewer.Name = "viewer";
            this.viewer.Size = new System.Drawing.Size(610, 411);
            this.viewer.TabIndex = 20;
            this.viewer.Zoom = 1;
            // 
            // textBoxPath
            // 
            this.textBoxPath.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.textBoxPath.Location = new System.Drawing.Point(126, 14);
            this.textBoxPath.Name = "textBoxPath";
            this.textBoxPath.ReadOnly = true;
            this.textBoxPath.RootElement.ControlBounds = new System.Drawing.Rectangle(126, 14, 100, 20);
            this.textBoxPath.RootElement.StretchVertically = true;
            this.textBoxPath.Size = new System.Drawing.Size(492, 20);
            this.textBoxPath.TabIndex = 14;
            this.textBoxPath.TabStop = false;
            // 
            // FrmTranslateMap
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(627, 684);
            this.Controls.Add(this.viewer);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.buttonSave);
            this.Controls.Add(this.buttonClose);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.textBoxPath);
            this.Controls.Add(this.buttonLoadSystem);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FrmTranslateMap";
            this.RootElement.ApplyShapeToControl = true;
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Translate Map";
            ((System.ComponentModel.ISupportInitialize)(this.groupBox1)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.buttonConvert)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxNewY)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxNewX)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxOldY)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxOldX)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.buttonLoadSystem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.buttonClose)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.buttonSave)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxPath)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
		#endregion
	}
}
