/*
 * Edits one load's per-phase real and reactive power, its phasing and connection, and its
 * voltage-dependence factors, on top of the shared edit form it derives from. After
 * base.OnLoadData runs, OnLoadData works out from the loaded text whether the phase powers are
 * balanced and which preset matches the PV/QV factors, then enables only the boxes for phases
 * present in the current phasing. When the balanced checkbox is ticked, two total boxes replace
 * the per-phase boxes: ToBalanced sums the phases into the totals, and FromBalanced splits the
 * totals evenly across the active phases. OnValidate rejects a second unmetered load on the node,
 * and writes the balanced split back into the per-phase boxes before base validation runs. The
 * mInitializing flag keeps the phasing handler idle while the base load step runs.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using RENVAREN;

using Telerik.WinControls.UI;

namespace RENVAREN.BaseUI {
    class FrmLoadSimple : FrmBaseEdit {
        /// <summary>
        /// True only while base.OnLoadData runs, so that cmbPhasing_SelectedIndexChanged ignores
        /// selection changes made during loading; without it, the loaded phase values would be
        /// summed and re-split.
        /// </summary>
        bool mInitializing;

        private RadLabel label4;
        private RadLabel lblNodeID;
        private RadLabel lblID;
        private RadLabel label2;
        private RadLabel label6;
        private RadLabel label7;
        private RadLabel lblPV;
        private RadLabel lblQV;
        private RadTextBox txtPA;
        private RadTextBox txtPB;
        private RadTextBox txtPC;
        private RadTextBox txtQC;
        private RadTextBox txtQB;
        private RadTextBox txtQA;
        private RadTextBox txtPVC;
        private RadTextBox txtPVB;
        private RadTextBox txtPVA;
        private RadTextBox txtQVC;
        private RadTextBox txtQVB;
        private RadTextBox txtQVA;
        private RadGroupBox grpPower;
        private RadGroupBox grpPVQV;
        private RadCheckBox chkBalanced;
        private RadDropDownList cmbLoadType;
        private RadGroupBox grpBool;
        private RadioBool boolPhase;
        private RadDropDownList cmbPhasing;
        private RadLabel lblPhasing;
        private RadLabel lblPowerC;
        private RadLabel lblPowerB;
        private RadLabel lblPowerA;
        private RadLabel lblVC;
        private RadLabel lblVB;
        private RadLabel lblVA;
        private RadTextBox txtQBal;
        private RadTextBox txtPBal;
        private RadLabel lblPVQVDescription;
        private RadCheckBox chkUnmetered;
        private System.ComponentModel.IContainer components = null;

        public FrmLoadSimple() {
            InitializeComponent();

            mInitializing = false;            
            // Replaces the designer texts "Node ID:" and "SM ID:" with the build's own ID label.
            label4.Text = "Node " + RENVAREN.Util.BuildConstants.IDLabel + ":";
            label2.Text = RENVAREN.Util.BuildConstants.IDLabel + ":";

            // The designer creates these two labels disabled, and they are re-enabled here.
            lblID.Enabled = true;
            label2.Enabled = true;
        }

        protected override void OnLoadData() {
            mInitializing = true;
            base.OnLoadData();
            mInitializing = false;

            lblPowerA.Text = mManager.PhaseA + ":";
            lblPowerB.Text = mManager.PhaseB + ":";
            lblPowerC.Text = mManager.PhaseC + ":";
            lblVA.Text = mManager.PhaseA + ":";
            lblVB.Text = mManager.PhaseB + ":";
            lblVC.Text = mManager.PhaseC + ":";

            bool balanced = true;
            Phasing currPhasing = CurrPhasing();
            // The load counts as balanced only if every pair of active phases has equal P and
            // equal Q, compared with exact float equality. For example, with phases A and B and
            // PA=10, PB=10, QA=2, QB=3, the load is not balanced.
            if(currPhasing[0] && currPhasing[1] && ((RENVAREN.Util.Extract.FloatValue(txtPA.Text) != RENVAREN.Util.Extract.FloatValue(txtPB.Text)) || 
                (RENVAREN.Util.Extract.FloatValue(txtQA.Text) != RENVAREN.Util.Extract.FloatValue(txtQB.Text))))
                balanced = false;
            if (currPhasing[0] && currPhasing[2] && ((RENVAREN.Util.Extract.FloatValue(txtPA.Text) != RENVAREN.Util.Extract.FloatValue(txtPC.Text)) ||
                (RENVAREN.Util.Extract.FloatValue(txtQA.Text) != RENVAREN.Util.Extract.FloatValue(txtQC.Text))))
                balanced = false;
            if (currPhasing[1] && currPhasing[2] && ((RENVAREN.Util.Extract.FloatValue(txtPB.Text) != RENVAREN.Util.Extract.FloatValue(txtPC.Text)) ||
                (RENVAREN.Util.Extract.FloatValue(txtQB.Text) != RENVAREN.Util.Extract.FloatValue(txtQC.Text))))
                balanced = false;
            // A single-phase load never starts checked, because NumPhases must exceed 1. Checking
            // the box fires the ToggleStateChanged handler wired in InitializeComponent, which
            // hides the per-phase boxes and fills the totals.
            if (balanced && (currPhasing.NumPhases() > 1))
                chkBalanced.Checked = true;

            if (mIsNew) {
                // A new load defaults to index 2, Constant Impedance; that index's change handler
                // writes "2" into all six factor boxes.
                cmbLoadType.SelectedIndex = 2;
            }
            else {
                // For an existing load, a preset is selected only when all six factors are equal
                // and are 0, 1 or 2. For example, six 1s select Constant Current, while PV 1 with
                // QV 2 leaves the selection unchanged here.
                float[] voltageData = new float[6];
                voltageData[0] = RENVAREN.Util.Extract.FloatValue(txtPVA.Text);
                voltageData[1] = RENVAREN.Util.Extract.FloatValue(txtPVB.Text);
                voltageData[2] = RENVAREN.Util.Extract.FloatValue(txtPVC.Text);
                voltageData[3] = RENVAREN.Util.Extract.FloatValue(txtQVA.Text);
                voltageData[4] = RENVAREN.Util.Extract.FloatValue(txtQVB.Text);
                voltageData[5] = RENVAREN.Util.Extract.FloatValue(txtQVC.Text);

                if ((voltageData[0] == voltageData[1]) && (voltageData[0] == voltageData[2]) && 
                    (voltageData[0] == voltageData[3]) && (voltageData[0] == voltageData[4]) &&
                    (voltageData[0] == voltageData[5])) {
                    if (voltageData[0] == 0) cmbLoadType.SelectedIndex = 0;
                    if (voltageData[0] == 1) cmbLoadType.SelectedIndex = 1;
                    if (voltageData[0] == 2) cmbLoadType.SelectedIndex = 2;
                }
            }

            // On a read-only transmission system, the phasing list, connection, unmetered flag and
            // both value groups are all locked.
            if(mManager != null) {
                if (((PowerSystem)mManager.System).SystemType == RENVAREN.SystemType.Transmission && mManager.ReadOnly) {
                    cmbPhasing.Enabled = false;
                    grpBool.Enabled = false;
                    chkUnmetered.Enabled = false;
                    grpPower.Enabled = false;
                    grpPVQV.Enabled = false;
                }
            }
            EnablePhaseControls();
        }

        /// <summary>
        /// Stored IsUnmetered flags are counted, not the checkbox. This load itself is not counted,
        /// so no other load on the node may already be unmetered.
        /// </summary>
        protected override bool OnValidate() {
            // The count runs only when the unmetered box is ticked. Whether the load is new or
            // existing, any other unmetered load on the node blocks the save.
            Load load = mObject as Load;
            int nunmetered = 0;
            if (chkUnmetered.Checked) {               
                // Only elements whose SubType equals ElementType.Load are cast. ReferenceEquals
                // skips the load being edited, so re-saving an already unmetered load still
                // passes.
                foreach (Element el in load.ParentNode.Elements) {
                    if (el.SubType == (int)ElementType.Load) 
                    { 
                        Load tempload = el as Load;
                        if (tempload.IsUnmetered && !ReferenceEquals(tempload, load)) 
                        { 
                            nunmetered++; 
                        }
                    }
                }
                if (!mIsNew && nunmetered > 0)
                {
                    MessageBox.Show("Only one unmetered load can be attached.");
                    return false;
                }
                if (mIsNew && nunmetered > 0)
                {
                    MessageBox.Show("Only one unmetered load can be attached.");
                    return false;
                }
            }
            
            // This step runs before base.OnValidate, so that the per-phase boxes hold the even
            // split of the totals when base validation runs.
            if (chkBalanced.Checked) FromBalanced();
            return base.OnValidate();
        }

        /// <summary>
        /// Builds a Phasing from the value selected in cmbPhasing. Its indexer [0], [1] and [2]
        /// reports whether phases A, B and C are present.
        /// </summary>
        Phasing CurrPhasing() {
            return new RENVAREN.Phasing((RENVAREN.PhaseType)cmbPhasing.SelectedValue);
        }

        /// <summary>
        /// Sums all three boxes whatever the phasing, so text left in a disabled phase box still
        /// counts. For example, P of 3, 3 and 4 gives a total of 10.
        /// </summary>
        private void ToBalanced() {
            float powera = RENVAREN.Util.Extract.FloatValue(txtPA.Text);
            float powerb = RENVAREN.Util.Extract.FloatValue(txtPB.Text);
            float powerc = RENVAREN.Util.Extract.FloatValue(txtPC.Text);
            float powertot = powera + powerb + powerc;

            float qa = RENVAREN.Util.Extract.FloatValue(txtQA.Text);
            float qb = RENVAREN.Util.Extract.FloatValue(txtQB.Text);
            float qc = RENVAREN.Util.Extract.FloatValue(txtQC.Text);
            float qtot = qa + qb + qc;

            txtPBal.Text = powertot.ToString();
            txtQBal.Text = qtot.ToString();
        }

        /// <summary>
        /// Clears all six boxes, then gives each active phase an equal share of each total. For
        /// example, P=9 with phases A and C gives A=4.5, B=0 and C=4.5, and inactive phases stay
        /// "0".
        /// </summary>
        private void FromBalanced() {
            txtPA.Text = "0";
            txtPB.Text = "0";
            txtPC.Text = "0";
            txtQA.Text = "0";
            txtQB.Text = "0";
            txtQC.Text = "0";

            Phasing currPhasing = CurrPhasing();
            float numphases = currPhasing.NumPhases();

            float powertot = RENVAREN.Util.Extract.FloatValue(txtPBal.Text);
            float qtot = RENVAREN.Util.Extract.FloatValue(txtQBal.Text);


            if (currPhasing[0]) { 
                txtPA.Text = (powertot / numphases).ToString(); 
                txtQA.Text = (qtot / numphases).ToString();
            }
            if (currPhasing[1]) { 
                txtPB.Text = (powertot / numphases).ToString(); 
                txtQB.Text = (qtot / numphases).ToString();
            }
            if (currPhasing[2]) { 
                txtPC.Text = (powertot / numphases).ToString();
                txtQC.Text = (qtot / numphases).ToString();
            }
        }

        /// <summary>
        /// Unchecking the box re-splits the totals evenly, so unequal per-phase values entered
        /// before checking do not come back.
        /// </summary>
        private void chkBalanced_CheckedChanged(object sender, EventArgs e) {
            txtPA.Visible = !chkBalanced.Checked;
            txtPB.Visible = !chkBalanced.Checked;
            txtPC.Visible = !chkBalanced.Checked;
            txtQA.Visible = !chkBalanced.Checked;
            txtQB.Visible = !chkBalanced.Checked;
            txtQC.Visible = !chkBalanced.Checked;
            lblPowerA.Visible = !chkBalanced.Checked;
            lblPowerB.Visible = !chkBalanced.Checked;
            lblPowerC.Visible = !chkBalanced.Checked;

            txtPBal.Visible = chkBalanced.Checked;
            txtQBal.Visible = chkBalanced.Checked;

            if (chkBalanced.Checked) ToBalanced();
            else FromBalanced();
        }

        /// <summary>
        /// Index 3 is Custom and shows the six factor boxes. For indices 0 to 2, that number is
        /// written into every factor box; it matches the power of voltage named in each
        /// description: 0 for constant, 1 for proportional, 2 for square.
        /// </summary>
        private void cmbLoadType_SelectedIndexChanged(object sender, EventArgs e) {
            bool customPVQV = (cmbLoadType.SelectedIndex == 3); //custom index
            txtPVA.Visible = customPVQV;
            txtPVB.Visible = customPVQV;
            txtPVC.Visible = customPVQV;
            txtQVA.Visible = customPVQV;
            txtQVB.Visible = customPVQV;
            txtQVC.Visible = customPVQV;
            lblVA.Visible = customPVQV;
            lblVB.Visible = customPVQV;
            lblVC.Visible = customPVQV;
            lblPV.Visible = customPVQV;
            lblQV.Visible = customPVQV;
            lblPVQVDescription.Visible = !customPVQV;

            if (!customPVQV) {
                txtPVA.Text = cmbLoadType.SelectedIndex.ToString();
                txtPVB.Text = cmbLoadType.SelectedIndex.ToString();
                txtPVC.Text = cmbLoadType.SelectedIndex.ToString();
                txtQVA.Text = cmbLoadType.SelectedIndex.ToString();
                txtQVB.Text = cmbLoadType.SelectedIndex.ToString();
                txtQVC.Text = cmbLoadType.SelectedIndex.ToString();

                if (cmbLoadType.SelectedIndex == 0)
                    lblPVQVDescription.Text = "The power drawn by a constant power load does not vary with voltage"; //(P,Q)
                if (cmbLoadType.SelectedIndex == 1)
                    lblPVQVDescription.Text = "The power drawn by a constant current load varies proportionally with voltage"; //(I,I)
                if (cmbLoadType.SelectedIndex == 2)
                    lblPVQVDescription.Text = "The power drawn by a constant impedance load varies with the square of the voltage"; //(Z,Z)
            }
        }

        /// <summary>
        /// When the load is unbalanced, the phases are summed and then re-split over the new
        /// phasing; for example, A=6, B=0, C=0 switched to three phases gives 2 on each. When
        /// balanced, the totals are already held and get split on validation.
        /// </summary>
        private void cmbPhasing_SelectedIndexChanged(object sender, EventArgs e) {
            if (mInitializing) return;
            if (!chkBalanced.Checked) {
                ToBalanced();
                FromBalanced();
            }
            EnablePhaseControls();
        }

        /// <summary>
        /// Each phase's P, Q, PV and QV boxes are enabled only if that phase is present. Disabled
        /// boxes keep their text, which ToBalanced still adds into the totals.
        /// </summary>
        private void EnablePhaseControls() {
            Phasing currPhasing = CurrPhasing();
            txtPA.Enabled = currPhasing[0];
            txtQA.Enabled = currPhasing[0];
            txtPVA.Enabled = currPhasing[0];
            txtQVA.Enabled = currPhasing[0];
            txtPB.Enabled = currPhasing[1];
            txtQB.Enabled = currPhasing[1];
            txtPVB.Enabled = currPhasing[1];
            txtQVB.Enabled = currPhasing[1];
            txtPC.Enabled = currPhasing[2];
            txtQC.Enabled = currPhasing[2];
            txtPVC.Enabled = currPhasing[2];
            txtQVC.Enabled = currPhasing[2];
        }

        /// <summary>
        /// Disposes the designer container when it exists, then lets the base form release its own
        /// resources.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The order in which cmbLoadType's items are added fixes the indices 0 to 3 that
        /// OnLoadData and the load type handler compare against. This method also wires the
        /// checkbox and the two list-change handlers.
        /// </summary>
        private void InitializeComponent() {
            Telerik.WinControls.UI.RadListDataItem radListDataItem1 = new Telerik.WinControls.UI.RadListDataItem();
            Telerik.WinControls.UI.RadListDataItem radListDataItem2 = new Telerik.WinControls.UI.RadListDataItem();
            Telerik.WinControls.UI.RadListDataItem radListDataItem3 = new Telerik.WinControls.UI.RadListDataItem();
            Telerik.WinControls.UI.RadListDataItem radListDataItem4 = new Telerik.WinControls.UI.RadListDataItem();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmLoadSimple));
            this.label4 = new Telerik.WinControls.UI.RadLabel();
            this.lblNodeID = new Telerik.WinControls.UI.RadLabel();
            this.lblID = new Telerik.WinControls.UI.RadLabel();
            this.label2 = new Telerik.WinControls.UI.RadLabel();
            this.label6 = new Telerik.WinControls.UI.RadLabel();
            this.label7 = new Telerik.WinControls.UI.RadLabel();
            this.lblPV = new Telerik.WinControls.UI.RadLabel();
            this.lblQV = new Telerik.WinControls.UI.RadLabel();
            this.txtPA = new Telerik.WinControls.UI.RadTextBox();
            this.txtPB = new Telerik.WinControls.UI.RadTextBox();
            this.txtPC = new Telerik.WinControls.UI.RadTextBox();
            this.txtQC = new Telerik.WinControls.UI.RadTextBox();
            this.txtQB = new Telerik.WinControls.UI.RadTextBox();
            this.txtQA = new Telerik.WinControls.UI.RadTextBox();
            this.txtPVC = new Telerik.WinControls.UI.RadTextBox();
            this.txtPVB = new Telerik.WinControls.UI.RadTextBox();
            this.txtPVA = new Telerik.WinControls.UI.RadTextBox();
            this.txtQVC = new Telerik.WinControls.UI.RadTextBox();
            this.txtQVB = new Telerik.WinControls.UI.RadTextBox();
            this.txtQVA = new Telerik.WinControls.UI.RadTextBox();
            this.grpPower = new Telerik.WinControls.UI.RadGroupBox();
            this.txtQBal = new Telerik.WinControls.UI.RadTextBox();
            this.txtPBal = new Telerik.WinControls.UI.RadTextBox();
            this.lblPowerC = new Telerik.WinControls.UI.RadLabel();
            this.lblPowerB = new Telerik.WinControls.UI.RadLabel();
            this.lblPowerA = new Telerik.WinControls.UI.RadLabel();
            this.chkBalanced = new Telerik.WinControls.UI.RadCheckBox();
            this.grpPVQV = new Telerik.WinControls.UI.RadGroupBox();
            this.lblVC = new Telerik.WinControls.UI.RadLabel();
            this.lblVB = new Telerik.WinControls.UI.RadLabel();
            this.lblVA = new Telerik.WinControls.UI.RadLabel();
            this.cmbLoadType = new Telerik.WinControls.UI.RadDropDownList();
            this.lblPVQVDescription = new Telerik.WinControls.UI.RadLabel();
            this.grpBool = new Telerik.WinControls.UI.RadGroupBox();
            this.boolPhase = new RadioBool();
            this.cmbPhasing = new Telerik.WinControls.UI.RadDropDownList();
            this.lblPhasing = new Telerik.WinControls.UI.RadLabel();
            this.chkUnmetered = new Telerik.WinControls.UI.RadCheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.label4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblNodeID)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblID)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblPV)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblQV)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPA)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPC)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtQC)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtQB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtQA)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPVC)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPVB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPVA)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtQVC)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtQVB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtQVA)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpPower)).BeginInit();
            this.grpPower.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtQBal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPBal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblPowerC)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblPowerB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblPowerA)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkBalanced)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpPVQV)).BeginInit();
            this.grpPVQV.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lblVC)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblVB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblVA)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbLoadType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblPVQVDescription)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpBool)).BeginInit();
            this.grpBool.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cmbPhasing)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblPhasing)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkUnmetered)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(101, 11);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(50, 18);
            this.label4.TabIndex = 7;
            this.label4.Text = "Node ID:";
            this.label4.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblNodeID
            // 
            this.lblNodeID.Location = new System.Drawing.Point(177, 11);
            this.lblNodeID.Name = "lblNodeID";
            this.lblNodeID.Size = new System.Drawing.Size(11, 18);
            this.lblNodeID.TabIndex = 8;
            this.lblNodeID.Tag = "ParentNode";
            this.lblNodeID.Text = "x";
            // 
            // lblID
            // 
            this.lblID.Enabled = false;
            this.lblID.Location = new System.Drawing.Point(50, 11);
            this.lblID.Name = "lblID";
            this.lblID.Size = new System.Drawing.Size(11, 18);
            this.lblID.TabIndex = 6;
            this.lblID.Tag = "ID";
            this.lblID.Text = "x";
            this.lblID.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label2
            // 
            this.label2.Enabled = false;
            this.label2.Location = new System.Drawing.Point(9, 11);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(39, 18);
            this.label2.TabIndex = 5;
            this.label2.Text = "SM ID:";
            this.label2.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label6
            // 
            this.label6.Location = new System.Drawing.Point(61, 55);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(22, 18);
            this.label6.TabIndex = 12;
            this.label6.Text = "kW";
            // 
            // label7
            // 
            this.label7.Location = new System.Drawing.Point(135, 55);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(30, 18);
            this.label7.TabIndex = 13;
            this.label7.Text = "kVAr";
            // 
            // lblPV
            // 
            this.lblPV.Location = new System.Drawing.Point(40, 55);
            this.lblPV.Name = "lblPV";
            this.lblPV.Size = new System.Drawing.Size(51, 18);
            this.lblPV.TabIndex = 14;
            this.lblPV.Text = "PV (Real)";
            // 
            // lblQV
            // 
            this.lblQV.Location = new System.Drawing.Point(113, 55);
            this.lblQV.Name = "lblQV";
            this.lblQV.Size = new System.Drawing.Size(73, 18);
            this.lblQV.TabIndex = 15;
            this.lblQV.Text = "QV (Reactive)";
            // 
            // txtPA
            // 
            this.txtPA.Location = new System.Drawing.Point(34, 75);
            this.txtPA.Name = "txtPA";
            this.txtPA.Size = new System.Drawing.Size(74, 20);
            this.txtPA.TabIndex = 16;
            this.txtPA.TabStop = false;
            this.txtPA.Tag = "LoadingPA";
            // 
            // txtPB
            // 
            this.txtPB.Location = new System.Drawing.Point(34, 101);
            this.txtPB.Name = "txtPB";
            this.txtPB.Size = new System.Drawing.Size(74, 20);
            this.txtPB.TabIndex = 17;
            this.txtPB.TabStop = false;
            this.txtPB.Tag = "LoadingPB";
            // 
            // txtPC
            // 
            this.txtPC.Location = new System.Drawing.Point(34, 127);
            this.txtPC.Name = "txtPC";
            this.txtPC.Size = new System.Drawing.Size(74, 20);
            this.txtPC.TabIndex = 18;
            this.txtPC.TabStop = false;
            this.txtPC.Tag = "LoadingPC";
            // 
            // txtQC
            // 
            this.txtQC.Location = new System.Drawing.Point(114, 127);
            this.txtQC.Name = "txtQC";
            this.txtQC.Size = new System.Drawing.Size(74, 20);
            this.txtQC.TabIndex = 21;
            this.txtQC.TabStop = false;
            this.txtQC.Tag = "LoadingQC";
            // 
            // txtQB
            // 
            this.txtQB.Location = new System.Drawing.Point(114, 101);
            this.txtQB.Name = "txtQB";
            this.txtQB.Size = new System.Drawing.Size(74, 20);
            this.txtQB.TabIndex = 20;
            this.txtQB.TabStop = false;
            this.txtQB.Tag = "LoadingQB";
            // 
            // txtQA
            // 
            this.txtQA.Location = new System.Drawing.Point(114, 75);
            this.txtQA.Name = "txtQA";
            this.txtQA.Size = new System.Drawing.Size(74, 20);
            this.txtQA.TabIndex = 19;
            this.txtQA.TabStop = false;
            this.txtQA.Tag = "LoadingQA";
            // 
            // txtPVC
            // 
            this.txtPVC.Location = new System.Drawing.Point(31, 127);
            this.txtPVC.Name = "txtPVC";
            this.txtPVC.Size = new System.Drawing.Size(74, 20);
            this.txtPVC.TabIndex = 24;
            this.txtPVC.TabStop = false;
            this.txtPVC.Tag = "PVC";
            // 
            // txtPVB
            // 
            this.txtPVB.Location = new System.Drawing.Point(31, 101);
            this.txtPVB.Name = "txtPVB";
            this.txtPVB.Size = new System.Drawing.Size(74, 20);
            this.txtPVB.TabIndex = 23;
            this.txtPVB.TabStop = false;
            this.txtPVB.Tag = "PVB";
            // 
            // txtPVA
            // 
            this.txtPVA.Location = new System.Drawing.Point(31, 75);
            this.txtPVA.Name = "txtPVA";
            this.txtPVA.Size = new System.Drawing.Size(74, 20);
            this.txtPVA.TabIndex = 22;
            this.txtPVA.TabStop = false;
            this.txtPVA.Tag = "PVA";
            // 
            // txtQVC
            // 
            this.txtQVC.Location = new System.Drawing.Point(111, 127);
            this.txtQVC.Name = "txtQVC";
            this.txtQVC.Size = new System.Drawing.Size(74, 20);
            this.txtQVC.TabIndex = 27;
            this.txtQVC.TabStop = false;
            this.txtQVC.Tag = "QVC";
            // 
            // txtQVB
            // 
            this.txtQVB.Location = new System.Drawing.Point(111, 101);
            this.txtQVB.Name = "txtQVB";
            this.txtQVB.Size = new System.Drawing.Size(74, 20);
            this.txtQVB.TabIndex = 26;
            this.txtQVB.TabStop = false;
            this.txtQVB.Tag = "QVB";
            // 
            // txtQVA
            // 
            this.txtQVA.Location = new System.Drawing.Point(111, 75);
            this.txtQVA.Name = "txtQVA";
            this.txtQVA.Size = new System.Drawing.Size(74, 20);
            this.txtQVA.TabIndex = 25;
            this.txtQVA.TabStop = false;
            this.txtQVA.Tag = "QVA";
            // 
            // grpPower
            // 
            this.grpPower.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this.grpPower.Controls.Add(this.txtQBal);
            this.grpPower.Controls.Add(this.txtPBal);
            this.grpPower.Controls.Add(this.lblPowerC);
            this.grpPower.Controls.Add(this.lblPowerB);
            this.grpPower.Controls.Add(this.lblPowerA);
            this.grpPower.Controls.Add(this.chkBalanced);
            this.grpPower.Controls.Add(this.txtPA);
            this.grpPower.Controls.Add(this.label6);
            this.grpPower.Controls.Add(this.label7);
            this.grpPower.Controls.Add(this.txtPB);
            this.grpPower.Controls.Add(this.txtPC);
            this.grpPower.Controls.Add(this.txtQA);
            this.grpPower.Controls.Add(this.txtQB);
            this.grpPower.Controls.Add(this.txtQC);
            this.grpPower.HeaderText = "Power";
            this.grpPower.Location = new System.Drawing.Point(156, 52);
            this.grpPower.Name = "grpPower";
            this.grpPower.RootElement.Padding = new System.Windows.Forms.Padding(2, 18, 2, 2);
            this.grpPower.Size = new System.Drawing.Size(199, 161);
            this.grpPower.TabIndex = 28;
            this.grpPower.TabStop = false;
            this.grpPower.Text = "Power";
            // 
            // txtQBal
            // 
            this.txtQBal.Location = new System.Drawing.Point(114, 82);
            this.txtQBal.Name = "txtQBal";
            this.txtQBal.Size = new System.Drawing.Size(74, 20);
            this.txtQBal.TabIndex = 27;
            this.txtQBal.TabStop = false;
            this.txtQBal.Tag = "QA";
            this.txtQBal.Visible = false;
            // 
            // txtPBal
            // 
            this.txtPBal.Location = new System.Drawing.Point(34, 82);
            this.txtPBal.Name = "txtPBal";
            this.txtPBal.Size = new System.Drawing.Size(74, 20);
            this.txtPBal.TabIndex = 26;
            this.txtPBal.TabStop = false;
            this.txtPBal.Tag = "PA";
            this.txtPBal.Visible = false;
            // 
            // lblPowerC
            // 
            this.lblPowerC.Location = new System.Drawing.Point(15, 130);
            this.lblPowerC.Name = "lblPowerC";
            this.lblPowerC.Size = new System.Drawing.Size(16, 18);
            this.lblPowerC.TabIndex = 25;
            this.lblPowerC.Text = "C:";
            // 
            // lblPowerB
            // 
            this.lblPowerB.Location = new System.Drawing.Point(15, 104);
            this.lblPowerB.Name = "lblPowerB";
            this.lblPowerB.Size = new System.Drawing.Size(15, 18);
            this.lblPowerB.TabIndex = 24;
            this.lblPowerB.Text = "B:";
            // 
            // lblPowerA
            // 
            this.lblPowerA.Location = new System.Drawing.Point(15, 78);
            this.lblPowerA.Name = "lblPowerA";
            this.lblPowerA.Size = new System.Drawing.Size(16, 18);
            this.lblPowerA.TabIndex = 23;
            this.lblPowerA.Text = "A:";
            // 
            // chkBalanced
            // 
            this.chkBalanced.Location = new System.Drawing.Point(10, 22);
            this.chkBalanced.Name = "chkBalanced";
            this.chkBalanced.Size = new System.Drawing.Size(93, 18);
            this.chkBalanced.TabIndex = 22;
            this.chkBalanced.Text = "Balanced Load";
            this.chkBalanced.ToggleStateChanged += new Telerik.WinControls.UI.StateChangedEventHandler(this.chkBalanced_CheckedChanged);
            // 
            // grpPVQV
            // 
            this.grpPVQV.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this.grpPVQV.Controls.Add(this.lblVC);
            this.grpPVQV.Controls.Add(this.lblVB);
            this.grpPVQV.Controls.Add(this.lblVA);
            this.grpPVQV.Controls.Add(this.cmbLoadType);
            this.grpPVQV.Controls.Add(this.txtPVB);
            this.grpPVQV.Controls.Add(this.lblPV);
            this.grpPVQV.Controls.Add(this.txtQVC);
            this.grpPVQV.Controls.Add(this.lblQV);
            this.grpPVQV.Controls.Add(this.txtQVB);
            this.grpPVQV.Controls.Add(this.txtPVA);
            this.grpPVQV.Controls.Add(this.txtQVA);
            this.grpPVQV.Controls.Add(this.txtPVC);
            this.grpPVQV.Controls.Add(this.lblPVQVDescription);
            this.grpPVQV.HeaderText = "Voltage - Power";
            this.grpPVQV.Location = new System.Drawing.Point(374, 52);
            this.grpPVQV.Name = "grpPVQV";
            this.grpPVQV.RootElement.Padding = new System.Windows.Forms.Padding(2, 18, 2, 2);
            this.grpPVQV.Size = new System.Drawing.Size(200, 161);
            this.grpPVQV.TabIndex = 29;
            this.grpPVQV.TabStop = false;
            this.grpPVQV.Text = "Voltage - Power";
            // 
            // lblVC
            // 
            this.lblVC.Location = new System.Drawing.Point(12, 130);
            this.lblVC.Name = "lblVC";
            this.lblVC.Size = new System.Drawing.Size(16, 18);
            this.lblVC.TabIndex = 31;
            this.lblVC.Text = "C:";
            // 
            // lblVB
            // 
            this.lblVB.Location = new System.Drawing.Point(12, 104);
            this.lblVB.Name = "lblVB";
            this.lblVB.Size = new System.Drawing.Size(15, 18);
            this.lblVB.TabIndex = 30;
            this.lblVB.Text = "B:";
            // 
            // lblVA
            // 
            this.lblVA.Location = new System.Drawing.Point(12, 78);
            this.lblVA.Name = "lblVA";
            this.lblVA.Size = new System.Drawing.Size(16, 18);
            this.lblVA.TabIndex = 29;
            this.lblVA.Text = "A:";
            // 
            // cmbLoadType
            // 
            this.cmbLoadType.DropDownStyle = Telerik.WinControls.RadDropDownStyle.DropDownList;
            radListDataItem1.Text = "Constant Power";
            radListDataItem1.TextWrap = true;
            radListDataItem2.Text = "Constant Current";
            radListDataItem2.TextWrap = true;
            radListDataItem3.Text = "Constant Impedance";
            radListDataItem3.TextWrap = true;
            radListDataItem4.Text = "Custom";
            radListDataItem4.TextWrap = true;
            this.cmbLoadType.Items.Add(radListDataItem1);
            this.cmbLoadType.Items.Add(radListDataItem2);
            this.cmbLoadType.Items.Add(radListDataItem3);
            this.cmbLoadType.Items.Add(radListDataItem4);
            this.cmbLoadType.Location = new System.Drawing.Point(10, 22);
            this.cmbLoadType.Name = "cmbLoadType";
            this.cmbLoadType.Size = new System.Drawing.Size(175, 20);
            this.cmbLoadType.TabIndex = 28;
            this.cmbLoadType.SelectedIndexChanged += new Telerik.WinControls.UI.Data.PositionChangedEventHandler(this.cmbLoadType_SelectedIndexChanged);
            // 
            // lblPVQVDescription
            // 
            this.lblPVQVDescription.AutoSize = false;
            this.lblPVQVDescription.Location = new System.Drawing.Point(9, 48);
            this.lblPVQVDescription.Name = "lblPVQVDescription";
            this.lblPVQVDescription.Size = new System.Drawing.Size(177, 100);
            this.lblPVQVDescription.TabIndex = 32;
            this.lblPVQVDescription.Visible = false;
            // 
            // grpBool
            // 
            this.grpBool.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this.grpBool.Controls.Add(this.boolPhase);
            this.grpBool.HeaderText = "Load Connection";
            this.grpBool.Location = new System.Drawing.Point(16, 89);
            this.grpBool.Name = "grpBool";
            this.grpBool.RootElement.Padding = new System.Windows.Forms.Padding(2, 18, 2, 2);
            this.grpBool.Size = new System.Drawing.Size(120, 72);
            this.grpBool.TabIndex = 32;
            this.grpBool.TabStop = false;
            this.grpBool.Text = "Load Connection";
            // 
            // boolPhase
            // 
            this.boolPhase.Location = new System.Drawing.Point(8, 16);
            this.boolPhase.Name = "boolPhase";
            this.boolPhase.Size = new System.Drawing.Size(104, 48);
            this.boolPhase.TabIndex = 0;
            this.boolPhase.Tag = "IsPhaseToPhase";
            this.boolPhase.TextFalse = "Phase to neutral";
            this.boolPhase.TextTrue = "Phase to phase";
            this.boolPhase.Value = true;
            // 
            // cmbPhasing
            // 
            this.cmbPhasing.DropDownStyle = Telerik.WinControls.RadDropDownStyle.DropDownList;
            this.cmbPhasing.Location = new System.Drawing.Point(64, 52);
            this.cmbPhasing.Name = "cmbPhasing";
            this.cmbPhasing.Size = new System.Drawing.Size(72, 20);
            this.cmbPhasing.TabIndex = 31;
            this.cmbPhasing.Tag = "PhElementValue";
            this.cmbPhasing.SelectedIndexChanged += new Telerik.WinControls.UI.Data.PositionChangedEventHandler(this.cmbPhasing_SelectedIndexChanged);
            // 
            // lblPhasing
            // 
            this.lblPhasing.Location = new System.Drawing.Point(13, 50);
            this.lblPhasing.Name = "lblPhasing";
            this.lblPhasing.Size = new System.Drawing.Size(48, 18);
            this.lblPhasing.TabIndex = 30;
            this.lblPhasing.Tag = "";
            this.lblPhasing.Text = "Phasing:";
            this.lblPhasing.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // chkUnmetered
            // 
            this.chkUnmetered.CheckAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.chkUnmetered.Location = new System.Drawing.Point(12, 178);
            this.chkUnmetered.Name = "chkUnmetered";
            this.chkUnmetered.Size = new System.Drawing.Size(106, 18);
            this.chkUnmetered.TabIndex = 33;
            this.chkUnmetered.Tag = "IsUnmetered";
            this.chkUnmetered.Text = "Unmetered Load:";
            // 
            // FrmLoadSimple
            // 
            this.ClientSize = new System.Drawing.Size(591, 265);
            this.Controls.Add(this.chkUnmetered);
            this.Controls.Add(this.grpBool);
            this.Controls.Add(this.cmbPhasing);
            this.Controls.Add(this.grpPVQV);
            this.Controls.Add(this.lblPhasing);
            this.Controls.Add(this.grpPower);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.lblNodeID);
            this.Controls.Add(this.lblID);
            this.Controls.Add(this.label2);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FrmLoadSimple";
            this.RootElement.ApplyShapeToControl = true;
            this.Text = "Fixed Load Data";
            this.Controls.SetChildIndex(this.label2, 0);
            this.Controls.SetChildIndex(this.lblID, 0);
            this.Controls.SetChildIndex(this.lblNodeID, 0);
            this.Controls.SetChildIndex(this.label4, 0);
            this.Controls.SetChildIndex(this.grpPower, 0);
            this.Controls.SetChildIndex(this.lblPhasing, 0);
            this.Controls.SetChildIndex(this.grpPVQV, 0);
            this.Controls.SetChildIndex(this.cmbPhasing, 0);
            this.Controls.SetChildIndex(this.grpBool, 0);
            this.Controls.SetChildIndex(this.chkUnmetered, 0);
            ((System.ComponentModel.ISupportInitialize)(this.label4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblNodeID)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblID)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblPV)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblQV)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPA)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPC)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtQC)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtQB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtQA)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPVC)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPVB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPVA)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtQVC)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtQVB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtQVA)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpPower)).EndInit();
            this.grpPower.ResumeLayout(false);
            this.grpPower.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtQBal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPBal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblPowerC)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblPowerB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblPowerA)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkBalanced)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpPVQV)).EndInit();
            this.grpPVQV.ResumeLayout(false);
            this.grpPVQV.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lblVC)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblVB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblVA)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbLoadType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblPVQVDescription)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpBool)).EndInit();
            this.grpBool.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.cmbPhasing)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblPhasing)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkUnmetered)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
