/*
 * Dialog that gathers trace options for the nodes currently selected in the manager's system.
 * ShowDialog(Manager) has to be used rather than plain ShowDialog: it stores the manager, copies
 * the selected nodes, and decides the trace ends before the form opens, and the Load handler then
 * reads the manager to fill the phasing list. Callers read StartNode, EndNodes, IsDownTrace and
 * the option properties after the dialog closes.
 */
using System;
using System.Windows.Forms;
using RENVAREN;
using RENVAREN.Util;

namespace RENVAREN.UI
{
	public class FrmSpecialTrace : Telerik.WinControls.UI.RadForm
	{
		private Telerik.WinControls.UI.RadButton btnCancel;
		private Telerik.WinControls.UI.RadButton btnOK;
		private Telerik.WinControls.UI.RadGroupBox grpInclude;
		private Telerik.WinControls.UI.RadRadioButton rbNodes;
		private Telerik.WinControls.UI.RadRadioButton rbLines;
		private Telerik.WinControls.UI.RadRadioButton rbNodesAndLines;
		private Telerik.WinControls.UI.RadGroupBox grpTrace;
		private Telerik.WinControls.UI.RadRadioButton rbUp;
		private Telerik.WinControls.UI.RadRadioButton rbDown;
		private Manager mManager;

		/// <summary>
		/// With two nodes, mUpNode is the upstream one. With one node or three or more, these hold
		/// the node upstream and the node downstream of all others, either of which may be null.
		/// </summary>
		private RENVAREN.User.DessNode mUpNode;
		private RENVAREN.User.DessNode mDownNode;
		private Telerik.WinControls.UI.RadCheckBox chkAllLayers;
		private Telerik.WinControls.UI.RadLabel label1;
		private Telerik.WinControls.UI.RadListControl cmbPhasing;
		private Telerik.WinControls.UI.RadButton helpButton;
		private Telerik.WinControls.UI.RadCheckBox chkExcludeOpen;
		/// <summary>
		/// Only the selected Node objects, in selection order; filled by ShowDialog(Manager).
		/// </summary>
		private System.Collections.ArrayList mNodeList;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public FrmSpecialTrace()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

		}
		public PhaseType PhaseType
		{
			get
			{
				// The list holds PhaseType enum values, added in the Load handler with ABC
				// preselected.
				return (PhaseType)cmbPhasing.SelectedItem.Value;
			}
		}
		public bool IncludeNodesAndLines
		{
			get
			{
				return rbNodesAndLines.IsChecked;
			}
		}
		public bool IncludeJustNodes
		{
			get
			{
				return rbNodes.IsChecked;
			}
		}

		public bool AllLayers
		{
			get
			{
				return chkAllLayers.IsChecked;
			}
		}

        public bool ExcludeOpenPoints
		{
			get
			{
				return chkExcludeOpen.IsChecked;
			}
		}

		public Node StartNode
		{
			get
			{
				// A downstream trace starts at the upstream node and an upstream trace at the
				// downstream node. When one of them is null, its direction button is hidden, so
				// the checked direction always has a start.
				if(IsDownTrace)
					return mUpNode;
				else
					return mDownNode;
			}
		}

