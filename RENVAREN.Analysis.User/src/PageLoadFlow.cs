/*
 * Shows and validates the load flow convergence settings for a LoadFlowAnalysis: minimum and
 * maximum iteration counts and a voltage tolerance. OnPageLoad fills the text boxes from XmlIni
 * settings and falls back to the values already on the analysis. OnPageClose parses each box,
 * writes the value onto the analysis and stores it, and returns false if any field is invalid.
 */
using System;
using System.Windows.Forms;
using Telerik.WinControls.UI;
using RENVAREN.Util;

namespace RENVAREN.Analysis.User
{
	public class PageLoadFlow : PageBaseAnalysisWizard
	{
		private RadLabel label1;
		private RadLabel label2;
		private RadLabel label3;
		private RadLabel label4;
		private RadTextBox txtMinIteration;
		private RadTextBox txtMaxIteration;
		private RadTextBox txtVoltage;
		private RadLabel label8;
		private System.ComponentModel.IContainer components = null;

		public PageLoadFlow()
		{
			InitializeComponent();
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
            this.label3 = new Telerik.WinControls.UI.RadLabel();
            this.label4 = new Telerik.WinControls.UI.RadLabel();
            this.txtMinIteration = new Telerik.WinControls.UI.RadTextBox();
            this.txtMaxIteration = new Telerik.WinControls.UI.RadTextBox();
            this.txtVoltage = new Telerik.WinControls.UI.RadTextBox();
            this.label8 = new Telerik.WinControls.UI.RadLabel();
            ((System.ComponentModel.ISupportInitialize)(this.label1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMinIteration)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMaxIteration)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtVoltage)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label8)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = false;
            this.label1.Location = new System.Drawing.Point(8, 8);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(312, 48);
            this.label1.TabIndex = 0;
            this.label1.Text = "Set parameters for load flow convergence. More iterations and a smaller voltage tolerance may improve accuracy but cause the analysis to take longer to solve.";
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(42, 90);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(107, 18);
            this.label2.TabIndex = 1;
            this.label2.Text = "Minimum Iterations:";
            this.label2.TextAlignment = System.Drawing.ContentAlignment.TopRight;
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(34, 120);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(108, 18);
            this.label3.TabIndex = 2;
            this.label3.Text = "Maximum Iterations:";
            this.label3.TextAlignment = System.Drawing.ContentAlignment.TopRight;
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(46, 176);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(99, 18);
            this.label4.TabIndex = 3;
            this.label4.Text = "Voltage Tolerance:";
            this.label4.TextAlignment = System.Drawing.ContentAlignment.TopRight;
            // 
            // txtMinIteration
            // 
            this.txtMinIteration.Location = new System.Drawing.Point(151, 88);
            this.txtMinIteration.Name = "txtMinIteration";
            this.txtMinIteration.Size = new System.Drawing.Size(56, 20);
            this.txtMinIteration.TabIndex = 4;
            this.txtMinIteration.TabStop = false;
            // 
            // txtMaxIteration
            // 
            this.txtMaxIteration.Location = new System.Drawing.Point(151, 118);
            this.txtMaxIteration.Name = "txtMaxIteration";
            this.txtMaxIteration.Size = new System.Drawing.Size(56, 20);
            this.txtMaxIteration.TabIndex = 5;
            this.txtMaxIteration.TabStop = false;
            // 
            // txtVoltage
            // 
            this.txtVoltage.Location = new System.Drawing.Point(151, 174);
            this.txtVoltage.Name = "txtVoltage";
            this.txtVoltage.Size = new System.Drawing.Size(72, 20);
            this.txtVoltage.TabIndex = 6;
            this.txtVoltage.TabStop = false;
            // 
            // label8
            // 
            this.label8.Location = new System.Drawing.Point(231, 176);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(24, 18);
            this.label8.TabIndex = 10;
            this.label8.Text = "p.u.";
            // 
            // PageLoadFlow
            // 
            this.Controls.Add(this.label8);
            this.Controls.Add(this.txtVoltage);
            this.Controls.Add(this.txtMaxIteration);
            this.Controls.Add(this.txtMinIteration);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Name = "PageLoadFlow";
            ((System.ComponentModel.ISupportInitialize)(this.label1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMinIteration)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMaxIteration)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtVoltage)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label8)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

		}

		public override string PageName
		{
			get { return "Load Flow Convergence Parameters"; }
		}

		public override void OnPageLoad()
		{
			XmlIni s = new XmlIni();
			// When no setting is stored, the current value on mAnalysis becomes the default, so a
			// first run shows the analysis's own values.
			txtMinIteration.Text = s.GetSetting("Analysis.LoadFlow.MinIterations", (mAnalysis as LoadFlowAnalysis).MinIterations.ToString() );
			txtMaxIteration.Text = s.GetSetting("Analysis.LoadFlow.MaxIterations", (mAnalysis as LoadFlowAnalysis).MaxIterations.ToString() );
			txtVoltage.Text = s.GetSetting("Analysis.LoadFlow.VoltTolerance", (mAnalysis as LoadFlowAnalysis).VoltageTolerance.ToString());
		}

		public override bool OnPageClose()
		{
			// Both counts start at 0, so a field that fails to parse is compared as 0 in the range
			// check below.
			int vInt = 0, v2 = 0;
			float vFloat;
			bool valid = true;
			XmlIni s = new XmlIni();

			try
			{
				vInt = int.Parse(txtMinIteration.Text);
				(mAnalysis as LoadFlowAnalysis).MinIterations = vInt;
				s.SaveSetting("Analysis.LoadFlow.MinIterations", vInt.ToString());
			} 
			catch (Exception e)
			{
			    ShowValidationError(txtMinIteration, (e is ArgumentOutOfRangeException ? e.Message : "Invalid value for minimum iterations"));
				valid = false;
			}
			try
			{
				v2 = int.Parse(txtMaxIteration.Text);
				(mAnalysis as LoadFlowAnalysis).MaxIterations = v2;
				s.SaveSetting("Analysis.LoadFlow.MaxIterations", v2.ToString());
			} 
			catch (Exception e)
			{
			    ShowValidationError(txtMaxIteration, (e is ArgumentOutOfRangeException ? e.Message : "Invalid value for maximum iterations"));
				valid = false;
			}
			// For example, a minimum of 5 and a maximum of 3 fail here. A minimum of 10 with an
			// unparsable maximum gets this error as well, because v2 is still 0. Equal counts
			// pass.
			if (v2 < vInt)
			{
				ShowValidationError(txtMaxIteration, "Maximum number of iterations should be more than the minimum number of iterations");
				valid = false;
			}

			try
			{
				// float.Parse reads the text using the current culture's number format.
				vFloat = float.Parse(txtVoltage.Text);
				(mAnalysis as LoadFlowAnalysis).VoltageTolerance = vFloat;
				s.SaveSetting("Analysis.LoadFlow.VoltTolerance", vFloat.ToString());
			} 
			catch (Exception e)
			{
			    ShowValidationError(txtVoltage, (e is ArgumentOutOfRangeException ? e.Message : "Invalid value for voltage tolerance"));
				valid = false;
			}

			// Save runs even when validation failed, so the values that did parse are written to
			// the store.
			s.Save();
			return valid;
		}
	}
}
