/*
 * A dialog for editing a load set's season, load unit, scaling factor and the three phase loadings
 * A, B and C. The constructor fills both drop-down lists, selects the load set's current values
 * and copies the loadings into the text boxes, flipping their sign when microGen is set. When more
 * than one phase is active, the loadings can be shown either as one combined total in box A or
 * split across the three boxes. The checkbox handler converts between the two views, while
 * ShowTextBoxes, CanCombine and EnableCheckbox keep the boxes and the checkbox in step. OK
 * validates through the DialogManager and writes the values back in SaveData.
 */
using RENVAREN;
using RENVAREN.Detailed;
using RENVAREN.Util;
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Telerik.WinControls;
using Telerik.WinControls.UI;

namespace RENVAREN.BaseUI {
    class FrmLoadSet : RadForm {
        #region  Members

        private RadDropDownList cmbSeason;
        private RadLabel label3;
        private RadTextBox txtLoadingA;
        private RadTextBox txtLoadingB;
        private RadTextBox txtLoadingC;
        private RadDropDownList cmbLoadUnit;
        private RadLabel label2;
        private RadTextBox txtScaling;
        private RadLabel label4;
        private RadLabel label5;
        private RadLabel lblA;
        private RadLabel lblB;
        private RadLabel lblC;
        private RadCheckBox chkIndividual;
        private DialogManager mManager;
        private LoadSet mLoadSet;
        private Phasing mPhasing;
        private bool mPhaseToPhase;
        /// <summary>
        /// When true, loadings are shown with the opposite sign of the stored values. For example,
        /// a stored -5 displays as 5, and SaveData multiplies by -1 again.
        /// </summary>
        private bool mMicroGen;
        private bool mMultiPhase;
        private RadButton cancelButton;
        private RadButton okButton;
        private RadButton helpButton;
        /// <summary>
        /// The phases that carry load for the combine and split logic. In phase-to-phase mode a
        /// pair collapses to one phase, so AB counts as A alone.
        /// </summary>
        private Phasing mActivePhases;
        private System.ComponentModel.Container components = null;
        #endregion
        #region Constructor

