/*
 * A modal dialog that edits one measurement set: a node, a unit, and one or two input values for
 * each of three phases. The constructor fills the controls from the caller's set. Changing the
 * unit relabels the value columns and shows the second column only for two-value units. OK parses
 * the text boxes into a scratch MeasureSet and checks every phase there. Only when all three pass
 * are node, unit and values copied into the caller's set, so a rejected entry leaves that set
 * unchanged. The node can be typed, or filled from the current selection or from a find dialog.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using RENVAREN.Analysis;
using RENVAREN.Util;
using RENVAREN.User;

namespace RENVAREN.UI
{
    public partial class FrmEditMeasurementItem : Telerik.WinControls.UI.RadForm
    {
        private Manager mManager;
        private MeasureSet mSet;

        public FrmEditMeasurementItem(Manager manager, MeasureSet ms)
        {
            mManager = manager;
            mSet = ms;
            InitializeComponent();
            lblA.Text = mManager.System.PhaseA.ToUpper();
            lblB.Text = mManager.System.PhaseB.ToUpper();
            lblC.Text = mManager.System.PhaseC.ToUpper();

            // A node ID of zero or less leaves the node box empty.
            if (mSet.NodeID > 0)
                txtNode.Text = (mManager.System.Nodes[mSet.NodeID] as DessNode).Label;
            cmbUnit.Items.Add(new Telerik.WinControls.UI.RadListDataItem("Amps", MeasureUnit.Amps));
            cmbUnit.Items.Add(new Telerik.WinControls.UI.RadListDataItem("kW, kVAr", MeasureUnit.kW_kVAr));
            cmbUnit.Items.Add(new Telerik.WinControls.UI.RadListDataItem("kW, pf", MeasureUnit.kW_PF));
            cmbUnit.Items.Add(new Telerik.WinControls.UI.RadListDataItem("kVA", MeasureUnit.kVA));
            cmbUnit.Items.Add(new Telerik.WinControls.UI.RadListDataItem("kW", MeasureUnit.kW));
            // If no item's value equals the set's unit, nothing is selected here, and the next
            // line falls back to index 0 (Amps).
            foreach (Telerik.WinControls.UI.RadListDataItem item in cmbUnit.Items)
                if ((MeasureUnit)item.Value == mSet.Unit)
                    cmbUnit.SelectedItem = item;
            if (cmbUnit.SelectedItem == null) cmbUnit.SelectedIndex = 0;

            txtA1.Text = mSet[0].InputValue1.ToString();
            txtA2.Text = mSet[0].InputValue2.ToString();
            txtB1.Text = mSet[1].InputValue1.ToString();
            txtB2.Text = mSet[1].InputValue2.ToString();
            txtC1.Text = mSet[2].InputValue1.ToString();
            txtC2.Text = mSet[2].InputValue2.ToString();
            btnSelected.Enabled = mManager.System.SelectedObjects.Count > 0;

        }

        /// <summary>
        /// Both label arrays are indexed by the combo's SelectedIndex, so their order must match
        /// the order of the items added in the constructor. For example, index 2 ("kW, pf") gives
        /// "kW" and "PF" and shows the second column, while index 3 ("kVA") gives "kVA" and an
        /// empty second label and hides it.
        /// </summary>
        private void UpdateControls()
        {
            MeasureUnit unit = (MeasureUnit)cmbUnit.SelectedItem.Value;
            bool second = unit == MeasureUnit.kW_kVAr || unit == MeasureUnit.kW_PF;
            string[] unit1 = { "Amps", "kW", "kW", "kVA", "kW" };
            string[] unit2 = { "", "kVAr", "PF", "", "" };
            lblUnit1.Text = unit1[cmbUnit.SelectedIndex];
            lblUnit2.Text = unit2[cmbUnit.SelectedIndex];
            txtA2.Visible = second;
            txtB2.Visible = second;
            txtC2.Visible = second;
        }

        #region Event handlers

        private void cmbUnit_SelectedIndexChanged(object sender, EventArgs e)
        {
            UpdateControls();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            MeasureSet ms = new MeasureSet();
            int nodeID = Extract.IntegerValue(txtNode.Text);
            // The node must exist in the system before anything else is checked; otherwise focus
            // returns to the node box.
            if (mManager.System.Nodes[nodeID] == null)
            {
                MessageBox.Show(this, "Please choose a valid node ID", "Data Error");
                txtNode.Focus();
                return;
            }
            ms.NodeID = nodeID;
            ms.Unit = (MeasureUnit)cmbUnit.SelectedItem.Value;
                
            // Single-value units use the one-argument overload, so anything left in the hidden
            // second column is ignored.
            if (ms.Unit == MeasureUnit.Amps || ms.Unit == MeasureUnit.kVA || ms.Unit == MeasureUnit.kW)
            {
                ms[0].SetMeasuredPower(Extract.FloatValue(txtA1.Text));
                ms[1].SetMeasuredPower(Extract.FloatValue(txtB1.Text));
                ms[2].SetMeasuredPower(Extract.FloatValue(txtC1.Text));
            }
            else
            {
                ms[0].SetMeasuredPower(Extract.FloatValue(txtA1.Text), Extract.FloatValue(txtA2.Text));
                ms[1].SetMeasuredPower(Extract.FloatValue(txtB1.Text), Extract.FloatValue(txtB2.Text));
                ms[2].SetMeasuredPower(Extract.FloatValue(txtC1.Text), Extract.FloatValue(txtC2.Text));
            }

            // SetMeasuredPower sets each phase's Status, so out-of-range input is found on the
            // scratch set without touching mSet.
            if (ms[0].Status == MeasureStatus.BadInputValue
                || ms[1].Status == MeasureStatus.BadInputValue
                || ms[2].Status == MeasureStatus.BadInputValue)
            {
                MessageBox.Show(this, "One or more values are out of range", "Data Error");
                return;
            }

            mSet.NodeID = ms.NodeID;
            mSet.Unit = ms.Unit;
            // The accepted values are applied again through SetMeasuredPower on the caller's own
            // phase objects, rather than by replacing those objects.
            if (ms.Unit == MeasureUnit.Amps || ms.Unit == MeasureUnit.kVA || ms.Unit == MeasureUnit.kW)
            {
                mSet[0].SetMeasuredPower(ms[0].InputValue1);
                mSet[1].SetMeasuredPower(ms[1].InputValue1);
                mSet[2].SetMeasuredPower(ms[2].InputValue1);
            }
            else
            {
                mSet[0].SetMeasuredPower(ms[0].InputValue1, ms[0].InputValue2);
                mSet[1].SetMeasuredPower(ms[1].InputValue1, ms[1].InputValue2);
                mSet[2].SetMeasuredPower(ms[2].InputValue1, ms[2].InputValue2);
            }

            DialogResult = DialogResult.OK;
            Close();
        }

        private void btnSelected_Click(object sender, EventArgs e)
        {
            ArrayList localIDs = new ArrayList();
            ArrayList labels = new ArrayList();
            // Only selected objects that are nodes are kept. localIDs and labels are filled in
            // step, so an index returned by the list dialog points into labels.
            foreach (DessObject obj in mManager.System.SelectedObjects)
                if (obj is DessNode)
                {
                    localIDs.Add(obj);
                    labels.Add((obj as DessNode).Label);
                }

            if (localIDs.Count == 0)
            {
                MessageBox.Show(this,"You must have one or more nodes selected in order to be able to choose from Selected Nodes", "Choose Node Error");
                return;
            }

            FrmListbox frm = new FrmListbox(localIDs, labels);
            // The node box changes only on OK with a non-negative choice.
            if (frm.ShowDialog(this) == DialogResult.OK)
                if (frm.Choice >= 0)
                    txtNode.Text = labels[frm.Choice] as string;
        }

        private void btnFind_Click(object sender, EventArgs e)
        {
            FrmFindNode frm = new FrmFindNode();
            DessObjectCollection nodes = frm.FindNode(mManager.System, true);
            // Only the first node the search returns is used; if it returns none, the node box
            // keeps its text.
            if (nodes.Count > 0) 
                txtNode.Text = (nodes[0] as DessNode).Label;
        }
        #endregion
        
    }
}
