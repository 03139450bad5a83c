using System;
using System.Windows.Forms;
using Telerik.WinControls;
using Telerik.WinControls.UI;

namespace RENVAREN.UI.ESRI_Import
{
    /// <summary>
    /// Code-behind of window.
    /// </summary>
    public class FrmLookup : RadForm
    {
        RadPageViewPage tpLayers;
        RadPageViewPage tpConductors;
        RadPageViewPage tpTransformers;
        RadPageViewPage tpProtection;
        private RadLabel label1;
        private RadButton btnDone;
        private RadPageView tabLookups;
        private System.Windows.Forms.ColumnHeader chLayerTerm;
        private System.Windows.Forms.ColumnHeader chLayerMatch;
        private RadLabel label2;
        private RadTextBox txtVoltage;
        private RadButton btnSet;
        private RadLabel lblNumberUnmatched;
        private Lookup mLookup;
        private User.UserSystem mSystem;
        private System.Windows.Forms.ListView lvLayers;
        private RadButton saveButton;
        private System.Windows.Forms.SaveFileDialog saveFileDlg;
        private System.Windows.Forms.SplitContainer splitContainer2;
        private System.Windows.Forms.ListView lvConductors;
        private System.Windows.Forms.ColumnHeader chConductorTerm;
        private System.Windows.Forms.ColumnHeader chConductorMatch;
        private RadListControl lstConductors;
        private System.Windows.Forms.SplitContainer splitContainer3;
        private System.Windows.Forms.ListView lvTransformers;
        private System.Windows.Forms.ColumnHeader chTransformerTerm;
        private System.Windows.Forms.ColumnHeader chTransformerMatch;
        private RadListControl lstTransformers;
        private System.Windows.Forms.SplitContainer splitContainer4;
        private System.Windows.Forms.ListView lvSwitches;
        private System.Windows.Forms.ColumnHeader chSwitchTerm;
        private System.Windows.Forms.ColumnHeader chSwitchMatch;
        private RadListControl lstSwitches;
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;