        public FrmLoadSet(DialogManager manager, LoadSet ls, Phasing phasing, bool phaseToPhase, bool microGen) {
            InitializeComponent();
            mManager = manager;
            mLoadSet = ls;
            mPhasing = phasing;
            mPhaseToPhase = phaseToPhase;
            mMicroGen = microGen;

            foreach (Season season in mManager.System.References.Values(ReferenceType.Season))
                cmbSeason.Items.Add(new RadListDataItem(season.ToString(), season));
            if (cmbSeason.Items.Count > 0)
                cmbSeason.SelectedIndex = 0;

            // A season that matches the load set's season overrides the default first item. If
            // none matches, index 0 stays selected.
            for (int i = 0; i < cmbSeason.Items.Count; i++)
                if (cmbSeason.Items[i].Value == mLoadSet.Season)
                    cmbSeason.SelectedIndex = i;

            cmbLoadUnit.Items.Add(new RadListDataItem("Season kWh", LoadUnit.SeasonkWh));
            cmbLoadUnit.Items.Add(new RadListDataItem("Peak Amps", LoadUnit.PeakAmps));
            cmbLoadUnit.Items.Add(new RadListDataItem("Peak kVA", LoadUnit.PeakKVA));
            cmbLoadUnit.Items.Add(new RadListDataItem("Peak kW", LoadUnit.PeakKW));
            cmbLoadUnit.SelectedIndex = 0;

            // Index 0 stays selected unless the load set's unit matches another item.
            for (int i = 0; i < cmbLoadUnit.Items.Count; i++)
                if (mLoadSet.LoadUnit == ((LoadUnit)cmbLoadUnit.Items[i].Value))
                    cmbLoadUnit.SelectedIndex = i;
            mActivePhases = mPhasing;
            // AB, BC and CA each map to a single phase, so NumPhases returns 1 and mMultiPhase
            // becomes false. The checkbox is then hidden.
            if (mPhaseToPhase) {
                if ((PhaseType)mPhasing == PhaseType.AB)
                    mActivePhases = (Phasing)PhaseType.A;
                if ((PhaseType)mPhasing == PhaseType.BC)
                    mActivePhases = (Phasing)PhaseType.B;
                if ((PhaseType)mPhasing == PhaseType.CA)
                    mActivePhases = (Phasing)PhaseType.C;
            }
            mMultiPhase = mActivePhases.NumPhases() > 1;
            float factor = mMicroGen ? -1 : 1;
            txtLoadingA.Text = (factor * mLoadSet.LoadingA).ToString();
            txtLoadingB.Text = (factor * mLoadSet.LoadingB).ToString();
            txtLoadingC.Text = (factor * mLoadSet.LoadingC).ToString();

            chkIndividual.Visible = mMultiPhase;
            // With equal active loadings, the handler runs while the checkbox is still unchecked,
            // which sums the boxes into A. Otherwise the handler is detached while Checked is set,
            // so the split logic doesn't run, and all three boxes are shown.
            if (CanCombine())
                chkIndividual_CheckedChanged(null, null);
            else {
                chkIndividual.ToggleStateChanged -= new Telerik.WinControls.UI.StateChangedEventHandler(this.chkIndividual_CheckedChanged);
                chkIndividual.Checked = true;
                chkIndividual.ToggleStateChanged += new Telerik.WinControls.UI.StateChangedEventHandler(this.chkIndividual_CheckedChanged);
                ShowTextBoxes();
            }
            EnableCheckbox();
            txtScaling.Text = mLoadSet.Scaling.ToString();
        }
        protected override void Dispose(bool disposing) {
            if (disposing) {
                if (components != null) {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
        #endregion
        #region Component Designer generated code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmLoadSet));
            this.label4 = new Telerik.WinControls.UI.RadLabel();
            this.txtScaling = new Telerik.WinControls.UI.RadTextBox();
            this.label2 = new Telerik.WinControls.UI.RadLabel();
            this.cmbLoadUnit = new Telerik.WinControls.UI.RadDropDownList();
            this.txtLoadingC = new Telerik.WinControls.UI.RadTextBox();
            this.txtLoadingB = new Telerik.WinControls.UI.RadTextBox();
            this.txtLoadingA = new Telerik.WinControls.UI.RadTextBox();
            this.cmbSeason = new Telerik.WinControls.UI.RadDropDownList();
            this.label3 = new Telerik.WinControls.UI.RadLabel();
            this.label5 = new Telerik.WinControls.UI.RadLabel();
            this.lblA = new Telerik.WinControls.UI.RadLabel();
            this.lblB = new Telerik.WinControls.UI.RadLabel();
            this.lblC = new Telerik.WinControls.UI.RadLabel();
            this.chkIndividual = new Telerik.WinControls.UI.RadCheckBox();
            this.cancelButton = new Telerik.WinControls.UI.RadButton();
            this.okButton = new Telerik.WinControls.UI.RadButton();
            this.helpButton = new Telerik.WinControls.UI.RadButton();
            ((System.ComponentModel.ISupportInitialize)(this.label4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtScaling)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLoadingC)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLoadingB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLoadingA)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblA)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblC)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkIndividual)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cancelButton)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.okButton)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.helpButton)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(13, 182);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(78, 18);
            this.label4.TabIndex = 12;
            this.label4.Text = "Scaling Factor:";
            this.label4.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtScaling
            // 
            this.txtScaling.Location = new System.Drawing.Point(102, 180);
            this.txtScaling.Name = "txtScaling";
            this.txtScaling.Size = new System.Drawing.Size(72, 20);
            this.txtScaling.TabIndex = 13;
            this.txtScaling.TabStop = false;
            this.txtScaling.Tag = "Scaling";
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(37, 61);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(57, 18);
            this.label2.TabIndex = 2;
            this.label2.Text = "Load Unit:";
            this.label2.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cmbLoadUnit
            // 
            this.cmbLoadUnit.DropDownStyle = Telerik.WinControls.RadDropDownStyle.DropDownList;
            this.cmbLoadUnit.Location = new System.Drawing.Point(102, 59);
            this.cmbLoadUnit.Name = "cmbLoadUnit";
            this.cmbLoadUnit.Size = new System.Drawing.Size(124, 21);
            this.cmbLoadUnit.TabIndex = 3;
            this.cmbLoadUnit.Tag = "LoadUnit";
            // 
            // txtLoadingC
            // 
            this.txtLoadingC.Location = new System.Drawing.Point(292, 112);
            this.txtLoadingC.Name = "txtLoadingC";
            this.txtLoadingC.Size = new System.Drawing.Size(72, 20);
            this.txtLoadingC.TabIndex = 10;
            this.txtLoadingC.TabStop = false;
            this.txtLoadingC.Tag = "";
            this.txtLoadingC.TextChanged += new System.EventHandler(this.txtLoading_TextChanged);
            // 
            // txtLoadingB
            // 
            this.txtLoadingB.Location = new System.Drawing.Point(197, 112);
            this.txtLoadingB.Name = "txtLoadingB";
            this.txtLoadingB.Size = new System.Drawing.Size(72, 20);
            this.txtLoadingB.TabIndex = 8;
            this.txtLoadingB.TabStop = false;
            this.txtLoadingB.Tag = "";
            this.txtLoadingB.TextChanged += new System.EventHandler(this.txtLoading_TextChanged);
            // 
            // txtLoadingA
            // 
            this.txtLoadingA.Location = new System.Drawing.Point(102, 112);
            this.txtLoadingA.Name = "txtLoadingA";
            this.txtLoadingA.Size = new System.Drawing.Size(72, 20);
            this.txtLoadingA.TabIndex = 6;
            this.txtLoadingA.TabStop = false;
            this.txtLoadingA.Tag = "";
            this.txtLoadingA.TextChanged += new System.EventHandler(this.txtLoading_TextChanged);
            // 
            // cmbSeason
            // 
            this.cmbSeason.DropDownStyle = Telerik.WinControls.RadDropDownStyle.DropDownList;
            this.cmbSeason.Location = new System.Drawing.Point(102, 18);
            this.cmbSeason.Name = "cmbSeason";
            this.cmbSeason.Size = new System.Drawing.Size(124, 21);
            this.cmbSeason.TabIndex = 1;
            this.cmbSeason.Tag = "Season";
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(45, 21);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(44, 18);
            this.label3.TabIndex = 0;
            this.label3.Text = "Season:";
            this.label3.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(37, 114);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(49, 18);
            this.label5.TabIndex = 4;
            this.label5.Text = "Loading:";
            this.label5.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblA
            // 
            this.lblA.Location = new System.Drawing.Point(97, 93);
            this.lblA.Name = "lblA";
            this.lblA.Size = new System.Drawing.Size(14, 18);
            this.lblA.TabIndex = 5;
            this.lblA.Text = "a:";
            this.lblA.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblB
            // 
            this.lblB.Location = new System.Drawing.Point(197, 93);
            this.lblB.Name = "lblB";
            this.lblB.Size = new System.Drawing.Size(15, 18);
            this.lblB.TabIndex = 7;
            this.lblB.Text = "b:";
            this.lblB.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblC
            // 
            this.lblC.Location = new System.Drawing.Point(292, 93);
            this.lblC.Name = "lblC";
            this.lblC.Size = new System.Drawing.Size(14, 18);
            this.lblC.TabIndex = 9;
            this.lblC.Text = "c:";
            this.lblC.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // chkIndividual
            // 
            this.chkIndividual.Location = new System.Drawing.Point(102, 144);
            this.chkIndividual.Name = "chkIndividual";
            this.chkIndividual.Size = new System.Drawing.Size(136, 18);
            this.chkIndividual.TabIndex = 11;
            this.chkIndividual.Text = "Show Individual Phases";
            this.chkIndividual.ToggleStateChanged += new Telerik.WinControls.UI.StateChangedEventHandler(this.chkIndividual_CheckedChanged);
            // 
            // cancelButton
            // 
            this.cancelButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.cancelButton.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelButton.Location = new System.Drawing.Point(198, 223);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.RootElement.ControlBounds = new System.Drawing.Rectangle(198, 188, 110, 24);
            this.cancelButton.Size = new System.Drawing.Size(80, 27);
            this.cancelButton.TabIndex = 15;
            this.cancelButton.Text = "Cancel";
            this.cancelButton.Click += new System.EventHandler(this.cancelButton_Click);
            // 
            // okButton
            // 
            this.okButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.okButton.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.okButton.Location = new System.Drawing.Point(110, 223);
            this.okButton.Name = "okButton";
            this.okButton.RootElement.ControlBounds = new System.Drawing.Rectangle(110, 188, 110, 24);
            this.okButton.Size = new System.Drawing.Size(80, 27);
            this.okButton.TabIndex = 14;
            this.okButton.Text = "OK";
            this.okButton.Click += new System.EventHandler(this.okButton_Click);
            // 
            // helpButton
            // 
            this.helpButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.helpButton.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.helpButton.Location = new System.Drawing.Point(286, 223);
            this.helpButton.Name = "helpButton";
            this.helpButton.RootElement.ControlBounds = new System.Drawing.Rectangle(286, 188, 110, 24);
            this.helpButton.Size = new System.Drawing.Size(80, 27);
            this.helpButton.TabIndex = 16;
            this.helpButton.Text = "Help";
            this.helpButton.Click += new System.EventHandler(this.helpButton_Click);
            // 
            // FrmLoadSet
            // 
            this.AcceptButton = this.okButton;
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 15);
            this.CancelButton = this.cancelButton;
            this.ClientSize = new System.Drawing.Size(380, 264);
            this.Controls.Add(this.cancelButton);
            this.Controls.Add(this.okButton);
            this.Controls.Add(this.helpButton);
            this.Controls.Add(this.chkIndividual);
            this.Controls.Add(this.lblC);
            this.Controls.Add(this.lblB);
            this.Controls.Add(this.lblA);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.txtScaling);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.cmbLoadUnit);
            this.Controls.Add(this.txtLoadingC);
            this.Controls.Add(this.txtLoadingB);
            this.Controls.Add(this.txtLoadingA);
            this.Controls.Add(this.cmbSeason);
            this.Controls.Add(this.label3);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmLoadSet";
            this.RootElement.ApplyShapeToControl = true;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Load Set Data";
            ((System.ComponentModel.ISupportInitialize)(this.label4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtScaling)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLoadingC)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLoadingB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLoadingA)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblA)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblC)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkIndividual)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cancelButton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.okButton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.helpButton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
        #region Methods

        /// <summary>
        /// Validates each text box against its descriptor property and returns false at the first
        /// failure, before any field of the load set is changed.
        /// </summary>
        bool SaveData() {
            ObjectDescriptor objProp = mManager.System.Descriptor.GetDescriptor(mLoadSet);
            if (!mManager.Validate(this, txtScaling, objProp.GetProperty("Scaling")))
                return false;
            if (!mManager.Validate(this, txtLoadingA, objProp.GetProperty("LoadingA")))
                return false;
            if (!mManager.Validate(this, txtLoadingB, objProp.GetProperty("LoadingB")))
                return false;
            if (!mManager.Validate(this, txtLoadingC, objProp.GetProperty("LoadingC")))
                return false;
            mLoadSet.Season = cmbSeason.SelectedValue as Season;
            mLoadSet.LoadUnit = (LoadUnit)cmbLoadUnit.SelectedItem.Value;
            mLoadSet.Scaling = Extract.FloatValue(txtScaling.Text);
            // Must come before the loadings are read. If the form is in combined mode, this fires
            // the handler, which spreads the total in A over the active phases. For example, 30
            // over three phases gives 10, 10 and 10.
            chkIndividual.Checked = true;
            float factor = mMicroGen ? -1 : 1;
            mLoadSet.LoadingA = factor * Extract.FloatValue(txtLoadingA.Text);
            mLoadSet.LoadingB = factor * Extract.FloatValue(txtLoadingB.Text);
            mLoadSet.LoadingC = factor * Extract.FloatValue(txtLoadingC.Text);
            return true;
        }
        /// <summary>
        /// In combined mode only box A shows, with its label cleared. Otherwise all three boxes
        /// show, and each is enabled from mPhasing rather than mActivePhases.
        /// </summary>
        void ShowTextBoxes() {
            if (mMultiPhase && !chkIndividual.Checked) {
                txtLoadingA.Enabled = true;
                txtLoadingB.Visible = false;
                txtLoadingC.Visible = false;
                lblA.Text = "";
                lblB.Visible = false;
                lblC.Visible = false;
            } else {
                txtLoadingB.Visible = true;
                txtLoadingC.Visible = true;
                lblB.Visible = true;
                lblC.Visible = true;
                if (mPhaseToPhase) {
                    // In phase-to-phase mode each box stands for a pair of phases and is enabled
                    // only when both phases of the pair are present.
                    txtLoadingA.Enabled = mPhasing[0] && mPhasing[1];
                    txtLoadingB.Enabled = mPhasing[1] && mPhasing[2];
                    txtLoadingC.Enabled = mPhasing[0] && mPhasing[2];
                    lblA.Text = string.Format("{0}{1}", mManager.PhaseA, mManager.PhaseB);
                    lblB.Text = string.Format("{0}{1}", mManager.PhaseB, mManager.PhaseC);
                    lblC.Text = string.Format("{0}{1}", mManager.PhaseC, mManager.PhaseA);
                } else {
                    txtLoadingA.Enabled = mPhasing[0];
                    txtLoadingB.Enabled = mPhasing[1];
                    txtLoadingC.Enabled = mPhasing[2];
                    lblA.Text = mManager.PhaseA;
                    lblB.Text = mManager.PhaseB;
                    lblC.Text = mManager.PhaseC;
                }
            }
        }
        /// <summary>
        /// Returns false if any two active phases have different parsed loadings, and otherwise
        /// returns true only when more than one phase is active. For example, A=5 and B=5 gives
        /// true, but A=5 and B=6 gives false.
        /// </summary>
        bool CanCombine() {
            if (mActivePhases[0] && mActivePhases[1] && !(Extract.FloatValue(txtLoadingA.Text) == Extract.FloatValue(txtLoadingB.Text)))
                return false;
            if (mActivePhases[1] && mActivePhases[2] && !(Extract.FloatValue(txtLoadingB.Text) == Extract.FloatValue(txtLoadingC.Text)))
                return false;
            if (mActivePhases[0] && mActivePhases[2] && !(Extract.FloatValue(txtLoadingA.Text) == Extract.FloatValue(txtLoadingC.Text)))
                return false;
            return mMultiPhase;
        }
        void EnableCheckbox() {
            // Unchecked, which is combined mode, can always switch to split. Checked can switch to
            // combined only while the active loadings are equal.
            chkIndividual.Enabled = !chkIndividual.Checked || (mMultiPhase && CanCombine());
        }
        #endregion
        #region Event Handlers
        /// <summary>
        /// Reacts to the checkbox and also runs directly from the constructor. Each Text assignment
        /// below raises TextChanged, which calls EnableCheckbox again partway through.
        /// </summary>
        private void chkIndividual_CheckedChanged(object sender, System.EventArgs e) {
            ShowTextBoxes();
            float a = Extract.FloatValue(txtLoadingA.Text);
            float b = Extract.FloatValue(txtLoadingB.Text);
            float c = Extract.FloatValue(txtLoadingC.Text);
            if (chkIndividual.Checked) {
                // Splits only when B and C are both zero, so loadings the user has already entered
                // per phase are kept.
                if (b != 0 || c != 0)
                    return;
                // The total is divided evenly among the active phases, and inactive boxes get 0.
                // For example, A=9 with phases A and C active gives 4.5, 0 and 4.5.
                string val = ((float)(a / mActivePhases.NumPhases())).ToString();
                txtLoadingA.Text = mActivePhases[0] ? val : "0";
                txtLoadingB.Text = mActivePhases[1] ? val : "0";
                txtLoadingC.Text = mActivePhases[2] ? val : "0";
            } else {
                float sum = a + b + c;
                // Snaps float error from the split back to a whole number. For example, 3.333
                // three times gives 9.999, which is within 0.01 of 10 and becomes 10.
                if (System.Math.Abs(System.Math.Round(sum) - sum) < 0.01)
                    sum = (float)System.Math.Round(sum);
                txtLoadingA.Text = sum.ToString();
                txtLoadingB.Text = "0";
                txtLoadingC.Text = "0";
            }
            EnableCheckbox();
        }
        /// <summary>
        /// Keeps the checkbox's enabled state current as the user edits any loading.
        /// </summary>
        private void txtLoading_TextChanged(object sender, System.EventArgs e) {
            EnableCheckbox();
        }
        private void okButton_Click(object sender, System.EventArgs e) {
            // The dialog stays open when validation fails, so the user can correct the value.
            if (SaveData()) {
                this.Close();
                this.DialogResult = DialogResult.OK;
            }
        }
        private void cancelButton_Click(object sender, System.EventArgs e) {
            this.Close();
            this.DialogResult = DialogResult.Cancel;
        }
        private void helpButton_Click(object sender, System.EventArgs e) {
            // Passes the help page name to the manager, which raises its help event.
            mManager.RaiseHelpClicked(this, "Load_Set_Dialog.htm");
        }
        #endregion
    }
}
