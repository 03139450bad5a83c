/*
 * Collects arc-flash inputs for a list of network nodes. The list starts from the system's current
 * selection and can be extended with a find dialog. For each listed node, Get Data runs a
 * short-circuit analysis limited to that node and reads its minimum and maximum fault currents. It
 * then traces the path from the node to gather protective devices and finds which device clears
 * each current, and how fast. Results go into NodeData, keyed by node ID, while opening times for
 * relay-operated devices are held per node in _openTimes. Save Data adds those opening times to
 * the stored clearing times and closes with OK, so the caller reads NodeData afterwards.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Linq;
using System.Collections;
using System.Collections.Generic;

using Telerik.WinControls;
using Telerik.WinControls.UI;
using Telerik.WinControls.UI.Data;

using RENVAREN.Analysis;
using RENVAREN.User;
using RENVAREN.Util;
using RENVAREN.Detailed;

namespace RENVAREN.Analysis.User.ArcFlash
{
	public class FrmDessData : RadForm
	{

		/// <summary>
		/// Owner form; it supplies the system model and the main form used when choosing nodes.
		/// </summary>
		private FrmArcFlash mParent;
		private UserSystem mSystem;
		private int mVoltage;
		private float mMinFault;
		private float mMaxFault;
		private float mMinClearing;
		private float mMaxClearing;
		private Protection mMinProtection;
		private Protection mMaxProtection;
		private string mDescription;
		private bool mGrounded;
		/// <summary>
		/// Opening times keyed by node ID. btnGetData_Click sets default text values, and
		/// txtOpeningTime_TextChanged overwrites them with parsed floats; every reader goes through
		/// ToString, so either form is read the same way.
		/// </summary>
		private Hashtable _openTimes = new Hashtable();

        /// <summary>
        /// At most one entry per node ID, guarded when adding; this is the output the caller reads
        /// after the dialog returns OK.
        /// </summary>
        public List<DessNodeArcData> NodeData { get; set; }
        /// <summary>
        /// Nodes skipped because the analysis produced no node row; the list is emptied at the
        /// start of each Get Data run.
        /// </summary>
        public List<NodeError> Errors { get; set; }

        private RadLabel label1;
		private RadButton btnChoose;
		private RadProgressBar progBar;
		private RadLabel lblProgress;
		private RadLabel lblRelay;
		private RadLabel lblSeconds;
		private RadButton btnGetData;
		private RadButton btnOK;
		private RadButton btnCancel;
		private RadLabel lblData;
		private ToolTip toolTip;
		private RadListControl lstNodes;
		private RadButton btnRemove;
		private RadTextBox txtOpeningTime;
		
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		public FrmDessData(FrmArcFlash parent)
		{
			NodeData = new List<DessNodeArcData>();
			Errors = new List<NodeError>();

			mParent = parent;
			// The parent must already hold a system, since node lookup, tracing and analysis all
			// run against it.
			mSystem = mParent.mSystem;

			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			//do not allow the user to run analysis until a node is selected
			btnGetData.Enabled = false;
			btnOK.Enabled = false;

			// Only Node objects in the current selection are listed; other selected objects are
			// ignored.
			DessObjectCollection allNodes = mSystem.SelectedObjects;

			// Populating list
			lstNodes.DisplayMember = "Label";
			foreach (object obj in allNodes)
			{
				// get only the nodes from the selection
				if (obj is RENVAREN.Node)
				{
					// The item value is the node object itself, which the handlers cast back to
					// DessNode.
					lstNodes.Items.Add(new RadListDataItem(obj.ToString(), obj));
				}
			}

			// Get Data is enabled only when at least one node is listed; Save stays disabled until
			// a Get Data run gets past the voltage check.
			if (lstNodes.Items.Count > 0)
				btnGetData.Enabled = true;

			//hide progress reporting during analysis
			lblProgress.Visible = false;
			progBar.Visible = false;
			lblData.Visible = false;
			lblRelay.Visible = false;
			txtOpeningTime.Visible = false;
			lblSeconds.Visible = false;

			// set tooltip to be visible automatically
			(txtOpeningTime.RootElement.Children[0] as RadTextBoxElement).TextBoxItem.AutoToolTip = true;
			(txtOpeningTime.RootElement.Children[0] as RadTextBoxElement).TextBoxItem.ToolTipText = "Relay operated circuit breakers: For relay operated circuit breakers, the relay curves show only the relay operating time in the time-delay region. For relays operating in their instantaneous region, allow 16 milliseconds on 60 Hz systems for operation. The circuit breaker opening interrupting time must be added to the relay operating time. For low voltage (<1 kV) relay operated power circuit breakers (non-integral trip), the operating interrupting times is typically 0.05 seconds (three cycles). ANSI medium- and high-voltage circuit breakers rated interrupting times vary greatly between two and eight cycles depending on the year of manufacture. Breakers rated to C37.6-1945 through C37.6-1961 had rated interrupting times of eight cycles for voltages below 72.5 kV. For higher voltages, the rated interrupting time was five cycles. The 1968 version of C37.6 changed the rated interrupting time of the medium- and high-voltage breakers to five cycles and three cycles, respectively. IEEE Std C37.06-2009 accepts a medium-voltage breaker interrupting time between three and five cycles. The high-voltage interrupting time remained at three cycles. Interrupting times for particular circuit breakers can be verified by consulting the manufacturer’s literature or the breaker nameplate data.";
		}

		public int Voltage { get { return mVoltage; } }
		public float MinFault { get { return mMinFault; } }
		public float MaxFault { get { return mMaxFault; } }
		public float MinClearing { get { return mMinClearing; } }
		public float MaxClearing { get { return mMaxClearing; } }
		public Protection MinProtection { get { return mMinProtection; } }
		public Protection MaxProtection { get { return mMaxProtection; } }
		public string Description { get { return mDescription; } }
		public bool Grounded { get { return mGrounded; } }
		
		private void btnGetData_Click(object sender, System.EventArgs e)
		{
			//reset any old errors
			Errors.Clear();

            mSystem.SetRadialConnectivity();

			if (lstNodes.Items.Count < 1)
				return;

            // Check all nodes are on the same voltage layer
            List<int> voltages = new List<int>();
            // Collects the distinct nominal voltages of the listed nodes. For example, nodes at
            // 11000, 11000 and 415 give two values, so the run stops before any analysis.
            foreach(RadListDataItem item in lstNodes.Items)
            {
                DessNode node = item.Value as DessNode;

                if (!voltages.Contains(node.NomVoltage))
                    voltages.Add(node.NomVoltage);
            }

            if (voltages.Count != 1)
            {
                MessageBox.Show("All nodes must be on the same voltage layer!\n" +
                    "Please ensure all nodes are on the same voltage layer and try again.");
                return;
            }

			//travel the selected nodes
			foreach (RadListDataItem item in lstNodes.Items)
			{
				// Each node is looked up again in mSystem.Nodes by ID; if it is missing, the whole
				// run stops and no later node is processed.
				int nodeID = (item.Value as RENVAREN.User.DessNode).ID;
				DessNode node = (mSystem.Nodes[nodeID] as DessNode);
				if (node == null)
					return;

				int voltage = node.NomVoltage;
				string label = "Node: " + node.Label;
				bool grounded = node.LayerRef.Type == LayerType.Ground;

				//do short circuit analysis to get initial value
				ShortCircuitAnalysis analysis = new ShortCircuitAnalysis();
				DessObjectCollection temp = new DessObjectCollection();
				temp.Add(node);
				// Restricting ResultNodes to this one node keeps the results table to the single
				// row read below.
				analysis.ResultNodes = temp;

				lblProgress.Visible = true;
				progBar.Visible = true;
				ProgressTracker tracker = new ProgressTracker();
				// Progress events drive the label and bar while Run executes on the UI thread.
				tracker.Progressed += new ProgressEventHandler(progress_Progressed);
			    analysis.System = mSystem;
			    Results results = analysis.Run(tracker);

				lblProgress.Visible = false;
				progBar.Visible = false;

                // A failed analysis aborts the remaining nodes rather than skipping just this one.
                if (results == null || analysis.Errors.Count > 0)
                {
                    MessageBox.Show(this,
                        "Short circuit analysis failed to retrieve fault values for " +
                        "specified node. Please run the analysis manually to determine " +
                        "fault values", "Analysis Failure");
                    return;
                }

                if (results.Data.Tables["Node"] == null ||
                    results.Data.Tables["Node"].Rows.Count < 1)
                {
                    // A node with no result row is recorded with placeholder -1 values and the
                    // loop moves on to the next node.
                    Errors.Add(new NodeError(
                        new DessNodeArcData(-1, -1.0f, -1.0f, -1.0f, -1.0f, null, null, "", false, node),
                        "This node contains insufficient data to be processed! " +
                        "Ensure it is the correct node type for Arc Flash Calculation."));
                    continue;
                }

                System.Data.DataRow data = results.Data.Tables["Node"].Rows[0];
                float minFault = 0.0f;
                // The three-phase current is preferred, and the phase-to-ground current is used
                // when it is zero. For example, MinThreePhaseCurr 0 and MinPhaseGroundCurr 2000
                // give 2000 × 0.85 = 1700 A.
                minFault = (float)data["MinThreePhaseCurr"];
                if (minFault == 0.0f)
                    minFault = (float)data["MinPhaseGroundCurr"];
                minFault *= 0.85f;
                // reduce by 15% for accuracy
                
                float maxFault = 0.0f;
				// Same fallback as the minimum, but with no 15% reduction.
				maxFault = (float)data["MaxThreePhaseCurr"];
                if (maxFault == 0.0f)
                    maxFault = (float)data["MaxPhaseGroundCurr"];

                //get any protective devices on the traced path
                var devices = new List<Protection>();
                var nodes = new DessObjectCollection();


                mSystem.SetRadialConnectivity();
                // The traced nodes come back in trace order, and devices are added in that same
                // order. FindClearingTime takes the first device that operates, so this order
                // decides which device is reported.
                mSystem.DirectedTrace(node, null,
                    false, true, (Phasing)PhaseType.ABC, nodes, null);
                foreach (DessNode n in nodes)
                {
                    if (n.ContainsElmt(ElementType.Protection) != null)
                        devices.Add(n.ContainsElmt(ElementType.Protection) as Protection);
                }

                Protection activeItemMax = null, activeItemMin = null;
                float minClearingTime = FindClearingTime(devices, minFault, voltage, out activeItemMin);
                // The same device list is evaluated at both currents, so the minimum and maximum
                // may be cleared by different devices.
                float maxClearingTime = FindClearingTime(devices, maxFault, voltage, out activeItemMax);

                // A node counts as relay-operated when both devices were found and either is EtoO.
                // Its default opening time then depends on voltage: for example, 415 gives "0.05"
                // and 11000 gives "0.08". A later run resets these defaults, replacing any edited
                // value.
                bool isRelayOp = activeItemMax != null && activeItemMin != null &&
                    (activeItemMax.ProtectionRef.Type == ProtectionType.EtoO ||
                    activeItemMin.ProtectionRef.Type == ProtectionType.EtoO);
                if (isRelayOp)
                {
                    if (voltage < 1000)
                        _openTimes[node.ID] = "0.05";
                    else
                        _openTimes[node.ID] = "0.08";
                }

				//check it does not already exist
				if (NodeData.FirstOrDefault(xx => xx.Node.ID == node.ID) == null)
					NodeData.Add(new DessNodeArcData(voltage, minFault, maxFault,
						minClearingTime, maxClearingTime, activeItemMin, activeItemMax,
						label, grounded, node));
			}

			btnOK.Enabled = true;

			// With no selection, setting index 0 hands the display to
			// lstNodes_SelectedIndexChanged; an existing selection is rendered inline below.
			if (lstNodes.SelectedIndex < 0)
			{
				lstNodes.SelectedIndex = 0;
				return;
			}
			else
			{
				//show the first node clearing time
				DessNode selNode = (lstNodes.SelectedValue as RENVAREN.User.DessNode);
				DessNodeArcData data = NodeData.FirstOrDefault(xx => xx.Node.ID == selNode.ID);

				if (data != null)
				{
					bool isRelay = data.MinProtection != null && data.MaxProtection != null &&
						(data.MinProtection.ProtectionRef.Type == ProtectionType.EtoO ||
						data.MaxProtection.ProtectionRef.Type == ProtectionType.EtoO);
					lblRelay.Visible = isRelay;
					txtOpeningTime.Visible = isRelay;
					lblSeconds.Visible = isRelay;

					if (isRelay)
						txtOpeningTime.Text = _openTimes[selNode.ID].ToString();

					// Clearing times above 1000 display as "Not cleared" with no unit. This covers
					// the float.MaxValue that FindClearingTime returns when no device operates.
					string minLine = string.Format("Min Fault (-15%): {0:0.0}A, Clearing Time: {1}{2}, Device: {3}",
						data.MinFault, (data.MinClearing > 1000) ? "Not cleared" : data.MinClearing.ToString("0.0#"),
						(data.MinClearing > 1000) ? "" : "s", (data.MinProtection == null) ? "No clearing device found" :
						data.MinProtection.ProtectionRef.Description);
					string maxLine = string.Format("Max Fault: {0:0.0}A, Clearing Time: {1}{2}, Device: {3}",
						data.MaxFault, (data.MaxClearing > 1000) ? "Not cleared" : data.MaxClearing.ToString("0.0#"),
						(data.MaxClearing > 1000) ? "" : "s", (data.MaxProtection == null) ? "No clearing device found" :
						data.MaxProtection.ProtectionRef.Description);

					//show the values
					lblData.Text = "Retrieved Data (" + data.Node.Label + "):\n" + minLine + "\n" + maxLine;
					lblData.Visible = true;
				}
			}
		}

		/// <summary>
		/// Walks the devices in list order and returns the time of the first one whose phase
		/// lockout or reclose curve yields a time below float.MaxValue at this current. Later
		/// devices are not checked, even if they would be faster. vFactor is the device node's
		/// nominal voltage divided by the fault node's voltage; for example, 33000 / 11000 gives 3,
		/// which scales the curve's first coordinate while its second stays unchanged.
		/// </summary>
		private float FindClearingTime(List<Protection> protection, float current, int voltage, out Protection activeItem)
		{
			foreach (Protection prot in protection)
			{
				PointFCollection points;
				float time = float.MaxValue;
				float vFactor = (float)prot.ParentNode.NomVoltage / (float)voltage;
				var settingSet = prot.Settings.InclusiveFilter("Phasing", "Phase").InclusiveFilter("Operation", "Lockout");
				if (settingSet.Count > 0)
				{
					points = Protection.Curve(settingSet,
						prot.ProtectionRef, true).Scale(vFactor, 1.0f);
					// The lockout and reclose curves are both checked, and the smaller time is
					// kept.
					time = Math.Min(time, Protection.CurveTime(points, current));
				}
				// instantaneous part of reclosers
				settingSet = prot.Settings.InclusiveFilter("Phasing", "Phase").InclusiveFilter("Operation", "Reclose");
				if (settingSet.Count > 0)
				{
					points = Protection.Curve(settingSet,
						prot.ProtectionRef, true).Scale(vFactor, 1.0f);
					time = Math.Min(time, Protection.CurveTime(points, current));
				}

				if (time < float.MaxValue)
				{
					activeItem = prot;
					return time;
				}
			}

			// When no device operates, the caller gets null and float.MaxValue, which the display
			// shows as not cleared.
			activeItem = null;
			return float.MaxValue;
		}

        private void progress_Progressed(object sender, RENVAREN.Util.ProgressEventArgs args)
        {
            lblProgress.Text = args.TaskDescription;
            progBar.Value1 = (int)args.Percentage;
            // DoEvents lets the label and bar repaint while the analysis keeps the UI thread busy.
            Application.DoEvents();
        }

		/// <summary>
		/// Adds each node's opening time to whichever of its clearing times came from an EtoO
		/// device. For example, MinClearing 0.3 with t 0.05 becomes 0.35. Values shown before
		/// saving exclude this time, and nodes without an entry keep their clearing times
		/// unchanged.
		/// </summary>
		private void btnOK_Click(object sender, System.EventArgs e)
		{
			foreach (DictionaryEntry item in _openTimes)
			{
				int nid = (int) item.Key;
				// Parsing the ToString form handles both the default strings and the floats stored
				// by the text box.
				float t = Extract.FloatValue(_openTimes[nid].ToString());
				
				var data = NodeData.FirstOrDefault(xx => xx.Node.ID == nid);
				if (data != null)
				{
					if (data.MinProtection.ProtectionRef.Type == ProtectionType.EtoO)
						data.MinClearing += t;
					if (data.MaxProtection.ProtectionRef.Type == ProtectionType.EtoO)
						data.MaxClearing += t;
				}
			}

			this.DialogResult = DialogResult.OK;
			this.Close();
		}
	
		private void btnCancel_Click(object sender, System.EventArgs e)
		{
			this.DialogResult = DialogResult.Cancel;
			this.Close();
		}

		/// <summary>
		/// The node source depends on whether the main form runs as a user control. Chosen nodes
		/// are appended without a duplicate check, but duplicates still share one NodeData entry by
		/// ID.
		/// </summary>
		private void btnChoose_Click(object sender, System.EventArgs e)
		{
            DessObjectCollection col;
            if (mParent.MainForm.IsUserControl)
            {
                col = mParent.MainForm.OpenFindAssetWindow(true);
            }
            else
            {
                FrmFindNode frmNode = new FrmFindNode();
                col = frmNode.FindNode(mSystem, true);
            }

            foreach (DessNode node in col)
                lstNodes.Items.Add(new RadListDataItem(node.ToString(), node));

            if (lstNodes.Items.Count > 0)
				btnGetData.Enabled = true;
		}

		/// <summary>
		/// Only nodes that already have data update the display; selecting an unprocessed node
		/// leaves the previous summary and relay fields as they were.
		/// </summary>
		private void lstNodes_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			RadListElement element = (RadListElement)sender;
			DessNode node = (element.SelectedValue as RENVAREN.User.DessNode);
			if (node == null)
				return;

			DessNodeArcData data = NodeData.FirstOrDefault(xx => xx.Node.ID == node.ID);
			if (data != null)
			{
				bool isRelay = data.MinProtection != null && data.MaxProtection != null &&
					(data.MinProtection.ProtectionRef.Type == ProtectionType.EtoO ||
					data.MaxProtection.ProtectionRef.Type == ProtectionType.EtoO);
				lblRelay.Visible = isRelay;
				txtOpeningTime.Visible = isRelay;
				lblSeconds.Visible = isRelay;

				if (isRelay)
					txtOpeningTime.Text = _openTimes[node.ID].ToString();

				string minLine = string.Format("Min Bolted Fault (-15%): {0:0.0}A, Clearing Time: {1}{2}, Device: {3}",
					data.MinFault, (data.MinClearing > 1000) ? "Not cleared" : data.MinClearing.ToString("0.0#"),
					(data.MinClearing > 1000) ? "" : "s", (data.MinProtection == null) ? "No clearing device found" :
					data.MinProtection.ProtectionRef.Description);
				string maxLine = string.Format("Max Bolted Fault: {0:0.0}A, Clearing Time: {1}{2}, Device: {3}",
					data.MaxFault, (data.MaxClearing > 1000) ? "Not cleared" : data.MaxClearing.ToString("0.0#"),
					(data.MaxClearing > 1000) ? "" : "s", (data.MaxProtection == null) ? "No clearing device found" :
					data.MaxProtection.ProtectionRef.Description);

				//show the values
				lblData.Text = "Retrieved Data (" + data.Node.Label + "):\n" + minLine + "\n" + maxLine;
				lblData.Visible = true;
			}
		}

		/// <summary>
		/// Removing a node also drops its NodeData entry and opening time, so Save Data no longer
		/// applies it.
		/// </summary>
		private void btnRemove_Click(object sender, System.EventArgs e)
		{
			if (lstNodes.SelectedIndex >= 0)
			{
				DessNode node = (lstNodes.SelectedValue as RENVAREN.User.DessNode);
				if (node != null)
				{
					NodeData.RemoveAll(xx => xx.Node.ID == node.ID);
					_openTimes.Remove(node.ID);
				}
				lstNodes.Items.RemoveAt(lstNodes.SelectedIndex);
			}
		}

		/// <summary>
		/// Every key is suppressed by default, then re-allowed only for digits, a single decimal
		/// point, Backspace, Delete, Left and Right.
		/// </summary>
		private void txtOpeningTime_KeyDown(object sender, KeyEventArgs e)
		{
			e.SuppressKeyPress = true;
			bool isPointPresent = (sender as TextBox).Text.Contains('.');

			if (((e.KeyCode >= Keys.D0 && e.KeyCode <= Keys.D9) ||
				(e.KeyCode >= Keys.NumPad0 && e.KeyCode <= Keys.NumPad9) ||
				((e.KeyCode == Keys.Decimal || e.KeyCode == Keys.OemPeriod) && !isPointPresent) ||
				e.KeyCode == Keys.Back ||
				e.KeyCode == Keys.Delete ||
				e.KeyCode == Keys.Left) || e.KeyCode == Keys.Right)
			{
				e.SuppressKeyPress = false;
			}
		}

		/// <summary>
		/// Text that does not parse, such as an empty box, is ignored. A value outside 0–1 is reset
		/// to the nearest bound, for example 1.5 becomes "1.0". Setting Text re-enters this handler
		/// with the in-range value, which is then stored under the selected node's ID.
		/// </summary>
		private void txtOpeningTime_TextChanged(object sender, System.EventArgs e)
		{
			float time;
			if (!float.TryParse(txtOpeningTime.Text, out time))
				return;
			if (time < 0.0f || time > 1.0f)
			{
				MessageBox.Show("Relay opening time must be between 0 and 1 second. " +
					"Please change the value", "Data Error");
				if (time < 0.0f)
					txtOpeningTime.Text = "0.0";
				else
					txtOpeningTime.Text = "1.0";
				txtOpeningTime.Focus();
			}
			else
			{
				DessNode node = (lstNodes.SelectedValue as RENVAREN.User.DessNode);
                _openTimes[node.ID] = time;
			}
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// components owns the ToolTip created in InitializeComponent, so disposing it releases
			// the tooltip as well.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmDessData));
			this.label1 = new Telerik.WinControls.UI.RadLabel();
			this.btnChoose = new Telerik.WinControls.UI.RadButton();
			this.progBar = new Telerik.WinControls.UI.RadProgressBar();
			this.lblProgress = new Telerik.WinControls.UI.RadLabel();
			this.lblRelay = new Telerik.WinControls.UI.RadLabel();
			this.lblSeconds = new Telerik.WinControls.UI.RadLabel();
			this.btnGetData = new Telerik.WinControls.UI.RadButton();
			this.btnOK = new Telerik.WinControls.UI.RadButton();
			this.btnCancel = new Telerik.WinControls.UI.RadButton();
			this.lblData = new Telerik.WinControls.UI.RadLabel();
			this.toolTip = new System.Windows.Forms.ToolTip(this.components);
			this.btnRemove = new Telerik.WinControls.UI.RadButton();
			this.txtOpeningTime = new Telerik.WinControls.UI.RadTextBox();
			this.lstNodes = new Telerik.WinControls.UI.RadListControl();
			((System.ComponentModel.ISupportInitialize)(this.label1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.btnChoose)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.progBar)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lblProgress)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lblRelay)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lblSeconds)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.btnGetData)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.btnOK)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.btnCancel)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lblData)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.btnRemove)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtOpeningTime)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lstNodes)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
			this.SuspendLayout();
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(12, 16);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(97, 18);
			this.label1.TabIndex = 0;
			this.label1.Text = "Nodes to Analyze:";
			// 
			// btnChoose
			// 
			this.btnChoose.Location = new System.Drawing.Point(378, 32);
			this.btnChoose.Name = "btnChoose";
			this.btnChoose.Size = new System.Drawing.Size(75, 23);
			this.btnChoose.TabIndex = 2;
			this.btnChoose.Text = "Choose...";
			this.toolTip.SetToolTip(this.btnChoose, "Choose nodes to use by searching \r\nfor name, ID or using a list or map");
			this.btnChoose.Click += new System.EventHandler(this.btnChoose_Click);
			// 
			// progBar
			// 
			this.progBar.Location = new System.Drawing.Point(15, 209);
			this.progBar.Name = "progBar";
			this.progBar.Size = new System.Drawing.Size(438, 23);
			this.progBar.TabIndex = 4;
			// 
			// lblProgress
			// 
			this.lblProgress.Location = new System.Drawing.Point(13, 190);
			this.lblProgress.Name = "lblProgress";
			this.lblProgress.Size = new System.Drawing.Size(57, 18);
			this.lblProgress.TabIndex = 3;
			this.lblProgress.Text = "Operation";
			// 
			// lblRelay
			// 
			this.lblRelay.Location = new System.Drawing.Point(17, 388);
			this.lblRelay.Name = "lblRelay";
			this.lblRelay.Size = new System.Drawing.Size(109, 18);
			this.lblRelay.TabIndex = 7;
			this.lblRelay.Text = "Relay Opening Time:";
			// 
			// lblSeconds
			// 
			this.lblSeconds.Location = new System.Drawing.Point(237, 388);
			this.lblSeconds.Name = "lblSeconds";
			this.lblSeconds.Size = new System.Drawing.Size(47, 18);
			this.lblSeconds.TabIndex = 9;
			this.lblSeconds.Text = "seconds";
			// 
			// btnGetData
			// 
			this.btnGetData.Location = new System.Drawing.Point(106, 249);
			this.btnGetData.Name = "btnGetData";
			this.btnGetData.Size = new System.Drawing.Size(267, 23);
			this.btnGetData.TabIndex = 5;
			this.btnGetData.Text = "Get Data for Nodes";
			this.toolTip.SetToolTip(this.btnGetData, "Get data from the node specified above.\r\n\r\nThis involves running a short circu" +
        "it analysis\r\nand checking for upstream protective devices");
			this.btnGetData.Click += new System.EventHandler(this.btnGetData_Click);
			// 
			// btnOK
			// 
			this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnOK.Location = new System.Drawing.Point(297, 385);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(75, 23);
			this.btnOK.TabIndex = 10;
			this.btnOK.Text = "Save Data";
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
			// 
			// btnCancel
			// 
			this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(378, 385);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(75, 23);
			this.btnCancel.TabIndex = 11;
			this.btnCancel.Text = "Cancel";
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// lblData
			// 
			this.lblData.AutoSize = false;
			this.lblData.Location = new System.Drawing.Point(16, 278);
			this.lblData.Name = "lblData";
			this.lblData.Size = new System.Drawing.Size(437, 101);
			this.lblData.TabIndex = 6;
			this.lblData.Text = "Retrieved Data:";
			// 
			// toolTip
			// 
			this.toolTip.AutoPopDelay = 20000;
			this.toolTip.InitialDelay = 400;
			this.toolTip.IsBalloon = true;
			this.toolTip.ReshowDelay = 100;
			this.toolTip.ShowAlways = true;
			this.toolTip.ToolTipIcon = System.Windows.Forms.ToolTipIcon.Info;
			// 
			// btnRemove
			// 
			this.btnRemove.Location = new System.Drawing.Point(379, 61);
			this.btnRemove.Name = "btnRemove";
			this.btnRemove.Size = new System.Drawing.Size(75, 23);
			this.btnRemove.TabIndex = 13;
			this.btnRemove.Text = "Remove";
			this.toolTip.SetToolTip(this.btnRemove, "Remove Selected Node");
			this.btnRemove.Click += new System.EventHandler(this.btnRemove_Click);
			// 
			// txtOpeningTime
			// 
			this.txtOpeningTime.Location = new System.Drawing.Point(130, 385);
			this.txtOpeningTime.Name = "txtOpeningTime";
			this.txtOpeningTime.Size = new System.Drawing.Size(100, 20);
			this.txtOpeningTime.TabIndex = 8;
			this.txtOpeningTime.TabStop = false;
			this.toolTip.SetToolTip(this.txtOpeningTime, resources.GetString("txtOpeningTime.ToolTip"));
			this.txtOpeningTime.TextChanged += new System.EventHandler(this.txtOpeningTime_TextChanged);
			this.txtOpeningTime.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtOpeningTime_KeyDown);
			// 
			// lstNodes
			// 
			this.lstNodes.Location = new System.Drawing.Point(15, 32);
			this.lstNodes.Name = "lstNodes";
			this.lstNodes.Size = new System.Drawing.Size(358, 147);
			this.lstNodes.TabIndex = 12;
			this.lstNodes.SelectedIndexChanged += new Telerik.WinControls.UI.Data.PositionChangedEventHandler(this.lstNodes_SelectedIndexChanged);
			// 
			// FrmDessData
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(465, 420);
			this.Controls.Add(this.btnRemove);
			this.Controls.Add(this.lstNodes);
			this.Controls.Add(this.lblData);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.btnGetData);
			this.Controls.Add(this.lblSeconds);
			this.Controls.Add(this.txtOpeningTime);
			this.Controls.Add(this.lblRelay);
			this.Controls.Add(this.lblProgress);
			this.Controls.Add(this.progBar);
			this.Controls.Add(this.btnChoose);
			this.Controls.Add(this.label1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FrmDessData";
			this.RootElement.ApplyShapeToControl = true;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Get Protection Data From Current System";
			((System.ComponentModel.ISupportInitialize)(this.label1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.btnChoose)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.progBar)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lblProgress)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lblRelay)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lblSeconds)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.btnGetData)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.btnOK)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.btnCancel)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lblData)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.btnRemove)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtOpeningTime)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lstNodes)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
	}
}
