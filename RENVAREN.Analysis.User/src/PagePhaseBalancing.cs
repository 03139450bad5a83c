/*
 * A wizard page that gathers phase-balancing options. When shown, it fills its controls from three
 * settings stored through XmlIni. When closed, it parses and copies them onto the
 * PhaseBalancingAnalysis held in mAnalysis and writes them back, so the next visit starts from the
 * last choices. The "Selected Nodes" option depends on the current selection in mUserSystem.
 */
using System;
using System.Windows.Forms;
using RENVAREN;
using RENVAREN.Util;

namespace  RENVAREN.Analysis.User
{
	/// <summary>
	/// Summary description for PagePhaseBalancing.
	/// </summary>
	public class PagePhaseBalancing : PageBaseAnalysisWizard
	{
		private Telerik.WinControls.UI.RadLabel label1;
		private Telerik.WinControls.UI.RadDropDownList cmbChanges;
		private Telerik.WinControls.UI.RadLabel label3;
		private Telerik.WinControls.UI.RadCheckBox chkCrossPhasing;
		private Telerik.WinControls.UI.RadLabel label2;
		private Telerik.WinControls.UI.RadRadioButton radFullSystem;
		private Telerik.WinControls.UI.RadRadioButton radSelected;
		private Telerik.WinControls.UI.RadGroupBox grpChangeArea;
		private System.ComponentModel.IContainer components = null;

		public PagePhaseBalancing()
		{
			InitializeComponent();
		}

		public override string PageName
		{
			get {	return ("Phase Balancing Parameters");	}
		}

		public override void OnPageLoad()
		{
			XmlIni ini = new XmlIni();
			cmbChanges.Text = ini.GetSetting("Analysis.PhaseBalancing.Changes", "10");
			// bool.Parse reads back the "True"/"False" text written by OnPageClose; any other
			// stored text throws FormatException.
			chkCrossPhasing.Checked = bool.Parse(ini.GetSetting("Analysis.PhaseBalancing.AllowCrossPhasing", "false"));

			//Only enable selected nodes if some objects are selected
			DessObjectCollection selected = mUserSystem.SelectedObjects;
			bool nodeSelected = false;
			// One Node anywhere in the selection is enough to enable the selected-nodes option, so
			// the loop stops at the first.
			foreach(DessObject o in selected)
			{
				if(o is Node)
				{
					nodeSelected = true;
					break;
				}
			}
			// With no Node selected, Full System is forced whatever the saved preference says.
			if(!nodeSelected)
			{
				radFullSystem.IsChecked = true;
				radSelected.Enabled = false;
			}
			else
			{
				radSelected.Enabled = true;
				// The saved FullSystem preference is only honoured when a Node is selected.
				if(bool.Parse(ini.GetSetting("Analysis.PhaseBalancing.FullSystem", "true")))
					radFullSystem.IsChecked = true;
				else
					radSelected.IsChecked = true; 
			}
		}

		/// <summary>
		/// A bad change count makes the page return false, but the cross-phasing and change-area
		/// settings are still applied and saved.
		/// </summary>
		public override bool OnPageClose()
		{
			XmlIni ini = new XmlIni();
			bool isOk = true;
			PhaseBalancingAnalysis pb = mAnalysis as PhaseBalancingAnalysis;
			try
			{
				pb.MaxChanges = Extract.IntegerValue(cmbChanges.Text);
				ini.SaveSetting("Analysis.PhaseBalancing.Changes", pb.MaxChanges.ToString());
			}
			catch(Exception e)
			{
				// An ArgumentOutOfRangeException shows its own message; every other failure gets
				// the generic text.
				ShowValidationError(cmbChanges, (e is ArgumentOutOfRangeException) ? e.Message : "Invalid value for maximum number of changes");
				isOk = false;
			}
			pb.AllowCrossPhasing = chkCrossPhasing.Checked;
			ini.SaveSetting("Analysis.PhaseBalancing.AllowCrossPhasing", pb.AllowCrossPhasing.ToString());

			if(radFullSystem.IsChecked)
				pb.ChangeLocations = null;
			else
				pb.ChangeLocations = mUserSystem.SelectedObjects;
			ini.SaveSetting("Analysis.PhaseBalancing.FullSystem", radFullSystem.IsChecked.ToString());
			ini.Save();
			
			return (isOk);
		}

