using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using RENVAREN.Util;


namespace RENVAREN.Analysis.User
{
	/// <summary>
	/// Final wizard page, showing only a prompt to start the run; it holds no state of its own.
	/// </summary>
	public class PageRun : PageBaseAnalysisWizard
	{
        private Telerik.WinControls.UI.RadLabel label1;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		public PageRun()
		{
			// This call is required by the Windows Form Designer.
			InitializeComponent();
		}

		#region Component Designer generated code
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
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

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.label1 = new Telerik.WinControls.UI.RadLabel();
            ((System.ComponentModel.ISupportInitialize)(this.label1)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = false;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(40, 88);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(232, 56);
            this.label1.TabIndex = 0;
            this.label1.Text = "Press the Run Analysis button to begin.";
            this.label1.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // PageRun
            // 
            this.Controls.Add(this.label1);
            this.Name = "PageRun";
            ((System.ComponentModel.ISupportInitialize)(this.label1)).EndInit();
            this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Title the wizard shows for this page.
		/// </summary>
		public override string PageName
		{
			get
			{
				return "Begin Analysis";
			}
		}
	}
}
