/*
 * Shows and validates the capacitor placement settings for a CapacitorOptimizationAnalysis, and
 * saves them in the XmlIni settings store. OnPageLoad fills the controls from stored settings,
 * falling back to built-in defaults, and looks for a Node among the system's selected objects.
 * OnPageClose copies the values back onto mAnalysis, stores them and reports bad input. It also
 * turns the load modeling page on or off depending on the chosen analysis period.
 */
using System;
using System.Windows.Forms;
using Telerik.WinControls.UI;
using RENVAREN.Util;

namespace RENVAREN.Analysis.User
{
	public class PageCapacitorOptimization : PageBaseAnalysisWizard
	{
		private RadLabel label1;
		private RadLabel label2;
		private RadTextBox txtSize;
		private RadLabel label3;
        private RadGroupBox grpPeriod;
        private RadCheckBox chkSwitched;
        private RadRadioButton radFullYear;
        private RadRadioButton radSpecific;
        private RadGroupBox grpLocation;
        private RadRadioButton radFullSystem;
		private RadLabel label4;
        private RadRadioButton radSelected;
        private RadDropDownList cmbChanges;
        private System.ComponentModel.IContainer components = null;

		public PageCapacitorOptimization()
		{
			InitializeComponent();
		}
		public override string PageName
		{
			get { return "Capacitor Optimization Parameters"; }
		}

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

