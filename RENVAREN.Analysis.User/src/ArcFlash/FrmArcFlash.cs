/*
 * Collects arc flash inputs for one or more nodes and turns them into an arc flash report. The
 * usual path is btnGetData_Click, which loads node data from FrmDessData and runs CalcArcFlash on
 * each node: it works out high and low arc currents and finds clearing times from the protection
 * devices traced from the node. ddNodes selects which node the text boxes show; edits are written
 * back into that node's DessNodeArcData when another node is selected or Continue is pressed.
 * Continue runs RunAnalysis, which validates each node against the ranges, builds a DataSet table
 * with one row per accepted node and wraps it in a ReportArcFlash. Changes to voltage, equipment
 * type, gap, working distance, arc location or method rerun the per-node calculation through
 * RecalculateArcData.
 */
#region Using Directives
using System;
using System.Collections.Generic;

using System.Data;
using System.Linq;
using System.Windows.Forms;

using RENVAREN.User;
using RENVAREN.Util;
using RENVAREN.Display;
using RENVAREN.Detailed;

using Telerik.WinControls.UI;
#endregion

namespace RENVAREN.Analysis.User.ArcFlash {
  public partial class FrmArcFlash : RadForm {
    /// <summary>
    /// Stored untyped, so any member used on it is bound only at run time.
    /// </summary>
    public dynamic MainForm; // the main form (FrmMain of the UI part, above this one): IsUserControl, OpenFindAssetWindow
    public BaseReport Report { get; set; }
    internal UserSystem mSystem { get; set; }
    /// <summary>
    /// Per-node inputs and computed arc values; stays empty until node data is loaded, and every
    /// handler tests Count before touching it.
    /// </summary>
    private List<DessNodeArcData> NodeData { get; set; }
    /// <summary>
    /// True when the empirical method is selected.
    /// </summary>
    public Boolean IsEmperical { get { return radEmpirical.IsChecked; } }

    private RadGroupBox grpBasicInfo;
    private RadLabel label1;
    private RadCheckBox chkGrounded;
    private RadLabel label3;
    private RadTextBox txtVoltage;
    private RadLabel label2;
    private RadButton btnGetData;
    private RadTextBox txtMaxClearing;
    private RadTextBox txtMinClearing;
    private RadTextBox txtMaxCurrent;
    private RadTextBox txtMinCurrent;
    private RadGroupBox grpEmpiricalInfo;
    private RadRadioButton radOpen;
    private RadLabel label9;
    private RadLabel label8;
    private RadLabel label10;
    private RadRadioButton radClosed;
    private RadButton btnOK;
    private RadButton btnCancel;
    private RadTextBox txtDistance;
    private RadLabel label11;
    private RadDropDownList cmbEquipType;
    private RadLabel lblRange;
    private RadLabel label6;
    private RadLabel label7;
    /// <summary>
    /// Conductor gap bounds and the factor passed to ArcFlashCalculation as mXFactor; UpdateRange
    /// overwrites all three from its tables for the current voltage and equipment type.
    /// </summary>
    float mMinRange = 13;
    float mMaxRange = 153;
    float mXFactor = 2;
    private RadRadioButton radEmpirical;
    private RadRadioButton radTheoretical;
    private RadLabel label12;
    private RadGroupBox groupBox1;
    private RadLabel label13;
    private ToolTip toolTip;
    private RadDropDownList ddNodes;
    /// <summary>
    /// ID of the node whose values the text boxes show; -1 means none, and the handlers test it
    /// with &gt; 0.
    /// </summary>
    int displayedNodeId = -1;
    private RadLabel label15;
    private RadTextBox txtWorkingDistance;
    private RadLabel label14;

    /// <summary>
    /// Validation errors collected by RunAnalysis for the report; dataErrors holds the errors
    /// returned by FrmDessData.
    /// </summary>
    private List<NodeError> errors = new List<NodeError>();
    private List<NodeError> dataErrors = new List<NodeError>();
    private RadCheckBox chkIgnoreWarnings;
    private RadGroupBox radGroupBox1;
    private RadLabel radLabel4;
    private RadLabel radLabel3;
    private RadLabel radLabel2;
    private RadLabel radLabel1;

    /// <summary>
    /// Set only after RunAnalysis returns a report, so the caller can tell Continue from Cancel or
    /// a failed validation.
    /// </summary>
    public Boolean AnalysisComplete = false;

