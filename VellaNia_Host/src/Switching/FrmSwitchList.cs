/*
 * Shows a dialog that lists the switches of the parent order's power system, filtered by open or
 * closed state, phasing, voltage, feeder, type and name text, so the user can pick one. The
 * constructor picks the starting set of switches through InitSwitchChoose, which fills the three
 * combo boxes from that set and then calls InitList to build the rows. Every filter control's
 * change event ends in InitList, and mUpdating suppresses those rebuilds while controls are set up
 * in code. The OK button stores the chosen switch in SelectedSwitch and closes the form.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using RENVAREN.Util;

namespace VellaNia_Host.Switching
{
    public class FrmSwitchList : Form
    {
        /// <summary>
        /// Supplies the change history, the power system, per-node info and voltage formatting that
        /// the filters draw on.
        /// </summary>
        private FrmSwitchingOrder mParent;
        private bool mAscendingSort;
        private int mColSort;
        private List<string> mSwitchTypes;
        private List<RENVAREN.Switch> mCurrentSwitches;
        /// <summary>
        /// While true, InitList returns at once, so setting combo indexes or radio buttons in code
        /// does not rebuild the list before the combo boxes hold their "All" items.
        /// </summary>
        private bool mUpdating;
        /// <summary>
        /// Stays null unless a row is selected when OK is clicked.
        /// </summary>
        private RENVAREN.Switch mSelectedSwitch;

        private CheckBox chk3Phase;
        private CheckBox chkRelated;
        private Label lblChoose;
        private ListView lvSwitches;
        private ColumnHeader chName;
        private ColumnHeader chDescription;
        private ColumnHeader chNodeID;
        private ComboBox cmbType;
        private ComboBox cmbFeeder;
        private ComboBox cmbVoltage;
        private Label lblType;
        private Label lblFeeder;
        private Label lblVoltage;
        private RadioButton radClose;
        private RadioButton radOpen;
        private Button btnOK;
        private Label label1;
        private TextBox txtFilter;
        private IContainer components = null;

        public FrmSwitchList(FrmSwitchingOrder parent)
        {
            mParent = parent;
            mAscendingSort = true;
            mColSort = 0;
            mUpdating = false;
            mSelectedSwitch = null;

            InitializeComponent();

            mSwitchTypes = new List<string>();
            // Each entry is "Key=Text": a key of "Name" matches Text against the node name, and
            // any other key matches it against the description.
            mSwitchTypes.Add("Description=LIS");
            mSwitchTypes.Add("Description=Breaker");
            mSwitchTypes.Add("Description=Recloser");

            InitSwitchChoose(); 

            // Showing switches related to the last operation only makes sense when at least one
            // change exists.
            if (mParent.Changes.Count > 0)
                chkRelated.Enabled = true;
        }

        public RENVAREN.Switch SelectedSwitch
        {
            get { return mSelectedSwitch; }
        }

        /// <summary>
        /// With history, starts from the last change's related switches and sets the radio to that
        /// change's next operation; otherwise starts from every switch in the system.
        /// </summary>
        private void InitSwitchChoose()
        {
            mCurrentSwitches = new List<RENVAREN.Switch>();
            
            if (mParent.Changes.Count > 0)
            {
                mCurrentSwitches = mParent.Changes[mParent.Changes.Count - 1].RelatedSwitches;
                // Guards the radio change, whose UIControl_Changed handler would otherwise call
                // InitList while the combo boxes are still empty and SelectedItem is null.
                mUpdating = true;

                if (mParent.Changes[mParent.Changes.Count - 1].NextOperationIsOpen)
                    radOpen.Checked = true;
                else
                    radClose.Checked = true;

                mUpdating = false;

                // Changing Checked from false to true raises chkRelated_CheckedChanged, which runs
                // the same set, combo and list rebuild.
                chkRelated.Checked = true;
            }
            else
            {
                chkRelated.Checked = false;
                mCurrentSwitches = new List<RENVAREN.Switch>();
                foreach(RENVAREN.Switch sw in ((RENVAREN.PowerSystem)mParent.UserSystem).Elements.Values(RENVAREN.ElementType.Switch))
                    mCurrentSwitches.Add(sw);
            }

            mUpdating = true;
            InitComboBoxes();
            mUpdating = false;

            InitList();
        }

        private void InitComboBoxes()
        {
            cmbVoltage.Items.Clear();
            cmbVoltage.Items.Add(new ListItem("All Voltages", null));
            cmbVoltage.SelectedIndex = 0;
            cmbFeeder.Items.Clear();
            cmbFeeder.Items.Add(new ListItem("All Feeders", null));
            cmbFeeder.SelectedIndex = 0;
            cmbType.Items.Clear();
            cmbType.Items.Add(new ListItem("All Types", null));
            cmbType.SelectedIndex = 0;

            // The dictionaries serve only as sets: keys collect distinct values and the null
            // values are ignored.
            Dictionary<int, object> volTable = new Dictionary<int, object>();
            Dictionary<string, object> nameTable = new Dictionary<string, object>();
            Dictionary<string, object> typeTable = new Dictionary<string, object>();

            foreach (RENVAREN.Switch sw in mCurrentSwitches)
            {
                volTable[sw.ParentNode.NomVoltage] = null;
                string name = mParent.mCurrInfo.NodeInfo(sw.ParentNode).Name;
                if (name.Length > 0) nameTable[name] = null;
                string swType = SwitchType(sw.ParentNode as RENVAREN.User.DessNode);
                // Nodes matching no entry in mSwitchTypes yield "" and add no type option.
                if (swType.Length > 0) typeTable[swType] = null;
            }

            List<int> voltages = new List<int>(volTable.Keys);
            // Numeric sort, so 4160 is listed before 13800 even though their text would sort the
            // other way.
            voltages.Sort();
            foreach (int voltage in voltages)
                cmbVoltage.Items.Add(new ListItem(mParent.FormatVoltage(voltage), voltage));

            List<string> nameList = new List<string>(nameTable.Keys);
            nameList.Sort();
            foreach (string name in nameList)
                cmbFeeder.Items.Add(new ListItem(name, name));

            List<string> typeList = new List<string>(typeTable.Keys);
            typeList.Sort();
            foreach (string type in typeList)
                cmbType.Items.Add(new ListItem(type, type));
        }

        private void InitList()
        {
            // Returns while controls are being changed in code; the caller then calls InitList
            // once at the end.
            if (mUpdating) return;

            lvSwitches.Items.Clear();

            // The "All" items carry a null Value, which turns that filter off.
            object voltage = (cmbVoltage.SelectedItem as ListItem).Value;
            object feeder = (cmbFeeder.SelectedItem as ListItem).Value;
            object swType = (cmbType.SelectedItem as ListItem).Value;

            System.Windows.Forms.ListViewItem newItem;
            // Keeps a switch that appears twice in mCurrentSwitches from adding a second row.
            Dictionary<RENVAREN.Switch, object> doneSwitch = new Dictionary<RENVAREN.Switch, object>();
            foreach (RENVAREN.Switch sw in mCurrentSwitches)
            {
                if (doneSwitch.ContainsKey(sw))
                    continue;
                // Only nodes joining exactly two lines are listed.
                if (sw.ParentNode.Lines.Count != 2)
                    continue;
                RENVAREN.PhaseType connected0 = (RENVAREN.PhaseType)(sw.ParentNode.Lines[0] as RENVAREN.Line).PhConnected;
                RENVAREN.PhaseType connected1 = (RENVAREN.PhaseType)(sw.ParentNode.Lines[1] as RENVAREN.Line).PhConnected;
                // For a switch described as "Open", a line with no connected phases falls back to
                // its PhLineValue phasing.
                if (sw.Description == "Open")
                {
                    if (connected0 == RENVAREN.PhaseType.None)
                        connected0 = (sw.ParentNode.Lines[0] as RENVAREN.Line).PhLineValue;
                    if (connected1 == RENVAREN.PhaseType.None)
                        connected1 = (sw.ParentNode.Lines[1] as RENVAREN.Line).PhLineValue;
                }
                // Skips switches whose two lines share no phase, for example one line on phase A
                // and the other on phase B.
                if ((connected0 & connected1) == RENVAREN.PhaseType.None)
                    continue;

                // With radOpen checked, switches with any open phase are skipped; with radClose
                // checked, switches with no open phase are skipped.
                if (radOpen.Checked && sw.PhOpen.NumPhases() > 0)
                    continue;
                if (radClose.Checked && sw.PhOpen.NumPhases() == 0)
                    continue;
                if (chk3Phase.Checked && sw.ParentNode.AttachedPhasing().NumPhases() < 3)
                    continue;
                if (voltage != null && (int)voltage != sw.ParentNode.NomVoltage)
                    continue;
                if (feeder != null && (feeder as string) != mParent.mCurrInfo.NodeInfo(sw.ParentNode).Name)
                    continue;
                if (swType != null && (swType as string) != SwitchType(sw.ParentNode as RENVAREN.User.DessNode))
                    continue;

                newItem = new System.Windows.Forms.ListViewItem(new string[] { (sw.ParentNode as RENVAREN.User.DessNode).Name, (sw.ParentNode as RENVAREN.User.DessNode).Description, sw.ParentNode.ID.ToString() });
                newItem.Tag = sw;

                // The name filter is a case-insensitive substring match, so "12" matches "SW-120".
                if (txtFilter.Text.Length == 0 || (sw.ParentNode as RENVAREN.User.DessNode).Name.IndexOf(txtFilter.Text, StringComparison.OrdinalIgnoreCase) >= 0)
                    lvSwitches.Items.Add(newItem);

                // Recorded even when the text filter hid the row, so a repeat entry is not
                // reconsidered.
                doneSwitch[sw] = null;
            }
            // Each rebuild resets sorting to column 0 ascending and keeps the click state in step
            // with it.
            lvSwitches.ListViewItemSorter = new ListViewItemComparer(0, false, true);
            mColSort = 0;
            mAscendingSort = true;
        }

        /// <summary>
        /// Scans mSwitchTypes in order and returns the first text found in the node's name or
        /// description, so a description holding both "LIS" and "Breaker" yields "LIS". The match
        /// is case-sensitive, and "" means no entry matched.
        /// </summary>
        private string SwitchType(RENVAREN.User.DessNode node)
        {
            foreach (string typeItem in mSwitchTypes)
            {
                string[] items = typeItem.Split('=');
                bool nameOrDesc = (items[0] == "Name");
                string compType = items[1].Trim();
                string nameCompType = nameOrDesc ? node.Name : node.Description;

                if (nameCompType.Contains(compType))
                    return compType;
            }

            return "";
        }


        private void chkRelated_CheckedChanged(object sender, EventArgs e)
        {
            // Unchecking, or having no changes, falls back to every switch in the system.
            if (mParent.Changes.Count > 0 && chkRelated.Checked)
                mCurrentSwitches = mParent.Changes[mParent.Changes.Count - 1].RelatedSwitches;
            else
            {
                mCurrentSwitches = new List<RENVAREN.Switch>();
                foreach (RENVAREN.Switch sw in ((RENVAREN.PowerSystem)mParent.UserSystem).Elements.Values(RENVAREN.ElementType.Switch))
                    mCurrentSwitches.Add(sw);
            }
            // The filter options are rebuilt from the new set before the list, so choices that are
            // no longer present disappear.
            mUpdating = true;
            InitComboBoxes();
            mUpdating = false;

            InitList();
        }

        private void UIControl_Changed(object sender, EventArgs e)
        {
            InitList();
        }

        private void lvSwitches_ColumnClick(object sender, ColumnClickEventArgs e)
        {
            // Clicking the current sort column flips the direction, and clicking another column
            // sorts it ascending.
            mAscendingSort = ((e.Column == mColSort) ? !mAscendingSort : true);
            mColSort = e.Column;

            // The second argument is true only for the ID column, index 2.
            lvSwitches.ListViewItemSorter = new ListViewItemComparer(mColSort, (mColSort > 1), mAscendingSort);
        }

        private void lvSwitches_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (lvSwitches.SelectedItems.Count == 0)
                return;
            RENVAREN.Switch sw = lvSwitches.SelectedItems[0].Tag as RENVAREN.Switch;
            RENVAREN.DessObjectCollection selectSet = new RENVAREN.DessObjectCollection();
            selectSet.Add(sw.ParentNode);
            // Selects the switch's parent node in the user system so it is shown as selected there
            // while the dialog stays open.
            mParent.UserSystem.Select(selectSet, false);
        }

        
        /// <summary>
        /// Closing without a selected row leaves SelectedSwitch null.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            if (lvSwitches.SelectedItems.Count > 0)
                mSelectedSwitch = lvSwitches.SelectedItems[0].Tag as RENVAREN.Switch;

            this.Close();
        }

        private void txtFilter_TextChanged(object sender, EventArgs e)
        {
            InitList(); 
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out the controls and wires both radio buttons, chk3Phase and all three combo boxes
        /// to UIControl_Changed, so switching the radio fires CheckedChanged on each button and
        /// calls InitList twice.
        /// </summary>
        private void InitializeComponent()
        {
            this.chk3Phase = new CheckBox();
            this.chkRelated = new CheckBox();
            this.lblChoose = new Label();
            this.lvSwitches = new ListView();
            this.chName = new ColumnHeader();
            this.chDescription = new ColumnHeader();
            this.chNodeID = new ColumnHeader();
            this.cmbType = new ComboBox();
            this.cmbFeeder = new ComboBox();
            this.cmbVoltage = new ComboBox();
            this.lblType = new Label();
            this.lblFeeder = new Label();
            this.lblVoltage = new Label();
            this.radClose = new RadioButton();
            this.radOpen = new RadioButton();
            this.btnOK = new Button();
            this.label1 = new Label();
            this.txtFilter = new TextBox();
            this.SuspendLayout();
            // 
            // chk3Phase
            // 
            this.chk3Phase.AutoSize = true;
            this.chk3Phase.Location = new Point(12, 180);
            this.chk3Phase.Name = "chk3Phase";
            this.chk3Phase.Size = new Size(160, 17);
            this.chk3Phase.TabIndex = 21;
            this.chk3Phase.Text = "Only show 3-phase switches";
            this.chk3Phase.UseVisualStyleBackColor = true;
            this.chk3Phase.CheckedChanged += new EventHandler(this.UIControl_Changed);
            // 
            // chkRelated
            // 
            this.chkRelated.AutoSize = true;
            this.chkRelated.Enabled = false;
            this.chkRelated.Location = new Point(12, 12);
            this.chkRelated.Name = "chkRelated";
            this.chkRelated.Size = new Size(210, 17);
            this.chkRelated.TabIndex = 12;
            this.chkRelated.Text = "Show switches related to last operation";
            this.chkRelated.UseVisualStyleBackColor = true;
            this.chkRelated.CheckedChanged += new EventHandler(this.chkRelated_CheckedChanged);
            // 
            // lblChoose
            // 
            this.lblChoose.AutoSize = true;
            this.lblChoose.Location = new Point(9, 231);
            this.lblChoose.Name = "lblChoose";
            this.lblChoose.Size = new Size(78, 13);
            this.lblChoose.TabIndex = 22;
            this.lblChoose.Text = "Choose Switch";
            // 
            // lvSwitches
            // 
            this.lvSwitches.AllowColumnReorder = true;
            this.lvSwitches.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.lvSwitches.Columns.AddRange(new ColumnHeader[] { this.chName, this.chDescription, this.chNodeID });
            this.lvSwitches.FullRowSelect = true;
            this.lvSwitches.GridLines = true;
            this.lvSwitches.HideSelection = false;
            this.lvSwitches.Location = new Point(12, 247);
            this.lvSwitches.MultiSelect = false;
            this.lvSwitches.Name = "lvSwitches";
            this.lvSwitches.Size = new Size(257, 202);
            this.lvSwitches.TabIndex = 23;
            this.lvSwitches.UseCompatibleStateImageBehavior = false;
            this.lvSwitches.View = View.Details;
            this.lvSwitches.ColumnClick += new ColumnClickEventHandler(this.lvSwitches_ColumnClick);
            this.lvSwitches.SelectedIndexChanged += new EventHandler(this.lvSwitches_SelectedIndexChanged);
            // 
            // chName
            // 
            this.chName.Text = "Name";
            this.chName.Width = 100;
            // 
            // chDescription
            // 
            this.chDescription.Text = "Description";
            this.chDescription.Width = 100;
            // 
            // chNodeID
            // 
            this.chNodeID.Text = "ID";
            this.chNodeID.Width = 50;
            // 
            // cmbType
            // 
            this.cmbType.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbType.FormattingEnabled = true;
            this.cmbType.Location = new Point(82, 143);
            this.cmbType.Name = "cmbType";
            this.cmbType.Size = new Size(111, 21);
            this.cmbType.TabIndex = 20;
            this.cmbType.SelectedIndexChanged += new EventHandler(this.UIControl_Changed);
            // 
            // cmbFeeder
            // 
            this.cmbFeeder.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbFeeder.FormattingEnabled = true;
            this.cmbFeeder.Location = new Point(82, 116);
            this.cmbFeeder.Name = "cmbFeeder";
            this.cmbFeeder.Size = new Size(111, 21);
            this.cmbFeeder.TabIndex = 18;
            this.cmbFeeder.SelectedIndexChanged += new EventHandler(this.UIControl_Changed);
            // 
            // cmbVoltage
            // 
            this.cmbVoltage.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbVoltage.FormattingEnabled = true;
            this.cmbVoltage.Location = new Point(82, 89);
            this.cmbVoltage.Name = "cmbVoltage";
            this.cmbVoltage.Size = new Size(111, 21);
            this.cmbVoltage.TabIndex = 16;
            this.cmbVoltage.SelectedIndexChanged += new EventHandler(this.UIControl_Changed);
            // 
            // lblType
            // 
            this.lblType.AutoSize = true;
            this.lblType.Location = new Point(9, 146);
            this.lblType.Name = "lblType";
            this.lblType.Size = new Size(69, 13);
            this.lblType.TabIndex = 19;
            this.lblType.Text = "Switch Type:";
            // 
            // lblFeeder
            // 
            this.lblFeeder.AutoSize = true;
            this.lblFeeder.Location = new Point(9, 119);
            this.lblFeeder.Name = "lblFeeder";
            this.lblFeeder.Size = new Size(43, 13);
            this.lblFeeder.TabIndex = 17;
            this.lblFeeder.Text = "Feeder:";
            // 
            // lblVoltage
            // 
            this.lblVoltage.AutoSize = true;
            this.lblVoltage.Location = new Point(9, 92);
            this.lblVoltage.Name = "lblVoltage";
            this.lblVoltage.Size = new Size(46, 13);
            this.lblVoltage.TabIndex = 15;
            this.lblVoltage.Text = "Voltage:";
            // 
            // radClose
            // 
            this.radClose.AutoSize = true;
            this.radClose.Checked = true;
            this.radClose.Location = new Point(132, 50);
            this.radClose.Name = "radClose";
            this.radClose.Size = new Size(97, 17);
            this.radClose.TabIndex = 14;
            this.radClose.TabStop = true;
            this.radClose.Text = "Open Switches";
            this.radClose.UseVisualStyleBackColor = true;
            this.radClose.CheckedChanged += new EventHandler(this.UIControl_Changed);
            // 
            // radOpen
            // 
            this.radOpen.AutoSize = true;
            this.radOpen.Location = new Point(12, 50);
            this.radOpen.Name = "radOpen";
            this.radOpen.Size = new Size(103, 17);
            this.radOpen.TabIndex = 13;
            this.radOpen.Text = "Closed Switches";
            this.radOpen.UseVisualStyleBackColor = true;
            this.radOpen.CheckedChanged += new EventHandler(this.UIControl_Changed);
            // 
            // btnOK
            // 
            this.btnOK.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnOK.Location = new Point(194, 466);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new Size(75, 23);
            this.btnOK.TabIndex = 24;
            this.btnOK.Text = "Done";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new Point(20, 206);
            this.label1.Name = "label1";
            this.label1.Size = new Size(35, 13);
            this.label1.TabIndex = 25;
            this.label1.Text = "Filter: ";
            // 
            // txtFilter
            // 
            this.txtFilter.Location = new Point(61, 203);
            this.txtFilter.Name = "txtFilter";
            this.txtFilter.Size = new Size(132, 20);
            this.txtFilter.TabIndex = 26;
            this.txtFilter.TextChanged += new EventHandler(this.txtFilter_TextChanged);
            // 
            // FrmSwitchList
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(283, 501);
            this.Controls.Add(this.txtFilter);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.chk3Phase);
            this.Controls.Add(this.chkRelated);
            this.Controls.Add(this.lblChoose);
            this.Controls.Add(this.lvSwitches);
            this.Controls.Add(this.cmbType);
            this.Controls.Add(this.cmbFeeder);
            this.Controls.Add(this.cmbVoltage);
            this.Controls.Add(this.lblType);
            this.Controls.Add(this.lblFeeder);
            this.Controls.Add(this.lblVoltage);
            this.Controls.Add(this.radClose);
            this.Controls.Add(this.radOpen);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmSwitchList";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Choose Switch From List";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