		public Node[] EndNodes
		{
			get
			{
				// A single selected node has no end point, so callers get null.
				if(mNodeList.Count < 2)
				{
					return null;
				}
				else if(mNodeList.Count == 2)
				{
					if(IsDownTrace)
						return new Node[]{mDownNode};
					else
						return new Node[]{mUpNode};
				}
				else
				{
					// For three or more nodes, every selected node except the start is an end. For
					// example, with A upstream of B and C, a downstream trace gives [B, C]. The
					// array is sized from mNodeList, so the selection must still hold the same
					// nodes.
					Node[] nodes = new Node[mNodeList.Count-1];
					int index = 0;
					foreach(DessObject dob in mManager.System.SelectedObjects)
					{
						if(dob is Line)
						{
							continue;
						}
						else if(IsDownTrace && (dob != mUpNode))
						{
							nodes[index] = dob as Node;
							index++;
						}
						else if((!IsDownTrace && dob != mDownNode))
						{
							nodes[index] = dob as Node;
							index++;
						}
					}
					return nodes;
				}
			}
		}
		public bool IsDownTrace
		{
			get
			{
				return rbDown.IsChecked;
			}
		}
		public DialogResult ShowDialog(Manager mgr)
		{
			mManager = mgr;
			rbUp.Visible = true;
			rbDown.Visible = true;
			mNodeList = new System.Collections.ArrayList();
			// Lines and other non-node objects in the selection are ignored.
			foreach(DessObject dob in mManager.System.SelectedObjects)
				if (dob is Node)
				mNodeList.Add(dob);

			if (mNodeList.Count == 0)
			{
				MessageBox.Show(this, "No nodes selected. Select one or more nodes in order to perform a trace", "Trace");
				return DialogResult.None;
			}

			// Both nodes must lie on one path on phase ABC. Swap puts the upstream node in mUpNode
			// whatever order they were selected in.
			if (mNodeList.Count == 2)
			{
				// normal node to node trace
				mUpNode = mNodeList[0] as User.DessNode;
				mDownNode = mNodeList[1] as User.DessNode;
				if (mManager.System.IsUpstream(mUpNode, mDownNode, PhaseType.ABC))
				{
					rbDown.Text = "Trace downstream from " + mUpNode.Label + " to " + mDownNode.Label;
					rbUp.Text = "Trace upstream from " + mDownNode.Label + " to " + mUpNode.Label;
				}
				else if (mManager.System.IsUpstream(mDownNode,mUpNode,PhaseType.ABC))
				{
					Swap();
					rbDown.Text = "Trace downstream from " + mUpNode.Label + " to " + mDownNode.Label;
					rbUp.Text = "Trace upstream from " + mDownNode.Label + " to " + mUpNode.Label;
				}
				else
				{
					MessageBox.Show(this, "Cannot trace between nodes. Two nodes are selected but are not part of a contiguous trace.", "Trace");
					return DialogResult.None;
				}
			}
			else
			{
				// This branch also handles a single node: with no other nodes to compare, the node
				// becomes both up and down.
				User.DessNode up = null;
				// Finds the first node that is upstream of every other node. up ends as null if no
				// node passes.
				foreach (User.DessNode node in mNodeList)
				{
					up = node;
					foreach(User.DessNode other in mNodeList)
					{
						if (other != up && !mManager.System.IsUpstream(up, other, PhaseType.ABC))
						{
							up = null;
							break;
						}
					}
					if (up != null) break;
				}

				User.DessNode down = null;
				// Same search in reverse: the first node that every other node is upstream of.
				foreach (User.DessNode node in mNodeList)
				{
					down = node;
					foreach(User.DessNode other in mNodeList)
						if (other != down && !mManager.System.IsUpstream(other, down, PhaseType.ABC))
					{
						down = null;
						break;
					}
					if (down != null) break;
				}
				if (down == null && up == null)
				{
					MessageBox.Show(this, "Cannot trace between nodes. Three or more nodes are selected but there is no common upstream or downstream node.", "Trace");
					return DialogResult.None;
				}

				// If no node is downstream of all the others, an upstream trace has no start, so
				// only the downstream option is left.
				if(down != null)
					rbUp.Text = "Trace upstream from node: " + down.Label;
				else
				{
					rbUp.Visible = false;
					rbDown.IsChecked = true;
				}

				if(up != null)
					rbDown.Text = "Trace downstream from node: " + up.Label;
				else
				{
					rbDown.Visible = false;
					rbUp.IsChecked = true;
				}
				mUpNode = up;
				mDownNode = down;
			}

			// Opens the form, which raises Load.
			return ShowDialog();
		}


