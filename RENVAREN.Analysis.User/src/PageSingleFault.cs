/*
 * Wizard page that collects the location, type, phasing and resistance of a single fault and
 * writes them into the SingleFaultAnalysis held in mAnalysis. OnPageLoad seeds that analysis and
 * the node text box from XmlIni settings or from a single selected node. Editing the node text
 * rebuilds the fault-type list from the node's phases and layer, and each fault-type change
 * rebuilds the phasing list from the node's phasing. The selection handlers copy each choice into
 * the analysis at once, and those stored values decide which item is preselected on the next
 * rebuild. OnPageClose validates every input, stores it and saves the settings.
 */
namespace RENVAREN.Analysis.User
{
	using System;
	using System.Windows.Forms;

	using RENVAREN;
	using RENVAREN.User;

	using RENVAREN.Util;

	/// <summary>
	/// Summary description for SingleFault.
	/// </summary>
	public class PageSingleFault : PageBaseAnalysisWizard
	{
		private Telerik.WinControls.UI.RadButton btnNode;
		private Telerik.WinControls.UI.RadLabel label2;
		/// <summary>
		/// Holds the node label; every handler works out the node ID again from this text with
		/// Extract.IntegerValue rather than keeping a node reference.
		/// </summary>
		private Telerik.WinControls.UI.RadTextBox txtNode;
		private Telerik.WinControls.UI.RadLabel lblDescription;
		private Telerik.WinControls.UI.RadLabel lblResistance;
		private Telerik.WinControls.UI.RadLabel lblRes;
		private Telerik.WinControls.UI.RadTextBox txtResistance;
		private Telerik.WinControls.UI.RadLabel lblOhms;
		private Telerik.WinControls.UI.RadLabel label1;
		private Telerik.WinControls.UI.RadLabel label3;
		/// <summary>
		/// Each item's Value is a PhaseType, which is cast to Phasing when stored on the analysis.
		/// </summary>
		private Telerik.WinControls.UI.RadDropDownList cmbPhasing;
		private Telerik.WinControls.UI.RadDropDownList cmbFaultType;
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public PageSingleFault()
		{
			// This call is required by the Windows.Forms Designer.
			this.InitializeComponent();
		}

		#region Event Handlers

		#region Page specific handlers

		public override string PageName
		{
			get { return "Single Fault Analysis Parameters"; }
		}

		public override void OnPageLoad()
		{
			Node node;
			int nodeID = 0;
			XmlIni ini = new XmlIni();

			// The saved type and phasing are restored before the node text is set, so the list
			// rebuilds triggered by txtNode can preselect them; a bad or unparsable setting is
			// ignored and the analysis keeps its current values.
			try
			{
				((SingleFaultAnalysis)mAnalysis).FaultType =
					(FaultType)(Enum.Parse(typeof(FaultType),ini.GetSetting("Analysis.SingleFault.Type","ThreePhase")));
				((SingleFaultAnalysis)mAnalysis).FaultPhasing =
					(Phasing)(PhaseType)Enum.Parse( typeof(PhaseType),ini.GetSetting("Analysis.SingleFault.Phasing","ABC"));
			}
			catch{}
				
			DessObjectCollection sel = mUserSystem.SelectedObjects;
			// A single selected node takes precedence over the saved node ID; an ID of 0 means no
			// selected node, so the saved setting is used.
			if (sel.Count == 1 && sel[0].ObjectType == DessObjectType.Node)
				nodeID = sel[0].ID;
			if (nodeID == 0)
				nodeID = int.Parse(ini.GetSetting("Analysis.SingleFault.Node","0"));

			node = mUserSystem.Nodes[nodeID];
			// Setting the text raises txtNode_TextChanged, which fills the fault-type list for
			// this node.
			if (node != null) txtNode.Text = (node as RENVAREN.User.DessNode).Label;
			txtResistance.Text = ini.GetSetting("Analysis.SingleFault.Resistance","0");
		}