		private void InitializeComponent()
		{
            this.label1 = new Telerik.WinControls.UI.RadLabel();
            this.label2 = new Telerik.WinControls.UI.RadLabel();
            this.txtSize = new Telerik.WinControls.UI.RadTextBox();
            this.label3 = new Telerik.WinControls.UI.RadLabel();
            this.grpPeriod = new Telerik.WinControls.UI.RadGroupBox();
            this.radSpecific = new Telerik.WinControls.UI.RadRadioButton();
            this.radFullYear = new Telerik.WinControls.UI.RadRadioButton();
            this.chkSwitched = new Telerik.WinControls.UI.RadCheckBox();
            this.grpLocation = new Telerik.WinControls.UI.RadGroupBox();
            this.radSelected = new Telerik.WinControls.UI.RadRadioButton();
            this.radFullSystem = new Telerik.WinControls.UI.RadRadioButton();
            this.label4 = new Telerik.WinControls.UI.RadLabel();
            this.cmbChanges = new Telerik.WinControls.UI.RadDropDownList();
            ((System.ComponentModel.ISupportInitialize)(this.label1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSize)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpPeriod)).BeginInit();
            this.grpPeriod.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radSpecific)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radFullYear)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkSwitched)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpLocation)).BeginInit();
            this.grpLocation.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radSelected)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radFullSystem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbChanges)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(32, 40);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(107, 18);
            this.label1.TabIndex = 0;
            this.label1.Text = "Bank size per phase:";
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(224, 40);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(30, 18);
            this.label2.TabIndex = 1;
            this.label2.Text = "kVAr";
            // 
            // txtSize
            // 
            this.txtSize.Location = new System.Drawing.Point(152, 38);
            this.txtSize.Name = "txtSize";
            this.txtSize.Size = new System.Drawing.Size(64, 20);
            this.txtSize.TabIndex = 2;
            this.txtSize.TabStop = false;
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(32, 70);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(189, 18);
            this.label3.TabIndex = 3;
            this.label3.Text = "Maximum number of banks to place:";
            // 
            // grpPeriod
            // 
            this.grpPeriod.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this.grpPeriod.Controls.Add(this.radSpecific);
            this.grpPeriod.Controls.Add(this.radFullYear);
            this.grpPeriod.Controls.Add(this.chkSwitched);
            this.grpPeriod.HeaderText = "Analysis Period";
            this.grpPeriod.Location = new System.Drawing.Point(32, 98);
            this.grpPeriod.Name = "grpPeriod";
            this.grpPeriod.RootElement.Padding = new System.Windows.Forms.Padding(2, 18, 2, 2);
            this.grpPeriod.Size = new System.Drawing.Size(264, 80);
            this.grpPeriod.TabIndex = 5;
            this.grpPeriod.TabStop = false;
            this.grpPeriod.Text = "Analysis Period";
            // 
            // radSpecific
            // 
            this.radSpecific.Location = new System.Drawing.Point(8, 56);
            this.radSpecific.Name = "radSpecific";
            this.radSpecific.Size = new System.Drawing.Size(232, 18);
            this.radSpecific.TabIndex = 1;
            this.radSpecific.Text = "Specific Time (Optimize for power savings)";
            this.radSpecific.ToggleStateChanged += new Telerik.WinControls.UI.StateChangedEventHandler(this.Period_CheckedChanged);
            // 
            // radFullYear
            // 
            this.radFullYear.Location = new System.Drawing.Point(8, 16);
            this.radFullYear.Name = "radFullYear";
            this.radFullYear.Size = new System.Drawing.Size(212, 18);
            this.radFullYear.TabIndex = 0;
            this.radFullYear.Text = "Full Year (Optimize for energy savings)";
            this.radFullYear.ToggleStateChanged += new Telerik.WinControls.UI.StateChangedEventHandler(this.Period_CheckedChanged);
            // 
            // chkSwitched
            // 
            this.chkSwitched.Location = new System.Drawing.Point(44, 36);
            this.chkSwitched.Name = "chkSwitched";
            this.chkSwitched.Size = new System.Drawing.Size(151, 18);
            this.chkSwitched.TabIndex = 6;
            this.chkSwitched.Text = "Allow Switched Capacitors";
            // 
            // grpLocation
            // 
            this.grpLocation.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this.grpLocation.Controls.Add(this.radSelected);
            this.grpLocation.Controls.Add(this.radFullSystem);
            this.grpLocation.HeaderText = "Bank Location";
            this.grpLocation.Location = new System.Drawing.Point(32, 190);
            this.grpLocation.Name = "grpLocation";
            this.grpLocation.RootElement.Padding = new System.Windows.Forms.Padding(2, 18, 2, 2);
            this.grpLocation.Size = new System.Drawing.Size(264, 58);
            this.grpLocation.TabIndex = 7;
            this.grpLocation.TabStop = false;
            this.grpLocation.Text = "Bank Location";
            // 
            // radSelected
            // 
            this.radSelected.Location = new System.Drawing.Point(8, 34);
            this.radSelected.Name = "radSelected";
            this.radSelected.Size = new System.Drawing.Size(98, 18);
            this.radSelected.TabIndex = 1;
            this.radSelected.Text = "Selected Nodes";
            // 
            // radFullSystem
            // 
            this.radFullSystem.Location = new System.Drawing.Point(8, 16);
            this.radFullSystem.Name = "radFullSystem";
            this.radFullSystem.Size = new System.Drawing.Size(77, 18);
            this.radFullSystem.TabIndex = 0;
            this.radFullSystem.Text = "Full System";
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(8, 8);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(312, 18);
            this.label4.TabIndex = 8;
            this.label4.Text = "Choose parameters for the capacitor placement optimization.";
            // 
            // cmbChanges
            // 
            this.cmbChanges.Items.Add(new Telerik.WinControls.UI.RadListDataItem("1", 1));
            this.cmbChanges.Items.Add(new Telerik.WinControls.UI.RadListDataItem("2", 2));
            this.cmbChanges.Items.Add(new Telerik.WinControls.UI.RadListDataItem("3", 3));
            this.cmbChanges.Items.Add(new Telerik.WinControls.UI.RadListDataItem("4", 4));
            this.cmbChanges.Items.Add(new Telerik.WinControls.UI.RadListDataItem("5", 5));
            this.cmbChanges.Items.Add(new Telerik.WinControls.UI.RadListDataItem("10", 10));
            this.cmbChanges.Items.Add(new Telerik.WinControls.UI.RadListDataItem("15", 15));
            this.cmbChanges.Items.Add(new Telerik.WinControls.UI.RadListDataItem("20", 20));
            this.cmbChanges.Items.Add(new Telerik.WinControls.UI.RadListDataItem("25", 25));
            this.cmbChanges.Items.Add(new Telerik.WinControls.UI.RadListDataItem("30", 30));
            this.cmbChanges.Items.Add(new Telerik.WinControls.UI.RadListDataItem("40", 40));
            this.cmbChanges.Items.Add(new Telerik.WinControls.UI.RadListDataItem("50", 50));
            this.cmbChanges.Items.Add(new Telerik.WinControls.UI.RadListDataItem("100", 100));
            this.cmbChanges.Items.Add(new Telerik.WinControls.UI.RadListDataItem("500", 500));
            this.cmbChanges.Items.Add(new Telerik.WinControls.UI.RadListDataItem("1000", 1000));
            this.cmbChanges.Location = new System.Drawing.Point(240, 68);
            this.cmbChanges.Name = "cmbChanges";
            this.cmbChanges.Size = new System.Drawing.Size(56, 20);
            this.cmbChanges.TabIndex = 9;
            this.Controls.Add(this.cmbChanges);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.grpLocation);
            this.Controls.Add(this.grpPeriod);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.txtSize);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Name = "PageCapacitorOptimization";
            ((System.ComponentModel.ISupportInitialize)(this.label1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSize)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpPeriod)).EndInit();
            this.grpPeriod.ResumeLayout(false);
            this.grpPeriod.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radSpecific)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radFullYear)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkSwitched)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpLocation)).EndInit();
            this.grpLocation.ResumeLayout(false);
            this.grpLocation.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radSelected)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radFullSystem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbChanges)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

		}


        public override void OnPageLoad()
        {
            RENVAREN.Util.XmlIni s = new RENVAREN.Util.XmlIni();

            // Settings are stored as strings; the defaults of 300 and 5 apply when a key has not
            // been saved yet.
            txtSize.Text = s.GetSetting("Analysis.CapacitorOptimization.Size", "300");
            cmbChanges.Text = s.GetSetting("Analysis.CapacitorOptimization.Banks", "5");

            // Exactly one period radio gets checked, and a change of toggle state runs
            // Period_CheckedChanged, so chkSwitched is enabled only for the full-year option.
            if (bool.Parse(s.GetSetting("Analysis.CapacitorOptimization.FullYear", "true"))) radFullYear.IsChecked = true;
            else radSpecific.IsChecked = true;
            chkSwitched.Checked = bool.Parse(s.GetSetting("Analysis.CapacitorOptimization.Switched", "false"));

            // The scan stops at the first Node found; other selected object types do not count.
            DessObjectCollection sel = mUserSystem.SelectedObjects;
            bool hasNodes = false;
            foreach (DessObject obj in sel)
            {
                if (obj is Node)
                {
                    hasNodes = true;
                    break;
                }
            }

            // With no selected Node, "Selected Nodes" cannot be chosen and the saved FullSystem
            // setting is ignored.
            if (!hasNodes)
            {
                radFullSystem.IsChecked = true;
                radSelected.Enabled = false;
            }
            else
            {
                radSelected.Enabled = true;
                if (bool.Parse(s.GetSetting("Analysis.CapacitorOptimization.FullSystem", "true"))) radFullSystem.IsChecked = true;
                else radSelected.IsChecked = true;
            }
        }

        /// <summary>
        /// Each numeric field is checked in its own try block, so every bad field reports its error
        /// in one pass. The method returns false if any check fails, but period and location are
        /// applied and saved regardless.
        /// </summary>
        public override bool OnPageClose()
        {
            int intVal;
            XmlIni s = new XmlIni();
            bool valid = true;

            CapacitorOptimizationAnalysis anl = mAnalysis as CapacitorOptimizationAnalysis;

            try
            {
                intVal = int.Parse(txtSize.Text);
                anl.SizePerPhase = intVal;
                s.SaveSetting("Analysis.CapacitorOptimization.Size", intVal.ToString());
            }
            catch (Exception e)
            {
                // An ArgumentOutOfRangeException shows its own message; any other failure, such as
                // "abc" failing int.Parse, shows the generic text.
                ShowValidationError(txtSize, (e is ArgumentOutOfRangeException ? e.Message : "Invalid value for bank size"));
                valid = false;
            }
            try
            {
                anl.MaxBanks = Extract.IntegerValue(cmbChanges.Text);
                s.SaveSetting("Analysis.CapacitorOptimization.Banks", anl.MaxBanks.ToString());
            }
            catch (Exception e)
            {
                ShowValidationError(cmbChanges, (e is ArgumentOutOfRangeException ? e.Message : "Invalid value for maximum number of banks"));
                valid = false;
            }

            anl.FullYear = radFullYear.IsChecked;
            s.SaveSetting("Analysis.CapacitorOptimization.FullYear", radFullYear.IsChecked.ToString());
            // The load modeling page is enabled only for a specific-time run, when FullYear is
            // false.
            WizardForm.EnablePage(typeof(PageLoadModeling), !anl.FullYear);

            // Switched is stored as false for a specific-time run even if the box is still
            // checked.
            anl.Switched = radFullYear.IsChecked && chkSwitched.IsChecked;
            s.SaveSetting("Analysis.CapacitorOptimization.Switched", anl.Switched.ToString());

            // A null location list means the whole system; otherwise the whole current selection
            // is passed on, not only its Node objects.
            if (radFullSystem.IsChecked) anl.CapacitorLocations = null;
            else anl.CapacitorLocations = mUserSystem.SelectedObjects;
            s.SaveSetting("Analysis.CapacitorOptimization.FullSystem", radFullSystem.IsChecked.ToString());

            // Save runs even when validation failed, so the fields that did parse are still
            // written to the store.
            s.Save();

            return valid;
        }

        /// <summary>
        /// Both period radios raise this handler, so the checkbox state follows whichever radio is
        /// checked.
        /// </summary>
        private void Period_CheckedChanged(object sender, EventArgs e)
        {
            chkSwitched.Enabled = radFullYear.IsChecked;
        }
    }
}