    public FrmArcFlash(UserSystem system, Form parent) {
      InitializeComponent();

      // NodeData must exist before SelectedIndex is set below: that assignment raises
      // cmbEquipType_SelectedIndexChanged, whose RecalculateArcData reads NodeData.Count.
      NodeData = new List<DessNodeArcData>();

      cmbEquipType.SelectedIndex = 0;

      mSystem = system;
      // Loading node data needs a system, since CalcArcFlash traces through mSystem.
      btnGetData.Enabled = (mSystem != null);
      MainForm = parent;
      SetToolTips();
    }


    /// <summary>
    /// Puts tooltips on the inner text box items of each RadTextBox; the element at Children[0] is
    /// cast to RadTextBoxElement to reach them.
    /// </summary>
    private void SetToolTips() {

      ((RadTextBoxElement)(txtWorkingDistance.RootElement.Children[0])).TextBoxItem.AutoToolTip = true;
      ((RadTextBoxElement)(txtWorkingDistance.RootElement.Children[0])).TextBoxItem.ToolTipText = "The working distance between the body of the worker and the arc location.\nTypical values are:\n\t- 910mm (36\") for 5kV and higher switchgear\n\t- 610mm (24\") for LV switchgear\n\t- 455mm (18\") for LV MCC and panels\n\t- 455mm (18\") for cable work.";

      ((RadTextBoxElement)(txtMaxCurrent.RootElement.Children[0])).TextBoxItem.AutoToolTip = true;
      ((RadTextBoxElement)(txtMaxCurrent.RootElement.Children[0])).TextBoxItem.ToolTipText = "The maximum 3-phase fault value in A at the arc location.";

      ((RadTextBoxElement)(txtMinCurrent.RootElement.Children[0])).TextBoxItem.AutoToolTip = true;
      ((RadTextBoxElement)(txtMinCurrent.RootElement.Children[0])).TextBoxItem.ToolTipText = "The minimum 3-phase fault in A at the arc flash location.\nThis value should be 15% below the minimum theoretical value in order\nto calculate arc flash energy for longer clearing times.";

      ((RadTextBoxElement)(txtMaxClearing.RootElement.Children[0])).TextBoxItem.AutoToolTip = true;
      ((RadTextBoxElement)(txtMaxClearing.RootElement.Children[0])).TextBoxItem.ToolTipText = "The clearing time for maximum fault conditions.\nFor relays this should include both the relay\ncurve response time and the relay opening time.";

      ((RadTextBoxElement)(txtMinClearing.RootElement.Children[0])).TextBoxItem.AutoToolTip = true;
      ((RadTextBoxElement)(txtMinClearing.RootElement.Children[0])).TextBoxItem.ToolTipText = "The clearing time for minimum fault conditions.\nFor relays this should include both the relay\ncurve response time and the relay opening time.";

      ((RadTextBoxElement)(txtDistance.RootElement.Children[0])).TextBoxItem.AutoToolTip = true;
      ((RadTextBoxElement)(txtDistance.RootElement.Children[0])).TextBoxItem.ToolTipText = "The distanced between phase conductors\nfor the arcing equipment.\nTypical values are:\n\t- 15kV switchgear - 152mm\n\t- 5kV switchgear - 104mm\n\t- LV switchgear - 32mm\n\t- LV MCC and panel - 25mm\n\t- Cables - 13mm";

      ((RadTextBoxElement)(txtVoltage.RootElement.Children[0])).TextBoxItem.AutoToolTip = true;
      ((RadTextBoxElement)(txtVoltage.RootElement.Children[0])).TextBoxItem.ToolTipText = "The nominal 3-phase voltage of the equipment where the arc flash would occurr";

    }

    private void btnOK_Click(object sender, EventArgs e) {
      // Writes any edits of the shown node back into NodeData first, so RunAnalysis sees them.
      updatePossibleChangedNode();
      Report = RunAnalysis();
      // A null report means validation stopped the run, and the form stays open so the value can
      // be corrected.
      if (Report != null) {
        AnalysisComplete = true;
        this.Close();
      }
    }