		#region Windows Form Designer generated code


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

		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmSpecialTrace));
            this.btnCancel = new Telerik.WinControls.UI.RadButton();
            this.btnOK = new Telerik.WinControls.UI.RadButton();
            this.grpInclude = new Telerik.WinControls.UI.RadGroupBox();
            this.rbNodesAndLines = new Telerik.WinControls.UI.RadRadioButton();
            this.rbLines = new Telerik.WinControls.UI.RadRadioButton();
            this.rbNodes = new Telerik.WinControls.UI.RadRadioButton();
            this.chkAllLayers = new Telerik.WinControls.UI.RadCheckBox();
            this.grpTrace = new Telerik.WinControls.UI.RadGroupBox();
            this.rbDown = new Telerik.WinControls.UI.RadRadioButton();
            this.rbUp = new Telerik.WinControls.UI.RadRadioButton();
            this.label1 = new Telerik.WinControls.UI.RadLabel();
            this.cmbPhasing = new Telerik.WinControls.UI.RadListControl();
            this.helpButton = new Telerik.WinControls.UI.RadButton();
            this.chkExcludeOpen = new Telerik.WinControls.UI.RadCheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.btnCancel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnOK)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpInclude)).BeginInit();
            this.grpInclude.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.rbNodesAndLines)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbLines)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbNodes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkAllLayers)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpTrace)).BeginInit();
            this.grpTrace.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.rbDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbUp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbPhasing)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.helpButton)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkExcludeOpen)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(290, 225);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(80, 27);
            this.btnCancel.TabIndex = 6;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Location = new System.Drawing.Point(196, 225);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(80, 27);
            this.btnOK.TabIndex = 7;
            this.btnOK.Text = "OK";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // grpInclude
            // 
            this.grpInclude.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this.grpInclude.Controls.Add(this.rbNodesAndLines);
            this.grpInclude.Controls.Add(this.rbLines);
            this.grpInclude.Controls.Add(this.rbNodes);
            this.grpInclude.HeaderText = "Select";
            this.grpInclude.Location = new System.Drawing.Point(12, 117);
            this.grpInclude.Name = "grpInclude";
            this.grpInclude.RootElement.Padding = new System.Windows.Forms.Padding(2, 18, 2, 2);
            this.grpInclude.Size = new System.Drawing.Size(258, 56);
            this.grpInclude.TabIndex = 8;
            this.grpInclude.TabStop = false;
            this.grpInclude.Text = "Select";
            // 
            // rbNodesAndLines
            // 
            this.rbNodesAndLines.Location = new System.Drawing.Point(135, 23);
            this.rbNodesAndLines.Name = "rbNodesAndLines";
            this.rbNodesAndLines.Size = new System.Drawing.Size(103, 18);
            this.rbNodesAndLines.TabIndex = 2;
            this.rbNodesAndLines.TabStop = true;
            this.rbNodesAndLines.Text = "Nodes and Lines";
            this.rbNodesAndLines.ToggleState = Telerik.WinControls.Enumerations.ToggleState.On;
            // 
            // rbLines
            // 
            this.rbLines.Location = new System.Drawing.Point(73, 23);
            this.rbLines.Name = "rbLines";
            this.rbLines.Size = new System.Drawing.Size(45, 18);
            this.rbLines.TabIndex = 1;
            this.rbLines.Text = "Lines";
            // 
            // rbNodes
            // 
            this.rbNodes.Location = new System.Drawing.Point(10, 23);
            this.rbNodes.Name = "rbNodes";
            this.rbNodes.Size = new System.Drawing.Size(53, 18);
            this.rbNodes.TabIndex = 0;
            this.rbNodes.Text = "Nodes";
            // 
            // chkAllLayers
            // 
            this.chkAllLayers.Location = new System.Drawing.Point(22, 187);
            this.chkAllLayers.Name = "chkAllLayers";
            this.chkAllLayers.Size = new System.Drawing.Size(97, 18);
            this.chkAllLayers.TabIndex = 11;
            this.chkAllLayers.Text = "Trace All Layers";
            // 
            // grpTrace
            // 
            this.grpTrace.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this.grpTrace.Controls.Add(this.rbDown);
            this.grpTrace.Controls.Add(this.rbUp);
            this.grpTrace.HeaderText = "Trace Direction";
            this.grpTrace.Location = new System.Drawing.Point(12, 22);
            this.grpTrace.Name = "grpTrace";
            this.grpTrace.RootElement.Padding = new System.Windows.Forms.Padding(2, 18, 2, 2);
            this.grpTrace.Size = new System.Drawing.Size(358, 82);
            this.grpTrace.TabIndex = 13;
            this.grpTrace.TabStop = false;
            this.grpTrace.Text = "Trace Direction";
            // 
            // rbDown
            // 
            this.rbDown.Location = new System.Drawing.Point(11, 25);
            this.rbDown.Name = "rbDown";
            this.rbDown.Size = new System.Drawing.Size(49, 18);
            this.rbDown.TabIndex = 1;
            this.rbDown.TabStop = true;
            this.rbDown.Text = "Down";
            this.rbDown.ToggleState = Telerik.WinControls.Enumerations.ToggleState.On;
            this.rbDown.ToggleStateChanged += new Telerik.WinControls.UI.StateChangedEventHandler(this.direction_CheckedChanged);
            // 
            // rbUp
            // 
            this.rbUp.Location = new System.Drawing.Point(12, 52);
            this.rbUp.Name = "rbUp";
            this.rbUp.Size = new System.Drawing.Size(35, 18);
            this.rbUp.TabIndex = 0;
            this.rbUp.Text = "Up";
            this.rbUp.ToggleStateChanged += new Telerik.WinControls.UI.StateChangedEventHandler(this.direction_CheckedChanged);
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(384, 12);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(48, 18);
            this.label1.TabIndex = 14;
            this.label1.Text = "Phasing:";
            // 
            // cmbPhasing
            // 
            this.cmbPhasing.Location = new System.Drawing.Point(384, 29);
            this.cmbPhasing.Name = "cmbPhasing";
            this.cmbPhasing.Size = new System.Drawing.Size(79, 129);
            this.cmbPhasing.TabIndex = 15;
            // 
            // helpButton
            // 
            this.helpButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.helpButton.Location = new System.Drawing.Point(384, 225);
            this.helpButton.Name = "helpButton";
            this.helpButton.Size = new System.Drawing.Size(80, 27);
            this.helpButton.TabIndex = 16;
            this.helpButton.Text = "Help";
            this.helpButton.Click += new System.EventHandler(this.helpButton_Click);
            // 
            // chkExcludeOpen
            // 
            this.chkExcludeOpen.BackColor = System.Drawing.Color.Transparent;
            this.chkExcludeOpen.Location = new System.Drawing.Point(146, 187);
            this.chkExcludeOpen.Name = "chkExcludeOpen";
            this.chkExcludeOpen.RootElement.ControlBounds = new System.Drawing.Rectangle(146, 187, 100, 18);
            this.chkExcludeOpen.RootElement.StretchHorizontally = true;
            this.chkExcludeOpen.RootElement.StretchVertically = true;
            this.chkExcludeOpen.Size = new System.Drawing.Size(224, 20);
            this.chkExcludeOpen.TabIndex = 17;
            this.chkExcludeOpen.Text = "Exclude partly traced open points";
            //             
            // FrmSpecialTrace
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 15);
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(477, 265);
            this.Controls.Add(this.chkExcludeOpen);
            this.Controls.Add(this.helpButton);
            this.Controls.Add(this.cmbPhasing);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.grpTrace);
            this.Controls.Add(this.chkAllLayers);
            this.Controls.Add(this.grpInclude);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmSpecialTrace";
            this.RootElement.ApplyShapeToControl = true;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Trace Options";
            this.Load += new System.EventHandler(this.FrmSpecialTrace_Load);
            ((System.ComponentModel.ISupportInitialize)(this.btnCancel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnOK)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpInclude)).EndInit();
            this.grpInclude.ResumeLayout(false);
            this.grpInclude.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.rbNodesAndLines)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbLines)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbNodes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkAllLayers)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpTrace)).EndInit();
            this.grpTrace.ResumeLayout(false);
            this.grpTrace.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.rbDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbUp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbPhasing)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.helpButton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkExcludeOpen)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();


		}
		#endregion

		private void btnOK_Click(object sender, EventArgs e)
		{
			DialogResult = DialogResult.OK;
		}

		private void btnCancel_Click(object sender, EventArgs e)
		{
			DialogResult = DialogResult.Cancel;
		}

		/// <summary>
		/// Exchanges the two endpoints. It is called only in the two-node case, when the second
		/// selected node is the upstream one.
		/// </summary>
		private void Swap()
		{
			User.DessNode temp = mUpNode;
			mUpNode = mDownNode;
			mDownNode = temp;
		}

		private void FrmSpecialTrace_Load(object sender, EventArgs e)
		{

			// Each item pairs a display string with its enum value; the Display and Value names
			// must match the member names set below.
			System.Collections.ArrayList phasetype = new System.Collections.ArrayList();
			EnumDescriptor desc = mManager.System.Descriptor.GetEnumDescriptor("PhaseType");
			foreach (System.Enum en in desc.Values )
				phasetype.Add(new ListItem(desc.ValueDisplay(en), en));

			cmbPhasing.DataSource = phasetype;
			cmbPhasing.DisplayMember = "Display";
			cmbPhasing.ValueMember = "Value";
			cmbPhasing.SelectedValue = PhaseType.ABC;
		}

		private void helpButton_Click(object sender, EventArgs e)
		{
			mManager.ShowHelp("Custom_Trace_Dialog.htm");
		}

		private void direction_CheckedChanged(object sender, System.EventArgs e)
		{
			// Both direction buttons call this handler, so excluding open points can only be set
			// for downstream traces.
			chkExcludeOpen.Enabled = rbDown.IsChecked;
		}

	}
}