		public override bool OnPageClose()
		{
			int nodeID;
			XmlIni ini = new XmlIni();
			SingleFaultAnalysis analysis = ((SingleFaultAnalysis)mAnalysis);

			if ((cmbFaultType.SelectedItem) == null)
			{
				ShowValidationError(cmbFaultType,"Type of fault must be specified");
				return false;
			}
			else if ((cmbPhasing.SelectedItem) == null)
			{
				ShowValidationError(cmbPhasing,"Phasing of fault must be specified");
				return false;
			}

			// Type and phasing are written to the analysis before the node and resistance checks,
			// so a close rejected later still leaves these two updated.
			analysis.FaultType = (FaultType)cmbFaultType.SelectedItem.Value;
			ini.SaveSetting("Analysis.SingleFault.Type",analysis.FaultType.ToString());
			analysis.FaultPhasing = (Phasing)(PhaseType)cmbPhasing.SelectedItem.Value;
			// The phasing is cast back to PhaseType before ToString so the saved name matches the
			// Enum.Parse on PhaseType in OnPageLoad.
			ini.SaveSetting("Analysis.SingleFault.Phasing",((PhaseType)analysis.FaultPhasing).ToString());
			
			//
			// Verify node ID
			//
			try
			{
				nodeID = Extract.IntegerValue(txtNode.Text);
				Node n = mUserSystem.Nodes[nodeID];
				// A missing node is turned into an exception so that it reaches the same catch as
				// a parse failure.
				if (n == null) throw new ArgumentNullException();
				analysis.ResultNodeID = nodeID;
				ini.SaveSetting("Analysis.SingleFault.Node",nodeID.ToString());
			}
			catch (Exception ex)
			{
				// Only an ArgumentOutOfRangeException shows its own message; any other failure
				// shows the generic text.
				ShowValidationError(txtNode,ex is ArgumentOutOfRangeException ? ex.Message :"Invalid value for fault node ID");
				return false;
			}

			//
			// Verify fault resistance
			//
			float resistance = Extract.FloatValue(txtResistance.Text);
			// Both bounds are inclusive: 0 and 1000 pass, while -0.5 or 1000.5 are rejected.
			if (resistance < 0 || resistance > 1000)
			{
				ShowValidationError(txtResistance,"Fault resistance must be between 0 and 1000 ohms");
				return false;
			}

			analysis.FaultResistance = resistance;
			ini.SaveSetting("Analysis.SingleFault.Resistance",resistance.ToString());

			// Settings are saved only after every check has passed; returning true lets the wizard
			// leave the page.
			ini.Save();
			return true;
		}

		#endregion

		private void btnNode_Click(object sender, System.EventArgs e)
		{
			
		}

		private void txtNode_TextChanged(object sender, System.EventArgs e)
		{
			int nodeID = Extract.IntegerValue(txtNode.Text);
			Node node = mUserSystem.Nodes[nodeID];
			// Trace for the list below: a three-phase primary node gets all four types; a
			// single-phase primary node gets only Phase - Ground; a secondary node gets only Phase
			// - Phase, even with zero phases.
			int phaseCount = (node == null) ? 0 : node.AttachedPhasing().NumPhases();
			// The list is cleared before the null check, so an unknown node leaves no fault types
			// and, in turn, no phasing choices.
			cmbFaultType.Items.Clear();
			if (node == null) return;

			if (phaseCount == 3) cmbFaultType.Items.Add(new Telerik.WinControls.UI.RadListDataItem("Three Phase",FaultType.ThreePhase));
			if (phaseCount > 1 || node.LayerRef.Type == LayerType.Secondary) cmbFaultType.Items.Add(new Telerik.WinControls.UI.RadListDataItem("Phase - Phase",FaultType.PhasePhase));
			if (phaseCount > 1 && node.LayerRef.Type == LayerType.Primary) cmbFaultType.Items.Add(new Telerik.WinControls.UI.RadListDataItem("Phase - Phase - Ground",FaultType.PhasePhaseGround));
			if (phaseCount > 0 && node.LayerRef.Type == LayerType.Primary) cmbFaultType.Items.Add(new Telerik.WinControls.UI.RadListDataItem("Phase - Ground",FaultType.PhaseGround));
			// Preselects the type already stored on the analysis, or else the first item; the new
			// selection rebuilds the phasing list.
			foreach (Telerik.WinControls.UI.RadListDataItem item in cmbFaultType.Items)
				if ((FaultType)item.Value == ((SingleFaultAnalysis)mAnalysis).FaultType)
					cmbFaultType.SelectedItem = item;
			if (cmbFaultType.SelectedItem == null && cmbFaultType.Items.Count > 0)
				cmbFaultType.SelectedIndex = 0;
		}

		private void cmbFaultType_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			int nodeID = Extract.IntegerValue(txtNode.Text);
			Node node = mUserSystem.Nodes[nodeID];
			Phasing phasing = (Phasing)((node == null) ? (PhaseType)0:(PhaseType)node.AttachedPhasing());
			// Casting -1 gives a value equal to none of the fault types, so all three flags are
			// false and the phasing list stays empty.
			FaultType type = (cmbFaultType.SelectedItem == null) ? (FaultType)(-1):(FaultType)cmbFaultType.SelectedItem.Value;
			bool exactPhase = (type == FaultType.PhaseGround);
			bool anyPhase = (type == FaultType.PhasePhase || type == FaultType.PhasePhaseGround);
			bool allPhase = (type == FaultType.ThreePhase);