        /// <summary>
        /// Code-behind of window.
        /// </summary>
        public FrmLookup(Lookup lookup, User.UserSystem system)
        {
            InitializeComponent();

            mLookup = lookup;
            mSystem = system;
            LoadData();
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmLookup));
            this.tabLookups = new Telerik.WinControls.UI.RadPageView();
            this.tpLayers = new Telerik.WinControls.UI.RadPageViewPage();
            this.btnSet = new Telerik.WinControls.UI.RadButton();
            this.txtVoltage = new Telerik.WinControls.UI.RadTextBox();
            this.label2 = new Telerik.WinControls.UI.RadLabel();
            this.lvLayers = new System.Windows.Forms.ListView();
            this.chLayerTerm = new System.Windows.Forms.ColumnHeader();
            this.chLayerMatch = new System.Windows.Forms.ColumnHeader();
            this.tpConductors = new Telerik.WinControls.UI.RadPageViewPage();
            this.splitContainer2 = new System.Windows.Forms.SplitContainer();
            this.lvConductors = new System.Windows.Forms.ListView();
            this.chConductorTerm = new System.Windows.Forms.ColumnHeader();
            this.chConductorMatch = new System.Windows.Forms.ColumnHeader();
            this.lstConductors = new Telerik.WinControls.UI.RadListControl();
            this.tpTransformers = new Telerik.WinControls.UI.RadPageViewPage();
            this.splitContainer3 = new System.Windows.Forms.SplitContainer();
            this.lvTransformers = new System.Windows.Forms.ListView();
            this.chTransformerTerm = new System.Windows.Forms.ColumnHeader();
            this.chTransformerMatch = new System.Windows.Forms.ColumnHeader();
            this.lstTransformers = new Telerik.WinControls.UI.RadListControl();
            this.tpProtection = new Telerik.WinControls.UI.RadPageViewPage();
            this.splitContainer4 = new System.Windows.Forms.SplitContainer();
            this.lvSwitches = new System.Windows.Forms.ListView();
            this.chSwitchTerm = new System.Windows.Forms.ColumnHeader();
            this.chSwitchMatch = new System.Windows.Forms.ColumnHeader();
            this.lstSwitches = new Telerik.WinControls.UI.RadListControl();
            this.label1 = new Telerik.WinControls.UI.RadLabel();
            this.btnDone = new Telerik.WinControls.UI.RadButton();
            this.lblNumberUnmatched = new Telerik.WinControls.UI.RadLabel();
            this.saveButton = new Telerik.WinControls.UI.RadButton();
            this.saveFileDlg = new System.Windows.Forms.SaveFileDialog();
            ((System.ComponentModel.ISupportInitialize)(this.tabLookups)).BeginInit();
            this.tabLookups.SuspendLayout();
            this.tpLayers.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnSet)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtVoltage)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label2)).BeginInit();
            this.tpConductors.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).BeginInit();
            this.splitContainer2.Panel1.SuspendLayout();
            this.splitContainer2.Panel2.SuspendLayout();
            this.splitContainer2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lstConductors)).BeginInit();
            this.tpTransformers.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer3)).BeginInit();
            this.splitContainer3.Panel1.SuspendLayout();
            this.splitContainer3.Panel2.SuspendLayout();
            this.splitContainer3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lstTransformers)).BeginInit();
            this.tpProtection.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer4)).BeginInit();
            this.splitContainer4.Panel1.SuspendLayout();
            this.splitContainer4.Panel2.SuspendLayout();
            this.splitContainer4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lstSwitches)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnDone)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblNumberUnmatched)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.saveButton)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // tabLookups
            // 
            this.tabLookups.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tabLookups.Controls.Add(this.tpLayers);
            this.tabLookups.Controls.Add(this.tpConductors);
            this.tabLookups.Controls.Add(this.tpTransformers);
            this.tabLookups.Controls.Add(this.tpProtection);
            this.tabLookups.Location = new System.Drawing.Point(8, 37);
            this.tabLookups.Name = "tabLookups";
            this.tabLookups.SelectedPage = this.tpLayers;
            this.tabLookups.Size = new System.Drawing.Size(552, 372);
            this.tabLookups.TabIndex = 0;
            // 
            // tpLayers
            // 
            this.tpLayers.Controls.Add(this.btnSet);
            this.tpLayers.Controls.Add(this.txtVoltage);
            this.tpLayers.Controls.Add(this.label2);
            this.tpLayers.Controls.Add(this.lvLayers);
            this.tpLayers.Location = new System.Drawing.Point(10, 37);
            this.tpLayers.Name = "tpLayers";
            this.tpLayers.Size = new System.Drawing.Size(531, 324);
            this.tpLayers.Text = "Layers";
            // 
            // btnSet
            // 
            this.btnSet.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSet.Location = new System.Drawing.Point(451, 35);
            this.btnSet.Name = "btnSet";
            this.btnSet.Size = new System.Drawing.Size(56, 27);
            this.btnSet.TabIndex = 4;
            this.btnSet.Text = "Set";
            this.btnSet.Click += new System.EventHandler(this.btnSet_Click);
            // 
            // txtVoltage
            // 
            this.txtVoltage.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtVoltage.Location = new System.Drawing.Point(363, 37);
            this.txtVoltage.Name = "txtVoltage";
            this.txtVoltage.Size = new System.Drawing.Size(80, 20);
            this.txtVoltage.TabIndex = 3;
            this.txtVoltage.TabStop = false;
            // 
            // label2
            // 
            this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label2.Location = new System.Drawing.Point(393, 18);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(74, 18);
            this.label2.TabIndex = 2;
            this.label2.Text = "Layer Voltage";
            // 
            // lvLayers
            // 
            this.lvLayers.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lvLayers.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.chLayerTerm,
            this.chLayerMatch});
            this.lvLayers.FullRowSelect = true;
            this.lvLayers.GridLines = true;
            this.lvLayers.HideSelection = false;
            this.lvLayers.Location = new System.Drawing.Point(0, 0);
            this.lvLayers.MultiSelect = false;
            this.lvLayers.Name = "lvLayers";
            this.lvLayers.Size = new System.Drawing.Size(347, 320);
            this.lvLayers.Sorting = System.Windows.Forms.SortOrder.Ascending;
            this.lvLayers.TabIndex = 1;
            this.lvLayers.UseCompatibleStateImageBehavior = false;
            this.lvLayers.View = System.Windows.Forms.View.Details;
            this.lvLayers.SelectedIndexChanged += new System.EventHandler(this.listView_SelectedIndexChanged);
            // 
            // chLayerTerm
            // 
            this.chLayerTerm.Text = "Import Term";
            this.chLayerTerm.Width = 171;
            // 
            // chLayerMatch
            // 
            this.chLayerMatch.Text = "Matching DESS Item";
            this.chLayerMatch.Width = 185;
            // 
            // tpConductors
            // 
            this.tpConductors.Controls.Add(this.splitContainer2);
            this.tpConductors.Location = new System.Drawing.Point(10, 37);
            this.tpConductors.Name = "tpConductors";
            this.tpConductors.Size = new System.Drawing.Size(531, 324);
            this.tpConductors.Text = "Conductors";
            // 
            // splitContainer2
            // 
            this.splitContainer2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer2.Location = new System.Drawing.Point(0, 0);
            this.splitContainer2.Name = "splitContainer2";
            // 
            // splitContainer2.Panel1
            // 
            this.splitContainer2.Panel1.Controls.Add(this.lvConductors);
            // 
            // splitContainer2.Panel2
            // 
            this.splitContainer2.Panel2.Controls.Add(this.lstConductors);
            this.splitContainer2.Size = new System.Drawing.Size(531, 324);
            this.splitContainer2.SplitterDistance = 309;
            this.splitContainer2.TabIndex = 0;
            // 
            // lvConductors
            // 
            this.lvConductors.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.chConductorTerm,
            this.chConductorMatch});
            this.lvConductors.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvConductors.FullRowSelect = true;
            this.lvConductors.GridLines = true;
            this.lvConductors.HideSelection = false;
            this.lvConductors.Location = new System.Drawing.Point(0, 0);
            this.lvConductors.MultiSelect = false;
            this.lvConductors.Name = "lvConductors";
            this.lvConductors.Size = new System.Drawing.Size(309, 324);
            this.lvConductors.Sorting = System.Windows.Forms.SortOrder.Ascending;
            this.lvConductors.TabIndex = 2;
            this.lvConductors.UseCompatibleStateImageBehavior = false;
            this.lvConductors.View = System.Windows.Forms.View.Details;
            this.lvConductors.SelectedIndexChanged += new System.EventHandler(this.listView_SelectedIndexChanged);
            // 
            // chConductorTerm
            // 
            this.chConductorTerm.Text = "Import Term";
            this.chConductorTerm.Width = 171;
            // 
            // chConductorMatch
            // 
            this.chConductorMatch.Text = "Matching DESS Item";
            this.chConductorMatch.Width = 169;
            // 
            // lstConductors
            // 
            this.lstConductors.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lstConductors.Location = new System.Drawing.Point(0, 0);
            this.lstConductors.Name = "lstConductors";
            this.lstConductors.Size = new System.Drawing.Size(218, 324);
            this.lstConductors.TabIndex = 5;
            this.lstConductors.SelectedIndexChanged += new Telerik.WinControls.UI.Data.PositionChangedEventHandler(this.ListBox_SelectedIndexChanged);
            // 
            // tpTransformers
            // 
            this.tpTransformers.Controls.Add(this.splitContainer3);
            this.tpTransformers.Location = new System.Drawing.Point(10, 37);
            this.tpTransformers.Name = "tpTransformers";
            this.tpTransformers.Size = new System.Drawing.Size(531, 324);
            this.tpTransformers.Text = "Transformers";
            // 
            // splitContainer3
            // 
            this.splitContainer3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer3.Location = new System.Drawing.Point(0, 0);
            this.splitContainer3.Name = "splitContainer3";
            // 
            // splitContainer3.Panel1
            // 
            this.splitContainer3.Panel1.Controls.Add(this.lvTransformers);
            // 
            // splitContainer3.Panel2
            // 
            this.splitContainer3.Panel2.Controls.Add(this.lstTransformers);
            this.splitContainer3.Size = new System.Drawing.Size(531, 324);
            this.splitContainer3.SplitterDistance = 317;
            this.splitContainer3.TabIndex = 0;
            // 
            // lvTransformers
            // 
            this.lvTransformers.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.chTransformerTerm,
            this.chTransformerMatch});
            this.lvTransformers.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvTransformers.FullRowSelect = true;
            this.lvTransformers.GridLines = true;
            this.lvTransformers.HideSelection = false;
            this.lvTransformers.Location = new System.Drawing.Point(0, 0);
            this.lvTransformers.MultiSelect = false;
            this.lvTransformers.Name = "lvTransformers";
            this.lvTransformers.Size = new System.Drawing.Size(317, 324);
            this.lvTransformers.Sorting = System.Windows.Forms.SortOrder.Ascending;
            this.lvTransformers.TabIndex = 3;
            this.lvTransformers.UseCompatibleStateImageBehavior = false;
            this.lvTransformers.View = System.Windows.Forms.View.Details;
            this.lvTransformers.SelectedIndexChanged += new System.EventHandler(this.listView_SelectedIndexChanged);
            // 
            // chTransformerTerm
            // 
            this.chTransformerTerm.Text = "Import Term";
            this.chTransformerTerm.Width = 171;
            // 
            // chTransformerMatch
            // 
            this.chTransformerMatch.Text = "Matching DESS Item";
            this.chTransformerMatch.Width = 169;
            // 
            // lstTransformers
            // 
            this.lstTransformers.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lstTransformers.Location = new System.Drawing.Point(0, 0);
            this.lstTransformers.Name = "lstTransformers";
            this.lstTransformers.Size = new System.Drawing.Size(210, 324);
            this.lstTransformers.TabIndex = 6;
            this.lstTransformers.SelectedIndexChanged += new Telerik.WinControls.UI.Data.PositionChangedEventHandler(this.ListBox_SelectedIndexChanged);
            // 
            // tpProtection
            // 
            this.tpProtection.Controls.Add(this.splitContainer4);
            this.tpProtection.Location = new System.Drawing.Point(10, 37);
            this.tpProtection.Name = "tpProtection";
            this.tpProtection.Size = new System.Drawing.Size(531, 324);
            this.tpProtection.Text = "Protection";
            // 
            // splitContainer4
            // 
            this.splitContainer4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer4.Location = new System.Drawing.Point(0, 0);
            this.splitContainer4.Name = "splitContainer4";
            // 
            // splitContainer4.Panel1
            // 
            this.splitContainer4.Panel1.Controls.Add(this.lvSwitches);
            // 
            // splitContainer4.Panel2
            // 
            this.splitContainer4.Panel2.Controls.Add(this.lstSwitches);
            this.splitContainer4.Size = new System.Drawing.Size(531, 324);
            this.splitContainer4.SplitterDistance = 341;
            this.splitContainer4.TabIndex = 0;
            // 
            // lvSwitches
            // 
            this.lvSwitches.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.chSwitchTerm,
            this.chSwitchMatch});
            this.lvSwitches.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvSwitches.FullRowSelect = true;
            this.lvSwitches.GridLines = true;
            this.lvSwitches.HideSelection = false;
            this.lvSwitches.Location = new System.Drawing.Point(0, 0);
            this.lvSwitches.MultiSelect = false;
            this.lvSwitches.Name = "lvSwitches";
            this.lvSwitches.Size = new System.Drawing.Size(341, 324);
            this.lvSwitches.Sorting = System.Windows.Forms.SortOrder.Ascending;
            this.lvSwitches.TabIndex = 3;
            this.lvSwitches.UseCompatibleStateImageBehavior = false;
            this.lvSwitches.View = System.Windows.Forms.View.Details;
            this.lvSwitches.SelectedIndexChanged += new System.EventHandler(this.listView_SelectedIndexChanged);
            // 
            // chSwitchTerm
            // 
            this.chSwitchTerm.Text = "Import Term";
            this.chSwitchTerm.Width = 171;
            // 
            // chSwitchMatch
            // 
            this.chSwitchMatch.Text = "Matching DESS Item";
            this.chSwitchMatch.Width = 169;
            // 
            // lstSwitches
            // 
            this.lstSwitches.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lstSwitches.Location = new System.Drawing.Point(0, 0);
            this.lstSwitches.Name = "lstSwitches";
            this.lstSwitches.Size = new System.Drawing.Size(186, 324);
            this.lstSwitches.TabIndex = 6;
            this.lstSwitches.SelectedIndexChanged += new Telerik.WinControls.UI.Data.PositionChangedEventHandler(this.ListBox_SelectedIndexChanged);
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(16, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(97, 18);
            this.label1.TabIndex = 1;
            this.label1.Text = "Unmatched Items:";
            // 
            // btnDone
            // 
            this.btnDone.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnDone.Location = new System.Drawing.Point(488, 418);
            this.btnDone.Name = "btnDone";
            this.btnDone.Size = new System.Drawing.Size(72, 28);
            this.btnDone.TabIndex = 2;
            this.btnDone.Text = "Done";
            this.btnDone.Click += new System.EventHandler(this.btnDone_Click);
            // 
            // lblNumberUnmatched
            // 
            this.lblNumberUnmatched.Location = new System.Drawing.Point(128, 9);
            this.lblNumberUnmatched.Name = "lblNumberUnmatched";
            this.lblNumberUnmatched.Size = new System.Drawing.Size(17, 18);
            this.lblNumberUnmatched.TabIndex = 3;
            this.lblNumberUnmatched.Text = "xx";
            // 
            // saveButton
            // 
            this.saveButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.saveButton.Location = new System.Drawing.Point(8, 418);
            this.saveButton.Name = "saveButton";
            this.saveButton.Size = new System.Drawing.Size(120, 28);
            this.saveButton.TabIndex = 4;
            this.saveButton.Text = "Save List To File...";
            this.saveButton.Click += new System.EventHandler(this.saveButton_Click);
            // 
            // saveFileDlg
            // 
            this.saveFileDlg.DefaultExt = "txt";
            this.saveFileDlg.FileName = "Lookup Items.txt";
            this.saveFileDlg.RestoreDirectory = true;
            // 
            // FrmLookup
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 15);
            this.ClientSize = new System.Drawing.Size(576, 462);
            this.Controls.Add(this.saveButton);
            this.Controls.Add(this.lblNumberUnmatched);
            this.Controls.Add(this.btnDone);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.tabLookups);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(280, 323);
            this.Name = "FrmLookup";
            this.RootElement.ApplyShapeToControl = true;
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "DESS Import Reference Data Lookup Matching";
            this.Closing += new System.ComponentModel.CancelEventHandler(this.FrmLookup_Closing);
            ((System.ComponentModel.ISupportInitialize)(this.tabLookups)).EndInit();
            this.tabLookups.ResumeLayout(false);
            this.tpLayers.ResumeLayout(false);
            this.tpLayers.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnSet)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtVoltage)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label2)).EndInit();
            this.tpConductors.ResumeLayout(false);
            this.splitContainer2.Panel1.ResumeLayout(false);
            this.splitContainer2.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).EndInit();
            this.splitContainer2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.lstConductors)).EndInit();
            this.tpTransformers.ResumeLayout(false);
            this.splitContainer3.Panel1.ResumeLayout(false);
            this.splitContainer3.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer3)).EndInit();
            this.splitContainer3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.lstTransformers)).EndInit();
            this.tpProtection.ResumeLayout(false);
            this.splitContainer4.Panel1.ResumeLayout(false);
            this.splitContainer4.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer4)).EndInit();
            this.splitContainer4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.lstSwitches)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnDone)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblNumberUnmatched)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.saveButton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        /// <summary>
        /// Loads data into the window.
        /// </summary>
        private void LoadData()
        {
            if (mLookup.LayerMatch == null) 
                tabLookups.Pages.Remove(tpLayers);
            else
            {
                int voltage;
                ListViewItem item;
                foreach (string term in mLookup.LayerMatch.Keys)
                {
                    voltage = mLookup.LayerMatch[term];
                    item = new ListViewItem(new string[] { term, voltage.ToString() + " V" });
                    item.Tag = voltage;
                    lvLayers.Items.Add(item);
                }
            }

            LoadPage(mLookup.ConductorMatch, tpConductors, 3, lvConductors, lstConductors);
            LoadPage(mLookup.TransformerMatch, tpTransformers, 2, lvTransformers, lstTransformers);
            LoadPage(mLookup.SwitchMatch, tpProtection, 8, lvSwitches, lstSwitches);
            lblNumberUnmatched.Text = RemainingCount().ToString();
        }

        /// <summary>
        /// Loads the page with the correct values.
        /// </summary>
        /// <param name="match">The matching dictionary with import terms and matching references.</param>
        /// <param name="page">The page in the window.</param>
        /// <param name="subType">The reference subtype.</param>
        /// <param name="listView">The list view with import terms and matching references.</param>
        /// <param name="listBox">The list box with all available references.</param>
        private void LoadPage(StringIntDictionary match, RadPageViewPage page, int subType, ListView listView, RadListControl listBox)
        {
            if (match == null) 
                tabLookups.Pages.Remove(page);
            else
            {
                // import terms and matching references
                int refID;
                ListViewItem item;
                Reference r, noneRef;
                foreach (string s in match.Keys)
                {
                    refID = match[s];
                    r = null;
                    if (refID > 0) r = mSystem.References[subType, refID];
                    item = new ListViewItem(new string[] { s, (r == null) ? "" : r.ToString() });
                    item.Tag = r;
                    listView.Items.Add(item);
                }

                // references
                noneRef = mSystem.NewReference(subType);
                noneRef.Description = "None (clear match)";
                listBox.Items.Add(new RadListDataItem(noneRef.ToString(), noneRef));
                foreach(Reference r2 in mSystem.References.Values(subType))
                {
                    listBox.Items.Add(new RadListDataItem(r2.ToString(), r2));
                }
            }
        }

        /// <summary>
        /// Gets called when any list view has changed its selected index.
        /// </summary>
        /// <param name="sender">The object calling this method.</param>
        /// <param name="e">The event arguments.</param>
        private void listView_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (sender == lvConductors)
                ListViewChanged(lvConductors, lstConductors);
            if (sender == lvTransformers)
                ListViewChanged(lvTransformers, lstTransformers);
            if (sender == lvSwitches)
                ListViewChanged(lvSwitches, lstSwitches);
        }

        /// <summary>
        /// Change the selected value of the list box to the selected list view item's matched reference.
        /// </summary>
        /// <param name="listView">The list view.</param>
        /// <param name="listBox">The list box.</param>
        private void ListViewChanged(ListView listView, RadListControl listBox)
        {
            if (listView.SelectedItems.Count == 0) return;

            object matchReference = listView.SelectedItems[0].Tag;
            listBox.SelectedValue = matchReference;
        }

        /// <summary>
        /// Gets called when any list box has changed its selected index.
        /// </summary>
        /// <param name="sender">The object calling this method.</param>
        /// <param name="e">The event arguments.</param>
        private void ListBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            RadListElement list = (RadListElement)sender;
            if (list.SelectedValue != null)
            {
                if (list.SelectedValue is RENVAREN.Conductor)
                    ListBoxChanged(lstConductors, lvConductors);
                else if (list.SelectedValue is User.UserTransformerRef)
                    ListBoxChanged(lstTransformers, lvTransformers);
                else if (list.SelectedValue is Detailed.ProtectionRef)
                    ListBoxChanged(lstSwitches, lvSwitches);
            }
        }

        /// <summary>
        /// Change the selected list view item according to the change in its corresponding list box.
        /// </summary>
        /// <param name="listBox">The list box.</param>
        /// <param name="listView">The list view.</param>
        private void ListBoxChanged(RadListControl listBox, ListView listView)
        {
            if (listView.SelectedItems.Count == 0 || listBox.SelectedItem == null) return;

            Reference item = listBox.SelectedValue as Reference;
            ListViewItem listViewItem = listView.SelectedItems[0];
            if (item.ID == 0)
            {
                listViewItem.SubItems[1].Text = "";
                listViewItem.Tag = null;
            }
            else
            {
                listViewItem.SubItems[1].Text = item.ToString();
                listViewItem.Tag = item;
            }

            lblNumberUnmatched.Text = RemainingCount().ToString();
        }

        /// <summary>
        /// Gets called when the window is closing.
        /// </summary>
        /// <param name="sender">The object calling this method.</param>
        /// <param name="e">The event arguments.</param>
        private void FrmLookup_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (mLookup.LayerMatch != null)
            {
                foreach (ListViewItem item in lvLayers.Items)
                    mLookup.LayerMatch[item.Text] = (int)item.Tag;
            }

            if (mLookup.ConductorMatch != null)
            {
                foreach (ListViewItem item in lvConductors.Items)
                    mLookup.ConductorMatch[item.Text] = (item.Tag == null) ? 0 : ((Reference)item.Tag).ID;
            }

            if (mLookup.TransformerMatch != null)
            {
                foreach (ListViewItem item in lvTransformers.Items)
                    mLookup.TransformerMatch[item.Text] = (item.Tag == null) ? 0 : ((Reference)item.Tag).ID;
            }

            if (mLookup.SwitchMatch != null)
            {
                foreach (ListViewItem item in lvSwitches.Items)
                    mLookup.SwitchMatch[item.Text] = (item.Tag == null) ? 0 : ((Reference)item.Tag).ID;
            }
        }

        /// <summary>
        /// Gets called when the "Set" button is clicked.
        /// </summary>
        /// <param name="sender">The object calling this method.</param>
        /// <param name="e">The event arguments.</param>
        private void btnSet_Click(object sender, System.EventArgs e)
        {
            int voltage = 0;
            try { voltage = int.Parse(txtVoltage.Text); }
            catch (Exception) { }
            if (voltage > 0 && lvLayers.SelectedItems.Count > 0)
            {
                ListViewItem item = lvLayers.SelectedItems[0];
                item.SubItems[1].Text = voltage.ToString() + " V";
                item.Tag = voltage;
            }
            lblNumberUnmatched.Text = RemainingCount().ToString();
        }

        /// <summary>
        /// Gets the remaining number of import terms that were not matched with a DESS reference.
        /// </summary>
        /// <returns>The number of import terms that were not matched.</returns>
        public int RemainingCount()
        {
            int count = 0;
            if (mLookup.LayerMatch != null)
            {
                foreach (ListViewItem item in lvLayers.Items)
                    if ((int)item.Tag == 0) count++;
            }

            if (mLookup.ConductorMatch != null)
            {
                foreach (ListViewItem item in lvConductors.Items)
                    if (item.Tag == null) count++;
            }

            if (mLookup.TransformerMatch != null)
            {
                foreach (ListViewItem item in lvTransformers.Items)
                    if (item.Tag == null) count++;
            }
            return count;
        }

        /// <summary>
        /// Gets called when the "Done" button is clicked.
        /// </summary>
        /// <param name="sender">The object calling this method.</param>
        /// <param name="e">The event arguments.</param>
        private void btnDone_Click(object sender, System.EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Gets called when the "Save List To File" button is clicked.
        /// </summary>
        /// <param name="sender">The object calling this method.</param>
        /// <param name="e">The event arguments.</param>
        private void saveButton_Click(object sender, System.EventArgs e)
        {
            string br = Environment.NewLine;
            string brbr = br + br;

            saveFileDlg.InitialDirectory = Environment.GetFolderPath(System.Environment.SpecialFolder.Desktop);
            if (saveFileDlg.ShowDialog() != System.Windows.Forms.DialogResult.OK) return;
            System.IO.StreamWriter writer = new System.IO.StreamWriter(saveFileDlg.FileName);

            if (mLookup.LayerMatch != null)
            {
                writer.Write("Layers:" + br + "-------" + br);
                foreach (ListViewItem item in lvLayers.Items)
                    WriteItem(writer, item);
            }
            if (mLookup.ConductorMatch != null)
            {
                writer.Write(brbr + "Conductors:"+ br +"-----------"+ br);
                foreach (ListViewItem item in lvConductors.Items)
                    WriteItem(writer, item);
            }
            if (mLookup.SwitchMatch != null)
            {
                writer.Write(brbr + "Switches:" + br + "---------"+ br);
                foreach (ListViewItem item in lvSwitches.Items)
                    WriteItem(writer, item);
            }
            if (mLookup.TransformerMatch != null)
            {
                writer.Write(brbr + "Transformers:" + br + "-------------" + br);
                foreach (ListViewItem item in lvTransformers.Items)
                    WriteItem(writer, item);
            }

            writer.Close();
        }

        /// <summary>
        /// Writes an item to the specified stream writer.
        /// </summary>
        /// <param name="writer">The stream writer.</param>
        /// <param name="item">The list view item.</param>
        private void WriteItem(System.IO.StreamWriter writer, ListViewItem item)
        {
            if (item.Tag == null)
                writer.WriteLine("{0}", item.Text);
            else if (item.Tag is int)
                writer.WriteLine("{0,-20}   {1}", item.Text, item.Tag);
            else if (item.Tag is Reference)
                writer.WriteLine("{0,-20}   {1}: {2}", item.Text, (item.Tag as Reference).ID, (item.Tag as Reference).Description);
        }
    }
}
