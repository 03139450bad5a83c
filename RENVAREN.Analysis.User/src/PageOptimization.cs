/*
 * Lets the user choose an open point optimization algorithm and its parameters as one page of an
 * analysis wizard. OnPageLoad fills the controls from saved settings, falling back to the current
 * values of the analysis object. OnPageClose checks the overload, copies each value back to that
 * object and saves the settings. rad_CheckedChanged enables only the controls for the chosen
 * algorithm. Every step casts mAnalysis to OptimizationAnalysis, so the page needs an analysis of
 * that type.
 */
using System;
using System.Windows.Forms;

using RENVAREN.Util;

namespace RENVAREN.Analysis.User
{
	public class PageOptimization : PageBaseAnalysisWizard
	{
		private Telerik.WinControls.UI.RadRadioButton radHillClimb;
		private Telerik.WinControls.UI.RadRadioButton radSimAnneal;
		private Telerik.WinControls.UI.RadLabel label2;
		private Telerik.WinControls.UI.RadLabel label3;
		/// <summary>
		/// Accuracy ranges from 0 to 100 and starts at 50; only simulated annealing uses it.
		/// </summary>
		private Telerik.WinControls.UI.RadTrackBar tbAccuracy;
		private Telerik.WinControls.UI.RadLabel lblChanges;
		private Telerik.WinControls.UI.RadLabel lblAccuracy;
		private Telerik.WinControls.UI.RadLabel lblHigh;
		private Telerik.WinControls.UI.RadLabel lblLow;
		private Telerik.WinControls.UI.RadCheckBox chkExisting;
		private Telerik.WinControls.UI.RadDropDownList cmbChanges;
		private Telerik.WinControls.UI.RadLabel label1;
		private Telerik.WinControls.UI.RadTextBox txtOverload;
		private Telerik.WinControls.UI.RadLabel label4;
		private System.ComponentModel.IContainer components = null;

