/*
 * Dialog that takes a settings XML path and a data folder and, on OK, runs an ImportIntervalLoads
 * pass over the manager's system inside a progress task. The two "..." buttons fill the text boxes
 * from a file dialog and a folder dialog. The OK button's DialogResult closes the form once its
 * click handler returns.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;
using System.Data.OleDb;
using RENVAREN.User;
using RENVAREN.Detailed;
using RENVAREN.Util;
using Telerik.WinControls.UI;

namespace RENVAREN.UI.LoadImport
{
	public class FrmIntervalImport: RadForm
	{
		private Manager mManager;
        private Telerik.WinControls.UI.RadButton btnClose;
        private Telerik.WinControls.UI.RadButton btnOK;
        private Telerik.WinControls.UI.RadButton button3;
        private Telerik.WinControls.UI.RadButton button2;
        private Telerik.WinControls.UI.RadLabel label3;
        private Telerik.WinControls.UI.RadLabel label2;
        private Telerik.WinControls.UI.RadTextBox txtDirectory;
        private Telerik.WinControls.UI.RadTextBox txtSettings;
        private OpenFileDialog settingFileDialog;
		private FolderBrowserDialog dataFolderDialog;

		private System.ComponentModel.Container components = null;
		public FrmIntervalImport(Manager manager)
		{
			mManager = manager;

			InitializeComponent();

			// The folder browser opens in the directory of the system's file.
			dataFolderDialog.SelectedPath = Path.GetDirectoryName(manager.System.FileName);
		}

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
					components.Dispose();
			}
			base.Dispose(disposing);
		}

        private void InitializeComponent()
		{
            this.btnClose = new Telerik.WinControls.UI.RadButton();
            this.btnOK = new Telerik.WinControls.UI.RadButton();
            this.button3 = new Telerik.WinControls.UI.RadButton();
            this.button2 = new Telerik.WinControls.UI.RadButton();
            this.label3 = new Telerik.WinControls.UI.RadLabel();
            this.label2 = new Telerik.WinControls.UI.RadLabel();
            this.txtDirectory = new Telerik.WinControls.UI.RadTextBox();
            this.txtSettings = new Telerik.WinControls.UI.RadTextBox();
            this.settingFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.dataFolderDialog = new System.Windows.Forms.FolderBrowserDialog();
            ((System.ComponentModel.ISupportInitialize)(this.btnClose)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnOK)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.button3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.button2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDirectory)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSettings)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // btnClose
            // 
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.Location = new System.Drawing.Point(260, 150);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(72, 28);
            this.btnClose.TabIndex = 7;
            this.btnClose.Text = "Cancel";
            // 
            // btnOK
            // 
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Location = new System.Drawing.Point(172, 150);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(72, 28);
            this.btnOK.TabIndex = 6;
            this.btnOK.Text = "OK";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // button3
            // 
            this.button3.Location = new System.Drawing.Point(304, 102);
            this.button3.Name = "button3";
            this.button3.Size = new System.Drawing.Size(28, 25);
            this.button3.TabIndex = 5;
            this.button3.Text = "...";
            this.button3.Click += new System.EventHandler(this.button3_Click);
            // 
            // button2
            // 
            this.button2.Location = new System.Drawing.Point(304, 37);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(28, 25);
            this.button2.TabIndex = 2;
            this.button2.Text = "...";
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(16, 83);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(81, 18);
            this.label3.TabIndex = 3;
            this.label3.Text = "Data Directory:";
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(16, 18);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(94, 18);
            this.label2.TabIndex = 0;
            this.label2.Text = "Settings File Path:";
            // 
            // txtDirectory
            // 
            this.txtDirectory.Location = new System.Drawing.Point(16, 102);
            this.txtDirectory.Name = "txtDirectory";
            this.txtDirectory.Size = new System.Drawing.Size(280, 20);
            this.txtDirectory.TabIndex = 4;
            this.txtDirectory.TabStop = false;
            // 
            // txtSettings
            // 
            this.txtSettings.Location = new System.Drawing.Point(16, 37);
            this.txtSettings.Name = "txtSettings";
            this.txtSettings.Size = new System.Drawing.Size(280, 20);
            this.txtSettings.TabIndex = 1;
            this.txtSettings.TabStop = false;
            // 
            // settingFileDialog
            // 
            this.settingFileDialog.Filter = "XML Files *.xml|*.xml|All Files *.*|*.*";
            this.settingFileDialog.Title = "Select Settings File";
            // 
            // dataFolderDialog
            // 
            this.dataFolderDialog.Description = "Load Data Folder";
            this.dataFolderDialog.ShowNewFolderButton = false;
            // 
            // FrmIntervalImport
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 15);
            this.ClientSize = new System.Drawing.Size(346, 190);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.button3);
            this.Controls.Add(this.button2);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.txtDirectory);
            this.Controls.Add(this.txtSettings);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = RENVAREN.UI.Properties.Resources.UC;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmIntervalImport";
            this.RootElement.ApplyShapeToControl = true;
            this.Text = "Interval Load Import";
            ((System.ComponentModel.ISupportInitialize)(this.btnClose)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnOK)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.button3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.button2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDirectory)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSettings)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

		}

		private void button2_Click(object sender, System.EventArgs e)
		{
			if(settingFileDialog.ShowDialog(this) == DialogResult.OK)
				txtSettings.Text = settingFileDialog.FileName;
		}

		private void button3_Click(object sender, System.EventArgs e)
		{
			if(dataFolderDialog.ShowDialog(this) == DialogResult.OK)
				txtDirectory.Text = dataFolderDialog.SelectedPath;
		}

		/// <summary>
		/// The text box contents go to the importer unchecked. The importer shows its own messages
		/// for an unreadable settings file or a missing data file, and progress.Done runs even when
		/// the import returns early.
		/// </summary>
		private void btnOK_Click(object sender, System.EventArgs e)
		{
			ImportIntervalLoads importer = new ImportIntervalLoads();

			ProgressTracker progress = mManager.StartProgress();

			importer.ImportLoadData(mManager.System, txtSettings.Text, txtDirectory.Text, progress);

			progress.Done();
		}
	}
}
