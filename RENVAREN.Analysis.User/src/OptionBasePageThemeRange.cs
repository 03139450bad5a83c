/*
 * An options page for editing a set of value ranges, each with a description, a display style and,
 * for all but the last, an upper boundary. OptionsPageLoad reads the range info from the XmlIni at
 * mIniPath, or takes the supplied default, and builds one row of controls per range through
 * CreateControls. It fills those rows, converting boundaries into the user's display unit. The
 * spinner changes the range count and rebuilds the rows, and style buttons or double-clicks open a
 * point or line style dialog. OptionsPageClose copies the controls back into mInfo and saves them
 * to the ini.
 */
namespace RENVAREN.Analysis.User
{
	using System;
	using System.Drawing;
	using System.Collections;
	using System.ComponentModel;
	using System.Windows.Forms;

	using RENVAREN.User;
	using RENVAREN.Util;
	using RENVAREN.BaseUI;
	using RENVAREN.Display;

	public class OptionBasePageThemeRange : BaseOptionsPage
	{
		private ArrayList mDescriptions;	// Collecion of TextBox for descriptions
		private ArrayList mStyles;			// Collection of StyleDisplays for displaying styles
		private ArrayList mBtnStyles;		// Collection of Buttons to edit Styles
		/// <summary>
		/// The four lists stay index-aligned by range, but this one always holds one fewer entry,
		/// since the last range has no upper bound.
		/// </summary>
		private ArrayList mBoundaries;		// Collection of TextBoxes for boundary values

		private ThemeRangeInfo mInfo;		// ThemeRangeInfo to use
		private ThemeRangeInfo mDefault;	// Default to use if the ini file isn't set
		private string mIniPath;			// Path for the Ini structure
		private string mUnits;				// String for units
		private Telerik.WinControls.UI.RadLabel lblTitle;
		private Telerik.WinControls.UI.RadSpinEditor udRanges;
		private Telerik.WinControls.UI.RadLabel lblNumRanges;
		private Telerik.WinControls.UI.RadLabel lblDescription;
		private Telerik.WinControls.UI.RadLabel lblStyle;
		private Telerik.WinControls.UI.RadLabel lblBoundary;
		private System.ComponentModel.IContainer components = null;

		protected OptionBasePageThemeRange() : base()
		{
		}

