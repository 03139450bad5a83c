/*
 * A dialog that lets the user pick conductor types and give the short lines of those types the
 * conductor and/or phasing of neighbouring Normal lines. The constructor indexes the system's
 * lines by conductor and lists each conductor that has lines. btnOK_Click then gathers the
 * qualifying lines and copies values from neighbours in repeated passes, using OtherNormalLines to
 * find the neighbours at each end.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using RENVAREN;
using RENVAREN.Display;
using RENVAREN.Util;
using RENVAREN.User;
using System.Collections.Generic;
using RENVAREN.UI;
namespace RENVAREN.UI.Cleanup
{
    public class FrmSetLines : System.Windows.Forms.Form
    {
        private RENVAREN.UI.Manager mManager;
        /// <summary>
        /// Maps each conductor reference to an ArrayList of the lines that use it. It is filled
        /// once in the constructor, so it reflects the system as it was when the dialog opened.
        /// </summary>
        private Hashtable mCondLines;

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.CheckBox chkPhasing;
        private System.Windows.Forms.CheckBox chkConductor;
        private System.Windows.Forms.RadioButton radComplete;
        private System.Windows.Forms.RadioButton radSelected;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox txtLength;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.ListBox lstTypes;
        private System.ComponentModel.Container components = null;

        public FrmSetLines(RENVAREN.UI.Manager manager)
        {
            mManager = manager;
            InitializeComponent();
            mCondLines = new Hashtable();

            // Every conductor gets an empty list first, so the lookup below finds a list for each
            // line's ConductorRef.
            foreach (RENVAREN.Conductor cond in mManager.System.References.Values(DESSDataType.Conductor))
            {
                mCondLines[cond] = new ArrayList();
            }
            foreach (RENVAREN.Line line in mManager.System.Lines.Values)
            {
                if (line.ConductorRef != null)
                {
                    (mCondLines[line.ConductorRef] as ArrayList).Add(line);
                }
            }

            // Conductors are sorted with DessObjectIDComparer, and only those with at least one
            // line are listed. Each item shows the conductor's text followed by its line count in
            // brackets and holds the conductor as its value.
            ArrayList conds = new ArrayList(mManager.System.References.Values(DESSDataType.Conductor));
            conds.Sort(new RENVAREN.DessObjectIDComparer());

            foreach (RENVAREN.Conductor cond in conds)
            {
                if ((mCondLines[cond] as ArrayList).Count > 0)
                {
                    lstTypes.Items.Add(new ListItem(cond.ToString() + " (" + (mCondLines[cond] as ArrayList).Count.ToString() + ")", cond));
                }

            }

        }
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Defaults: Conductor Type is checked, Phasing is unchecked, Complete System is selected
        /// and the maximum length is 10 m. lstTypes allows several selections.
        /// </summary>
        private void InitializeComponent()
		{
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(FrmSetLines));
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.chkConductor = new System.Windows.Forms.CheckBox();
            this.chkPhasing = new System.Windows.Forms.CheckBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.label1 = new System.Windows.Forms.Label();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.radComplete = new System.Windows.Forms.RadioButton();
            this.radSelected = new System.Windows.Forms.RadioButton();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.txtLength = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.lstTypes = new System.Windows.Forms.ListBox();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.chkConductor);
            this.groupBox1.Controls.Add(this.chkPhasing);
            this.groupBox1.Location = new System.Drawing.Point(264, 88);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(200, 80);
            this.groupBox1.TabIndex = 3;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Properties to Update";
            // 
            // chkConductor
            // 
            this.chkConductor.Checked = true;
            this.chkConductor.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkConductor.Location = new System.Drawing.Point(16, 48);
            this.chkConductor.Name = "chkConductor";
            this.chkConductor.TabIndex = 1;
            this.chkConductor.Text = "Conductor Type";
            // 
            // chkPhasing
            // 
            this.chkPhasing.Location = new System.Drawing.Point(16, 24);
            this.chkPhasing.Name = "chkPhasing";
            this.chkPhasing.TabIndex = 0;
            this.chkPhasing.Text = "Phasing";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.label4);
            this.groupBox2.Controls.Add(this.txtLength);
            this.groupBox2.Controls.Add(this.label3);
            this.groupBox2.Controls.Add(this.label2);
            this.groupBox2.Controls.Add(this.radSelected);
            this.groupBox2.Controls.Add(this.radComplete);
            this.groupBox2.Location = new System.Drawing.Point(264, 184);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(200, 144);
            this.groupBox2.TabIndex = 4;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Restrictions";
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(16, 16);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(440, 56);
            this.label1.TabIndex = 0;
            this.label1.Text = "Use this tool to update the phasing or conductor type for a selected group of lin" +
                "es. Typically this is helpful for updating short sections of bus, jumpers, etc, w" +
                "here the conductor data may not have been properly defined. The line properties " +
                "will be updated to match neighbouring lines.";
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK.Location = new System.Drawing.Point(288, 416);
            this.btnOK.Name = "btnOK";
            this.btnOK.TabIndex = 5;
            this.btnOK.Text = "OK";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(384, 416);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.TabIndex = 6;
            this.btnCancel.Text = "Cancel";
            // 
            // radComplete
            // 
            this.radComplete.Checked = true;
            this.radComplete.Location = new System.Drawing.Point(32, 48);
            this.radComplete.Name = "radComplete";
            this.radComplete.Size = new System.Drawing.Size(112, 24);
            this.radComplete.TabIndex = 1;
            this.radComplete.TabStop = true;
            this.radComplete.Text = "Complete System";
            // 
            // radSelected
            // 
            this.radSelected.Location = new System.Drawing.Point(32, 72);
            this.radSelected.Name = "radSelected";
            this.radSelected.TabIndex = 2;
            this.radSelected.Text = "Selected Items";
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(8, 24);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(136, 16);
            this.label2.TabIndex = 0;
            this.label2.Text = "Select from the following:";
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(8, 112);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(96, 16);
            this.label3.TabIndex = 3;
            this.label3.Text = "Maximum length:";
            // 
            // txtLength
            // 
            this.txtLength.Location = new System.Drawing.Point(104, 110);
            this.txtLength.Name = "txtLength";
            this.txtLength.Size = new System.Drawing.Size(56, 20);
            this.txtLength.TabIndex = 4;
            this.txtLength.Text = "10";
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(168, 112);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(24, 16);
            this.label4.TabIndex = 5;
            this.label4.Text = "m";
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(16, 80);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(208, 16);
            this.label5.TabIndex = 1;
            this.label5.Text = "Line types to change:";
            // 
            // lstTypes
            // 
            this.lstTypes.HorizontalScrollbar = true;
            this.lstTypes.Location = new System.Drawing.Point(16, 96);
            this.lstTypes.Name = "lstTypes";
            this.lstTypes.SelectionMode = System.Windows.Forms.SelectionMode.MultiSimple;
            this.lstTypes.Size = new System.Drawing.Size(232, 303);
            this.lstTypes.TabIndex = 2;
            // 
            // FrmSetLines
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(474, 456);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.lstTypes);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmSetLines";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Set Line Properties";
            this.groupBox1.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            Conductor newType;
            Hashtable completedTypes = new Hashtable();
            Hashtable lines = new Hashtable();
            // maxLen comes from the Maximum length box, and a line counts only when it is strictly
            // shorter.
            float maxLen = Extract.FloatValue(txtLength.Text);
            ListItem item;
            ArrayList up;
            ArrayList down;
            Phasing phasing;

            foreach (ListItem temp in lstTypes.SelectedItems)
            {
                item = temp as ListItem;
                newType = item.Value as Conductor;

                // completedTypes holds every selected conductor. These types are never used as a
                // source, so a line only copies from a type that is not being changed.
                completedTypes[newType] = null;

                foreach (DessLine line in mCondLines[newType] as ArrayList)
                {
                    // With Complete System checked, every line of the type is considered;
                    // otherwise only lines whose map object is selected.
                    if (radComplete.Checked || (line.MapLine as MapObject).Selected)
                    {
                        if (line.Length < maxLen)
                        {
                            // lines is used as a set: the key is the line and the value is unused.
                            lines[line] = null;
                        }
                    }
                }
            }
            if (lines.Count > 0 && MessageBox.Show(this, "Change properties for (" + lines.Count.ToString() + ") lines?", "Change Lines", MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                int modifiedCount = 0;
                bool changed = true;
                // Passes repeat while the last one assigned something. When Conductor Type is
                // checked, a fixed line gets a type outside completedTypes and can then feed its
                // neighbours in the same pass or a later one. Lines that never find a source stay
                // in lines and are not counted.
                while (changed && lines.Count > 0)
                {
                    changed = false;
                    // The keys are copied because lines.Remove runs inside this loop.
                    foreach (DessLine line in new ArrayList(lines.Keys))
                    {
                        phasing = 0;
                        newType = null;

                        // up holds the other Normal lines at Node1, and down holds those at Node2.
                        up = this.OtherNormalLines(line.Node1, line);
                        down = this.OtherNormalLines(line.Node2, line);

                        // The order of choice is a single usable line at Node1, then a single
                        // usable line at Node2, then all usable lines at whichever end alone has
                        // neighbours, then all usable lines at both ends. A line is usable when it
                        // has a ConductorRef outside completedTypes.
                        if (up.Count == 1 && (up[0] as Line).ConductorRef != null && !completedTypes.ContainsKey((up[0] as Line).ConductorRef))
                        {
                            newType = (up[0] as Line).ConductorRef;
                            phasing = (up[0] as Line).PhLine;
                        }
                        else if (down.Count == 1 && (down[0] as Line).ConductorRef != null && !completedTypes.ContainsKey((down[0] as Line).ConductorRef))
                        {
                            newType = (down[0] as Line).ConductorRef;
                            phasing = (down[0] as Line).PhLine;
                        }
                        else if (up.Count == 0 && down.Count > 0)
                        {
                            // With several sources, the phasings are OR'ed together and the
                            // conductor is taken from the last usable line. For example, two
                            // usable down lines of type X with phasings p and q give phasing p|q
                            // and type X.
                            foreach (Line nextLine in down)
                            {
                                if (nextLine.ConductorRef != null && !completedTypes.ContainsKey(nextLine.ConductorRef))
                                {
                                    phasing |= nextLine.PhLine;
                                    newType = nextLine.ConductorRef;
                                }
                            }
                        }
                        else if (down.Count == 0 && up.Count > 0)
                        {
                            foreach (Line nextLine in up)
                            {
                                if (nextLine.ConductorRef != null && !completedTypes.ContainsKey(nextLine.ConductorRef))
                                {
                                    phasing |= nextLine.PhLine;
                                    newType = nextLine.ConductorRef;
                                }
                            }
                        }
                        else if (down.Count > 0 && up.Count > 0)
                        {
                            phasing = 0;
                            foreach (Line nextLine in up)
                            {
                                if (nextLine.ConductorRef != null && !completedTypes.ContainsKey(nextLine.ConductorRef))
                                {
                                    phasing |= nextLine.PhLine;
                                    newType = nextLine.ConductorRef;
                                }
                            }
                            // Down lines are read after up lines, so when any down line is usable,
                            // a down line decides the conductor.
                            foreach (Line nextLine in down)
                            {
                                if (nextLine.ConductorRef != null && !completedTypes.ContainsKey(nextLine.ConductorRef))
                                {
                                    phasing |= nextLine.PhLine;
                                    newType = nextLine.ConductorRef;
                                }
                            }
                        }

                        // A line counts as fixed and leaves the set whenever a source type was
                        // found, even if neither checkbox is checked.
                        if (newType != null)
                        {
                            modifiedCount++;
                            changed = true;

                            lines.Remove(line);
                            if (chkPhasing.Checked)
                            {
                                line.PhLine = phasing;
                            }
                            if (chkConductor.Checked)
                            {
                                line.ConductorRef = newType;
                            }
                        }
                    }
                }

                MessageBox.Show(this, "Successfully modified " + modifiedCount.ToString() + " lines.");
                // The dialog closes only after changes are applied; with no qualifying lines or a
                // No answer it stays open.
                this.Close();
            }
        }

        /// <summary>
        /// Returns the lines at node, other than line, whose Type is Normal; the list is empty when
        /// there are none.
        /// </summary>
        private ArrayList OtherNormalLines(Node node, Line line)
        {
            ArrayList normalLines = new ArrayList();

            foreach (Line otherLine in node.Lines)
            {
                if (otherLine != line && otherLine.Type == LineType.Normal)
                {
                    normalLines.Add(otherLine);
                }
            }

            return normalLines;
        }
    }
}
