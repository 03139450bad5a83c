/*
 * Wizard page for the short-circuit analysis options. OnPageLoad sets the result-location radio
 * buttons from the analysis type, the user's current selection and saved XmlIni settings, and sets
 * the IEC and motor/generator check boxes from saved settings. OnPageClose copies the choices onto
 * the ShortCircuitAnalysis held in mAnalysis, saves them back to the same settings, and enables or
 * disables the voltages page in the parent wizard.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using RENVAREN.Analysis;
using RENVAREN.User;
using RENVAREN.BaseUI;
using RENVAREN.Util;

namespace RENVAREN.Analysis.User
{
	public class PageShortCircuit : RENVAREN.Analysis.User.PageBaseAnalysisWizard
	{
        private Telerik.WinControls.UI.RadGroupBox grpLocation;
        private Telerik.WinControls.UI.RadRadioButton radSelected;
        private Telerik.WinControls.UI.RadRadioButton radFullSystem;
        private Telerik.WinControls.UI.RadCheckBox chkIEC;
        private Telerik.WinControls.UI.RadCheckBox chkIncludeMG;
        private Telerik.WinControls.UI.RadLabel label1;
        private Telerik.WinControls.UI.RadLabel label2;
		private System.ComponentModel.Container components = null;

		public PageShortCircuit()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
		}

		public override string PageName
		{
			get {return "Short Circuit Parameters";}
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


		#region Component Designer generated code

		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.grpLocation = new Telerik.WinControls.UI.RadGroupBox();
            this.radSelected = new Telerik.WinControls.UI.RadRadioButton();
            this.radFullSystem = new Telerik.WinControls.UI.RadRadioButton();
            this.chkIEC = new Telerik.WinControls.UI.RadCheckBox();
            this.chkIncludeMG = new Telerik.WinControls.UI.RadCheckBox();
            this.label1 = new Telerik.WinControls.UI.RadLabel();
            this.label2 = new Telerik.WinControls.UI.RadLabel();
            ((System.ComponentModel.ISupportInitialize)(this.grpLocation)).BeginInit();
            this.grpLocation.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radSelected)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radFullSystem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkIEC)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkIncludeMG)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label2)).BeginInit();
            this.SuspendLayout();
            // 
            // grpLocation
            // 
            this.grpLocation.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this.grpLocation.Controls.Add(this.radSelected);
            this.grpLocation.Controls.Add(this.radFullSystem);
            this.grpLocation.HeaderText = "Calculate Results for:";
            this.grpLocation.Location = new System.Drawing.Point(16, 16);
            this.grpLocation.Name = "grpLocation";
            // 
            // 
            // 
            this.grpLocation.RootElement.Padding = new System.Windows.Forms.Padding(2, 18, 2, 2);
            this.grpLocation.Size = new System.Drawing.Size(296, 72);
            this.grpLocation.TabIndex = 8;
            this.grpLocation.TabStop = false;
            this.grpLocation.Text = "Calculate Results for:";
            // 
            // radSelected
            // 
            this.radSelected.Location = new System.Drawing.Point(8, 48);
            this.radSelected.Name = "radSelected";
            this.radSelected.Size = new System.Drawing.Size(98, 18);
            this.radSelected.TabIndex = 1;
            this.radSelected.Text = "Selected Nodes";
            // 
            // radFullSystem
            // 
            this.radFullSystem.Location = new System.Drawing.Point(8, 24);
            this.radFullSystem.Name = "radFullSystem";
            this.radFullSystem.Size = new System.Drawing.Size(77, 18);
            this.radFullSystem.TabIndex = 0;
            this.radFullSystem.TabStop = true;
            this.radFullSystem.Text = "Full System";
            this.radFullSystem.ToggleState = Telerik.WinControls.Enumerations.ToggleState.On;
            // 
            // chkIEC
            // 
            this.chkIEC.Location = new System.Drawing.Point(23, 110);
            this.chkIEC.Name = "chkIEC";
            this.chkIEC.Size = new System.Drawing.Size(132, 18);
            this.chkIEC.TabIndex = 9;
            this.chkIEC.Text = "Use IEC 60909 options";
            // 
            // chkIncludeMG
            // 
            this.chkIncludeMG.Location = new System.Drawing.Point(23, 184);
            this.chkIncludeMG.Name = "chkIncludeMG";
            this.chkIncludeMG.Size = new System.Drawing.Size(298, 18);
            this.chkIncludeMG.TabIndex = 10;
            this.chkIncludeMG.Text = "Include motors and generators for minimum fault levels";
            // 
            // label1
            // 
            this.label1.AutoSize = false;
            this.label1.Location = new System.Drawing.Point(23, 130);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(289, 44);
            this.label1.TabIndex = 11;
            this.label1.Text = "This IEC specification adds a series of correction factors to line and transforme" +
    "r impedances and assumed voltages.";
            // 
            // label2
            // 
            this.label2.AutoSize = false;
            this.label2.Location = new System.Drawing.Point(23, 204);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(289, 48);
            this.label2.TabIndex = 12;
            this.label2.Text = "By default, motors and generators are excluded from minimum fault calculations. L" +
    "eaving out these items gives the lowest possible system fault levels.";
            // 
            // PageShortCircuit
            // 
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.chkIncludeMG);
            this.Controls.Add(this.chkIEC);
            this.Controls.Add(this.grpLocation);
            this.Name = "PageShortCircuit";
            ((System.ComponentModel.ISupportInitialize)(this.grpLocation)).EndInit();
            this.grpLocation.ResumeLayout(false);
            this.grpLocation.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radSelected)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radFullSystem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkIEC)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkIncludeMG)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label2)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion

		public override void OnPageLoad()
		{
			XmlIni ini = new XmlIni();

			// A single-fault analysis always reports on the selection, so Selected Nodes is forced
			// and the whole group is disabled.
			if (mAnalysis is SingleFaultAnalysis)
			{
				radSelected.IsChecked = true;
				grpLocation.Enabled = false;
			}
			else
			{
				DessObjectCollection coll = mUserSystem.SelectedObjects;
				bool selectedNode = false;
				foreach (DessObject dess in coll)
					if (dess is Node)
					{
						selectedNode = true;
						break;
					}
				// If the selection holds no Node, Selected Nodes would have nothing to report on,
				// so Full System is forced and the saved preference is ignored.
				if (!selectedNode)
				{
					radFullSystem.IsChecked = true;
					radSelected.Enabled = false;
				}
				else
				{
					radSelected.Enabled = true;
					// A missing setting defaults to full system; Boolean.Parse throws
					// FormatException if the stored text is not true or false.
					if (Boolean.Parse(ini.GetSetting("Analysis.ShortCircuit.FullSystem", "true")))
						radFullSystem.IsChecked = true;
					else
						radSelected.IsChecked = true;
				}
			}

			// The box is only ever set, never cleared, so a false setting leaves the designer
			// default of unchecked.
			if (Boolean.Parse(ini.GetSetting("Analysis.ShortCircuit.IEC", "false")))
				chkIEC.Checked = true;

			if (Boolean.Parse(ini.GetSetting("Analysis.ShortCircuit.IncludeMotorGen", "false")))
				chkIncludeMG.Checked = true;
		}

		public override bool OnPageClose()
		{
			XmlIni ini = new XmlIni();

			// set the analysis options
			ShortCircuitAnalysis scAnalysis = mAnalysis as ShortCircuitAnalysis;

            // Full System is passed as null ResultNodes; otherwise the whole selection is passed,
            // non-Node objects included, and mAnalysis must be a ShortCircuitAnalysis or the
            // as-cast gives null here.
            if (this.radFullSystem.IsChecked)
				scAnalysis.ResultNodes = null;
			else
				scAnalysis.ResultNodes = mUserSystem.SelectedObjects;
			ini.SaveSetting("Analysis.ShortCircuit.FullSystem", this.radFullSystem.IsChecked.ToString());

			scAnalysis.IEC60909 = chkIEC.Checked;
			// Choosing IEC disables the PageShortCircuitVoltages page, which requires Parent to be
			// a FrmAnalysisWizard.
			ini.SaveSetting("Analysis.ShortCircuit.IEC", chkIEC.IsChecked.ToString());
			(this.Parent as FrmAnalysisWizard).EnablePage(typeof(PageShortCircuitVoltages), !chkIEC.IsChecked);

			scAnalysis.MinFaultIncludeMotorGen = chkIncludeMG.IsChecked;
			ini.SaveSetting("Analysis.ShortCircuit.IncludeMotorGen", chkIncludeMG.IsChecked.ToString());
			// Save comes after all three SaveSetting calls, so the settings are written once with
			// every option.
			ini.Save();

			return true;
		}
	}
}
