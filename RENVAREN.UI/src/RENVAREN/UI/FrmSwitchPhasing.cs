/*
 * Lets the user change the phasing of the selected lines and node elements in one step. The
 * constructor stores the manager and its system, and Load reads the system's current selection.
 * Load groups the selected nodes' elements by subtype, shows their counts and distinct phases, and
 * offers single-phase choices only when no selected node is on a 3-wire layer. OK writes the
 * chosen phasing into that same selection and spreads load and capacitor amounts evenly across the
 * new phases.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;

using RENVAREN;
using RENVAREN.Detailed;
using RENVAREN.User;

namespace RENVAREN.UI
{
	/// <summary>
	///  Gives user the options to change the phasing of existing objects.
	/// </summary>
	/// <remarks>
	///		This does not change existing node layers as it may violate user electrical model.
	///		To allow that type of phasing change, would require that you call NodeSplit or
	///		NodeMerge or something like this.
	/// </remarks>
	public class FrmSwitchPhasing : Telerik.WinControls.UI.RadForm
	{
		private Manager mManager;
        private UserSystem mSystem;
		/// <summary>
		/// Selection captured in Load and walked again by okButton_Click, so OK relies on Load
		/// having run first.
		/// </summary>
		private DessObjectCollection mSelected;
		/// <summary>
		/// True when any selected node is on a Wiring3 layer; it only decides whether single phases
		/// are offered in the combo.
		/// </summary>
		private bool m3Wire;
		private Telerik.WinControls.UI.RadGroupBox groupBox1;
		private Telerik.WinControls.UI.RadLabel lineLabel;
		private Telerik.WinControls.UI.RadLabel loadLabel;
		private Telerik.WinControls.UI.RadLabel distTransLabel;
		private Telerik.WinControls.UI.RadLabel powerTransLabel;
		private Telerik.WinControls.UI.RadLabel capacitorLabel;
		private Telerik.WinControls.UI.RadLabel regulatorLabel;
		private Telerik.WinControls.UI.RadLabel noChangeLabel;
		private Telerik.WinControls.UI.RadButton okButton;
		private Telerik.WinControls.UI.RadButton cancelButton;
		private Telerik.WinControls.UI.RadLabel label1;
		private Telerik.WinControls.UI.RadDropDownList newPhasingCombo;
		private Telerik.WinControls.UI.RadLabel label2;
		private Telerik.WinControls.UI.RadButton btnHelp;
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

        public FrmSwitchPhasing(Manager manager)
		{
			mManager = manager;
			mSystem = mManager.System;
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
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

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmSwitchPhasing));
            this.groupBox1 = new Telerik.WinControls.UI.RadGroupBox();
            this.noChangeLabel = new Telerik.WinControls.UI.RadLabel();
            this.regulatorLabel = new Telerik.WinControls.UI.RadLabel();
            this.capacitorLabel = new Telerik.WinControls.UI.RadLabel();
            this.powerTransLabel = new Telerik.WinControls.UI.RadLabel();
            this.distTransLabel = new Telerik.WinControls.UI.RadLabel();
            this.loadLabel = new Telerik.WinControls.UI.RadLabel();
            this.lineLabel = new Telerik.WinControls.UI.RadLabel();
            this.okButton = new Telerik.WinControls.UI.RadButton();
            this.cancelButton = new Telerik.WinControls.UI.RadButton();
            this.label1 = new Telerik.WinControls.UI.RadLabel();
            this.newPhasingCombo = new Telerik.WinControls.UI.RadDropDownList();
            this.label2 = new Telerik.WinControls.UI.RadLabel();
            this.btnHelp = new Telerik.WinControls.UI.RadButton();
            ((System.ComponentModel.ISupportInitialize)(this.groupBox1)).BeginInit();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.noChangeLabel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.regulatorLabel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.capacitorLabel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.powerTransLabel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.distTransLabel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.loadLabel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lineLabel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.okButton)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cancelButton)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnHelp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this.groupBox1.Controls.Add(this.noChangeLabel);
            this.groupBox1.Controls.Add(this.regulatorLabel);
            this.groupBox1.Controls.Add(this.capacitorLabel);
            this.groupBox1.Controls.Add(this.powerTransLabel);
            this.groupBox1.Controls.Add(this.distTransLabel);
            this.groupBox1.Controls.Add(this.loadLabel);
            this.groupBox1.Controls.Add(this.lineLabel);
            this.groupBox1.HeaderText = "Existing Phasing";
            this.groupBox1.Location = new System.Drawing.Point(16, 18);
            this.groupBox1.Name = "groupBox1";
            // 
            // 
            // 
            this.groupBox1.RootElement.Padding = new System.Windows.Forms.Padding(2, 18, 2, 2);
            this.groupBox1.Size = new System.Drawing.Size(328, 185);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Existing Phasing";
            // 
            // noChangeLabel
            // 
            this.noChangeLabel.Location = new System.Drawing.Point(8, 148);
            this.noChangeLabel.Name = "noChangeLabel";
            this.noChangeLabel.Size = new System.Drawing.Size(36, 18);
            this.noChangeLabel.TabIndex = 6;
            this.noChangeLabel.Text = "label7";
            // 
            // regulatorLabel
            // 
            this.regulatorLabel.Location = new System.Drawing.Point(8, 120);
            this.regulatorLabel.Name = "regulatorLabel";
            this.regulatorLabel.Size = new System.Drawing.Size(36, 18);
            this.regulatorLabel.TabIndex = 5;
            this.regulatorLabel.Text = "label6";
            // 
            // capacitorLabel
            // 
            this.capacitorLabel.Location = new System.Drawing.Point(8, 102);
            this.capacitorLabel.Name = "capacitorLabel";
            this.capacitorLabel.Size = new System.Drawing.Size(36, 18);
            this.capacitorLabel.TabIndex = 4;
            this.capacitorLabel.Text = "label5";
            // 
            // powerTransLabel
            // 
            this.powerTransLabel.Location = new System.Drawing.Point(8, 83);
            this.powerTransLabel.Name = "powerTransLabel";
            this.powerTransLabel.Size = new System.Drawing.Size(36, 18);
            this.powerTransLabel.TabIndex = 3;
            this.powerTransLabel.Text = "label4";
            // 
            // distTransLabel
            // 
            this.distTransLabel.Location = new System.Drawing.Point(8, 65);
            this.distTransLabel.Name = "distTransLabel";
            this.distTransLabel.Size = new System.Drawing.Size(36, 18);
            this.distTransLabel.TabIndex = 2;
            this.distTransLabel.Text = "label3";
            // 
            // loadLabel
            // 
            this.loadLabel.Location = new System.Drawing.Point(8, 46);
            this.loadLabel.Name = "loadLabel";
            this.loadLabel.Size = new System.Drawing.Size(36, 18);
            this.loadLabel.TabIndex = 1;
            this.loadLabel.Text = "label2";
            // 
            // lineLabel
            // 
            this.lineLabel.Location = new System.Drawing.Point(8, 28);
            this.lineLabel.Name = "lineLabel";
            this.lineLabel.Size = new System.Drawing.Size(36, 18);
            this.lineLabel.TabIndex = 0;
            this.lineLabel.Text = "label1";
            // 
            // okButton
            // 
            this.okButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.okButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.okButton.Location = new System.Drawing.Point(84, 286);
            this.okButton.Name = "okButton";
            this.okButton.Size = new System.Drawing.Size(80, 28);
            this.okButton.TabIndex = 3;
            this.okButton.Text = "OK";
            this.okButton.Click += new System.EventHandler(this.okButton_Click);
            // 
            // cancelButton
            // 
            this.cancelButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelButton.Location = new System.Drawing.Point(176, 286);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(80, 28);
            this.cancelButton.TabIndex = 4;
            this.cancelButton.Text = "Cancel";
            this.cancelButton.Click += new System.EventHandler(this.cancelButton_Click);
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(16, 231);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(73, 18);
            this.label1.TabIndex = 1;
            this.label1.Text = "New Phasing:";
            // 
            // newPhasingCombo
            // 
            this.newPhasingCombo.DropDownStyle = Telerik.WinControls.RadDropDownStyle.DropDownList;
            this.newPhasingCombo.Location = new System.Drawing.Point(96, 231);
            this.newPhasingCombo.Name = "newPhasingCombo";
            this.newPhasingCombo.Size = new System.Drawing.Size(96, 21);
            this.newPhasingCombo.TabIndex = 2;
            // 
            // label2
            // 
            this.label2.AutoSize = false;
            this.label2.Location = new System.Drawing.Point(216, 222);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(132, 58);
            this.label2.TabIndex = 5;
            this.label2.Text = "Note: you cannot use Undo to reverse this operation.";
            // 
            // btnHelp
            // 
            this.btnHelp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnHelp.Location = new System.Drawing.Point(268, 286);
            this.btnHelp.Name = "btnHelp";
            this.btnHelp.Size = new System.Drawing.Size(80, 28);
            this.btnHelp.TabIndex = 6;
            this.btnHelp.Text = "Help";
            this.btnHelp.Click += new System.EventHandler(this.btnHelp_Click);
            // 
            // FrmSwitchPhasing
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 15);
            this.ClientSize = new System.Drawing.Size(362, 333);
            this.Controls.Add(this.btnHelp);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.newPhasingCombo);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.cancelButton);
            this.Controls.Add(this.okButton);
            this.Controls.Add(this.groupBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmSwitchPhasing";
            // 
            // 
            // 
            this.RootElement.ApplyShapeToControl = true;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Change Phasing";
            this.Load += new System.EventHandler(this.FrmSwitchPhasing_Load);
            ((System.ComponentModel.ISupportInitialize)(this.groupBox1)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.noChangeLabel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.regulatorLabel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.capacitorLabel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.powerTransLabel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.distTransLabel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.loadLabel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lineLabel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.okButton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cancelButton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnHelp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		private void FrmSwitchPhasing_Load(object sender, System.EventArgs e)
		{
			mSelected = mSystem.SelectedObjects;
			bool a3Wire = false, aBoth = false;
			ArrayList lines = new ArrayList();
			// Sized NumTypes + 1 so an element's SubType can index it directly, up to NumTypes
			// inclusive.
			ArrayList[] elements = new ArrayList[mSystem.Elements.NumTypes + 1];
			for (int i = 0 ; i < elements.Length ; i++)
				elements[i] = new ArrayList();
			// get selected
			foreach (DessObject dj in mSelected)
				if (dj is DessLine)
					lines.Add(dj);
				else
				{
					// Every selected object that is not a line is treated as a node; aBoth records
					// a Wiring4 layer, so both flags set means mixed 3-wire and 4-wire layers.
					if ((dj as DessNode).LayerRef.Type == LayerType.Wiring3)
						a3Wire = true;
					if ((dj as DessNode).LayerRef.Type == LayerType.Wiring4)
						aBoth = true;
					foreach (Element ek in (dj as DessNode).Elements)
						elements[ek.SubType].Add(ek);
				}
			// write labels
			lineLabel.Text = GetLabel(mSystem.Descriptor.GetDescriptor(typeof(DessLine)), lines);
			// Each label pairs a subtype's descriptor with the list gathered under the same
			// subtype number.
			loadLabel.Text = GetLabel(mSystem.Descriptor.GetDescriptor(5, true), elements[5]);
			distTransLabel.Text = GetLabel(mSystem.Descriptor.GetDescriptor(4, true), elements[4]);
			powerTransLabel.Text = GetLabel(mSystem.Descriptor.GetDescriptor(3, true), elements[3]);
			capacitorLabel.Text = GetLabel(mSystem.Descriptor.GetDescriptor(6, true), elements[6]);
			regulatorLabel.Text = GetLabel(mSystem.Descriptor.GetDescriptor(8, true), elements[8]);
			// Subtypes 1, 7 and 9 have no label; okButton_Click does not touch them, and this
			// message says so.
			string szNot = "";
			if (elements[1].Count > 0)
				szNot += "sources, ";
			if (elements[7].Count > 0)
				szNot += "motors or generators, ";
			if (elements[9].Count > 0)
				szNot += "reactors, ";
			if (szNot.Length > 0)
				szNot = "Selected nodes contain " + szNot.Substring(0, szNot.Length - 2)
					+ " which will remain 3 phase";
			else
				szNot = "";
			noChangeLabel.Text = szNot;
			// make sure we are not selecting both three wire and four wire
			if (a3Wire && aBoth)
			{
                MessageBox.Show(this, "Selected items exist on both 3-wire and 4-wire electrical layers. Phasing cannot be modified for both types of layers at the same time. Please choose a smaller section", "Change Phasing Error");
				Close();
			}
			// fill combo and default to existing
			m3Wire = a3Wire;
			newPhasingCombo.Items.Clear();
			// With a 3-wire layer only AB, CA, BC and ABC are listed.
			if (!m3Wire)
			{
                newPhasingCombo.Items.Add(new Telerik.WinControls.UI.RadListDataItem(mSystem.PhaseName((Phasing)PhaseType.A), PhaseType.A));
                newPhasingCombo.Items.Add(new Telerik.WinControls.UI.RadListDataItem(mSystem.PhaseName((Phasing)PhaseType.B), PhaseType.B));
                newPhasingCombo.Items.Add(new Telerik.WinControls.UI.RadListDataItem(mSystem.PhaseName((Phasing)PhaseType.C), PhaseType.C));
			}
            newPhasingCombo.Items.Add(new Telerik.WinControls.UI.RadListDataItem(mSystem.PhaseName((Phasing)PhaseType.AB), PhaseType.AB));
            newPhasingCombo.Items.Add(new Telerik.WinControls.UI.RadListDataItem(mSystem.PhaseName((Phasing)PhaseType.CA), PhaseType.CA));
            newPhasingCombo.Items.Add(new Telerik.WinControls.UI.RadListDataItem(mSystem.PhaseName((Phasing)PhaseType.BC), PhaseType.BC));
            newPhasingCombo.Items.Add(new Telerik.WinControls.UI.RadListDataItem(mSystem.PhaseName((Phasing)PhaseType.ABC), PhaseType.ABC));
			// Selects the first item, which is A on 4-wire selections and AB on 3-wire ones.
			newPhasingCombo.SelectedIndex = 0;
		}
		/// <summary>
		/// Uses Hashtable keys to collect distinct phasings, so three lines on A, A and BC give
		/// "&lt;name&gt; (3): - A, BC", though key order is not guaranteed. With no objects it
		/// returns "(none found)".
		/// </summary>
		private string GetLabel(ObjectDescriptor objDesc, ArrayList objects)
		{
			Hashtable phases = new Hashtable();
			foreach (object o in objects)
				if (o is DessLine)
					phases[(o as DessLine).PhLine] = null;
				else
					phases[(o as Element).PhElement] = null;
			string szPhases = "";
			if (phases.Count > 0)
			{
				foreach (Phasing p in phases.Keys)
					szPhases += mSystem.PhaseName(p) + ", ";
				szPhases = szPhases.Substring(0, szPhases.Length - 2);
			}
			if (objects.Count == 0)
				return objDesc.DisplayName + " (none found)";
			else
				return objDesc.DisplayName + " (" + objects.Count.ToString() + "): - " + szPhases;
		}
		private void okButton_Click(object sender, System.EventArgs e)
		{
			// object subtype for code clearance
			int subtype;
			// Item values were stored as PhaseType and are converted to Phasing here.
			Phasing newPhase = (Phasing)(PhaseType)newPhasingCombo.SelectedItem.Value;
			// change lines
			foreach (object o in mSelected)
				if (o is DessLine)
					(o as DessLine).PhLine = newPhase;
				else
				{
					foreach (Element ek in (o as DessNode).Elements)
					{
						subtype = ek.SubType;
						// Elements whose subtype has no case here keep their phasing and values.
						switch (subtype)
						{
							case 3:
							case 4:
							case 8:
								ek.PhElement = newPhase;
								break;
							case 5:
								DetailedLoad el = ek as DetailedLoad;
								// set phasing
								el.PhElement = newPhase;
								// split current
								if (el.IsDetailed)
								{
									foreach (LoadSet ls in el.Loads)
									{
										// The per-set total is split evenly over the new phases:
										// A=30, B=0, C=0 moved to a two-phase choice gives 15 on
										// each of its phases and 0 on the other.
										float sum = ls.LoadingA + ls.LoadingB + ls.LoadingC;
										ls.LoadingA = newPhase[0] ? sum / newPhase.NumPhases() : 0f;
										ls.LoadingB = newPhase[1] ? sum / newPhase.NumPhases() : 0f;
										ls.LoadingC = newPhase[2] ? sum / newPhase.NumPhases() : 0f;
									}
								}
								else
								{
									// A simple load sums its complex current over all phases,
									// divides it equally among the new phases, and sets PvQv on
									// every phase to its ABC average.
									Complex current = el.Loading.SumPhases();
									Complex voltSqr = el.PvQv.SimpleAverage((Phasing)PhaseType.ABC);
									ComplexSet newLoading = ComplexSet.Zero;
									if (newPhase[0]) newLoading[0] = current / newPhase.NumPhases();
									if (newPhase[1]) newLoading[1] = current / newPhase.NumPhases();
									if (newPhase[2]) newLoading[2] = current / newPhase.NumPhases();
									el.Loading = newLoading;
									el.PvQv = new ComplexSet(voltSqr, voltSqr, voltSqr);
								}
								break;
							case 6:
								// split capacitor
								Capacitor cap = ek as Capacitor;
								// Capacitor size is redistributed the same way: 300 in total on a
								// two-phase choice becomes 150 per phase and 0 on the third.
								float sumSize = cap.SizeA + cap.SizeB + cap.SizeC;
								cap.SizeA = newPhase[0] ? (sumSize / newPhase.NumPhases()) : 0;
								cap.SizeB = newPhase[1] ? (sumSize / newPhase.NumPhases()) : 0;
								cap.SizeC = newPhase[2] ? (sumSize / newPhase.NumPhases()) : 0;
								cap.PhElement = newPhase;
								break;
							case 2:
								Switch sw = ek as Switch;
								// Open phases are reassigned only if some phase was open, so a
								// fully closed switch stays closed.
								if ((PhaseType)sw.PhOpen != PhaseType.None)
									sw.PhOpen = newPhase;
								sw.PhElement = newPhase;
								break;
						}
					}
				}
			// Changes have already been applied to the objects; okButton's DialogResult is OK and
			// the label warns they cannot be undone.
			Close();
		}
		private void cancelButton_Click(object sender, System.EventArgs e)
		{
			Close();
		}

        private void btnHelp_Click(object sender, System.EventArgs e)
        {
            // Opens this dialog's help topic through the manager.
            mManager.ShowHelp("Change_Phasing_Dialog.htm");
        }

    }
}
