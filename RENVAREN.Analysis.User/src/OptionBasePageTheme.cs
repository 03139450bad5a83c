/*
 * Builds an options page with one row per style, each row holding a description label, a
 * StyleDisplay preview and a "..." button. Each style is stored in XmlIni under its own path.
 * OptionsPageLoad reads and parses every style into its preview. OptionsPageClose writes every
 * preview back and saves the file. Double-clicking a preview or clicking its button opens the
 * point or line style editor for that row. The three constructor arrays are parallel, so entry i
 * of each belongs to row i.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using RENVAREN;
using RENVAREN.Util;
using RENVAREN.Display;
using RENVAREN.User;

namespace RENVAREN.Analysis.User
{
	/// <summary>
	/// Summary description for OptionBasePageTheme.
	/// </summary>
	public class OptionBasePageTheme : BaseOptionsPage
	{
        private Telerik.WinControls.UI.RadLabel lblTitle;
		/// <summary>
		/// mLabels, mDisplays, mButtons, mIniPaths and mDefaults are parallel arrays indexed by row
		/// number.
		/// </summary>
		private Telerik.WinControls.UI.RadLabel[] mLabels;
		private StyleDisplay[] mDisplays;
        private Telerik.WinControls.UI.RadButton[] mButtons;
		private XmlIni mIni;
		private string[] mIniPaths;

        private Telerik.WinControls.UI.RadLabel lblStyle;
        private Telerik.WinControls.UI.RadLabel lblDescription;
		private string[] mDefaults;
		private System.ComponentModel.Container components = null;

		protected OptionBasePageTheme()
		{
		}

		/// <summary>
		/// descriptions sets how many rows are built, while load and save loop over defaults, so
		/// stylePaths and defaults must be no longer than descriptions.
		/// </summary>
		internal OptionBasePageTheme(string pageTitle, string[] descriptions, string[] stylePaths, string[] defaults)
		{
			// This call is required by the Windows Form Designer.
			InitializeComponent();

			// Initialize the variables.
			mIni = new XmlIni();
			mIniPaths = stylePaths;
			mDefaults = defaults;
            this.lblTitle.Text = pageTitle;
            mLabels = new Telerik.WinControls.UI.RadLabel[descriptions.Length];
			mDisplays = new StyleDisplay[descriptions.Length];
            mButtons = new Telerik.WinControls.UI.RadButton[descriptions.Length];
			this.SuspendLayout();
			for(int index=0;index<descriptions.Length;index++)
			{
                mLabels[index] = new Telerik.WinControls.UI.RadLabel();
				// Rows are 40 pixels apart; for index 2 the label sits at y=160, the display at
				// y=149 and the button at y=153, so the taller display lines up with the text.
				mLabels[index].Location = new Point(20,80+index*40);
				mLabels[index].Size = new System.Drawing.Size(180, 20);
				mLabels[index].Text = descriptions[index];
				this.Controls.Add(mLabels[index]);

				mDisplays[index] = new StyleDisplay();
				mDisplays[index].Location = new Point(215,69+index*40);
				mDisplays[index].Size = new System.Drawing.Size(56, 32);
				mDisplays[index].BackColor = Color.White;
				mDisplays[index].Border = true;
				// The row index stored in Tag is how the shared click handlers find which row to
				// edit.
				mDisplays[index].Tag = index;
				mDisplays[index].DoubleClick += new EventHandler(this.StyleDisplay_DoubleClick);
				this.Controls.Add(mDisplays[index]);

                mButtons[index] = new Telerik.WinControls.UI.RadButton();
				mButtons[index].Location = new Point(280,73+index*40);
				mButtons[index].Size = new Size(20,20);
				mButtons[index].Text = "...";
				mButtons[index].Tag = index;
				mButtons[index].Click += new EventHandler(button_Click);
				this.Controls.Add(mButtons[index]);
			}
			this.ResumeLayout(true);
		}

		public override void OptionsPageLoad()
		{
			string value;

			for(int index=0;index<mDefaults.Length;index++)
			{
				// The default string doubles as the fallback value when the path has no stored
				// setting.
				value = mIni.GetSetting(mIniPaths[index],mDefaults[index]);
				try
				{
                    // The prefix of the default picks the parser: "Point" gives PointStyle, "Line"
                    // gives LineStyle, anything else TextStyle. If parsing throws, the assignment
                    // never happens and the preview keeps its previous style.
                    if (mDefaults[index].StartsWith("Point")) mDisplays[index].Style = PointStyle.Parse(value);
                    else if (mDefaults[index].StartsWith("Line")) mDisplays[index].Style = LineStyle.Parse(value);
                    else mDisplays[index].Style = TextStyle.Parse(value);
				}
				catch(Exception) 
				{
				}
			}
		}

		public override void OptionsPageClose()
		{
			// Save all the styles
			for(int index=0;index<mDefaults.Length;index++)
				mIni.SaveSetting(mIniPaths[index],mDisplays[index].Style.ToString());
			mIni.Save();
		}


		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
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
            this.lblTitle = new Telerik.WinControls.UI.RadLabel();
            this.lblStyle = new Telerik.WinControls.UI.RadLabel();
            this.lblDescription = new Telerik.WinControls.UI.RadLabel();
            ((System.ComponentModel.ISupportInitialize)(this.lblTitle)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblStyle)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblDescription)).BeginInit();
            this.SuspendLayout();
            // 
            // lblTitle
            // 
            this.lblTitle.AutoSize = false;
            this.lblTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTitle.Location = new System.Drawing.Point(16, 8);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(312, 16);
            this.lblTitle.TabIndex = 0;
            this.lblTitle.Text = "Theme Appearance";
            this.lblTitle.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblStyle
            // 
            this.lblStyle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblStyle.Location = new System.Drawing.Point(232, 48);
            this.lblStyle.Name = "lblStyle";
            this.lblStyle.Size = new System.Drawing.Size(31, 16);
            this.lblStyle.TabIndex = 29;
            this.lblStyle.Text = "Style";
            // 
            // lblDescription
            // 
            this.lblDescription.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDescription.Location = new System.Drawing.Point(24, 48);
            this.lblDescription.Name = "lblDescription";
            this.lblDescription.Size = new System.Drawing.Size(63, 16);
            this.lblDescription.TabIndex = 28;
            this.lblDescription.Text = "Description";
            // 
            // OptionBasePageTheme
            // 
            this.Controls.Add(this.lblStyle);
            this.Controls.Add(this.lblDescription);
            this.Controls.Add(this.lblTitle);
            this.Name = "OptionBasePageTheme";
            ((System.ComponentModel.ISupportInitialize)(this.lblTitle)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblStyle)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblDescription)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

		}

		// The event handler for button clicks.
		private void button_Click(object sender, System.EventArgs e)
		{
			EditStyle((int)((Telerik.WinControls.UI.RadButton)sender).Tag);
		}

		// The event handler for clicking on the style display.
		private void StyleDisplay_DoubleClick(object sender, System.EventArgs e)
		{
			EditStyle((int)((StyleDisplay)sender).Tag);
		}

		// Function to display the style editor and assign them.
		private void EditStyle(int index)
		{
			// The editor is chosen by the same default prefix used when loading. The preview
			// changes only when the dialog returns OK. Text styles get a message and cannot be
			// edited here.
			if(mDefaults[index].StartsWith("Point"))
			{
				FrmPointStyle frm = new FrmPointStyle();
				// The as cast hands the editor null if the preview holds a style of another type.
				frm.Style = mDisplays[index].Style as PointStyle;
				if( frm.ShowDialog(this.ParentForm) == DialogResult.OK )
					mDisplays[index].Style = frm.Style;
			}
			else if(mDefaults[index].StartsWith("Line"))
			{
				FrmLineStyle frm = new FrmLineStyle();
				frm.Style = mDisplays[index].Style as LineStyle;
				if( frm.ShowDialog(this.ParentForm) == DialogResult.OK )
					mDisplays[index].Style = frm.Style;
			}
			else
				MessageBox.Show("Style editing not enabled for this type of style");
		}
	}
}
