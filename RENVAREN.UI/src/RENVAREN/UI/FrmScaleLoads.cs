/*
 * Runs a six-page wizard that collects loads from the selected nodes or from the whole power
 * system, lets the user filter normal (detailed) loads by category and season, and then either
 * changes the scaling factor of matching load sets or multiplies per-phase load values. Each
 * CloseFromNext handler pushes the page being left onto mPageStack and may redirect e.Page to skip
 * pages, and each CloseFromBack handler pops that stack, so Back always returns to the page really
 * visited. Leaving page 1 builds mSelLoads and the load counts, and leaving page 2 builds the
 * category and season sets. Pages 4 and 6, and the final apply step, read that shared state, so
 * page 1 must be passed before any of them.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using Gui.Wizard;
using Telerik.WinControls;
using Telerik.WinControls.UI;

using RENVAREN.Detailed;
using RENVAREN.User;
using RENVAREN.Util;

using Extract = RENVAREN.Util.Extract;

using LoadCat = RENVAREN.Detailed.LoadCategory;


namespace RENVAREN.UI
{
    // FrmScaleLoads is a wizard dialog that scales the loads on the selected nodes or in the entire system
    // ======================================================================================
    public class FrmScaleLoads : RadForm
    {
        #region  Private Data

        /// <summary>
        /// Supplies the current selection, the power system and the help viewer.
        /// </summary>
        private Manager mManager;

        /// <summary>
        /// Holds only the DessNode objects from the selection taken when the form is built; later
        /// selection changes are not seen.
        /// </summary>
        private DessObjectCollection mSelectedNodes;
        /// <summary>
        /// Rebuilt every time page 1 is left with Next; every later page and the final apply step
        /// iterate this list.
        /// </summary>
        List<DetailedLoad> mSelLoads;

        /// <summary>
        /// Lets Back skip pages that Next skipped: on the fixed-only path page 1 is pushed and the
        /// wizard jumps to page 5, so Back from page 5 pops straight to page 1.
        /// </summary>
        private Stack<WizardPage> mPageStack;   // For now, we don't need to remember this data outside execution
        /// <summary>
        /// Used as a set: values are always null and only ContainsKey is read.
        /// </summary>
        private Dictionary<LoadCat, object> mSelCategories;
        private Dictionary<Season, object> mSelSeasons;
        /// <summary>
        /// Counts of detailed and non-detailed loads in mSelLoads; their sum always equals
        /// mSelLoads.Count.
        /// </summary>
        private int mnSimple, mnDetailed;
        /// <summary>
        /// Minimum and maximum Scaling over the matching load sets; they stay at float.MaxValue and
        /// float.MinValue when no set matches.
        /// </summary>
        private float mMinFactor, mMaxFactor;

        #endregion

        #region  Ctor and Designer

        public FrmScaleLoads(Manager manager)
        {
            mManager = manager;
            // Must run first, because the lines below read and set lblNodes, radSystem and
            // radSelected.
            InitializeComponent();

            mSelectedNodes = new DessObjectCollection();
            DessObjectCollection all = mManager.System.SelectedObjects;
            foreach (DessObject obj in all)
                if (obj is DessNode)
                    mSelectedNodes.Add(obj);
            lblNodes.Text = string.Format("Scale loads on currently selected nodes ({0})", mSelectedNodes.Count);
            // With no nodes selected, only whole-system scaling makes sense, so that option is
            // forced on and the other is disabled.
            if (mSelectedNodes.Count == 0) {
                radSystem.IsChecked = true;
                radSelected.Enabled = false;
            }
            mPageStack = new Stack<WizardPage>();
        }

        #region  Windows Form Designer generated code

        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmScaleLoads));
            this.wizMain = new Gui.Wizard.Wizard();
            this.page1Selection = new Gui.Wizard.WizardPage();
            this.header1 = new Gui.Wizard.Header();
            this.label2 = new Telerik.WinControls.UI.RadLabel();
            this.lblNodes = new Telerik.WinControls.UI.RadLabel();
            this.radSystem = new Telerik.WinControls.UI.RadRadioButton();
            this.radSelected = new Telerik.WinControls.UI.RadRadioButton();
            this.page6Summary = new Gui.Wizard.WizardPage();
            this.lblScalingOperation = new Telerik.WinControls.UI.RadLabel();
            this.label19 = new Telerik.WinControls.UI.RadLabel();
            this.lblLoadsAffected = new Telerik.WinControls.UI.RadLabel();
            this.label15 = new Telerik.WinControls.UI.RadLabel();
            this.lblNodesAffected = new Telerik.WinControls.UI.RadLabel();
            this.label13 = new Telerik.WinControls.UI.RadLabel();
            this.header6 = new Gui.Wizard.Header();
            this.page5Value = new Gui.Wizard.WizardPage();
            this.label17 = new Telerik.WinControls.UI.RadLabel();
            this.label16 = new Telerik.WinControls.UI.RadLabel();
            this.lblC = new Telerik.WinControls.UI.RadLabel();
            this.lblB = new Telerik.WinControls.UI.RadLabel();
            this.lblA = new Telerik.WinControls.UI.RadLabel();
            this.txtScaleC = new Telerik.WinControls.UI.RadTextBox();
            this.txtScaleB = new Telerik.WinControls.UI.RadTextBox();
            this.txtScaleA = new Telerik.WinControls.UI.RadTextBox();
            this.header5 = new Gui.Wizard.Header();
            this.page4Factor = new Gui.Wizard.WizardPage();
            this.lblNewFactor = new Telerik.WinControls.UI.RadLabel();
            this.label11 = new Telerik.WinControls.UI.RadLabel();
            this.label10 = new Telerik.WinControls.UI.RadLabel();
            this.lblOldFactor = new Telerik.WinControls.UI.RadLabel();
            this.lblExistingValues = new Telerik.WinControls.UI.RadLabel();
            this.txtFactor = new Telerik.WinControls.UI.RadTextBox();
            this.radRelative = new Telerik.WinControls.UI.RadRadioButton();
            this.radAbsolute = new Telerik.WinControls.UI.RadRadioButton();
            this.header4 = new Gui.Wizard.Header();
            this.page3Type = new Gui.Wizard.WizardPage();
            this.label4 = new Telerik.WinControls.UI.RadLabel();
            this.label3 = new Telerik.WinControls.UI.RadLabel();
            this.radValue = new Telerik.WinControls.UI.RadRadioButton();
            this.radFactor = new Telerik.WinControls.UI.RadRadioButton();
            this.header3 = new Gui.Wizard.Header();
            this.page2CatSeason = new Gui.Wizard.WizardPage();
            this.chkDetailed = new Telerik.WinControls.UI.RadCheckBox();
            this.chkSimple = new Telerik.WinControls.UI.RadCheckBox();
            this.lstSeasons = new System.Windows.Forms.CheckedListBox();
            this.lstCategories = new System.Windows.Forms.CheckedListBox();
            this.chkSeasons = new Telerik.WinControls.UI.RadCheckBox();
            this.chkCategories = new Telerik.WinControls.UI.RadCheckBox();
            this.lblSeasons = new Telerik.WinControls.UI.RadLabel();
            this.lblCategories = new Telerik.WinControls.UI.RadLabel();
            this.header2 = new Gui.Wizard.Header();
            this.wizMain.SuspendLayout();
            this.page1Selection.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.label2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblNodes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radSystem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radSelected)).BeginInit();
            this.page6Summary.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lblScalingOperation)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label19)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblLoadsAffected)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label15)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblNodesAffected)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label13)).BeginInit();
            this.page5Value.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.label17)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label16)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblC)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblA)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtScaleC)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtScaleB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtScaleA)).BeginInit();
            this.page4Factor.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lblNewFactor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label11)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblOldFactor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblExistingValues)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFactor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radRelative)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radAbsolute)).BeginInit();
            this.page3Type.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.label4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radValue)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radFactor)).BeginInit();
            this.page2CatSeason.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkDetailed)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkSimple)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkSeasons)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkCategories)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblSeasons)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblCategories)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // wizMain
            // 
            this.wizMain.Controls.Add(this.page1Selection);
            this.wizMain.Controls.Add(this.page2CatSeason);
            this.wizMain.Controls.Add(this.page3Type);
            this.wizMain.Controls.Add(this.page4Factor);
            this.wizMain.Controls.Add(this.page5Value);
            this.wizMain.Controls.Add(this.page6Summary);
            this.wizMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.wizMain.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.wizMain.Location = new System.Drawing.Point(0, 0);
            this.wizMain.Name = "wizMain";
            this.wizMain.Pages.AddRange(new Gui.Wizard.WizardPage[] {
            this.page1Selection,
            this.page2CatSeason,
            this.page3Type,
            this.page4Factor,
            this.page5Value,
            this.page6Summary});
            this.wizMain.Size = new System.Drawing.Size(457, 325);
            this.wizMain.TabIndex = 0;
            this.wizMain.HelpClicked += new System.EventHandler(this.wizMain_HelpClicked);
            // 
            // page1Selection
            // 
            this.page1Selection.Controls.Add(this.header1);
            this.page1Selection.Controls.Add(this.label2);
            this.page1Selection.Controls.Add(this.lblNodes);
            this.page1Selection.Controls.Add(this.radSystem);
            this.page1Selection.Controls.Add(this.radSelected);
            this.page1Selection.Dock = System.Windows.Forms.DockStyle.Fill;
            this.page1Selection.IsFinishPage = false;
            this.page1Selection.Location = new System.Drawing.Point(0, 0);
            this.page1Selection.Name = "page1Selection";
            this.page1Selection.Size = new System.Drawing.Size(457, 277);
            this.page1Selection.TabIndex = 1;
            this.page1Selection.CloseFromNext += new Gui.Wizard.PageEventHandler(this.page1Selection_CloseFromNext);
            // 
            // header1
            // 
            this.header1.BackColor = System.Drawing.SystemColors.Control;
            this.header1.CausesValidation = false;
            this.header1.Description = "Choose which nodes to consider for load scaling";
            this.header1.Image = ((System.Drawing.Image)(resources.GetObject("header1.Image")));
            this.header1.Location = new System.Drawing.Point(3, 3);
            this.header1.Name = "header1";
            this.header1.Size = new System.Drawing.Size(451, 64);
            this.header1.TabIndex = 4;
            this.header1.Title = "Choose Loads";
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(23, 175);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(126, 18);
            this.label2.TabIndex = 3;
            this.label2.Text = "Scale all loads in system";
            // 
            // lblNodes
            // 
            this.lblNodes.Location = new System.Drawing.Point(23, 113);
            this.lblNodes.Name = "lblNodes";
            this.lblNodes.Size = new System.Drawing.Size(208, 18);
            this.lblNodes.TabIndex = 2;
            this.lblNodes.Text = "Scale loads on currently selected nodes\r\n";
            // 
            // radSystem
            // 
            this.radSystem.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radSystem.Location = new System.Drawing.Point(26, 155);
            this.radSystem.Name = "radSystem";
            this.radSystem.Size = new System.Drawing.Size(89, 17);
            this.radSystem.TabIndex = 1;
            this.radSystem.Text = "Entire System";
            // 
            // radSelected
            // 
            this.radSelected.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radSelected.Location = new System.Drawing.Point(26, 93);
            this.radSelected.Name = "radSelected";
            this.radSelected.Size = new System.Drawing.Size(97, 17);
            this.radSelected.TabIndex = 0;
            this.radSelected.TabStop = true;
            this.radSelected.Text = "Selected Nodes";
            this.radSelected.ToggleState = Telerik.WinControls.Enumerations.ToggleState.On;
            // 
            // page6Summary
            // 
            this.page6Summary.Controls.Add(this.lblScalingOperation);
            this.page6Summary.Controls.Add(this.label19);
            this.page6Summary.Controls.Add(this.lblLoadsAffected);
            this.page6Summary.Controls.Add(this.label15);
            this.page6Summary.Controls.Add(this.lblNodesAffected);
            this.page6Summary.Controls.Add(this.label13);
            this.page6Summary.Controls.Add(this.header6);
            this.page6Summary.Dock = System.Windows.Forms.DockStyle.Fill;
            this.page6Summary.IsFinishPage = false;
            this.page6Summary.Location = new System.Drawing.Point(0, 0);
            this.page6Summary.Name = "page6Summary";
            this.page6Summary.Size = new System.Drawing.Size(457, 277);
            this.page6Summary.TabIndex = 6;
            this.page6Summary.CloseFromBack += new Gui.Wizard.PageEventHandler(this.page6Summary_CloseFromBack);
            this.page6Summary.CloseFromNext += new Gui.Wizard.PageEventHandler(this.page6Summary_CloseFromNext);
            this.page6Summary.ShowFromNext += new System.EventHandler(this.page6Summary_ShowFromNext);
            // 
            // lblScalingOperation
            // 
            this.lblScalingOperation.Location = new System.Drawing.Point(16, 185);
            this.lblScalingOperation.Name = "lblScalingOperation";
            this.lblScalingOperation.Size = new System.Drawing.Size(150, 18);
            this.lblScalingOperation.TabIndex = 9;
            this.lblScalingOperation.Text = "Multiply scaling factor by 1.2";
            // 
            // label19
            // 
            this.label19.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label19.Location = new System.Drawing.Point(16, 172);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(94, 17);
            this.label19.TabIndex = 8;
            this.label19.Text = "Scaling Operation";
            // 
            // lblLoadsAffected
            // 
            this.lblLoadsAffected.Location = new System.Drawing.Point(16, 143);
            this.lblLoadsAffected.Name = "lblLoadsAffected";
            this.lblLoadsAffected.Size = new System.Drawing.Size(138, 18);
            this.lblLoadsAffected.TabIndex = 7;
            this.lblLoadsAffected.Text = "Simple (10), Detailed (102)";
            // 
            // label15
            // 
            this.label15.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label15.Location = new System.Drawing.Point(16, 130);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(80, 17);
            this.label15.TabIndex = 6;
            this.label15.Text = "Loads Affected";
            // 
            // lblNodesAffected
            // 
            this.lblNodesAffected.Location = new System.Drawing.Point(16, 102);
            this.lblNodesAffected.Name = "lblNodesAffected";
            this.lblNodesAffected.Size = new System.Drawing.Size(110, 18);
            this.lblNodesAffected.TabIndex = 5;
            this.lblNodesAffected.Text = "Selected nodes (102)";
            // 
            // label13
            // 
            this.label13.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label13.Location = new System.Drawing.Point(16, 89);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(82, 17);
            this.label13.TabIndex = 4;
            this.label13.Text = "Nodes Affected";
            // 
            // header6
            // 
            this.header6.BackColor = System.Drawing.SystemColors.Control;
            this.header6.CausesValidation = false;
            this.header6.Description = "Confirm scaling details before clicking the Finish button";
            this.header6.Image = ((System.Drawing.Image)(resources.GetObject("header6.Image")));
            this.header6.Location = new System.Drawing.Point(3, 3);
            this.header6.Name = "header6";
            this.header6.Size = new System.Drawing.Size(451, 64);
            this.header6.TabIndex = 3;
            this.header6.Title = "Summary";
            // 
            // page5Value
            // 
            this.page5Value.Controls.Add(this.label17);
            this.page5Value.Controls.Add(this.label16);
            this.page5Value.Controls.Add(this.lblC);
            this.page5Value.Controls.Add(this.lblB);
            this.page5Value.Controls.Add(this.lblA);
            this.page5Value.Controls.Add(this.txtScaleC);
            this.page5Value.Controls.Add(this.txtScaleB);
            this.page5Value.Controls.Add(this.txtScaleA);
            this.page5Value.Controls.Add(this.header5);
            this.page5Value.Dock = System.Windows.Forms.DockStyle.Fill;
            this.page5Value.IsFinishPage = false;
            this.page5Value.Location = new System.Drawing.Point(0, 0);
            this.page5Value.Name = "page5Value";
            this.page5Value.Size = new System.Drawing.Size(457, 277);
            this.page5Value.TabIndex = 5;
            this.page5Value.CloseFromBack += new Gui.Wizard.PageEventHandler(this.page5Value_CloseFromBack);
            this.page5Value.CloseFromNext += new Gui.Wizard.PageEventHandler(this.page5Value_CloseFromNext);
            // 
            // label17
            // 
            this.label17.Location = new System.Drawing.Point(202, 112);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(165, 18);
            this.label17.TabIndex = 10;
            this.label17.Text = "Multiply existing load values by:";
            // 
            // label16
            // 
            this.label16.Location = new System.Drawing.Point(142, 119);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(35, 18);
            this.label16.TabIndex = 9;
            this.label16.Text = "Phase";
            // 
            // lblC
            // 
            this.lblC.Location = new System.Drawing.Point(152, 207);
            this.lblC.Name = "lblC";
            this.lblC.Size = new System.Drawing.Size(14, 18);
            this.lblC.TabIndex = 8;
            this.lblC.Text = "c:";
            // 
            // lblB
            // 
            this.lblB.Location = new System.Drawing.Point(152, 179);
            this.lblB.Name = "lblB";
            this.lblB.Size = new System.Drawing.Size(15, 18);
            this.lblB.TabIndex = 7;
            this.lblB.Text = "b:";
            // 
            // lblA
            // 
            this.lblA.Location = new System.Drawing.Point(151, 151);
            this.lblA.Name = "lblA";
            this.lblA.Size = new System.Drawing.Size(14, 18);
            this.lblA.TabIndex = 6;
            this.lblA.Text = "a:";
            // 
            // txtScaleC
            // 
            this.txtScaleC.Location = new System.Drawing.Point(202, 204);
            this.txtScaleC.Name = "txtScaleC";
            this.txtScaleC.Size = new System.Drawing.Size(80, 20);
            this.txtScaleC.TabIndex = 5;
            this.txtScaleC.TabStop = false;
            this.txtScaleC.Text = "1.0";
            // 
            // txtScaleB
            // 
            this.txtScaleB.Location = new System.Drawing.Point(202, 176);
            this.txtScaleB.Name = "txtScaleB";
            this.txtScaleB.Size = new System.Drawing.Size(80, 20);
            this.txtScaleB.TabIndex = 4;
            this.txtScaleB.TabStop = false;
            this.txtScaleB.Text = "1.0";
            // 
            // txtScaleA
            // 
            this.txtScaleA.Location = new System.Drawing.Point(202, 148);
            this.txtScaleA.Name = "txtScaleA";
            this.txtScaleA.Size = new System.Drawing.Size(80, 20);
            this.txtScaleA.TabIndex = 3;
            this.txtScaleA.TabStop = false;
            this.txtScaleA.Text = "1.0";
            this.txtScaleA.TextChanged += new System.EventHandler(this.valuesMult_TextChanged);
            // 
            // header5
            // 
            this.header5.BackColor = System.Drawing.SystemColors.Control;
            this.header5.CausesValidation = false;
            this.header5.Description = "Scale load values for each phase as shown below";
            this.header5.Image = ((System.Drawing.Image)(resources.GetObject("header5.Image")));
            this.header5.Location = new System.Drawing.Point(3, 3);
            this.header5.Name = "header5";
            this.header5.Size = new System.Drawing.Size(451, 64);
            this.header5.TabIndex = 2;
            this.header5.Title = "Scale Load Values";
            // 
            // page4Factor
            // 
            this.page4Factor.Controls.Add(this.lblNewFactor);
            this.page4Factor.Controls.Add(this.label11);
            this.page4Factor.Controls.Add(this.label10);
            this.page4Factor.Controls.Add(this.lblOldFactor);
            this.page4Factor.Controls.Add(this.lblExistingValues);
            this.page4Factor.Controls.Add(this.txtFactor);
            this.page4Factor.Controls.Add(this.radRelative);
            this.page4Factor.Controls.Add(this.radAbsolute);
            this.page4Factor.Controls.Add(this.header4);
            this.page4Factor.Dock = System.Windows.Forms.DockStyle.Fill;
            this.page4Factor.IsFinishPage = false;
            this.page4Factor.Location = new System.Drawing.Point(0, 0);
            this.page4Factor.Name = "page4Factor";
            this.page4Factor.Size = new System.Drawing.Size(457, 277);
            this.page4Factor.TabIndex = 4;
            this.page4Factor.CloseFromBack += new Gui.Wizard.PageEventHandler(this.page4Factor_CloseFromBack);
            this.page4Factor.CloseFromNext += new Gui.Wizard.PageEventHandler(this.page4Factor_CloseFromNext);
            this.page4Factor.ShowFromNext += new System.EventHandler(this.page4Factor_ShowFromNext);
            // 
            // lblNewFactor
            // 
            this.lblNewFactor.Location = new System.Drawing.Point(333, 208);
            this.lblNewFactor.Name = "lblNewFactor";
            this.lblNewFactor.Size = new System.Drawing.Size(21, 18);
            this.lblNewFactor.TabIndex = 9;
            this.lblNewFactor.Text = "1.0";
            // 
            // label11
            // 
            this.label11.Location = new System.Drawing.Point(318, 186);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(65, 18);
            this.label11.TabIndex = 8;
            this.label11.Text = "New Values";
            // 
            // label10
            // 
            this.label10.Location = new System.Drawing.Point(206, 186);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(34, 18);
            this.label10.TabIndex = 7;
            this.label10.Text = "Value";
            // 
            // lblOldFactor
            // 
            this.lblOldFactor.Location = new System.Drawing.Point(64, 208);
            this.lblOldFactor.Name = "lblOldFactor";
            this.lblOldFactor.Size = new System.Drawing.Size(46, 18);
            this.lblOldFactor.TabIndex = 6;
            this.lblOldFactor.Text = "1.0 - 1.2";
            // 
            // lblExistingValues
            // 
            this.lblExistingValues.Location = new System.Drawing.Point(24, 186);
            this.lblExistingValues.Name = "lblExistingValues";
            this.lblExistingValues.Size = new System.Drawing.Size(131, 18);
            this.lblExistingValues.TabIndex = 5;
            this.lblExistingValues.Text = "Existing values (20 items)";
            // 
            // txtFactor
            // 
            this.txtFactor.Location = new System.Drawing.Point(188, 205);
            this.txtFactor.Name = "txtFactor";
            this.txtFactor.Size = new System.Drawing.Size(82, 20);
            this.txtFactor.TabIndex = 4;
            this.txtFactor.TabStop = false;
            this.txtFactor.Text = "1.0";
            this.txtFactor.TextChanged += new System.EventHandler(this.txtFactor_TextChanged);
            // 
            // radRelative
            // 
            this.radRelative.Location = new System.Drawing.Point(27, 121);
            this.radRelative.Name = "radRelative";
            this.radRelative.Size = new System.Drawing.Size(288, 18);
            this.radRelative.TabIndex = 3;
            this.radRelative.Text = "Multiply existing scaling factors by the specified value";
            this.radRelative.ToggleStateChanged += new Telerik.WinControls.UI.StateChangedEventHandler(this.factorOperation_CheckedChanged);
            // 
            // radAbsolute
            // 
            this.radAbsolute.Location = new System.Drawing.Point(27, 97);
            this.radAbsolute.Name = "radAbsolute";
            this.radAbsolute.Size = new System.Drawing.Size(285, 18);
            this.radAbsolute.TabIndex = 2;
            this.radAbsolute.TabStop = true;
            this.radAbsolute.Text = "Replace existing scaling factor setting with new value";
            this.radAbsolute.ToggleState = Telerik.WinControls.Enumerations.ToggleState.On;
            this.radAbsolute.ToggleStateChanged += new Telerik.WinControls.UI.StateChangedEventHandler(this.factorOperation_CheckedChanged);
            // 
            // header4
            // 
            this.header4.BackColor = System.Drawing.SystemColors.Control;
            this.header4.CausesValidation = false;
            this.header4.Description = "Modify the scaling value as shown below to scale each of the loads";
            this.header4.Image = ((System.Drawing.Image)(resources.GetObject("header4.Image")));
            this.header4.Location = new System.Drawing.Point(3, 3);
            this.header4.Name = "header4";
            this.header4.Size = new System.Drawing.Size(451, 64);
            this.header4.TabIndex = 1;
            this.header4.Title = "Set Scaling Factor";
            // 
            // page3Type
            // 
            this.page3Type.Controls.Add(this.label4);
            this.page3Type.Controls.Add(this.label3);
            this.page3Type.Controls.Add(this.radValue);
            this.page3Type.Controls.Add(this.radFactor);
            this.page3Type.Controls.Add(this.header3);
            this.page3Type.Dock = System.Windows.Forms.DockStyle.Fill;
            this.page3Type.IsFinishPage = false;
            this.page3Type.Location = new System.Drawing.Point(0, 0);
            this.page3Type.Name = "page3Type";
            this.page3Type.Size = new System.Drawing.Size(457, 277);
            this.page3Type.TabIndex = 3;
            this.page3Type.CloseFromBack += new Gui.Wizard.PageEventHandler(this.page3Type_CloseFromBack);
            this.page3Type.CloseFromNext += new Gui.Wizard.PageEventHandler(this.page3Type_CloseFromNext);
            // 
            // label4
            // 
            this.label4.AutoSize = false;
            this.label4.Location = new System.Drawing.Point(30, 207);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(393, 55);
            this.label4.TabIndex = 4;
            this.label4.Text = "This option changes the actual load values for each of the loads that are scaled." +
    " Loads for each phase can be scaled individually.";
            // 
            // label3
            // 
            this.label3.AutoSize = false;
            this.label3.Location = new System.Drawing.Point(30, 116);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(393, 46);
            this.label3.TabIndex = 3;
            this.label3.Text = "This option changes the Scaling Factor for the load sets in normal load elments. " +
    "No changes are made to the actual load values. This type of scaling does not aff" +
    "ect fixed load elements.";
            // 
            // radValue
            // 
            this.radValue.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radValue.Location = new System.Drawing.Point(30, 183);
            this.radValue.Name = "radValue";
            this.radValue.Size = new System.Drawing.Size(121, 17);
            this.radValue.TabIndex = 2;
            this.radValue.TabStop = true;
            this.radValue.Text = "Change Load Values";
            this.radValue.ToggleState = Telerik.WinControls.Enumerations.ToggleState.On;
            // 
            // radFactor
            // 
            this.radFactor.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radFactor.Location = new System.Drawing.Point(30, 92);
            this.radFactor.Name = "radFactor";
            this.radFactor.Size = new System.Drawing.Size(131, 17);
            this.radFactor.TabIndex = 1;
            this.radFactor.Text = "Change Scaling Factor";
            // 
            // header3
            // 
            this.header3.BackColor = System.Drawing.SystemColors.Control;
            this.header3.CausesValidation = false;
            this.header3.Description = "Choose how to scale selected loads";
            this.header3.Image = ((System.Drawing.Image)(resources.GetObject("header3.Image")));
            this.header3.Location = new System.Drawing.Point(3, 3);
            this.header3.Name = "header3";
            this.header3.Size = new System.Drawing.Size(451, 64);
            this.header3.TabIndex = 0;
            this.header3.Title = "Type of Scaling";
            // 
            // page2CatSeason
            // 
            this.page2CatSeason.Controls.Add(this.chkDetailed);
            this.page2CatSeason.Controls.Add(this.chkSimple);
            this.page2CatSeason.Controls.Add(this.lstSeasons);
            this.page2CatSeason.Controls.Add(this.lstCategories);
            this.page2CatSeason.Controls.Add(this.chkSeasons);
            this.page2CatSeason.Controls.Add(this.chkCategories);
            this.page2CatSeason.Controls.Add(this.lblSeasons);
            this.page2CatSeason.Controls.Add(this.lblCategories);
            this.page2CatSeason.Controls.Add(this.header2);
            this.page2CatSeason.Dock = System.Windows.Forms.DockStyle.Fill;
            this.page2CatSeason.IsFinishPage = false;
            this.page2CatSeason.Location = new System.Drawing.Point(0, 0);
            this.page2CatSeason.Name = "page2CatSeason";
            this.page2CatSeason.Size = new System.Drawing.Size(457, 277);
            this.page2CatSeason.TabIndex = 2;
            this.page2CatSeason.CloseFromBack += new Gui.Wizard.PageEventHandler(this.page2CatSeason_CloseFromBack);
            this.page2CatSeason.CloseFromNext += new Gui.Wizard.PageEventHandler(this.page2CatSeason_CloseFromNext);
            this.page2CatSeason.ShowFromNext += new System.EventHandler(this.page2CatSeason_ShowFromNext);
            // 
            // chkDetailed
            // 
            this.chkDetailed.AutoSize = false;
            this.chkDetailed.Location = new System.Drawing.Point(13, 170);
            this.chkDetailed.Name = "chkDetailed";
            this.chkDetailed.Size = new System.Drawing.Size(138, 51);
            this.chkDetailed.TabIndex = 14;
            this.chkDetailed.Text = "Scale normal loads (options at right)";
            this.chkDetailed.TextWrap = true;
            this.chkDetailed.ToggleState = Telerik.WinControls.Enumerations.ToggleState.On;
            this.chkDetailed.ToggleStateChanged += new Telerik.WinControls.UI.StateChangedEventHandler(this.chkDetailed_CheckedChanged);
            // 
            // chkSimple
            // 
            this.chkSimple.Location = new System.Drawing.Point(13, 112);
            this.chkSimple.Name = "chkSimple";
            this.chkSimple.Size = new System.Drawing.Size(103, 18);
            this.chkSimple.TabIndex = 13;
            this.chkSimple.Text = "Scale fixed loads";
            // 
            // lstSeasons
            // 
            this.lstSeasons.IntegralHeight = false;
            this.lstSeasons.Location = new System.Drawing.Point(309, 92);
            this.lstSeasons.Name = "lstSeasons";
            this.lstSeasons.Size = new System.Drawing.Size(131, 151);
            this.lstSeasons.Sorted = true;
            this.lstSeasons.TabIndex = 11;
            // 
            // lstCategories
            // 
            this.lstCategories.IntegralHeight = false;
            this.lstCategories.Location = new System.Drawing.Point(157, 92);
            this.lstCategories.Name = "lstCategories";
            this.lstCategories.Size = new System.Drawing.Size(131, 151);
            this.lstCategories.Sorted = true;
            this.lstCategories.TabIndex = 8;
            // 
            // chkSeasons
            // 
            this.chkSeasons.Location = new System.Drawing.Point(309, 249);
            this.chkSeasons.Name = "chkSeasons";
            this.chkSeasons.Size = new System.Drawing.Size(76, 18);
            this.chkSeasons.TabIndex = 12;
            this.chkSeasons.Text = "All Seasons";
            this.chkSeasons.ToggleStateChanged += new Telerik.WinControls.UI.StateChangedEventHandler(this.chkSeasons_CheckedChanged);
            // 
            // chkCategories
            // 
            this.chkCategories.Location = new System.Drawing.Point(157, 249);
            this.chkCategories.Name = "chkCategories";
            this.chkCategories.Size = new System.Drawing.Size(89, 18);
            this.chkCategories.TabIndex = 9;
            this.chkCategories.Text = "All Categories";
            this.chkCategories.ToggleStateChanged += new Telerik.WinControls.UI.StateChangedEventHandler(this.chkCategories_CheckedChanged);
            // 
            // lblSeasons
            // 
            this.lblSeasons.Location = new System.Drawing.Point(306, 73);
            this.lblSeasons.Name = "lblSeasons";
            this.lblSeasons.Size = new System.Drawing.Size(74, 18);
            this.lblSeasons.TabIndex = 10;
            this.lblSeasons.Text = "Load Seasons";
            // 
            // lblCategories
            // 
            this.lblCategories.Location = new System.Drawing.Point(154, 73);
            this.lblCategories.Name = "lblCategories";
            this.lblCategories.Size = new System.Drawing.Size(87, 18);
            this.lblCategories.TabIndex = 7;
            this.lblCategories.Text = "Load Categories";
            // 
            // header2
            // 
            this.header2.BackColor = System.Drawing.SystemColors.Control;
            this.header2.CausesValidation = false;
            this.header2.Description = "Choose the types of load and the seasons of load you want to scale";
            this.header2.Image = ((System.Drawing.Image)(resources.GetObject("header2.Image")));
            this.header2.Location = new System.Drawing.Point(3, 3);
            this.header2.Name = "header2";
            this.header2.Size = new System.Drawing.Size(451, 64);
            this.header2.TabIndex = 0;
            this.header2.Title = "Load Types";
            // 
            // FrmScaleLoads
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(457, 325);
            this.Controls.Add(this.wizMain);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmScaleLoads";
            this.RootElement.ApplyShapeToControl = true;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Scale Loads";
            this.wizMain.ResumeLayout(false);
            this.page1Selection.ResumeLayout(false);
            this.page1Selection.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.label2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblNodes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radSystem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radSelected)).EndInit();
            this.page6Summary.ResumeLayout(false);
            this.page6Summary.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lblScalingOperation)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label19)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblLoadsAffected)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label15)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblNodesAffected)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label13)).EndInit();
            this.page5Value.ResumeLayout(false);
            this.page5Value.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.label17)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label16)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblC)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblA)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtScaleC)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtScaleB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtScaleA)).EndInit();
            this.page4Factor.ResumeLayout(false);
            this.page4Factor.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lblNewFactor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label11)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblOldFactor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblExistingValues)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFactor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radRelative)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radAbsolute)).EndInit();
            this.page3Type.ResumeLayout(false);
            this.page3Type.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.label4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radValue)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radFactor)).EndInit();
            this.page2CatSeason.ResumeLayout(false);
            this.page2CatSeason.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkDetailed)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkSimple)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkSeasons)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkCategories)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblSeasons)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblCategories)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
        #endregion
        #endregion

        #region  Event Handlers

        private Wizard wizMain;
        private WizardPage page2CatSeason;
        private WizardPage page1Selection;
        private Header header1;
        private Header header2;
        private RadLabel label2;
        private RadLabel lblNodes;
        private RadRadioButton radSystem;
        private RadRadioButton radSelected;

        private void page1Selection_CloseFromNext(object sender, Gui.Wizard.PageEventArgs e)
        {
            // A new list is built on each pass, so going Back and changing the scope drops loads
            // that were collected earlier.
            mSelLoads = new List<DetailedLoad>();
            if ((bool)radSystem.IsChecked) {
                foreach (DetailedLoad load in ((PowerSystem)mManager.System).Elements.Values(ElementType.Load))
                    mSelLoads.Add(load);
            } else {
                foreach (DessNode node in mSelectedNodes) {
                    foreach (Element elem in node.Elements)
                        if (elem is DetailedLoad)
                            mSelLoads.Add(elem as DetailedLoad);
                }
            }
            // Example: five loads, two of them detailed, give mnDetailed = 2 and mnSimple = 3.
            mnDetailed = 0;
            foreach (DetailedLoad load in mSelLoads)
                if (load.IsDetailed)
                    mnDetailed++;
            mnSimple = mSelLoads.Count - mnDetailed;

            if (mSelLoads.Count == 0) {
                if (radSystem.IsChecked)
                    MessageBox.Show(this, "There are no loads in this system." +
                                    " Load scaling cannot be performed", "Load Scaling",
                                    MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                else
                    MessageBox.Show(this, "Selected nodes do not contain any loads", "Load Scaling",
                                    MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                // Pointing e.Page at the current page keeps the wizard on page 1. Nothing is
                // pushed here, so the stack stays balanced.
                e.Page = page1Selection;
            } else {
                // If this system has only one type of load (simple), we can skip the intermediate pages
                if (mnSimple > 0 && mnDetailed == 0) {
                    // The value page is the only operation that applies to non-detailed loads, so
                    // category, season and type choices are skipped.
                    e.Page = page5Value;
                }
                mPageStack.Push(page1Selection);
            }
        }

        WizardPage page3Type;

        /// <summary>
        /// Rebuilt on every forward visit, so checks made earlier in the lists are cleared.
        /// </summary>
        private void page2CatSeason_ShowFromNext(object sender, System.EventArgs e)
        {
            // Make lists of all the different categories and seasons
            Dictionary<Season, int> seasonCount = new Dictionary<Season, int>();
            Dictionary<LoadCat, int> categoryCount = new Dictionary<LoadCat, int>();
            // Count the loads by season and category from the selected loads
            foreach (DetailedLoad load in mSelLoads) {
                // Non-detailed loads have no category or seasons, so they are left out of both
                // counts.
                if (!load.IsDetailed)
                    continue;
                if (categoryCount.ContainsKey(load.Category))
                    categoryCount[load.Category]++;
                else
                    categoryCount[load.Category] = 1;

                // Seasons are counted once per load set, not once per load. A load with two sets
                // in the same season adds 2 to that season's count.
                foreach (LoadSet set in load.Loads) {
                    if (seasonCount.ContainsKey(set.Season))
                        seasonCount[set.Season]++;
                    else
                        seasonCount[set.Season] = 1;
                }
            }
            // Initialize the wizard page and fill the check boxes with categories and seasons
            chkSimple.Text = string.Format("Scale {0} simple loads", mnSimple);
            // Disabling with a zero count and forcing the check when only one kind exists keeps
            // the boxes consistent with what is actually there.
            chkSimple.Enabled = mnSimple > 0;
            if (mnSimple == 0)
                chkSimple.Checked = false;
            if (mnSimple > 0 && mnDetailed == 0)
                chkSimple.Checked = true;

            chkDetailed.Text = string.Format("Scale {0} detailed loads (options at right)", mnDetailed);
            chkDetailed.Enabled = mnDetailed > 0;
            if (mnDetailed == 0)
                chkDetailed.Checked = false;
            if (mnDetailed > 0 && mnSimple == 0)
                chkDetailed.Checked = true;

            // Each ListItem carries its display text and the underlying category or season.
            // Because the lists are Sorted, items appear in display-text order, not in dictionary
            // order.
            lstCategories.Items.Clear();
            foreach (LoadCat category in categoryCount.Keys)
                lstCategories.Items.Add(new ListItem(string.Format("{0} ({1})", category.ToString(), categoryCount[category]), category));
            lstSeasons.Items.Clear();
            foreach (Season season in seasonCount.Keys)
                lstSeasons.Items.Add(new ListItem(string.Format("{0} ({1})", season.ToString(), seasonCount[season]), season));
        }

        private void page2CatSeason_CloseFromBack(object sender, Gui.Wizard.PageEventArgs e)
        {
            e.Page = mPageStack.Pop();
        }

        /// <summary>
        /// Runs even when validation then fails, so the sets always mirror the current checks
        /// before the later pages read them.
        /// </summary>
        private void page2CatSeason_CloseFromNext(object sender, Gui.Wizard.PageEventArgs e)
        {
            // Make lists of the selected categories and seasons
            mSelCategories = new Dictionary<LoadCat, object>();
            foreach (ListItem item in lstCategories.CheckedItems)
                mSelCategories[item.Value as LoadCat] = null;
            mSelSeasons = new Dictionary<Season, object>();
            foreach (ListItem item in lstSeasons.CheckedItems)
                mSelSeasons[item.Value as Season] = null;

            // Verify the user has chosen something
            if (!chkSimple.Checked && !chkDetailed.Checked) {
                MessageBox.Show(this, "You must check the type of load to scale", "Load Scaling",
                                MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                e.Page = page2CatSeason;
            } else if (chkDetailed.Checked && (lstCategories.CheckedIndices.Count == 0 || lstSeasons.CheckedIndices.Count == 0)) {
                MessageBox.Show(this, "You must select at least one category and season", "Load Scaling",
                                MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                e.Page = page2CatSeason;
            } else {
                // If only simple loads are to be scaled, skip to the load value page
                if (chkSimple.Checked && !chkDetailed.Checked) {
                    e.Page = page5Value;
                }
                // Pushed only after validation passes, so a rejected Next leaves the stack
                // unchanged.
                mPageStack.Push(page2CatSeason);
            }
        }

        /// <summary>
        /// Greys out every category and season control when detailed loads are not being scaled.
        /// </summary>
        private void chkDetailed_CheckedChanged(object sender, System.EventArgs e)
        {
            lblCategories.Enabled = chkDetailed.Checked;
            lblSeasons.Enabled = chkDetailed.Checked;
            lstCategories.Enabled = chkDetailed.Checked;
            lstSeasons.Enabled = chkDetailed.Checked;
            chkCategories.Enabled = chkDetailed.Checked;
            chkSeasons.Enabled = chkDetailed.Checked;
        }

        /// <summary>
        /// Checking the box checks every item and locks the list. Unchecking it clears every item
        /// and unlocks the list, so earlier individual picks are lost.
        /// </summary>
        private void chkCategories_CheckedChanged(object sender, System.EventArgs e)
        {
            for (int i = 0; i < lstCategories.Items.Count; i++)
                lstCategories.SetItemCheckState(i, chkCategories.Checked ? CheckState.Checked : CheckState.Unchecked);
            lstCategories.Enabled = !chkCategories.Checked;
        }

        private void chkSeasons_CheckedChanged(object sender, System.EventArgs e)
        {
            for (int i = 0; i < lstSeasons.Items.Count; i++)
                lstSeasons.SetItemCheckState(i, chkSeasons.Checked ? CheckState.Checked : CheckState.Unchecked);
            lstSeasons.Enabled = !chkSeasons.Checked;
        }

        private CheckedListBox lstSeasons;
        private CheckedListBox lstCategories;
        private RadCheckBox chkSeasons;
        private RadCheckBox chkCategories;
        private RadLabel lblSeasons;
        private RadLabel lblCategories;

        private RadCheckBox chkDetailed;
        private RadCheckBox chkSimple;
        private Header header3;
        private WizardPage page4Factor;
        private WizardPage page5Value;
        private RadLabel label4;
        private RadLabel label3;
        private RadRadioButton radValue;
        private RadRadioButton radFactor;

        private void page3Type_CloseFromBack(object sender, Gui.Wizard.PageEventArgs e)
        {
            e.Page = mPageStack.Pop();
        }

        private void page3Type_CloseFromNext(object sender, Gui.Wizard.PageEventArgs e)
        {
            // Factor mode goes to page 4 and value mode to page 5. Both of those pages return here
            // on Back through the stack.
            if (radFactor.IsChecked)
                e.Page = page4Factor;
            else
                e.Page = page5Value;
            mPageStack.Push(page3Type);
        }

        private Header header4;
        private WizardPage page6Summary;
        private RadLabel lblNewFactor;
        private RadLabel label11;
        private RadLabel label10;
        private RadLabel lblOldFactor;
        private RadLabel lblExistingValues;
        private RadTextBox txtFactor;
        private RadRadioButton radRelative;
        private RadRadioButton radAbsolute;

        private void page4Factor_ShowFromNext(object sender, EventArgs e)
        {
            bool anyFound;
            int nLoads = 0, nSets = 0;
            mMinFactor = float.MaxValue;
            mMaxFactor = float.MinValue;

            // A detailed load counts once if any of its sets has a selected season. Every matching
            // set adds to nSets and updates the min and max.
            foreach (DetailedLoad load in mSelLoads) {
                if (load.IsDetailed && mSelCategories.ContainsKey(load.Category)) {
                    anyFound = false;
                    foreach (LoadSet set in load.Loads) {
                        if (mSelSeasons.ContainsKey(set.Season)) {
                            if (!anyFound) {
                                anyFound = true;
                                nLoads++;
                            }
                            nSets++;
                            if (set.Scaling < mMinFactor)
                                mMinFactor = set.Scaling;
                            if (set.Scaling > mMaxFactor)
                                mMaxFactor = set.Scaling;
                        }
                    }
                } else if (chkSimple.Checked)
                    nLoads++;
            }
            lblExistingValues.Text = string.Format("Existing Values ({0})", nSets);
            // Example: matching sets with Scaling 0.8, 1.0 and 1.2 show "0.8 - 1.2".
            lblOldFactor.Text = string.Format("{0} - {1}", mMinFactor, mMaxFactor);

            // Called directly so the preview and the Next button reflect the current text and the
            // existing range as soon as the page appears.
            txtFactor_TextChanged(null, null);
        }

        /// <summary>
        /// The mode changes how the preview is computed, so the preview is recalculated on every
        /// toggle.
        /// </summary>
        private void factorOperation_CheckedChanged(object sender, System.EventArgs e)
        {
            txtFactor_TextChanged(null, null);
        }

        /// <summary>
        /// Next stays disabled unless the text parses and both ends of the preview lie strictly
        /// between -1000 and 1000. A parse exception leaves it disabled.
        /// </summary>
        private void txtFactor_TextChanged(object sender, EventArgs e)
        {
            // Default to newly disabled settings
            lblNewFactor.Text = "----";
            wizMain.NextEnabled = false;
            try {
                float constant = Extract.FloatValue(txtFactor.Text);
                // In relative mode the preview multiplies the existing min and max; in absolute mode it shows the new value.
                // With min 0.8, max 1.2 and factor 1.5 the preview reads 1.2 - 1.8.
                float minRange = radAbsolute.IsChecked ? constant : constant * mMinFactor;
                float maxRange = radAbsolute.IsChecked ? constant : constant * mMaxFactor;
                // The "#.0##" format drops a leading zero and keeps one to three decimals: 0.8
                // shows as ".8" and 1.23456 as "1.235".
                lblNewFactor.Text = string.Format("{0:#.0##} - {1:#.0##}", minRange, maxRange);
                if (minRange > -1000 && maxRange < 1000)
                    wizMain.NextEnabled = true;
            } catch {
                // Exception likely to be bad value typed in, but leave this stuff disabled anyway
            }
        }

        private void page4Factor_CloseFromBack(object sender, Gui.Wizard.PageEventArgs e)
        {
            e.Page = mPageStack.Pop();
        }

        /// <summary>
        /// Always goes to the summary page and records this page so that Back returns here.
        /// </summary>
        private void page4Factor_CloseFromNext(object sender, Gui.Wizard.PageEventArgs e)
        {
            e.Page = page6Summary;
            mPageStack.Push(page4Factor);
        }

        private Header header5;
        private RadLabel label17;
        private RadLabel label16;
        private RadLabel lblC;
        private RadLabel lblB;
        private RadLabel lblA;
        private RadTextBox txtScaleC;
        private RadTextBox txtScaleB;
        private RadTextBox txtScaleA;

        /// <summary>
        /// Next is enabled only when all three multipliers lie strictly between -100 and 100. For
        /// example, 1.0 / 1.0 / 150 disables it.
        /// </summary>
        private void valuesMult_TextChanged(object sender, System.EventArgs e)
        {
            float A = Extract.FloatValue(txtScaleA.Text);
            float B = Extract.FloatValue(txtScaleB.Text);
            float C = Extract.FloatValue(txtScaleC.Text);
            wizMain.NextEnabled = A > -100 && B > -100 && C > -100 && A < 100 && B < 100 && C < 100;
        }

        private void page5Value_CloseFromBack(object sender, Gui.Wizard.PageEventArgs e)
        {
            e.Page = mPageStack.Pop();
        }

        /// <summary>
        /// Value mode always ends at the summary page, whether page 5 was reached from page 1, 2 or
        /// 3.
        /// </summary>
        private void page5Value_CloseFromNext(object sender, Gui.Wizard.PageEventArgs e)
        {
            e.Page = page6Summary;
            mPageStack.Push(page5Value);
        }

        private RadLabel lblScalingOperation;
        private RadLabel label19;
        private RadLabel lblLoadsAffected;
        private RadLabel label15;
        private RadLabel lblNodesAffected;
        private RadLabel label13;
        private Header header6;

        private void page6Summary_ShowFromNext(object sender, System.EventArgs e)
        {
            if ((bool)radSystem.IsChecked)
                lblNodesAffected.Text = string.Format("Entire System: ({0}) nodes", ((PowerSystem)mManager.System).Nodes.Count);
            else
                lblNodesAffected.Text = string.Format("Selected Nodes ({0})", mSelectedNodes.Count);

            // A detailed load is counted at most once, thanks to the break after its first
            // matching set. Because && short-circuits, mSelCategories is read only for detailed
            // loads, which matters on the page 1 to page 5 path, where it may never have been
            // built.
            int nDetailed = 0, nSimple = 0;
            foreach (DetailedLoad load in mSelLoads) {
                if (load.IsDetailed && mSelCategories.ContainsKey(load.Category)) {
                    foreach (LoadSet set in load.Loads) {
                        if (mSelSeasons.ContainsKey(set.Season)) {
                            nDetailed++;
                            break;
                        }
                    }
                } else if (!load.IsDetailed)
                    nSimple++;
            }
            lblLoadsAffected.Text = "";
            // Fixed loads are listed when they were chosen and either no detailed loads are scaled
            // or value mode is on, or when there are no detailed loads at all. Example: 2 fixed
            // and 3 normal loads, both boxes checked, factor mode: only "Normal loads (3)" is
            // shown.
            bool haveDetailed = (nDetailed > 0) && chkDetailed.Checked;
            bool haveSimple = nSimple > 0 &&
                              (chkSimple.Checked && (!haveDetailed || radValue.IsChecked) ||
                               nDetailed == 0);		// Detail is not relevant if there's nothing to count
            if (haveSimple)
                lblLoadsAffected.Text = string.Format("Fixed loads ({0})", nSimple);
            if (haveSimple & haveDetailed)
                lblLoadsAffected.Text += ", ";
            if (haveDetailed)
                lblLoadsAffected.Text += string.Format("Normal loads ({0})", nDetailed);

            // Mirrors the three branches applied on Finish: set the factor, multiply the factor,
            // or multiply the per-phase values.
            if (radFactor.IsChecked) {
                if (radRelative.IsChecked)
                    lblScalingOperation.Text = string.Format("Multiply scaling factors by {0}", Extract.FloatValue(txtFactor.Text));
                else
                    lblScalingOperation.Text = string.Format("Set scaling factors to {0}", Extract.FloatValue(txtFactor.Text));
            } else {
                lblScalingOperation.Text = string.Format("Multiply load values by {0}/{1}/{2}",
                                                         Extract.FloatValue(txtScaleA.Text),
                                                         Extract.FloatValue(txtScaleB.Text),
                                                         Extract.FloatValue(txtScaleC.Text));
            }
        }

        private void page6Summary_CloseFromBack(object sender, Gui.Wizard.PageEventArgs e)
        {
            e.Page = mPageStack.Pop();
        }

        /// <summary>
        /// Applies the chosen operation to every collected load and closes the form. Both the
        /// factor and the three phase multipliers are always parsed, even though only one set is
        /// used; a load that is not detailed falls into the per-phase branch below when fixed loads
        /// were chosen or the selection holds no detailed loads.
        /// </summary>
        private void page6Summary_CloseFromNext(object sender, Gui.Wizard.PageEventArgs e)
        {
            float factor = Extract.FloatValue(txtFactor.Text);
            float[] scale = new float[3];
            scale[0] = Extract.FloatValue(txtScaleA.Text);
            scale[1] = Extract.FloatValue(txtScaleB.Text);
            scale[2] = Extract.FloatValue(txtScaleC.Text);
            // Apply the changes
            foreach (DetailedLoad load in mSelLoads) {
                // A detailed load is changed only when detailed scaling was chosen and its
                // category is selected. Within it, only sets whose season is selected are changed.
                if (load.IsDetailed && chkDetailed.Checked && mSelCategories.ContainsKey(load.Category)) {
                    // Load of the correct category.  Need to check the load sets for correct season
                    foreach (LoadSet set in load.Loads) {
                        if (mSelSeasons.ContainsKey(set.Season)) {
                            // Load set with correct season
                            if (radFactor.IsChecked && radAbsolute.IsChecked)
                                set.Scaling = factor;
                            else if (radFactor.IsChecked)
                                set.Scaling *= factor;
                            else {
                                set.LoadingA *= scale[0];
                                set.LoadingB *= scale[1];
                                set.LoadingC *= scale[2];
                            }
                        }
                    }		// end scaling detailed loads
                } else if (!load.IsDetailed && (chkSimple.Checked || mnDetailed == 0)) {
                    // Simple loads are somewhat easier (multiplying constant as each phase)
                    ComplexSet newScaling = ComplexSet.Zero;
                    // Each phase's complex loading is multiplied by a real multiplier, so both
                    // parts scale: 10+5j times 1.1 gives 11+5.5j. The new set is then assigned to
                    // Loading as a whole.
                    newScaling[0] = load.Loading[0] * (double)scale[0];
                    newScaling[1] = load.Loading[1] * (double)scale[1];
                    newScaling[2] = load.Loading[2] * (double)scale[2];
                    load.Loading = newScaling;
                }
            }		// end of all loads within system
            // Changes are applied only on this path; leaving the wizard any other way changes no
            // loads.
            Close();
        }

        #endregion

        private void wizMain_HelpClicked(object sender, EventArgs e)
        {
            mManager.ShowHelp("Load_Scaling_Dialog.htm");
        }
    }		// end of class
}		// end of namespace