			cmbPhasing.Items.Clear();
			// Index 0, 1 and 2 of the node phasing are taken as phases A, B and C; for example, a
			// Phase - Ground fault on a node with A and C lists only A and C.
			if (phasing[0] & exactPhase) cmbPhasing.Items.Add(new Telerik.WinControls.UI.RadListDataItem(mUserSystem.PhaseA,PhaseType.A));
			if (phasing[1] & exactPhase) cmbPhasing.Items.Add(new Telerik.WinControls.UI.RadListDataItem(mUserSystem.PhaseB,PhaseType.B));
			if (phasing[2] & exactPhase) cmbPhasing.Items.Add(new Telerik.WinControls.UI.RadListDataItem(mUserSystem.PhaseC,PhaseType.C));
			if (phasing.Contains((Phasing)PhaseType.AB) & anyPhase) 
				cmbPhasing.Items.Add(new Telerik.WinControls.UI.RadListDataItem(mUserSystem.PhaseName((Phasing)PhaseType.AB),PhaseType.AB));
			if (phasing.Contains((Phasing)PhaseType.BC) & anyPhase) 
				cmbPhasing.Items.Add(new Telerik.WinControls.UI.RadListDataItem(mUserSystem.PhaseName((Phasing)PhaseType.BC),PhaseType.BC));
			if (phasing.Contains((Phasing)PhaseType.CA) & anyPhase) 
				cmbPhasing.Items.Add(new Telerik.WinControls.UI.RadListDataItem(mUserSystem.PhaseName((Phasing)PhaseType.CA),PhaseType.CA));
			if (phasing.NumPhases() == 3 & allPhase) 
				cmbPhasing.Items.Add(new Telerik.WinControls.UI.RadListDataItem(mUserSystem.PhaseName((Phasing)PhaseType.ABC),PhaseType.ABC));
			foreach (Telerik.WinControls.UI.RadListDataItem item in cmbPhasing.Items)
				if ((PhaseType)item.Value == (PhaseType)((SingleFaultAnalysis)mAnalysis).FaultPhasing)
					cmbPhasing.SelectedItem = item;
			if (cmbPhasing.SelectedItem == null && cmbPhasing.Items.Count > 0)
				cmbPhasing.SelectedIndex = 0;
			// The type is written back only after the phasing list is rebuilt, so the stored
			// phasing, not the new type, drives that preselection.
			if (cmbFaultType.SelectedItem != null)
				((SingleFaultAnalysis)mAnalysis).FaultType = (FaultType)cmbFaultType.SelectedItem.Value;
		}

		private void cmbPhasing_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// Keeps the analysis in step with the phasing list so the next rebuild can reselect
			// the same phasing.
			if (cmbPhasing.SelectedItem != null)
				((SingleFaultAnalysis)mAnalysis).FaultPhasing = (Phasing)(PhaseType)cmbPhasing.SelectedItem.Value;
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

