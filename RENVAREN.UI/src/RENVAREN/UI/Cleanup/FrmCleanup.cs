/*
 * Shows a dialog whose check boxes choose which data cleanup tasks to run on the manager's power
 * system, with one maximum length shared by the two spur tasks. On OK the chosen tasks run in a
 * fixed order, and each one's summary line is gathered into one message box. The command history
 * is then cleared and the form closes. Unchecking the empty-spur box also disables the length
 * field and the transformer-spur box.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace RENVAREN.UI.Cleanup
{
	public class FrmCleanup : Telerik.WinControls.UI.RadForm
	{
		private Manager mManager;
		private Telerik.WinControls.UI.RadLabel label7;
		private Telerik.WinControls.UI.RadLabel label6;
		private Telerik.WinControls.UI.RadLabel label5;
		private Telerik.WinControls.UI.RadLabel label4;
		private Telerik.WinControls.UI.RadLabel label3;
		private Telerik.WinControls.UI.RadCheckBox chkRemoveSpurTrans;
		private Telerik.WinControls.UI.RadLabel label2;
		private Telerik.WinControls.UI.RadTextBox txtTerminal;
		private Telerik.WinControls.UI.RadCheckBox chkRemoveTerminal;
		private Telerik.WinControls.UI.RadCheckBox chkRemoveVertices;
		private Telerik.WinControls.UI.RadButton cancelButton;
		private Telerik.WinControls.UI.RadButton okButton;
		private Telerik.WinControls.UI.RadCheckBox chkRemoveNodes;
		private Telerik.WinControls.UI.RadLabel label1;
		private IContainer components = null;
		
		public FrmCleanup(Manager manager)
		{
			mManager = manager;
			
			InitializeComponent();
		}

		#region Windows Forms Designer generated code
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmCleanup));
			this.label7 = new Telerik.WinControls.UI.RadLabel();
			this.label6 = new Telerik.WinControls.UI.RadLabel();
			this.label5 = new Telerik.WinControls.UI.RadLabel();
			this.label4 = new Telerik.WinControls.UI.RadLabel();
			this.label3 = new Telerik.WinControls.UI.RadLabel();
			this.chkRemoveSpurTrans = new Telerik.WinControls.UI.RadCheckBox();
			this.label2 = new Telerik.WinControls.UI.RadLabel();
			this.txtTerminal = new Telerik.WinControls.UI.RadTextBox();
			this.chkRemoveTerminal = new Telerik.WinControls.UI.RadCheckBox();
			this.chkRemoveVertices = new Telerik.WinControls.UI.RadCheckBox();
			this.cancelButton = new Telerik.WinControls.UI.RadButton();
			this.okButton = new Telerik.WinControls.UI.RadButton();
			this.chkRemoveNodes = new Telerik.WinControls.UI.RadCheckBox();
			this.label1 = new Telerik.WinControls.UI.RadLabel();
			((System.ComponentModel.ISupportInitialize)(this.label7)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.label6)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.label5)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.label4)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.label3)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.chkRemoveSpurTrans)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.label2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtTerminal)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.chkRemoveTerminal)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.chkRemoveVertices)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.cancelButton)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.okButton)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.chkRemoveNodes)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.label1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
			this.SuspendLayout();
			// 
			// label7
			// 
			this.label7.Location = new System.Drawing.Point(12, 128);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(67, 18);
			this.label7.TabIndex = 27;
			this.label7.Text = "Max Length:";
			// 
			// label6
			// 
			this.label6.AutoSize = false;
			this.label6.Location = new System.Drawing.Point(12, 328);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(192, 32);
			this.label6.TabIndex = 26;
			this.label6.Text = "Simplify lines by eliminating line vertices closer than 1m apart.";
			// 
			// label5
			// 
			this.label5.AutoSize = false;
			this.label5.Location = new System.Drawing.Point(12, 256);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(240, 32);
			this.label5.TabIndex = 25;
			this.label5.Text = "Eliminate nodes which join two lines with identical phasing and conductor.";
			// 
			// label4
			// 
			this.label4.AutoSize = false;
			this.label4.Location = new System.Drawing.Point(28, 184);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(264, 42);
			this.label4.TabIndex = 24;
			this.label4.Text = "If a distribution transformer is on a very short spur, move it to the feeder and eliminate the spur.";
			// 
			// label3
			// 
			this.label3.AutoSize = false;
			this.label3.Location = new System.Drawing.Point(12, 85);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(272, 30);
			this.label3.TabIndex = 23;
			this.label3.Text = "Remove short lines on a spur or at the end of a circuit where the end node does not contain any elements.";
			// 
			// chkRemoveSpurTrans
			// 
			this.chkRemoveSpurTrans.Enabled = false;
			this.chkRemoveSpurTrans.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.chkRemoveSpurTrans.Location = new System.Drawing.Point(28, 160);
			this.chkRemoveSpurTrans.Name = "chkRemoveSpurTrans";
			this.chkRemoveSpurTrans.Size = new System.Drawing.Size(164, 16);
			this.chkRemoveSpurTrans.TabIndex = 22;
			this.chkRemoveSpurTrans.Text = "Eliminate Transformer Spurs";
			this.chkRemoveSpurTrans.ToggleState = Telerik.WinControls.Enumerations.ToggleState.On;
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(140, 128);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(16, 18);
			this.label2.TabIndex = 21;
			this.label2.Text = "m";
			// 
			// txtTerminal
			// 
			this.txtTerminal.Location = new System.Drawing.Point(84, 126);
			this.txtTerminal.Name = "txtTerminal";
			this.txtTerminal.Size = new System.Drawing.Size(48, 20);
			this.txtTerminal.TabIndex = 20;
			this.txtTerminal.TabStop = false;
			this.txtTerminal.Text = "10";
			// 
			// chkRemoveTerminal
			// 
			this.chkRemoveTerminal.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.chkRemoveTerminal.Location = new System.Drawing.Point(12, 63);
			this.chkRemoveTerminal.Name = "chkRemoveTerminal";
			this.chkRemoveTerminal.Size = new System.Drawing.Size(130, 16);
			this.chkRemoveTerminal.TabIndex = 19;
			this.chkRemoveTerminal.Text = "Remove Empty Spurs";
			this.chkRemoveTerminal.ToggleState = Telerik.WinControls.Enumerations.ToggleState.On;
			this.chkRemoveTerminal.ToggleStateChanged += new Telerik.WinControls.UI.StateChangedEventHandler(this.chkRemoveTerminal_CheckedChanged);
			// 
			// chkRemoveVertices
			// 
			this.chkRemoveVertices.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.chkRemoveVertices.Location = new System.Drawing.Point(12, 304);
			this.chkRemoveVertices.Name = "chkRemoveVertices";
			this.chkRemoveVertices.Size = new System.Drawing.Size(90, 16);
			this.chkRemoveVertices.TabIndex = 18;
			this.chkRemoveVertices.Text = "Simplify Lines";
			this.chkRemoveVertices.ToggleState = Telerik.WinControls.Enumerations.ToggleState.On;
			// 
			// cancelButton
			// 
			this.cancelButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.cancelButton.Location = new System.Drawing.Point(212, 376);
			this.cancelButton.Name = "cancelButton";
			this.cancelButton.Size = new System.Drawing.Size(75, 23);
			this.cancelButton.TabIndex = 17;
			this.cancelButton.Text = "Cancel";
			this.cancelButton.Click += new System.EventHandler(this.cancelButton_Click);
			// 
			// okButton
			// 
			this.okButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.okButton.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.okButton.Location = new System.Drawing.Point(124, 376);
			this.okButton.Name = "okButton";
			this.okButton.Size = new System.Drawing.Size(75, 23);
			this.okButton.TabIndex = 16;
			this.okButton.Text = "OK";
			this.okButton.Click += new System.EventHandler(this.okButton_Click);
			// 
			// chkRemoveNodes
			// 
			this.chkRemoveNodes.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.chkRemoveNodes.Location = new System.Drawing.Point(12, 232);
			this.chkRemoveNodes.Name = "chkRemoveNodes";
			this.chkRemoveNodes.Size = new System.Drawing.Size(128, 16);
			this.chkRemoveNodes.TabIndex = 15;
			this.chkRemoveNodes.Text = "Remove Extra Nodes";
			this.chkRemoveNodes.ToggleState = Telerik.WinControls.Enumerations.ToggleState.On;
			// 
			// label1
			// 
			this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.label1.Location = new System.Drawing.Point(12, 16);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(481, 18);
			this.label1.TabIndex = 14;
			this.label1.Text = "This tool will help you simplify your system by eliminating unnecessary nodes and line sections.";
			// 
			// FrmCleanup
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(304, 414);
			this.Controls.Add(this.label7);
			this.Controls.Add(this.label6);
			this.Controls.Add(this.label5);
			this.Controls.Add(this.label4);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.chkRemoveSpurTrans);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.txtTerminal);
			this.Controls.Add(this.chkRemoveTerminal);
			this.Controls.Add(this.chkRemoveVertices);
			this.Controls.Add(this.cancelButton);
			this.Controls.Add(this.okButton);
			this.Controls.Add(this.chkRemoveNodes);
			this.Controls.Add(this.label1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "FrmCleanup";
			this.RootElement.ApplyShapeToControl = true;
			this.ShowIcon = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Simplify Data";
			((System.ComponentModel.ISupportInitialize)(this.label7)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.label6)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.label5)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.label4)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.label3)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.chkRemoveSpurTrans)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.label2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtTerminal)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.chkRemoveTerminal)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.chkRemoveVertices)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.cancelButton)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.okButton)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.chkRemoveNodes)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.label1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		
		void cancelButton_Click(object sender, System.EventArgs e)
		{
			Close();
		}
		void okButton_Click(object sender, System.EventArgs e)
		{
			string message = "Cleanup tasks performed:" + Environment.NewLine + Environment.NewLine;
			Cursor = Cursors.WaitCursor;
			// Order matters: empty spurs go before transformer spurs, and nodes are merged before
			// vertices are thinned, so each later task works on the earlier results.
			if (chkRemoveTerminal.Checked)
				message += CleanupTasks.RemoveTerminal(mManager, RENVAREN.Util.Extract.FloatValue(txtTerminal.Text)) + Environment.NewLine;
			// Transformer spurs are handled only when both boxes are checked, using the same
			// length text, which is parsed again here.
			if (chkRemoveTerminal.Checked && chkRemoveSpurTrans.Checked)
				message += CleanupTasks.RemoveTransSpurs(mManager, RENVAREN.Util.Extract.FloatValue(txtTerminal.Text)) + Environment.NewLine;
			if (chkRemoveNodes.Checked)
				message += CleanupTasks.RemoveNodes(mManager) + Environment.NewLine;
			if (chkRemoveVertices.Checked)
				message += CleanupTasks.RemoveVertices(mManager) + Environment.NewLine;
			Cursor = Cursors.Default;
			if (message.Length > 0)
				MessageBox.Show(this, message, "Data Cleanup");
			// The tasks change the system directly rather than through commands, so the earlier
			// undo history is dropped.
			mManager.CommandManager.Clear();
			Close();
		}
		void chkRemoveTerminal_CheckedChanged(object sender, System.EventArgs e)
		{
			txtTerminal.Enabled = chkRemoveTerminal.Checked;
			chkRemoveSpurTrans.Enabled = chkRemoveTerminal.Checked;
		}
	}
}
