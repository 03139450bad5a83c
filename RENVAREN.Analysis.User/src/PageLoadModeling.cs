/*
 * Wizard page that collects load-modeling conditions (hour, day, season, temperature, scaling
 * factor and, for load flow, full system or selected nodes) and writes them into the analysis.
 * OnPageLoad fills the controls from values saved through XmlIni, falling back to the analysis'
 * current values, and shows the hour, day and season rows only when the system defines references
 * of that kind. OnPageClose writes each visible control back to the LoadFlowAnalysis and saves the
 * same values through XmlIni, so the next load restores them. Because OnPageClose decides what to
 * write from control visibility set in OnPageLoad, the load must run before the close.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;

using RENVAREN;
using RENVAREN.Display;
using RENVAREN.Detailed;
using RENVAREN.BaseUI;
using RENVAREN.Util;

namespace RENVAREN.Analysis.User
{
	/// <summary>
	/// Summary description for page_LoadModeling.
	/// </summary>
	public class PageLoadModeling : PageBaseAnalysisWizard
	{
        private Telerik.WinControls.UI.RadLabel lblHour;
        private Telerik.WinControls.UI.RadLabel lblWeek;
        private Telerik.WinControls.UI.RadDropDownList cmbWeek;
        private Telerik.WinControls.UI.RadLabel lblSeason;
        private Telerik.WinControls.UI.RadDropDownList  cmbSeason;
        private Telerik.WinControls.UI.RadLabel lblTemperature;
        private Telerik.WinControls.UI.RadTextBox txtTemperature;
        private Telerik.WinControls.UI.RadLabel lblUnit;		
		private Telerik.WinControls.UI.RadLabel label5;
		private Telerik.WinControls.UI.RadTextBox txtScaling;
		private Telerik.WinControls.UI.RadLabel label6;
		private Telerik.WinControls.UI.RadDropDownList cmbHour;
        private RENVAREN.BaseUI.UnitConversionControl ucTemperature;
		private Telerik.WinControls.UI.RadRadioButton rbFull;
		private Telerik.WinControls.UI.RadRadioButton rbSelected;


		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Shared by every instance of the page: any non-zero value here replaces the saved
        /// temperature when the page loads.
        /// </summary>
        public static double ldAnalysisTemp = 0; 

		public PageLoadModeling()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();

			// Hidden until OnPageLoad finds a LoadFlowAnalysis; OnPageClose writes SelectedOnly
			// only while rbSelected is visible.
			rbFull.Visible = false;
			rbSelected.Visible = false;
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if( components != null )
					components.Dispose();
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
            Telerik.WinControls.UI.RadListDataItem radListDataItem1 = new Telerik.WinControls.UI.RadListDataItem();
            Telerik.WinControls.UI.RadListDataItem radListDataItem2 = new Telerik.WinControls.UI.RadListDataItem();
            Telerik.WinControls.UI.RadListDataItem radListDataItem3 = new Telerik.WinControls.UI.RadListDataItem();
            Telerik.WinControls.UI.RadListDataItem radListDataItem4 = new Telerik.WinControls.UI.RadListDataItem();
            Telerik.WinControls.UI.RadListDataItem radListDataItem5 = new Telerik.WinControls.UI.RadListDataItem();
            Telerik.WinControls.UI.RadListDataItem radListDataItem6 = new Telerik.WinControls.UI.RadListDataItem();
            Telerik.WinControls.UI.RadListDataItem radListDataItem7 = new Telerik.WinControls.UI.RadListDataItem();
            Telerik.WinControls.UI.RadListDataItem radListDataItem8 = new Telerik.WinControls.UI.RadListDataItem();
            Telerik.WinControls.UI.RadListDataItem radListDataItem9 = new Telerik.WinControls.UI.RadListDataItem();
            Telerik.WinControls.UI.RadListDataItem radListDataItem10 = new Telerik.WinControls.UI.RadListDataItem();
            Telerik.WinControls.UI.RadListDataItem radListDataItem11 = new Telerik.WinControls.UI.RadListDataItem();
            Telerik.WinControls.UI.RadListDataItem radListDataItem12 = new Telerik.WinControls.UI.RadListDataItem();
            Telerik.WinControls.UI.RadListDataItem radListDataItem13 = new Telerik.WinControls.UI.RadListDataItem();
            Telerik.WinControls.UI.RadListDataItem radListDataItem14 = new Telerik.WinControls.UI.RadListDataItem();
            Telerik.WinControls.UI.RadListDataItem radListDataItem15 = new Telerik.WinControls.UI.RadListDataItem();
            Telerik.WinControls.UI.RadListDataItem radListDataItem16 = new Telerik.WinControls.UI.RadListDataItem();
            Telerik.WinControls.UI.RadListDataItem radListDataItem17 = new Telerik.WinControls.UI.RadListDataItem();
            Telerik.WinControls.UI.RadListDataItem radListDataItem18 = new Telerik.WinControls.UI.RadListDataItem();
            Telerik.WinControls.UI.RadListDataItem radListDataItem19 = new Telerik.WinControls.UI.RadListDataItem();
            Telerik.WinControls.UI.RadListDataItem radListDataItem20 = new Telerik.WinControls.UI.RadListDataItem();
            Telerik.WinControls.UI.RadListDataItem radListDataItem21 = new Telerik.WinControls.UI.RadListDataItem();
            Telerik.WinControls.UI.RadListDataItem radListDataItem22 = new Telerik.WinControls.UI.RadListDataItem();
            Telerik.WinControls.UI.RadListDataItem radListDataItem23 = new Telerik.WinControls.UI.RadListDataItem();
            Telerik.WinControls.UI.RadListDataItem radListDataItem24 = new Telerik.WinControls.UI.RadListDataItem();
            this.lblHour = new Telerik.WinControls.UI.RadLabel();
            this.lblWeek = new Telerik.WinControls.UI.RadLabel();
            this.cmbWeek = new Telerik.WinControls.UI.RadDropDownList();
            this.lblSeason = new Telerik.WinControls.UI.RadLabel();
            this.cmbSeason = new Telerik.WinControls.UI.RadDropDownList();
            this.lblTemperature = new Telerik.WinControls.UI.RadLabel();
            this.txtTemperature = new Telerik.WinControls.UI.RadTextBox();
            this.lblUnit = new Telerik.WinControls.UI.RadLabel();
            this.ucTemperature = new RENVAREN.BaseUI.UnitConversionControl();
            this.label5 = new Telerik.WinControls.UI.RadLabel();
            this.txtScaling = new Telerik.WinControls.UI.RadTextBox();
            this.label6 = new Telerik.WinControls.UI.RadLabel();
            this.cmbHour = new Telerik.WinControls.UI.RadDropDownList();
            this.rbFull = new Telerik.WinControls.UI.RadRadioButton();
            this.rbSelected = new Telerik.WinControls.UI.RadRadioButton();
            ((System.ComponentModel.ISupportInitialize)(this.lblHour)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblWeek)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbWeek)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblSeason)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbSeason)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblTemperature)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTemperature)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblUnit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtScaling)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbHour)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbFull)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbSelected)).BeginInit();
            this.SuspendLayout();
            // 
            // lblHour
            // 
            this.lblHour.Location = new System.Drawing.Point(81, 72);
            this.lblHour.Name = "lblHour";
            this.lblHour.Size = new System.Drawing.Size(34, 18);
            this.lblHour.TabIndex = 1;
            this.lblHour.Text = "Hour:";
            this.lblHour.TextAlignment = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblWeek
            // 
            this.lblWeek.Location = new System.Drawing.Point(87, 104);
            this.lblWeek.Name = "lblWeek";
            this.lblWeek.Size = new System.Drawing.Size(28, 18);
            this.lblWeek.TabIndex = 3;
            this.lblWeek.Text = "Day:";
            this.lblWeek.TextAlignment = System.Drawing.ContentAlignment.TopRight;
            // 
            // cmbWeek
            // 
            this.cmbWeek.DropDownStyle = Telerik.WinControls.RadDropDownStyle.DropDownList;
            this.cmbWeek.Location = new System.Drawing.Point(123, 102);
            this.cmbWeek.Name = "cmbWeek";
            this.cmbWeek.Size = new System.Drawing.Size(112, 20);
            this.cmbWeek.TabIndex = 4;
            // 
            // lblSeason
            // 
            this.lblSeason.Location = new System.Drawing.Point(71, 136);
            this.lblSeason.Name = "lblSeason";
            this.lblSeason.Size = new System.Drawing.Size(44, 18);
            this.lblSeason.TabIndex = 5;
            this.lblSeason.Text = "Season:";
            this.lblSeason.TextAlignment = System.Drawing.ContentAlignment.TopRight;
            // 
            // cmbSeason
            // 
            this.cmbSeason.DropDownStyle = Telerik.WinControls.RadDropDownStyle.DropDownList;
            this.cmbSeason.Location = new System.Drawing.Point(123, 134);
            this.cmbSeason.Name = "cmbSeason";
            this.cmbSeason.Size = new System.Drawing.Size(112, 20);
            this.cmbSeason.TabIndex = 6;
            // 
            // lblTemperature
            // 
            this.lblTemperature.Location = new System.Drawing.Point(42, 166);
            this.lblTemperature.Name = "lblTemperature";
            this.lblTemperature.Size = new System.Drawing.Size(73, 18);
            this.lblTemperature.TabIndex = 7;
            this.lblTemperature.Text = "Temperature:";
            this.lblTemperature.TextAlignment = System.Drawing.ContentAlignment.TopRight;
            // 
            // txtTemperature
            // 
            this.txtTemperature.Location = new System.Drawing.Point(123, 166);
            this.txtTemperature.Name = "txtTemperature";
            this.txtTemperature.Size = new System.Drawing.Size(64, 20);
            this.txtTemperature.TabIndex = 8;
            this.txtTemperature.TabStop = false;
            // 
            // lblUnit
            // 
            this.lblUnit.Location = new System.Drawing.Point(195, 168);
            this.lblUnit.Name = "lblUnit";
            this.lblUnit.Size = new System.Drawing.Size(48, 16);
            this.lblUnit.TabIndex = 9;
            this.lblUnit.Text = "C";
            // 
            // ucTemperature
            // 
            this.ucTemperature.Location = new System.Drawing.Point(123, 166);
            this.ucTemperature.Name = "ucTemperature";
            this.ucTemperature.Size = new System.Drawing.Size(106, 20);
            this.ucTemperature.TabIndex = 8;
            this.ucTemperature.Type = ConversionType.Temperature;
            this.ucTemperature.Unit = ConversionUnit.Celsius;
            this.ucTemperature.Value = 0F;
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(37, 200);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(78, 18);
            this.label5.TabIndex = 10;
            this.label5.Text = "Scaling Factor:";
            this.label5.TextAlignment = System.Drawing.ContentAlignment.TopRight;
            // 
            // txtScaling
            // 
            this.txtScaling.Location = new System.Drawing.Point(123, 198);
            this.txtScaling.Name = "txtScaling";
            this.txtScaling.Size = new System.Drawing.Size(64, 20);
            this.txtScaling.TabIndex = 11;
            this.txtScaling.TabStop = false;
            // 
            // label6
            // 
            this.label6.AutoSize = false;
            this.label6.Location = new System.Drawing.Point(8, 8);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(312, 32);
            this.label6.TabIndex = 0;
            this.label6.Text = "Enter the conditions for which you want to run the analysis. These settings deter" +
    "mine the level of loading on the system.";
            // 
            // cmbHour
            // 
            this.cmbHour.DropDownStyle = Telerik.WinControls.RadDropDownStyle.DropDownList;
            radListDataItem1.Text = "0";
            radListDataItem1.TextWrap = true;
            radListDataItem2.Text = "1";
            radListDataItem2.TextWrap = true;
            radListDataItem3.Text = "2";
            radListDataItem3.TextWrap = true;
            radListDataItem4.Text = "3";
            radListDataItem4.TextWrap = true;
            radListDataItem5.Text = "4";
            radListDataItem5.TextWrap = true;
            radListDataItem6.Text = "5";
            radListDataItem6.TextWrap = true;
            radListDataItem7.Text = "6";
            radListDataItem7.TextWrap = true;
            radListDataItem8.Text = "7";
            radListDataItem8.TextWrap = true;
            radListDataItem9.Text = "8";
            radListDataItem9.TextWrap = true;
            radListDataItem10.Text = "9";
            radListDataItem10.TextWrap = true;
            radListDataItem11.Text = "10";
            radListDataItem11.TextWrap = true;
            radListDataItem12.Text = "11";
            radListDataItem12.TextWrap = true;
            radListDataItem13.Text = "12";
            radListDataItem13.TextWrap = true;
            radListDataItem14.Text = "13";
            radListDataItem14.TextWrap = true;
            radListDataItem15.Text = "14";
            radListDataItem15.TextWrap = true;
            radListDataItem16.Text = "15";
            radListDataItem16.TextWrap = true;
            radListDataItem17.Text = "16";
            radListDataItem17.TextWrap = true;
            radListDataItem18.Text = "17";
            radListDataItem18.TextWrap = true;
            radListDataItem19.Text = "18";
            radListDataItem19.TextWrap = true;
            radListDataItem20.Text = "19";
            radListDataItem20.TextWrap = true;
            radListDataItem21.Text = "20";
            radListDataItem21.TextWrap = true;
            radListDataItem22.Text = "21";
            radListDataItem22.TextWrap = true;
            radListDataItem23.Text = "22";
            radListDataItem23.TextWrap = true;
            radListDataItem24.Text = "23";
            radListDataItem24.TextWrap = true;
            this.cmbHour.Items.Add(radListDataItem1);
            this.cmbHour.Items.Add(radListDataItem2);
            this.cmbHour.Items.Add(radListDataItem3);
            this.cmbHour.Items.Add(radListDataItem4);
            this.cmbHour.Items.Add(radListDataItem5);
            this.cmbHour.Items.Add(radListDataItem6);
            this.cmbHour.Items.Add(radListDataItem7);
            this.cmbHour.Items.Add(radListDataItem8);
            this.cmbHour.Items.Add(radListDataItem9);
            this.cmbHour.Items.Add(radListDataItem10);
            this.cmbHour.Items.Add(radListDataItem11);
            this.cmbHour.Items.Add(radListDataItem12);
            this.cmbHour.Items.Add(radListDataItem13);
            this.cmbHour.Items.Add(radListDataItem14);
            this.cmbHour.Items.Add(radListDataItem15);
            this.cmbHour.Items.Add(radListDataItem16);
            this.cmbHour.Items.Add(radListDataItem17);
            this.cmbHour.Items.Add(radListDataItem18);
            this.cmbHour.Items.Add(radListDataItem19);
            this.cmbHour.Items.Add(radListDataItem20);
            this.cmbHour.Items.Add(radListDataItem21);
            this.cmbHour.Items.Add(radListDataItem22);
            this.cmbHour.Items.Add(radListDataItem23);
            this.cmbHour.Items.Add(radListDataItem24);
            this.cmbHour.Location = new System.Drawing.Point(123, 70);
            this.cmbHour.MaxDropDownItems = 10;
            this.cmbHour.Name = "cmbHour";
            this.cmbHour.Size = new System.Drawing.Size(60, 20);
            this.cmbHour.TabIndex = 2;
            // 
            // rbFull
            // 
            this.rbFull.Location = new System.Drawing.Point(84, 43);
            this.rbFull.Name = "rbFull";
            this.rbFull.Size = new System.Drawing.Size(77, 18);
            this.rbFull.TabIndex = 12;
            this.rbFull.TabStop = true;
            this.rbFull.Text = "Full System";
            this.rbFull.ToggleState = Telerik.WinControls.Enumerations.ToggleState.On;
            // 
            // rbSelected
            // 
            this.rbSelected.Location = new System.Drawing.Point(175, 43);
            this.rbSelected.Name = "rbSelected";
            this.rbSelected.Size = new System.Drawing.Size(98, 18);
            this.rbSelected.TabIndex = 13;
            this.rbSelected.Text = "Selected Nodes";
            // 
            // PageLoadModeling
            // 
            this.Controls.Add(this.rbSelected);
            this.Controls.Add(this.rbFull);
            this.Controls.Add(this.cmbHour);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.txtScaling);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.ucTemperature);
            this.Controls.Add(this.lblTemperature);
            this.Controls.Add(this.cmbSeason);
            this.Controls.Add(this.lblSeason);
            this.Controls.Add(this.cmbWeek);
            this.Controls.Add(this.lblWeek);
            this.Controls.Add(this.lblHour);
            this.Name = "PageLoadModeling";
            ((System.ComponentModel.ISupportInitialize)(this.lblHour)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblWeek)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbWeek)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblSeason)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbSeason)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblTemperature)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTemperature)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblUnit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtScaling)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbHour)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbFull)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbSelected)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion

		public override string PageName
		{
			get { return "Load Modeling Parameters"; }
		}

		public override void OnPageLoad()
		{									 	
			System.DateTime analysisStart = new DateTime();

			// defaults
			bool fToResolveFlow = false;
			// Exact type comparison, so a class derived from LoadFlowAnalysis does not get the
			// radio buttons.
			if (mAnalysis.GetType() == typeof(LoadFlowAnalysis))
			{   rbFull.Visible = true;
				rbSelected.Visible = true;
			}

			FrmAnalysisWizard m = (FrmAnalysisWizard)this.ParentForm;
			int iDefLoc;
			string szTemp;

			XmlIni ini = new XmlIni();

			// Each flag shows or hides a row; OnPageClose skips hidden rows, leaving those
			// analysis values unchanged.
			bool fHour = mUserSystem.References.Count(ReferenceType.Time) > 0;
			bool fWeek = mUserSystem.References.Count(ReferenceType.Week) > 0;
			bool fSeason = mUserSystem.References.Count(ReferenceType.Season) > 0;

			// hour
			lblHour.Visible = fHour;
			cmbHour.Visible = fHour;			
			if (fHour)
			{	
				// The stored value is the combo index, which equals the hour because the items run
				// "0" to "23" in order; a saved "14" selects index 14, shown as "14".
				szTemp = ini.GetSetting("Analysis.LoadModeling.Hour", 
					(mAnalysis as LoadFlowAnalysis).Hour.ToString());
					if (!fToResolveFlow)
					{   cmbHour.SelectedIndex = int.Parse(szTemp);
					}
					else
					{	cmbHour.SelectedIndex = analysisStart.Hour;
					}
			}

			// day
			lblWeek.Visible = fWeek;
			cmbWeek.Visible = fWeek;
			if (fWeek)
			{
				// With no saved value, "-1" is looked up as a week ID; when no week has that ID,
				// the first week is selected.
				szTemp = ini.GetSetting("Analysis.LoadModeling.Week", "-1");
				iDefLoc = int.Parse(szTemp);
				
				ArrayList weeks = new ArrayList(
					mAnalysis.System.References.Values(ReferenceType.Week));				
				if (weeks.Count > 0)
				{
					cmbWeek.DataSource = weeks;
					cmbWeek.DisplayMember = "Description";
					// ValueMember must be "ID" so that assigning the saved ID to SelectedValue
					// matches the week with that ID.
					cmbWeek.ValueMember = "ID";

					if (mAnalysis.System.References[ReferenceType.Week, iDefLoc] != null)
					{
						if (!fToResolveFlow)
						{   
							cmbWeek.SelectedValue = iDefLoc;
						}
						else
						{	cmbWeek.SelectedValue = (RENVAREN.Utility.GetWeek(analysisStart, (PowerSystem)mUserSystem)).ID;
						}
					}

					else cmbWeek.SelectedIndex = 0;
				}
			}
			
			// season
			lblSeason.Visible = fSeason;
			cmbSeason.Visible = fSeason;
			if (fSeason)
			{
				szTemp = ini.GetSetting("Analysis.LoadModeling.Season", "-1");
				iDefLoc = int.Parse(szTemp);

				// Same pattern as the week row: a saved season ID is selected when it exists,
				// otherwise the first season.
				ArrayList seasons = 
					new ArrayList(mAnalysis.System.References.Values(ReferenceType.Season));
				if (seasons.Count > 0)
				{
					cmbSeason.DataSource = seasons;
					cmbSeason.DisplayMember = "Description";
					cmbSeason.ValueMember = "ID";

					if (mAnalysis.System.References[ReferenceType.Season, iDefLoc]!=null)
					{
						if (!fToResolveFlow)
						{   
							cmbSeason.SelectedValue = iDefLoc;
						}
						else
						{	cmbSeason.SelectedValue = (RENVAREN.Utility.GetSeason(analysisStart, (PowerSystem)mUserSystem)).ID;
						}
					}
					else cmbSeason.SelectedIndex = 0;
				}
			}			

			// temperature
			ucTemperature.Unit = mManager.UnitPreferences[ConversionType.Temperature];
			if (!fToResolveFlow)
			{
				szTemp = ini.GetSetting("Analysis.LoadModeling.Temperature",
					(mAnalysis as LoadFlowAnalysis).Temperature.ToString());
				// A non-zero shared temperature takes precedence over the saved or analysis
				// temperature.
				if (Math.Abs(ldAnalysisTemp)!= 0)
					ucTemperature.Value =  Convert.ToSingle(ldAnalysisTemp);
				else
					ucTemperature.Value = Convert.ToSingle(szTemp);
			}										

			// scaling
			szTemp = ini.GetSetting("Analysis.LoadModeling.Scaling",
				(mAnalysis as LoadFlowAnalysis).Scaling.ToString());
			// Scaling stays as raw text here; it is parsed only in OnPageClose.
			txtScaling.Text = szTemp;
		}
		
		public override bool OnPageClose()
		{
			float tempOut;
			bool fSuccess = true;
			XmlIni ini = new XmlIni();

			// load or selected
			if (rbSelected.Visible)
			{
				(mAnalysis as LoadFlowAnalysis).SelectedOnly = rbSelected.IsChecked;
			}

			// hour
			if (cmbHour.Visible)
			{
				(mAnalysis as LoadFlowAnalysis).Hour = cmbHour.SelectedIndex;
				// The index is saved, matching the int.Parse of the stored value in OnPageLoad.
				ini.SaveSetting("Analysis.LoadModeling.Hour", 
					cmbHour.SelectedIndex.ToString());
			}

			// week
			if (cmbWeek.SelectedItem != null && cmbWeek.Visible)
			{
				(mAnalysis as LoadFlowAnalysis).Week = 
					(RENVAREN.Detailed.Week)(cmbWeek.SelectedItem).DataBoundItem;
				// The week's ID is saved, which OnPageLoad checks against the system's week
				// references before selecting it.
				ini.SaveSetting("Analysis.LoadModeling.Week", cmbWeek.SelectedValue.ToString());
			}

			// season
			if (cmbSeason.SelectedItem != null && cmbSeason.Visible)
			{
				(mAnalysis as LoadFlowAnalysis).Season = 
					(RENVAREN.Detailed.Season)(cmbSeason.SelectedItem).DataBoundItem;
				ini.SaveSetting("Analysis.LoadModeling.Season", cmbSeason.SelectedValue.ToString());
			}
			
			// temperature
			if (txtTemperature.Visible)
			{
				// An ArgumentOutOfRangeException while reading or storing the value shows the
				// range message; any other exception marks the text box as invalid.
				try
				{
					tempOut = ucTemperature.Value;
					(mAnalysis as LoadFlowAnalysis).Temperature = tempOut;
					ini.SaveSetting("Analysis.LoadModeling.Temperature", tempOut.ToString());
				}
				catch(ArgumentOutOfRangeException)
				{
					MessageBox.Show("Temperature must be between -100 and 100C", 
						"Invalid value for temperature",
						MessageBoxButtons.OK, MessageBoxIcon.Error);
					fSuccess = false;
				}
				catch(Exception)
				{
					ShowValidationError(txtTemperature, "Invalid value for temperature");
					fSuccess = false;
				}
			}

			// scaling
			try
			{
				// float.Parse failing on non-numeric text lands in the general catch, not the
				// range message.
				tempOut = float.Parse(txtScaling.Text);
				(mAnalysis as LoadFlowAnalysis).Scaling = tempOut;
				ini.SaveSetting("Analysis.LoadModeling.Scaling", tempOut.ToString());
			}
			catch(ArgumentOutOfRangeException)
			{
				MessageBox.Show("Scaling must be between 0 and 10", 
					"Invalid value for scaling",
					MessageBoxButtons.OK, MessageBoxIcon.Error);
				fSuccess = false;
			}
			catch(Exception)
			{
				ShowValidationError(txtScaling, "Invalid value for scaling");
				fSuccess = false;
			}

			// Runs even when a value failed, so settings stored before the failure are still
			// saved.
			ini.Save();			
			return fSuccess;
		}
    }
}