		#region windows GUI code
		/// 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// 
        private void InitializeComponent()
        {
            this.btnNode = new Telerik.WinControls.UI.RadButton();
            this.label2 = new Telerik.WinControls.UI.RadLabel();
            this.txtNode = new Telerik.WinControls.UI.RadTextBox();
            this.lblDescription = new Telerik.WinControls.UI.RadLabel();
            this.lblResistance = new Telerik.WinControls.UI.RadLabel();
            this.lblRes = new Telerik.WinControls.UI.RadLabel();
            this.txtResistance = new Telerik.WinControls.UI.RadTextBox();
            this.lblOhms = new Telerik.WinControls.UI.RadLabel();
            this.label1 = new Telerik.WinControls.UI.RadLabel();
            this.label3 = new Telerik.WinControls.UI.RadLabel();
            this.cmbPhasing = new Telerik.WinControls.UI.RadDropDownList();
            this.cmbFaultType = new Telerik.WinControls.UI.RadDropDownList();
            ((System.ComponentModel.ISupportInitialize)(this.btnNode)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNode)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblDescription)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblResistance)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblRes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtResistance)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblOhms)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbPhasing)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbFaultType)).BeginInit();
            this.SuspendLayout();
            // 
            // btnNode
            // 
            this.btnNode.Location = new System.Drawing.Point(266, 59);
            this.btnNode.Name = "btnNode";
            this.btnNode.Size = new System.Drawing.Size(24, 22);
            this.btnNode.TabIndex = 3;
            this.btnNode.Text = "...";
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(18, 63);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(36, 18);
            this.label2.TabIndex = 1;
            this.label2.Text = "Node:";
            // 
            // txtNode
            // 
            this.txtNode.Location = new System.Drawing.Point(97, 60);
            this.txtNode.Name = "txtNode";
            this.txtNode.Size = new System.Drawing.Size(156, 20);
            this.txtNode.TabIndex = 2;
            this.txtNode.TabStop = false;
            this.txtNode.TextChanged += new System.EventHandler(this.txtNode_TextChanged);
            // 
            // lblDescription
            // 
            this.lblDescription.Location = new System.Drawing.Point(18, 14);
            this.lblDescription.Name = "lblDescription";
            this.lblDescription.Size = new System.Drawing.Size(417, 18);
            this.lblDescription.TabIndex = 0;
            this.lblDescription.Text = "Choose the node where the fault will be located and the type and phasing of fault." +
    "";
            // 
            // lblResistance
            // 
            this.lblResistance.AutoSize = false;
            this.lblResistance.Location = new System.Drawing.Point(94, 214);
            this.lblResistance.Name = "lblResistance";
            this.lblResistance.Size = new System.Drawing.Size(129, 31);
            this.lblResistance.TabIndex = 11;
            this.lblResistance.Text = "Bolted fault (worst case) has 0 resistance";
            // 
            // lblRes
            // 
            this.lblRes.Location = new System.Drawing.Point(18, 192);
            this.lblRes.Name = "lblRes";
            this.lblRes.Size = new System.Drawing.Size(61, 18);
            this.lblRes.TabIndex = 8;
            this.lblRes.Text = "Resistance:";
            // 
            // txtResistance
            // 
            this.txtResistance.Location = new System.Drawing.Point(97, 189);
            this.txtResistance.Name = "txtResistance";
            this.txtResistance.Size = new System.Drawing.Size(98, 20);
            this.txtResistance.TabIndex = 9;
            this.txtResistance.TabStop = false;
            // 
            // lblOhms
            // 
            this.lblOhms.Location = new System.Drawing.Point(204, 193);
            this.lblOhms.Name = "lblOhms";
            this.lblOhms.Size = new System.Drawing.Size(36, 18);
            this.lblOhms.TabIndex = 10;
            this.lblOhms.Text = "Ohms";
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(18, 148);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(75, 18);
            this.label1.TabIndex = 6;
            this.label1.Text = "Fault phasing:";
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(18, 104);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(71, 18);
            this.label3.TabIndex = 4;
            this.label3.Text = "Type of fault:";
            // 
            // cmbPhasing
            // 
            this.cmbPhasing.DropDownStyle = Telerik.WinControls.RadDropDownStyle.DropDownList;
            this.cmbPhasing.Location = new System.Drawing.Point(97, 145);
            this.cmbPhasing.Name = "cmbPhasing";
            this.cmbPhasing.Size = new System.Drawing.Size(98, 20);
            this.cmbPhasing.TabIndex = 7;
            this.cmbPhasing.SelectedIndexChanged += new Telerik.WinControls.UI.Data.PositionChangedEventHandler(this.cmbPhasing_SelectedIndexChanged);
            // 
            // cmbFaultType
            // 
            this.cmbFaultType.DropDownStyle = Telerik.WinControls.RadDropDownStyle.DropDownList;
            this.cmbFaultType.Location = new System.Drawing.Point(97, 101);
            this.cmbFaultType.Name = "cmbFaultType";
            this.cmbFaultType.Size = new System.Drawing.Size(156, 20);
            this.cmbFaultType.TabIndex = 5;
            this.cmbFaultType.SelectedIndexChanged += new Telerik.WinControls.UI.Data.PositionChangedEventHandler(this.cmbFaultType_SelectedIndexChanged);
            // 
            // PageSingleFault
            // 
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.cmbPhasing);
            this.Controls.Add(this.cmbFaultType);
            this.Controls.Add(this.lblOhms);
            this.Controls.Add(this.txtResistance);
            this.Controls.Add(this.lblRes);
            this.Controls.Add(this.lblResistance);
            this.Controls.Add(this.btnNode);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.txtNode);
            this.Controls.Add(this.lblDescription);
            this.Name = "PageSingleFault";
            ((System.ComponentModel.ISupportInitialize)(this.btnNode)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNode)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblDescription)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblResistance)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblRes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtResistance)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblOhms)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbPhasing)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbFaultType)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
		#endregion

		#endregion
	}
}