		#region Windows Form Designer generated code
		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// The designer's components are released only on explicit disposal, not from a
			// finalizer.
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PagePhaseBalancing));
			this.label1 = new Telerik.WinControls.UI.RadLabel();
			this.cmbChanges = new Telerik.WinControls.UI.RadDropDownList();
			this.label3 = new Telerik.WinControls.UI.RadLabel();
			this.chkCrossPhasing = new Telerik.WinControls.UI.RadCheckBox();
			this.label2 = new Telerik.WinControls.UI.RadLabel();
			this.radFullSystem = new Telerik.WinControls.UI.RadRadioButton();
			this.radSelected = new Telerik.WinControls.UI.RadRadioButton();
			this.grpChangeArea = new Telerik.WinControls.UI.RadGroupBox();
			((System.ComponentModel.ISupportInitialize)(this.label1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.cmbChanges)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.label3)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.chkCrossPhasing)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.label2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.radFullSystem)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.radSelected)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.grpChangeArea)).BeginInit();
			this.grpChangeArea.SuspendLayout();
			this.SuspendLayout();
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(8, 8);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(187, 18);
			this.label1.TabIndex = 0;
			this.label1.Text = "Choose settings for phase balancing";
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
			radListDataItem6.Text = "10";
			radListDataItem6.TextWrap = true;
			radListDataItem7.Text = "15";
			radListDataItem7.TextWrap = true;
			radListDataItem8.Text = "20";
			radListDataItem8.TextWrap = true;
			radListDataItem9.Text = "25";
			radListDataItem9.TextWrap = true;
			radListDataItem10.Text = "30";
			radListDataItem10.TextWrap = true;
			radListDataItem11.Text = "40";
			radListDataItem11.TextWrap = true;
			radListDataItem12.Text = "50";
			radListDataItem12.TextWrap = true;
			radListDataItem13.Text = "100";
			radListDataItem13.TextWrap = true;
			radListDataItem14.Text = "500";
			radListDataItem14.TextWrap = true;
			radListDataItem15.Text = "1000";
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
			this.cmbChanges.Location = new System.Drawing.Point(230, 43);
			this.cmbChanges.Name = "cmbChanges";
			this.cmbChanges.Size = new System.Drawing.Size(56, 20);
			this.cmbChanges.TabIndex = 2;
			// 
			// label3
			// 
			this.label3.Location = new System.Drawing.Point(22, 45);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(202, 18);
			this.label3.TabIndex = 1;
			this.label3.Text = "Maximum number of changes to make:";
			// 
			// chkCrossPhasing
			// 
			this.chkCrossPhasing.Location = new System.Drawing.Point(35, 168);
			this.chkCrossPhasing.Name = "chkCrossPhasing";
			this.chkCrossPhasing.Size = new System.Drawing.Size(180, 18);
			this.chkCrossPhasing.TabIndex = 4;
			this.chkCrossPhasing.Text = "Allow Open Point Cross Phasing";
			// 
			// label2
			// 
			this.label2.AutoSize = false;
			this.label2.Location = new System.Drawing.Point(3, 192);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(322, 65);
			this.label2.TabIndex = 5;
			this.label2.Text = resources.GetString("label2.Text");
			// 
			// radFullSystem
			// 
			this.radFullSystem.Location = new System.Drawing.Point(12, 21);
			this.radFullSystem.Name = "radFullSystem";
			this.radFullSystem.Size = new System.Drawing.Size(77, 18);
			this.radFullSystem.TabIndex = 0;
			this.radFullSystem.TabStop = true;
			this.radFullSystem.Text = "Full System";
			// 
			// radSelected
			// 
			this.radSelected.Location = new System.Drawing.Point(141, 21);
			this.radSelected.Name = "radSelected";
			this.radSelected.Size = new System.Drawing.Size(98, 18);
			this.radSelected.TabIndex = 1;
			this.radSelected.TabStop = true;
			this.radSelected.Text = "Selected Nodes";
			// 
			// grpChangeArea
			// 
			this.grpChangeArea.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
			this.grpChangeArea.Controls.Add(this.radFullSystem);
			this.grpChangeArea.Controls.Add(this.radSelected);
			this.grpChangeArea.HeaderText = "Consider Phase Changes On:";
			this.grpChangeArea.Location = new System.Drawing.Point(35, 91);
			this.grpChangeArea.Name = "grpChangeArea";
            this.grpChangeArea.RootElement.Padding = new System.Windows.Forms.Padding(2, 18, 2, 2);
			this.grpChangeArea.Size = new System.Drawing.Size(275, 47);
			this.grpChangeArea.TabIndex = 3;
			this.grpChangeArea.TabStop = false;
			this.grpChangeArea.Text = "Consider Phase Changes On:";
			// 
			// PagePhaseBalancing
			// 
			
			this.Controls.Add(this.grpChangeArea);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.chkCrossPhasing);
			this.Controls.Add(this.cmbChanges);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.label1);
			this.Name = "PagePhaseBalancing";
			((System.ComponentModel.ISupportInitialize)(this.label1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.cmbChanges)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.label3)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.chkCrossPhasing)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.label2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.radFullSystem)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.radSelected)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.grpChangeArea)).EndInit();
			this.grpChangeArea.ResumeLayout(false);
			this.grpChangeArea.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
	}
}
