/*
 * Wizard page that collects maximum and minimum voltage factors, in per-unit, for a short-circuit
 * analysis. OnPageLoad fills both text boxes from stored settings. OnPageClose checks both values,
 * copies them onto the ShortCircuitAnalysis held in mAnalysis, and saves them as the new stored
 * defaults. A rejected value shows a warning and makes OnPageClose return false.
 */
using System;
using System.Windows.Forms;
using RENVAREN;
using RENVAREN.Analysis;
using RENVAREN.User;
using RENVAREN.Util;

namespace RENVAREN.Analysis.User
{
    /// <summary>
    /// Summary description for PageShortCircuitVoltages.
    /// </summary>
    public class PageShortCircuitVoltages : PageBaseAnalysisWizard
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;
        private Telerik.WinControls.UI.RadLabel lblPrompt;
        private Telerik.WinControls.UI.RadTextBox txtMaxVoltage;
        private Telerik.WinControls.UI.RadTextBox txtMinVoltage;
        private Telerik.WinControls.UI.RadLabel lblMaxVoltage;
        private Telerik.WinControls.UI.RadLabel lblMinVoltage;
        private Telerik.WinControls.UI.RadLabel lblMaxPU;
        private Telerik.WinControls.UI.RadLabel lblMinPU;

        public PageShortCircuitVoltages()
        {
            // This call is required by the Windows Form Designer.
            InitializeComponent();
        }

        #region Methods
        #region Public Methods
        public override string PageName
        {
            get { return "Voltage Factors"; }
        }
        #endregion

        #region Protected Methods
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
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

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblPrompt = new Telerik.WinControls.UI.RadLabel();
            this.lblMaxVoltage = new Telerik.WinControls.UI.RadLabel();
            this.lblMinVoltage = new Telerik.WinControls.UI.RadLabel();
            this.txtMaxVoltage = new Telerik.WinControls.UI.RadTextBox();
            this.txtMinVoltage = new Telerik.WinControls.UI.RadTextBox();
            this.lblMaxPU = new Telerik.WinControls.UI.RadLabel();
            this.lblMinPU = new Telerik.WinControls.UI.RadLabel();
            this.SuspendLayout();
            // 
            // lblPrompt
            // 
            this.lblPrompt.Location = new System.Drawing.Point(23, 20);
            this.lblPrompt.Name = "lblPrompt";
            this.lblPrompt.Size = new System.Drawing.Size(289, 20);
            this.lblPrompt.TabIndex = 0;
            this.lblPrompt.Text = "Please specify the maximum and minimum voltage factors.";
            // 
            // lblMaxVoltage
            // 
            this.lblMaxVoltage.Location = new System.Drawing.Point(50, 45);
            this.lblMaxVoltage.Name = "lblMaxVoltage";
            this.lblMaxVoltage.Size = new System.Drawing.Size(100, 24);
            this.lblMaxVoltage.TabIndex = 1;
            this.lblMaxVoltage.Text = "Maximum Voltage";
            // 
            // lblMinVoltage
            // 
            this.lblMinVoltage.Location = new System.Drawing.Point(50, 70);
            this.lblMinVoltage.Name = "lblMinVoltage";
            this.lblMinVoltage.Size = new System.Drawing.Size(100, 24);
            this.lblMinVoltage.TabIndex = 2;
            this.lblMinVoltage.Text = "Minimum Voltage";
            // 
            // txtMaxVoltage
            // 
            this.txtMaxVoltage.Location = new System.Drawing.Point(150, 42);
            this.txtMaxVoltage.Name = "txtMaxVoltage";
            this.txtMaxVoltage.Size = new System.Drawing.Size(100, 24);
            this.txtMaxVoltage.TabIndex = 3;
            // 
            // txtMinVoltage
            // 
            this.txtMinVoltage.Location = new System.Drawing.Point(150, 67);
            this.txtMinVoltage.Name = "txtMinVoltage";
            this.txtMinVoltage.Size = new System.Drawing.Size(100, 24);
            this.txtMinVoltage.TabIndex = 4;
            // 
            // lblMaxPU
            // 
            this.lblMaxPU.Location = new System.Drawing.Point(255, 70);
            this.lblMaxPU.Name = "lblMaxPU";
            this.lblMaxPU.Size = new System.Drawing.Size(50, 24);
            this.lblMaxPU.TabIndex = 5;
            this.lblMaxPU.Text = "p.u.";
            // 
            // lblMinPU
            // 
            this.lblMinPU.Location = new System.Drawing.Point(255, 45);
            this.lblMinPU.Name = "lblMinPU";
            this.lblMinPU.Size = new System.Drawing.Size(50, 24);
            this.lblMinPU.TabIndex = 6;
            this.lblMinPU.Text = "p.u.";
            // 
            // PageShortCircuitVoltages
            // 
            this.Controls.Add(this.lblPrompt);
            this.Controls.Add(this.lblMaxVoltage);
            this.Controls.Add(this.lblMinVoltage);
            this.Controls.Add(this.txtMaxVoltage);
            this.Controls.Add(this.txtMinVoltage);
            this.Controls.Add(this.lblMaxPU);
            this.Controls.Add(this.lblMinPU);
            this.Name = "PageShortCircuitVoltages";
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
        #endregion

        #region Internal Methods
        public override void OnPageLoad()
        {
            XmlIni ini = new XmlIni();
            // Both factors fall back to "1.0" when no setting has been saved.
            this.txtMaxVoltage.Text = ini.GetSetting("Analysis.ShortCircuit.MaxVoltage", "1.0");
            this.txtMinVoltage.Text = ini.GetSetting("Analysis.ShortCircuit.MinVoltage", "1.0");
        }

        public override bool OnPageClose()
        {
            XmlIni ini = new XmlIni();
            ShortCircuitAnalysis SAnalysis = mAnalysis as ShortCircuitAnalysis;

            try
            {
                // Text that is not a number makes float.Parse throw. The explicit throw sends zero
                // and negative values to the same catch block. For example, "1.05" passes, while
                // "0", "-1.2" and "abc" all reach the warning.
                if (float.Parse(this.txtMaxVoltage.Text) <= 0 || float.Parse(this.txtMinVoltage.Text) <= 0)
                    throw new Exception();
                // Both values are checked before anything is assigned, so a bad entry in either
                // box leaves the analysis and the stored settings untouched. The text is saved
                // exactly as typed, not as the parsed float.
                SAnalysis.MaxVoltage = float.Parse(this.txtMaxVoltage.Text);
                ini.SaveSetting("Analysis.ShortCircuit.MaxVoltage", this.txtMaxVoltage.Text);
                SAnalysis.MinVoltage = float.Parse(this.txtMinVoltage.Text);
                ini.SaveSetting("Analysis.ShortCircuit.MinVoltage", this.txtMinVoltage.Text);
                ini.Save();
            }
            catch (Exception)
            {
                MessageBox.Show(this.Parent, "Invalid voltage factor value, please ensure " +
                    "all voltage factor values are valid (greater than zero).",
                    "Invalid Value", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                // Returning false reports that the page's values were not accepted.
                return false;
            }
            return true;
        }
        #endregion
        #endregion
    }
}