    /// <summary>
    /// Builds the report table. Each node is checked in turn: fault currents, clearing times,
    /// working distance, the MCC voltage limit and then the gap. On the first failure the error is
    /// recorded; with Ignore Warnings checked the node is skipped, otherwise the whole run returns
    /// null.
    /// </summary>
    private BaseReport RunAnalysis() {
      Int32 errCount = 0;
      errors.Clear();

      DataSet data = new DataSet();
      DataTable table = new DataTable("ArcFlash");
      data.Tables.Add(table);
      table.Columns.Add("Node");
      table.Columns.Add("ID", typeof(int));
      table.Columns.Add("Voltage", typeof(int));
      table.Columns.Add("Grounded", typeof(bool));
      table.Columns.Add("WorkingDist", typeof(float));
      table.Columns.Add("IsEmperical");
      table.Columns.Add("EquipmentType");
      table.Columns.Add("ConductorGap");
      table.Columns.Add("ArcLocation");
      table.Columns.Add("MaxFault", typeof(float));
      table.Columns.Add("HighArcCurrent", typeof(float));
      table.Columns.Add("HighEnergy", typeof(float));
      table.Columns.Add("MinFault", typeof(float));
      table.Columns.Add("LowArcCurrent", typeof(float));
      table.Columns.Add("LowEnergy", typeof(float));
      table.Columns.Add("MaxEnergy", typeof(float));
      table.Columns.Add("MaxBoundary", typeof(float));
      table.Columns.Add("MaxPPELevel", typeof(int));

      foreach (var ndat in NodeData) {
        Boolean isOk = true;
        // isOk and errString are declared inside the loop, so each node starts unfailed.
        String errString = "";

        var mVoltage = ndat.Voltage;

        //validation
        Single mMaxFault = radEmpirical.IsChecked ? Validate(ndat.MaxFault, 700, 106000, "fault current", "A", ndat, ref isOk, ref errString) : Validate(ndat.MaxFault, 100, 1000000, "fault current", "A", ndat, ref isOk, ref errString);
        if (!isOk) {
          errCount++;
          errors.Add(new NodeError(ndat, errString));
          if (chkIgnoreWarnings.Checked)
            continue;
          return null;
        }

        // The empirical method uses the clearing times found by CalcArcFlash at arc current; the
        // theoretical method uses the node's own MaxClearing and MinClearing.
        Single mArcClMax = radEmpirical.IsChecked ? Validate(ndat.MaxArcClearing, 0.00001f, 100, "clearing time", "sec", ndat, ref isOk, ref errString) : Validate(ndat.MaxClearing, 0.00001f, 100, "clearing time", "sec", ndat, ref isOk, ref errString);
        if (!isOk) {
          errCount++;
          errors.Add(new NodeError(ndat, errString));
          if (chkIgnoreWarnings.Checked)
            continue;
          return null;
        }

        Single mMinFault = radEmpirical.IsChecked ? Validate(ndat.MinFault, 700, 106000, "fault current", "A", ndat, ref isOk, ref errString) : Validate(ndat.MinFault, 100, 1000000, "fault current", "A", ndat, ref isOk, ref errString);
        if (!isOk) {
          errCount++;
          errors.Add(new NodeError(ndat, errString));
          if (chkIgnoreWarnings.Checked)
            continue;
          return null;
        }

        Single mArcClMin = radEmpirical.IsChecked ? Validate(ndat.MinArcClearing, 0.00001f, 100, "clearing time", "sec", ndat, ref isOk, ref errString) : Validate(ndat.MinClearing, 0.00001f, 100, "clearing time", "sec", ndat, ref isOk, ref errString);
        if (!isOk) {
          errCount++;
          errors.Add(new NodeError(ndat, errString));
          if (chkIgnoreWarnings.Checked)
            continue;
          return null;
        }

        Single mWorkingDist = Validate(txtWorkingDistance, 50, 10000, "working distance", "mm", ref isOk, ref errString);
        if (!isOk) {
          errCount++;
          errors.Add(new NodeError(ndat, errString));
          if (chkIgnoreWarnings.Checked)
            continue;
          return null;
        }

        // Index 2 is "MCCs and Panels". Above 1000 V its UpdateRange table entries are -1, so no
        // gap is validated and no row is added for that node, even with warnings ignored.
        if (mVoltage > 1000 && cmbEquipType.SelectedIndex == 2) {
          if (!chkIgnoreWarnings.Checked) {
            MessageBox.Show(this, "An equpiment choice of 'MCCs and panels' is only valid for voltages between 208V and 1000V. Please choose another type", "Data Error", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            cmbEquipType.Focus();
            return null;
          }
          else {
            errString = "An equpiment choice of 'MCCs and panels' is only valid for voltages between 208V and 1000V";
            errCount++;
            errors.Add(new NodeError(ndat, errString));
          }
        }
        else {
          Single mGap = Validate(txtDistance, mMinRange, mMaxRange, "conductor gap", "mm", ref isOk, ref errString);
          if (!isOk) {
            errCount++;
            errors.Add(new NodeError(ndat, errString));
            if (chkIgnoreWarnings.Checked)
              continue;
            return null;
          }

          ArcFlashCalculation hFlash = new ArcFlashCalculation(radEmpirical.IsChecked, radOpen.IsChecked, chkGrounded.Checked, mVoltage, mMaxFault, mArcClMax, mGap, mXFactor, mWorkingDist);
          ArcFlashCalculation lFlash = new ArcFlashCalculation(radEmpirical.IsChecked, radOpen.IsChecked, chkGrounded.Checked, mVoltage, mMinFault, mArcClMin, mGap, mXFactor, mWorkingDist);

          // The row reports the worse of the maximum and minimum fault cases. A lower current with
          // a longer clearing time can give the higher energy, which is why both are computed.
          ArcFlashCalculation flash = (hFlash.Energy > lFlash.Energy) ? hFlash : lFlash;

          DataRow row = table.NewRow();
          row["Node"] = ndat.Node.Label;
          row["ID"] = ndat.Node.ID;
          row["Voltage"] = ndat.Voltage;
          row["Grounded"] = ndat.Grounded;
          row["WorkingDist"] = mWorkingDist;
          row["IsEmperical"] = radEmpirical.IsChecked.ToString();
          row["EquipmentType"] = cmbEquipType.SelectedItem.ToString();
          row["ConductorGap"] = txtDistance.Text;
          row["ArcLocation"] = radOpen.IsChecked.ToString();
          row["MaxFault"] = ndat.MaxFault;
          row["HighArcCurrent"] = hFlash.ArcCurrent;
          row["HighEnergy"] = hFlash.Energy;
          row["MinFault"] = ndat.MinFault;
          row["LowArcCurrent"] = lFlash.ArcCurrent;
          row["LowEnergy"] = lFlash.Energy;
          row["MaxEnergy"] = flash.Energy;
          row["MaxBoundary"] = flash.Boundary;
          row["MaxPPELevel"] = flash.PPELevel;
          table.Rows.Add(row);
        }
      }

      // Nodes that failed validation have no row; they reach the report only through errors.
      ReportArcFlash rpt = new ReportArcFlash(mSystem, data, errors, dataErrors);

      return rpt;
    }

    /// <summary>
    /// Same copy-back as in ddNodes_SelectedIndexChanged, except that Grounded is not copied. Empty
    /// boxes become 0, and non-numeric text makes the parse throw.
    /// </summary>
    private void updatePossibleChangedNode() {
      if (displayedNodeId > 0) {
        DessNodeArcData targetDat = NodeData.Where(xx => xx.Node.ID == displayedNodeId).FirstOrDefault();
        if (targetDat != null) {
          targetDat.Voltage = (txtVoltage.Text == "") ? 0 : Convert.ToInt32(txtVoltage.Text);
          targetDat.MinArcFault = (txtMinCurrent.Text == "") ? 0 : float.Parse(txtMinCurrent.Text);
          targetDat.MaxArcFault = (txtMaxCurrent.Text == "") ? 0 : float.Parse(txtMaxCurrent.Text);
          targetDat.MinArcClearing = (txtMinClearing.Text == "") ? 0 : float.Parse(txtMinClearing.Text);
          targetDat.MaxArcClearing = (txtMaxClearing.Text == "") ? 0 : float.Parse(txtMaxClearing.Text);
        }
      }
    }
    /// <summary>
    /// Parses and range-checks a text box. Once isOk is already false it returns 0 without
    /// checking, so only the first failure's message is kept. On failure it shows the message
    /// unless warnings are ignored, then focuses and selects the box. For example (working
    /// distance, 50, 10000, mm) gives "...between 50mm and 10000mm...".
    /// </summary>
    private Single Validate(RadTextBox txt, Single min, Single max, String desc, String unit, ref Boolean isOk, ref String errstring) {
      if (!isOk) return 0;

      Single result = 0;
      Boolean canParse = Single.TryParse(txt.Text, out result);
      if (!canParse || result < min || result > max) {
        errstring = String.Format("IEEE 1584 calculations are only valid for a {0} between {1}{2} and {3}{2}. Please reenter this value.", desc, min, unit, max);
        if (!chkIgnoreWarnings.Checked)
          MessageBox.Show(this, errstring, "Data Error", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
        txt.Focus();
        txt.SelectAll();
        isOk = false;
      }
      return result;
    }

    /// <summary>
    /// Same check as Validate, but it never sets isOk and never moves focus, so callers carry on
    /// with the parsed value even when it is out of range.
    /// </summary>
    private Single Validate2(RadTextBox txt, Single min, Single max, String desc, String unit, ref Boolean isOk, ref String errstring) {
      if (!isOk) return 0;
      Single result = 0;
      Boolean canParse = Single.TryParse(txt.Text, out result);
      if (!canParse || result < min || result > max) {
        errstring = String.Format("IEEE 1584 calculations are only valid for a {0} between {1}{2} and {3}{2}. Please reenter this value.", desc, min, unit, max);
        if (!chkIgnoreWarnings.Checked)
          MessageBox.Show(this, errstring, "Data Error", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
      }
      return result;
    }

    /// <summary>
    /// Range-checks a value from node data. On failure it sets ddNodes.SelectedIndex to the index
    /// found for node.ToString(), and a change of selection runs ddNodes_SelectedIndexChanged. The
    /// message names the node ID.
    /// </summary>
    private Single Validate(Single num, Single min, Single max, String desc, String unit, DessNodeArcData node, ref Boolean isOk, ref String errstring) {
      if (!isOk) return 0;

      Single result = num;
      if (result < min || result > max) {
        ddNodes.SelectedIndex = ddNodes.Items.IndexOf(node.ToString());
        errstring = String.Format("IEEE 1584 calculations are only valid for a {0} between {1}{2} and {3}{2}. Please reenter these values for node " + node.Node.ID + ".", desc, min, unit, max);
        if (!chkIgnoreWarnings.Checked)
          MessageBox.Show(this, errstring, "Data Error", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);

        isOk = false;
      }
      return result;
    }

    /// <summary>
    /// Keeps the shown node's voltage in step with the box, then redoes the gap range and method
    /// choice. UpdateRange can switch the method radio buttons, which raises
    /// calcMethod_CheckedChanged.
    /// </summary>
    private void txtVoltage_TextChanged(object sender, EventArgs e) {
      if (NodeData.Count > 0) {
        DessNodeArcData targetDat = NodeData.Where(xx => xx.Node.ID == displayedNodeId).FirstOrDefault();
        targetDat.Voltage = (txtVoltage.Text == "") ? 0 : Convert.ToInt32(txtVoltage.Text);
        UpdateRange();
        if (radEmpirical.IsChecked) {
          RecalculateArcData();
        }
      }
    }

    private void cmbEquipType_SelectedIndexChanged(object sender, EventArgs e) {
      UpdateRange();
      RecalculateArcData();
    }

    private void UpdateRange() {
      Single mVoltage = 0;
      Single.TryParse(txtVoltage.Text, out mVoltage);

      // Voltage band: up to 1000 V is 0, above 5000 V is 2, and anything between is 1. For
      // example, 4160 V gives band 1, and with Switchgear the gap range is 13–102 mm with factor
      // 0.973.
      Int32 vIndex = (mVoltage <= 1000) ? 0 : (mVoltage > 5000) ? 2 : 1;

      // Rows are voltage bands and columns are cmbEquipType indexes (Open Air, Switchgear, MCCs
      // and Panels, Cables); -1 fills the MCC cells above 1000 V.
      Single[,] mins = new Single[3, 4] { { 10, 32, 25, 13 }, 
                                  { 102, 13, -1, 13 }, 
                                  { 13, 153, -1, 13 } };
      Single[,] maxes = new Single[3, 4] { { 40, 32, 25, 13 }, 
                                  { 102, 102, -1, 13 }, 
                                  { 153, 153, -1, 13 } };
      Single[,] factors = new Single[3, 4] { { 2, 1.473f, 1.641f, 2}, 
                                   { 2, 0.973f, -1, 2 }, 
                                   { 2, 0.973f, -1, 2 } };
      mMinRange = mins[vIndex, cmbEquipType.SelectedIndex];
      mMaxRange = maxes[vIndex, cmbEquipType.SelectedIndex];
      mXFactor = factors[vIndex, cmbEquipType.SelectedIndex];

      Single mGap = 0;
      Single.TryParse(txtDistance.Text, out mGap);

      // Equal bounds mean a single fixed gap. For example, 480 V with MCCs gives 25 mm and factor
      // 1.641, and the box is disabled. Setting Text raises txtDistance_TextChanged and so a
      // recalculation.
      if (mMinRange == mMaxRange) {
        txtDistance.Text = mMinRange.ToString();
        txtDistance.Enabled = false;
        lblRange.Text = String.Format("(IEEE 1584 value: {0}mm)", mMinRange);
      }
      else {
        // For Open Air and Switchgear with a real range, a gap outside it (or an unparsable one)
        // is reset to 13, which lies in each of their ranges; Validate keeps to the range.
        if (cmbEquipType.SelectedIndex == 0 || cmbEquipType.SelectedIndex == 1) {
          if (mGap < mMinRange || mGap > mMaxRange) txtDistance.Text = "13";
          txtDistance.Enabled = true;
          lblRange.Text = "";
        }
        else {
          if (mGap < mMinRange) txtDistance.Text = mMinRange.ToString();
          if (mGap > mMaxRange) txtDistance.Text = mMaxRange.ToString();
          txtDistance.Enabled = true;
          lblRange.Text = String.Format("(IEEE 1584 range: {0} to {1}mm)", mMinRange, mMaxRange);
        }
      }

      // Above 15 kV the theoretical method is forced; at or below it the empirical one is
      // reselected, so a manual switch to theoretical does not survive a voltage or equipment
      // change.
      if (mVoltage > 15000)
        radTheoretical.IsChecked = true;
      else
        radEmpirical.IsChecked = true;
    }

    private void btnGetData_Click(object sender, EventArgs e) {
      // FrmDessData receives this form and supplies both the node list and the errors for nodes it
      // could not use.
      FrmDessData frm = new FrmDessData(this);
      if (frm.ShowDialog(this) == DialogResult.OK) {

        NodeData = frm.NodeData;
        dataErrors = frm.Errors;

        if (!chkIgnoreWarnings.Checked && dataErrors.Count > 0)
          MessageBox.Show("Some selected nodes will not be processed.  Check report for details.");

        // Each node is calculated before it is added, so the values shown on selection are already
        // filled in.
        foreach (DessNodeArcData dat in NodeData) {
          CalcArcFlash(dat);
          ddNodes.Items.Add(new RadListDataItem(dat.ToString(), dat));
        }

        // Selecting the first item raises ddNodes_SelectedIndexChanged, which fills the text boxes
        // and sets displayedNodeId.
        if (ddNodes.Items.Count > 0)
          ddNodes.SelectedIndex = 0;

        btnOK.Enabled = true;
      }
    }

    /// <summary>
    /// Computes arc currents for one node and the protection clearing times at those currents,
    /// storing them on dat. Messages from validation are shown, but the calculation always runs.
    /// After the first failure every later Validate or Validate2 call returns 0, and those zeros
    /// are passed on.
    /// </summary>
    private void CalcArcFlash(DessNodeArcData dat) {

      Boolean isOk = true;
      String errString = "";

      var mVoltage = dat.Voltage;

      //validation
      Single mMaxFault = radEmpirical.IsChecked ? Validate(dat.MaxFault, 700, 106000, "fault current", "A", dat, ref isOk, ref errString) : Validate(dat.MaxFault, 100, 1000000, "fault current", "A", dat, ref isOk, ref errString);

      // The protection clearing times from node data are used here; the arc clearing times found
      // below replace MinArcClearing and MaxArcClearing.
      Single mArcClMax = Validate(dat.MaxClearing, 0.00001f, 100, "clearing time", "sec", dat, ref isOk, ref errString);

      Single mMinFault = radEmpirical.IsChecked ? Validate(dat.MinFault, 700, 106000, "fault current", "A", dat, ref isOk, ref errString) : Validate(dat.MinFault, 100, 1000000, "fault current", "A", dat, ref isOk, ref errString);

      Single mArcClMin = Validate(dat.MinClearing, 0.00001f, 100, "clearing time", "sec", dat, ref isOk, ref errString);

      Single mWorkingDist = Validate2(txtWorkingDistance, 50, 10000, "working distance", "mm", ref isOk, ref errString);

      Single mGap = Validate2(txtDistance, mMinRange, mMaxRange, "conductor gap", "mm", ref isOk, ref errString);

      ArcFlashCalculation hFlash = new ArcFlashCalculation(radEmpirical.IsChecked, radOpen.IsChecked, chkGrounded.Checked, mVoltage, mMaxFault, mArcClMax, mGap, mXFactor, mWorkingDist);
      ArcFlashCalculation lFlash = new ArcFlashCalculation(radEmpirical.IsChecked, radOpen.IsChecked, chkGrounded.Checked, mVoltage, mMinFault, mArcClMin, mGap, mXFactor, mWorkingDist);

      ArcFlashCalculation flash = (hFlash.Energy > lFlash.Energy) ? hFlash : lFlash;

      dat.MaxArcFault = hFlash.ArcCurrent;
      dat.MinArcFault = lFlash.ArcCurrent;
      List<Protection> mProtection = new List<Protection>();
      DessObjectCollection nodes = new DessObjectCollection();
      // Radial connectivity is set before the trace. The trace from the node collects nodes into
      // nodes, and each one holding a Protection element adds it to the candidate list, in trace
      // order.
      mSystem.SetRadialConnectivity();
      mSystem.DirectedTrace(dat.Node, null, false, true, PhaseType.ABC, nodes, null);
      foreach (DessNode nd in nodes)
        if (nd.ContainsElmt(ElementType.Protection) != null)
          mProtection.Add(nd.ContainsElmt(ElementType.Protection) as Protection);

      Protection minp;
      dat.MinArcClearing = FindClearingTime(mProtection, dat.MinArcFault, out minp, dat.Voltage);
      Protection maxp;
      dat.MaxArcClearing = FindClearingTime(mProtection, dat.MaxArcFault, out maxp, dat.Voltage);
      dat.MinArcProt = minp;
      dat.MaxArcProt = maxp;

    }

    /// <summary>
    /// Returns the shortest tripping time at current among the phase Lockout and Reclose curves of
    /// the first device in list order that gives a time below Single.MaxValue, and reports that
    /// device through activeItem. With no such device it gives null and Single.MaxValue, which the
    /// text boxes later show as "0".
    /// </summary>
    private Single FindClearingTime(List<Protection> protection, Single current, out Protection activeItem, Int32 mVoltage) {

      foreach (Protection p in protection) {
        PointFCollection data;
        Single tm = Single.MaxValue;
        // The curve is scaled by the device node's nominal voltage over the fault voltage, with a
        // second factor of 1. For example, a 13800 V device seen from a 480 V fault gives 28.75.
        Single scale = (Single)p.ParentNode.NomVoltage / (Single)mVoltage;

        TCElementSettingCollection set = p.Settings.InclusiveFilter("Phasing", "Phase").InclusiveFilter("Operation", "Lockout");
        if (set.Count > 0) {
          data = Protection.Curve(set, p.ProtectionRef, true).Scale(scale, 1);
          tm = Math.Min(tm, Protection.CurveTime(data, current));
        }
        set = p.Settings.InclusiveFilter("Phasing", "Phase").InclusiveFilter("Operation", "Reclose");
        if (set.Count > 0) {
          data = Protection.Curve(set, p.ProtectionRef, true).Scale(scale, 1);
          tm = Math.Min(tm, Protection.CurveTime(data, current));
        }

        if (tm < Single.MaxValue) {
          activeItem = p;
          return tm;
        }
      }

      activeItem = null;
      return Single.MaxValue;
    }

    private void btnCancel_Click(object sender, EventArgs e) {
      this.Close();
    }

    /// <summary>
    /// The gap, arc location and fault condition groups only apply to the empirical method, so they
    /// are disabled for the theoretical one.
    /// </summary>
    private void calcMethod_CheckedChanged(object sender, EventArgs e) {
      grpEmpiricalInfo.Enabled = radEmpirical.IsChecked;
      radGroupBox1.Enabled = radEmpirical.IsChecked;
      if (radEmpirical.IsChecked) RecalculateArcData();
    }

    private void ddNodes_SelectedIndexChanged(object sender, EventArgs e) {
      // Saves the previously shown node's edits, including Grounded, before loading the newly
      // selected node.
      var node = (DessNodeArcData)((RadDropDownList)sender).SelectedValue;
      if (displayedNodeId > 0) {
        DessNodeArcData lastDat = NodeData.Where(xx => xx.Node.ID == displayedNodeId).FirstOrDefault();
        if (lastDat != null) {
          lastDat.Voltage = (txtVoltage.Text == "") ? 0 : Convert.ToInt32(txtVoltage.Text);
          lastDat.Grounded = chkGrounded.Checked;
          lastDat.MinArcFault = (txtMinCurrent.Text == "") ? 0 : float.Parse(txtMinCurrent.Text);
          lastDat.MaxArcFault = (txtMaxCurrent.Text == "") ? 0 : float.Parse(txtMaxCurrent.Text);
          lastDat.MinArcClearing = (txtMinClearing.Text == "") ? 0 : float.Parse(txtMinClearing.Text);
          lastDat.MaxArcClearing = (txtMaxClearing.Text == "") ? 0 : float.Parse(txtMaxClearing.Text);
        }
      }

      if (node != null) {
        // displayedNodeId changes before txtVoltage.Text is set, so txtVoltage_TextChanged writes
        // the new voltage into the new node rather than the old one.
        displayedNodeId = node.Node.ID;
        txtVoltage.Text = node.Voltage.ToString();
        chkGrounded.Checked = node.Grounded;
        txtMinCurrent.Text = node.MinArcFault.ToString();
        txtMaxCurrent.Text = node.MaxArcFault.ToString();
        // Clearing times above 1000 s, including Single.MaxValue when no device trips, are shown
        // as "0".
        txtMinClearing.Text = (node.MinArcClearing > 1000) ? "0" : node.MinArcClearing.ToString();
        txtMaxClearing.Text = (node.MaxArcClearing > 1000) ? "0" : node.MaxArcClearing.ToString();
      }
    }

    /// <summary>
    /// Lets through only digits, a single decimal point, Backspace, Delete and the left and right
    /// arrows. For example, after "1.5" a further '.' is suppressed.
    /// </summary>
    private void txt_KeyDown(object sender, KeyEventArgs e) {
      e.SuppressKeyPress = true;
      bool containsdecimal = ((RadTextBox)sender).Text.Contains<Char>('.');
      if ((e.KeyCode >= Keys.D0 && e.KeyCode <= Keys.D9) || (e.KeyCode >= Keys.NumPad0 && e.KeyCode <= Keys.NumPad9) || ((e.KeyCode == Keys.Decimal || e.KeyCode == Keys.OemPeriod) && !containsdecimal) || e.KeyCode == Keys.Back || e.KeyCode == Keys.Delete || e.KeyCode == Keys.Left || e.KeyCode == Keys.Right) {
        e.SuppressKeyPress = false;
      }
    }

    /// <summary>
    /// Same filter as txt_KeyDown but without the decimal point, for whole-number boxes.
    /// </summary>
    private void txtInt_KeyDown(object sender, KeyEventArgs e) {
      e.SuppressKeyPress = true;
      if ((e.KeyCode >= Keys.D0 && e.KeyCode <= Keys.D9) || (e.KeyCode >= Keys.NumPad0 && e.KeyCode <= Keys.NumPad9) || e.KeyCode == Keys.Back || e.KeyCode == Keys.Delete || e.KeyCode == Keys.Left || e.KeyCode == Keys.Right) {
        e.SuppressKeyPress = false;
      }
    }

    private void txtWorkingDistance_TextChanged(object sender, EventArgs e) {
      RecalculateArcData();
    }

    private void txtDistance_TextChanged(object sender, EventArgs e) {
      RecalculateArcData();
    }

    private void arcLocToggleStateChanged(object sender, StateChangedEventArgs args) {
      RecalculateArcData();
    }

    /// <summary>
    /// Recalculates every loaded node with the current settings, then refreshes the arc current and
    /// clearing time boxes from the shown node, using the same 1000 s display rule.
    /// </summary>
    private void RecalculateArcData() {
      if (NodeData.Count > 0) {
        foreach (DessNodeArcData dat in NodeData) {
          CalcArcFlash(dat);
        }

        btnOK.Enabled = true;

        DessNodeArcData targetDat = NodeData.Where(xx => xx.Node.ID == displayedNodeId).FirstOrDefault();
        txtMinCurrent.Text = targetDat.MinArcFault.ToString();
        txtMaxCurrent.Text = targetDat.MaxArcFault.ToString();
        txtMinClearing.Text = (targetDat.MinArcClearing > 1000) ? "0" : targetDat.MinArcClearing.ToString();
        txtMaxClearing.Text = (targetDat.MaxArcClearing > 1000) ? "0" : targetDat.MaxArcClearing.ToString();
      }
    }
  }
}