		public PageOptimization()
		{
			InitializeComponent();
		}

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
			this.radHillClimb = new Telerik.WinControls.UI.RadRadioButton();
			this.radSimAnneal = new Telerik.WinControls.UI.RadRadioButton();
			this.label2 = new Telerik.WinControls.UI.RadLabel();
			this.label3 = new Telerik.WinControls.UI.RadLabel();
			this.lblChanges = new Telerik.WinControls.UI.RadLabel();
			this.lblAccuracy = new Telerik.WinControls.UI.RadLabel();
			this.tbAccuracy = new Telerik.WinControls.UI.RadTrackBar();
			this.lblHigh = new Telerik.WinControls.UI.RadLabel();
			this.lblLow = new Telerik.WinControls.UI.RadLabel();
			this.chkExisting = new Telerik.WinControls.UI.RadCheckBox();
			this.cmbChanges = new Telerik.WinControls.UI.RadDropDownList();
			this.label1 = new Telerik.WinControls.UI.RadLabel();
			this.txtOverload = new Telerik.WinControls.UI.RadTextBox();
			this.label4 = new Telerik.WinControls.UI.RadLabel();
			((System.ComponentModel.ISupportInitialize)(this.radHillClimb)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.radSimAnneal)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.label2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.label3)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lblChanges)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lblAccuracy)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.tbAccuracy)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lblHigh)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lblLow)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.chkExisting)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.cmbChanges)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.label1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtOverload)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.label4)).BeginInit();
			this.SuspendLayout();
			// 
			// radHillClimb
			// 
			this.radHillClimb.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.radHillClimb.Location = new System.Drawing.Point(12, 8);
			this.radHillClimb.Name = "radHillClimb";
			this.radHillClimb.Size = new System.Drawing.Size(134, 16);
			this.radHillClimb.TabIndex = 0;
			this.radHillClimb.TabStop = true;
			this.radHillClimb.Text = "Hill Climbing Algorithm";
			this.radHillClimb.ToggleState = Telerik.WinControls.Enumerations.ToggleState.On;
			this.radHillClimb.ToggleStateChanged += new Telerik.WinControls.UI.StateChangedEventHandler(this.rad_CheckedChanged);
			// 
			// radSimAnneal
			// 
			this.radSimAnneal.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.radSimAnneal.Location = new System.Drawing.Point(12, 89);
			this.radSimAnneal.Name = "radSimAnneal";
			this.radSimAnneal.Size = new System.Drawing.Size(175, 16);
			this.radSimAnneal.TabIndex = 4;
			this.radSimAnneal.Text = "Simulated Annealing Algorithm";
			this.radSimAnneal.ToggleStateChanged += new Telerik.WinControls.UI.StateChangedEventHandler(this.rad_CheckedChanged);
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(12, 28);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(288, 18);
			this.label2.TabIndex = 1;
			this.label2.Text = "Finds changes in order of importance. Fast and effective.";
			// 
			// label3
			// 
			this.label3.AutoSize = false;
			this.label3.Location = new System.Drawing.Point(12, 109);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(298, 30);
			this.label3.TabIndex = 5;
			this.label3.Text = "Random incremental search for best overall configuration. May take a long time fo" +
    "r high accuracies.";
			// 
			// lblChanges
			// 
			this.lblChanges.Location = new System.Drawing.Point(46, 54);
			this.lblChanges.Name = "lblChanges";
			this.lblChanges.Size = new System.Drawing.Size(162, 18);
			this.lblChanges.TabIndex = 2;
			this.lblChanges.Text = "Maximum Number of Changes:";
			// 
			// lblAccuracy
			// 
			this.lblAccuracy.Location = new System.Drawing.Point(52, 145);
			this.lblAccuracy.Name = "lblAccuracy";
			this.lblAccuracy.Size = new System.Drawing.Size(53, 18);
			this.lblAccuracy.TabIndex = 6;
			this.lblAccuracy.Text = "Accuracy:";
			// 
			// tbAccuracy
			// 
			this.tbAccuracy.Location = new System.Drawing.Point(164, 145);
			this.tbAccuracy.Maximum = 100;
			this.tbAccuracy.Name = "tbAccuracy";
			this.tbAccuracy.Size = new System.Drawing.Size(96, 20);
			this.tbAccuracy.TabIndex = 8;
			this.tbAccuracy.TickFrequency = 1000;
			this.tbAccuracy.TickStyle = Telerik.WinControls.Enumerations.TickStyles.None;
			this.tbAccuracy.Value = 50;
			// 
			// lblHigh
			// 
			this.lblHigh.Location = new System.Drawing.Point(260, 145);
			this.lblHigh.Name = "lblHigh";
			this.lblHigh.Size = new System.Drawing.Size(30, 18);
			this.lblHigh.TabIndex = 9;
			this.lblHigh.Text = "High";
			// 
			// lblLow
			// 
			this.lblLow.Location = new System.Drawing.Point(132, 145);
			this.lblLow.Name = "lblLow";
			this.lblLow.Size = new System.Drawing.Size(26, 18);
			this.lblLow.TabIndex = 7;
			this.lblLow.Text = "Low";
			// 
			// chkExisting
			// 
			this.chkExisting.Location = new System.Drawing.Point(12, 195);
			this.chkExisting.Name = "chkExisting";
			this.chkExisting.Size = new System.Drawing.Size(192, 18);
			this.chkExisting.TabIndex = 10;
			this.chkExisting.Text = "Only Use Existing Switch Locations";
			// 
			// cmbChanges
			// 
			radListDataItem1.Text = "1";
			radListDataItem1.TextWrap = true;
			radListDataItem2.Text = "2";
			radListDataItem2.TextWrap = true;
			radListDataItem3.Text = "3";
			radListDataItem3.TextWrap = true;
			radListDataItem4.Text = "4";
			radListDataItem4.TextWrap = true;
			radListDataItem5.Text = "5";
			radListDataItem5.TextWrap = true;
			radListDataItem6.Text = "6";
			radListDataItem6.TextWrap = true;
			radListDataItem7.Text = "7";
			radListDataItem7.TextWrap = true;
			radListDataItem8.Text = "8";
			radListDataItem8.TextWrap = true;
			radListDataItem9.Text = "9";
			radListDataItem9.TextWrap = true;
			radListDataItem10.Text = "10";
			radListDataItem10.TextWrap = true;
			radListDataItem11.Text = "15";
			radListDataItem11.TextWrap = true;
			radListDataItem12.Text = "20";
			radListDataItem12.TextWrap = true;
			radListDataItem13.Text = "25";
			radListDataItem13.TextWrap = true;
			radListDataItem14.Text = "50";
			radListDataItem14.TextWrap = true;
			radListDataItem15.Text = "100";
			radListDataItem15.TextWrap = true;
			this.cmbChanges.Items.Add(radListDataItem1);
			this.cmbChanges.Items.Add(radListDataItem2);
			this.cmbChanges.Items.Add(radListDataItem3);
			this.cmbChanges.Items.Add(radListDataItem4);
			this.cmbChanges.Items.Add(radListDataItem5);
			this.cmbChanges.Items.Add(radListDataItem6);
			this.cmbChanges.Items.Add(radListDataItem7);
			this.cmbChanges.Items.Add(radListDataItem8);
			this.cmbChanges.Items.Add(radListDataItem9);
			this.cmbChanges.Items.Add(radListDataItem10);
			this.cmbChanges.Items.Add(radListDataItem11);
			this.cmbChanges.Items.Add(radListDataItem12);
			this.cmbChanges.Items.Add(radListDataItem13);
			this.cmbChanges.Items.Add(radListDataItem14);
			this.cmbChanges.Items.Add(radListDataItem15);
			this.cmbChanges.Location = new System.Drawing.Point(211, 52);
			this.cmbChanges.Name = "cmbChanges";
			this.cmbChanges.Size = new System.Drawing.Size(64, 20);
			this.cmbChanges.TabIndex = 3;
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(12, 235);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(196, 18);
			this.label1.TabIndex = 11;
			this.label1.Text = "Maximum Line/Transformer Overload:";
			// 
			// txtOverload
			// 
			this.txtOverload.Location = new System.Drawing.Point(207, 232);
			this.txtOverload.Name = "txtOverload";
			this.txtOverload.Size = new System.Drawing.Size(55, 20);
			this.txtOverload.TabIndex = 12;
			this.txtOverload.TabStop = false;
			// 
			// label4
			// 
			this.label4.Location = new System.Drawing.Point(268, 235);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(15, 18);
			this.label4.TabIndex = 13;
			this.label4.Text = "%";
			// 
			// PageOptimization
			// 
			this.Controls.Add(this.label4);
			this.Controls.Add(this.txtOverload);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.cmbChanges);
			this.Controls.Add(this.chkExisting);
			this.Controls.Add(this.lblLow);
			this.Controls.Add(this.lblHigh);
			this.Controls.Add(this.tbAccuracy);
			this.Controls.Add(this.lblAccuracy);
			this.Controls.Add(this.lblChanges);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.radSimAnneal);
			this.Controls.Add(this.radHillClimb);
			this.Name = "PageOptimization";
			((System.ComponentModel.ISupportInitialize)(this.radHillClimb)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.radSimAnneal)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.label2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.label3)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lblChanges)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lblAccuracy)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.tbAccuracy)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lblHigh)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lblLow)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.chkExisting)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.cmbChanges)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.label1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtOverload)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.label4)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		public override string PageName
		{
			get
			{
				return "Open Point Optimization Parameters";
			}
		}

		public override void OnPageLoad()
		{
			XmlIni ini = new XmlIni();

			// Algorithm
			string algorithm = ini.GetSetting("Analysis.Optimization.Algorithm",
				((OptimizationAnalysis)mAnalysis).Algorithm.ToString());
			// Enum.Parse throws if the stored setting is not an OptimizationAlgorithm member name.
			if ((OptimizationAlgorithm)Enum.Parse(typeof(OptimizationAlgorithm), algorithm) == OptimizationAlgorithm.SimulatedAnnealing)
				radSimAnneal.IsChecked = true;
			else
				radHillClimb.IsChecked = true;

			// Max Changes
			cmbChanges.Text = ini.GetSetting("Analysis.Optimization.MaxHillChanges",
				((OptimizationAnalysis)mAnalysis).MaxChanges.ToString());

			// Accuracy
			tbAccuracy.Value = int.Parse(
				ini.GetSetting("Analysis.Optimization.AnnealAccuracy",
				((OptimizationAnalysis)mAnalysis).Accuracy.ToString()));

			// Existing Switches
			chkExisting.Checked = bool.Parse(ini.GetSetting("Analysis.Optimization.ExistingOnly",
				((OptimizationAnalysis)mAnalysis).ExistingSwitchesOnly.ToString()));

			// Overload
			float ol = (float)((OptimizationAnalysis)mAnalysis).MaximumOverload * 100F;
			// The overload is shown as a percent, so a MaximumOverload of 1.2 appears as 120.
			txtOverload.Text = ini.GetSetting("Analysis.Optimization.MaxOverload", ol.ToString());

			// Syncs which controls are enabled with the algorithm just loaded; the handler ignores
			// its arguments, so nulls are fine.
			this.rad_CheckedChanged(null, null);
		}

		public override bool OnPageClose()
		{
			XmlIni ini = new XmlIni();

			// Algorithm
			OptimizationAlgorithm algo = radHillClimb.IsChecked ?
				OptimizationAlgorithm.HillClimbing :
				OptimizationAlgorithm.SimulatedAnnealing;
			((OptimizationAnalysis)mAnalysis).Algorithm = algo;
			// Values set before the overload check stay on the analysis object even if the page
			// refuses to close, but ini.Save runs only after the check passes.
			ini.SaveSetting("Analysis.Optimization.Algorithm", algo.ToString());

			// Max Changes
			((OptimizationAnalysis)mAnalysis).MaxChanges = Extract.IntegerValue(cmbChanges.Text);
			ini.SaveSetting("Analysis.Optimization.MaxHillChanges", Extract.IntegerValue(cmbChanges.Text).ToString());

			// Accuracy
			((OptimizationAnalysis)mAnalysis).Accuracy = tbAccuracy.Value;
			ini.SaveSetting("Analysis.Optimization.AnnealAccuracy", tbAccuracy.Value.ToString());

			// Existing Switches
			((OptimizationAnalysis)mAnalysis).ExistingSwitchesOnly = chkExisting.Checked;
			ini.SaveSetting("Analysis.Optimization.ExistingOnly", chkExisting.Checked.ToString());

			// Overload
			float ol = Extract.FloatValue(txtOverload.Text) / 100F;
			// The range check works on the fraction, not the percent: entering 120 gives 1.2 and
			// passes, while 40 gives 0.4 and fails.
			if (ol < 0.5F || ol > 10F)
			{
				ShowValidationError(txtOverload, "Maximum overload must be between 50% and 1000%");
				return false;
			}
			((OptimizationAnalysis)mAnalysis).MaximumOverload = ol;
			// Saved as the percent the user typed, the same unit OnPageLoad reads back.
			ini.SaveSetting("Analysis.Optimization.MaxOverload", Extract.FloatValue(txtOverload.Text).ToString());
			ini.Save();

			return true;
		}

		/// <summary>
		/// Both radio buttons raise this handler, so it fires when either one changes state.
		/// </summary>
		private void rad_CheckedChanged(object sender, EventArgs e)
		{
			lblChanges.Enabled = radHillClimb.IsChecked;
			cmbChanges.Enabled = radHillClimb.IsChecked;
			lblAccuracy.Enabled = radSimAnneal.IsChecked;
			lblLow.Enabled = radSimAnneal.IsChecked;
			lblHigh.Enabled = radSimAnneal.IsChecked;
			tbAccuracy.Enabled = radSimAnneal.IsChecked;
		}
	}
}