		public OptionBasePageThemeRange(string pageTitle,string iniPath,ThemeRangeInfo defaultInfo,string units)
		{
			mDescriptions = new ArrayList();
			mStyles = new ArrayList();
			mBtnStyles = new ArrayList();
			mBoundaries = new ArrayList();
			mDefault = defaultInfo;
			mIniPath = iniPath;

			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
			lblTitle.Text = pageTitle;
			mUnits = units;
		}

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

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.lblTitle = new Telerik.WinControls.UI.RadLabel();
			this.lblNumRanges = new Telerik.WinControls.UI.RadLabel();
			this.udRanges = new Telerik.WinControls.UI.RadSpinEditor();
			this.lblDescription = new Telerik.WinControls.UI.RadLabel();
			this.lblStyle = new Telerik.WinControls.UI.RadLabel();
			this.lblBoundary = new Telerik.WinControls.UI.RadLabel();
			((System.ComponentModel.ISupportInitialize)(this.lblTitle)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lblNumRanges)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.udRanges)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lblDescription)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lblStyle)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lblBoundary)).BeginInit();
			this.SuspendLayout();
			// 
			// lblTitle
			// 
			this.lblTitle.AutoSize = false;
			this.lblTitle.Location = new System.Drawing.Point(32, 0);
			this.lblTitle.Name = "lblTitle";
			this.lblTitle.Size = new System.Drawing.Size(280, 16);
			this.lblTitle.TabIndex = 0;
			this.lblTitle.Text = "Title";
			this.lblTitle.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// lblNumRanges
			// 
			this.lblNumRanges.Location = new System.Drawing.Point(91, 32);
			this.lblNumRanges.Name = "lblNumRanges";
			this.lblNumRanges.Size = new System.Drawing.Size(103, 18);
			this.lblNumRanges.TabIndex = 1;
			this.lblNumRanges.Text = "Number of Ranges:";
			// 
			// udRanges
			// 
			this.udRanges.Location = new System.Drawing.Point(200, 30);
			this.udRanges.Maximum = new decimal(new int[] {
			7,
			0,
			0,
			0});
			this.udRanges.Minimum = new decimal(new int[] {
			2,
			0,
			0,
			0});
			this.udRanges.Name = "udRanges";
			this.udRanges.Size = new System.Drawing.Size(48, 20);
			this.udRanges.TabIndex = 3;
			this.udRanges.TabStop = false;
			this.udRanges.Value = new decimal(new int[] {
			2,
			0,
			0,
			0});
			this.udRanges.ValueChanged += new System.EventHandler(this.udRanges_ValueChanged);
			// 
			// lblDescription
			// 
			this.lblDescription.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblDescription.Location = new System.Drawing.Point(26, 64);
			this.lblDescription.Name = "lblDescription";
			this.lblDescription.Size = new System.Drawing.Size(63, 16);
			this.lblDescription.TabIndex = 25;
			this.lblDescription.Text = "Description";
			// 
			// lblStyle
			// 
			this.lblStyle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblStyle.Location = new System.Drawing.Point(162, 64);
			this.lblStyle.Name = "lblStyle";
			this.lblStyle.Size = new System.Drawing.Size(31, 16);
			this.lblStyle.TabIndex = 26;
			this.lblStyle.Text = "Style";
			// 
			// lblBoundary
			// 
			this.lblBoundary.AutoSize = false;
			this.lblBoundary.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblBoundary.Location = new System.Drawing.Point(272, 52);
			this.lblBoundary.Name = "lblBoundary";
			this.lblBoundary.Size = new System.Drawing.Size(72, 48);
			this.lblBoundary.TabIndex = 27;
			this.lblBoundary.Text = "Boundary Value";
			// 
			// OptionBasePageThemeRange
			// 
			this.Controls.Add(this.lblBoundary);
			this.Controls.Add(this.lblStyle);
			this.Controls.Add(this.lblDescription);
			this.Controls.Add(this.udRanges);
			this.Controls.Add(this.lblNumRanges);
			this.Controls.Add(this.lblTitle);
			this.Name = "OptionBasePageThemeRange";
			((System.ComponentModel.ISupportInitialize)(this.lblTitle)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lblNumRanges)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.udRanges)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lblDescription)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lblStyle)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lblBoundary)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

		/// <summary>
		/// Fill the page in with data
		/// </summary>
		public override void OptionsPageLoad()
		{
			XmlIni ini = new XmlIni();
			// Saved data is assumed present only when the ".Number" key exists.
			if (ini.Exists(mIniPath + ".Number"))
				mInfo = ThemeRangeInfo.FromIni(ini,mIniPath);
			else
				mInfo = mDefault;

			CreateControls();
			// Without stored unit preferences, a fresh conversion control is used so the boundary
			// conversions below still have one to call.
			if (ucValue != null && Manager != null)
				ucValue.Unit = Manager.UnitPreferences[ucValue.Type];
			else
				ucValue = new UnitConversionControl();
			lblBoundary.Text += (ucValue.Unit != 0) ? " (" + mUnits + ucValue.UnitString() + ")" : " (" + mUnits + ")";
			// If this changes the spinner, its handler calls CreateControls again with the same
			// count, which then adds or removes nothing.
			udRanges.Value = mInfo.NumRanges;

			for(int i=0;i<mInfo.NumRanges;i++)
			{
				((TextBox)(mDescriptions[i])).Text = mInfo.GetDescription(i);
				((StyleDisplay)(mStyles[i])).Style = mInfo.GetStyle(i);
				// N ranges have N-1 boundaries; "R" formats the value so it parses back to the
				// same double.
				if (i<mInfo.NumRanges-1)
					((TextBox)(mBoundaries[i])).Text = ucValue.ConvertValue(mInfo.GetUpperBound(i),true).ToString("R");
			}
		}

		/// <summary>
		/// Save the data when leaving the page
		/// </summary>
		public override void OptionsPageClose()
		{
			double boundary;
			for(int i=0;i<mInfo.NumRanges;i++)
			{
				mInfo.SetDescription(i,((TextBox)(mDescriptions[i])).Text);
				mInfo.SetStyle(i,((StyleDisplay)(mStyles[i])).Style);
				if (i<mInfo.NumRanges-1)
				{
					try
					{
						// This converts in the opposite direction from the load by passing false.
						boundary = ucValue.ConvertValue(double.Parse(((TextBox)(mBoundaries[i])).Text),false);
					}
					catch(Exception)
					{
						// Unparsable text, such as an empty box or letters, saves a boundary of 0.
						boundary = 0;
					}
					mInfo.SetUpperBound(i,boundary);
				}
			}
			mInfo.ToIni(new XmlIni(),mIniPath);
		}


		private void CreateControls()
		{
			int i;
			// Check how many controls already exist
			int prev = mDescriptions.Count;

			// If we need less, cut them off
			if (mInfo.NumRanges < prev)
			{
				// Rows are removed from the end, and row i's boundary sits at i-1. Going from 5 to
				// 3 ranges removes rows 4 and 3 and boundaries 3 and 2, which leaves 2 boundaries.
				for(i=prev-1;i>=mInfo.NumRanges;i--)
				{
					Controls.Remove((TextBox)(mDescriptions[i]));
					mDescriptions.RemoveAt(i);
					((StyleDisplay)(mStyles[i])).DoubleClick -= new EventHandler(btnStyle_Click);
					Controls.Remove((StyleDisplay)(mStyles[i]));
					mStyles.RemoveAt(i);
					((Button)(mBtnStyles[i])).Click -= new EventHandler(btnStyle_Click);
					Controls.Remove((Button)(mBtnStyles[i]));
					mBtnStyles.RemoveAt(i);
					Controls.Remove((TextBox)(mBoundaries[i-1]));
					mBoundaries.RemoveAt(i-1);
				}
			}
			// Create any new ones
			for(i=prev;i<mInfo.NumRanges;i++)
			{
				TextBox txt = new TextBox();
				txt.Size = new Size(120,20);
				// Rows are 37 pixels apart, so row 2's description sits at y = 96 + 74 = 170.
				txt.Location = new Point(18,96+37*i);
				Controls.Add(txt);
				mDescriptions.Add(txt);

				StyleDisplay sty = new StyleDisplay();
				sty.Size = new Size(56,32);
				sty.Location = new Point(154,90+37*i);
				sty.BackColor = Color.White;
				sty.Border = true;
				sty.DoubleClick += new EventHandler(this.btnStyle_Click);
				// The row index goes in Tag, and btnStyle_Click reads it back to find the matching
				// display.
				sty.Tag = i;
				// Any style type other than PointStyle starts with a LineStyle.
				if (mInfo.StyleType == typeof(PointStyle))
					sty.Style = new PointStyle();
				else
					sty.Style = new LineStyle();
				Controls.Add(sty);
				mStyles.Add(sty);

				Button bsty = new Button();
				bsty.Size = new Size(22,20);
				bsty.Location = new Point(221,97+37*i);
				bsty.Text = "...";
				bsty.Click += new EventHandler(this.btnStyle_Click);
				bsty.Tag = i;
				Controls.Add(bsty);
				mBtnStyles.Add(bsty);

				// Need one less value, so don't add the first one
				if (i>0)
				{
					txt = new TextBox();
					txt.Size = new Size(56,20);
					// Boundary i-1 is placed between rows i-1 and i, 20 pixels below row i-1's
					// description.
					txt.Location = new Point(276,116+37*(i-1));
					Controls.Add(txt);
					mBoundaries.Add(txt);
				}
			}
		}

		private void btnStyle_Click(object sender, EventArgs e)
		{
			int index = (int)((Control)sender).Tag;
			if (mInfo.StyleType == typeof(PointStyle))
			{
				// Show the style dialog
				FrmPointStyle dlg = new FrmPointStyle();
				// The dialog receives the current style, and the result replaces it only when the
				// user presses OK.
				dlg.Style = ((mStyles[index] as StyleDisplay).Style as PointStyle);
				if (dlg.ShowDialog(this) == DialogResult.OK)
					(mStyles[index] as StyleDisplay).Style = dlg.Style;
			}
			else if (mInfo.StyleType == typeof(LineStyle))
			{
				// Show the style dialog
				FrmLineStyle dlg = new FrmLineStyle();
				dlg.Style = ((mStyles[index] as StyleDisplay).Style as LineStyle);
				if (dlg.ShowDialog(this) == DialogResult.OK)
					(mStyles[index] as StyleDisplay).Style = dlg.Style;
			}
			else
				MessageBox.Show(this,"Cannot edit styles for text or regions");
		}

		private void udRanges_ValueChanged(object sender, EventArgs e)
		{
			// NumRanges must be set first, because CreateControls compares it with the existing
			// row count.
			mInfo.NumRanges = (int)udRanges.Value;
			CreateControls();
		}
	}
}
