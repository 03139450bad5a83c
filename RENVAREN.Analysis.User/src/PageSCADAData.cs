/*
 * A wizard page that loads SCADA measurements from an XML file into the ScadaLoadFlowAnalysis held
 * in mAnalysis and lists them per node. btnPath picks the file path, btnLoad parses it and fills
 * the analysis's MeasureSets, and UpdateUI redraws the list from that collection. OnPageClose lets
 * the wizard move on only once at least one measurement is loaded, unless isInterval is set, and
 * then stores the path in the XmlIni settings. The code assumes mAnalysis is a
 * ScadaLoadFlowAnalysis and mUserSystem is a PowerSystem.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using RENVAREN.BaseUI;
using RENVAREN.Display;
using RENVAREN.User;
using RENVAREN.Util;
using RENVAREN.Analysis.User;


namespace RENVAREN.Analysis.User
{
    public class PageSCADAData : PageBaseAnalysisWizard
    {
        private Telerik.WinControls.UI.RadLabel lblItems;
        private ListView lvItems;
        private ColumnHeader chNode;
        private ColumnHeader chValue;
        private OpenFileDialog ofData;
        private Telerik.WinControls.UI.RadPanel panelFile;
        private Telerik.WinControls.UI.RadButton btnPath;
        private Telerik.WinControls.UI.RadTextBox txtPath;
        private Telerik.WinControls.UI.RadLabel label1;
        private Telerik.WinControls.UI.RadButton btnLoad;
        private FrmAnalysisWizard pageBase;
        private System.ComponentModel.Container components = null;

        private DateTime intervalDate = new DateTime();
        /// <summary>
        /// When true, btnLoad skips reading the file and OnPageClose lets the page close with no
        /// measurements.
        /// </summary>
        private bool isInterval = false;

        public PageSCADAData()
        {
            // This call is required by the Windows Form Designer.
            InitializeComponent();
        }

        public override string PageName
        {
            get { return "SCADA Data"; }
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

        #region Component Designer generated code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblItems = new Telerik.WinControls.UI.RadLabel();
            this.lvItems = new System.Windows.Forms.ListView();
            this.chNode = new System.Windows.Forms.ColumnHeader();
            this.chValue = new System.Windows.Forms.ColumnHeader();
            this.ofData = new System.Windows.Forms.OpenFileDialog();
            this.panelFile = new Telerik.WinControls.UI.RadPanel();
            this.btnPath = new Telerik.WinControls.UI.RadButton();
            this.txtPath = new Telerik.WinControls.UI.RadTextBox();
            this.label1 = new Telerik.WinControls.UI.RadLabel();
            this.btnLoad = new Telerik.WinControls.UI.RadButton();
            this.panelFile.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblItems
            // 
            this.lblItems.Location = new System.Drawing.Point(3, 84);
            this.lblItems.Name = "lblItems";
            this.lblItems.Size = new System.Drawing.Size(136, 16);
            this.lblItems.TabIndex = 4;
            this.lblItems.Text = "Measurement Items (0):";
            // 
            // lvItems
            // 
            this.lvItems.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.chNode,
            this.chValue});
            this.lvItems.FullRowSelect = true;
            this.lvItems.GridLines = true;
            this.lvItems.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.lvItems.Location = new System.Drawing.Point(3, 100);
            this.lvItems.Name = "lvItems";
            this.lvItems.Size = new System.Drawing.Size(304, 136);
            this.lvItems.TabIndex = 5;
            this.lvItems.UseCompatibleStateImageBehavior = false;
            this.lvItems.View = System.Windows.Forms.View.Details;
            // 
            // chNode
            // 
            this.chNode.Text = "Node";
            this.chNode.Width = 113;
            // 
            // chValue
            // 
            this.chValue.Text = "Power";
            this.chValue.Width = 167;
            // 
            // ofData
            // 
            this.ofData.DefaultExt = "xml";
            this.ofData.Filter = "XML Files (*.xml)|*.xml|All Files ((*.*)|*.*";
            this.ofData.Title = "Select SCADA Data File";
            // 
            // panelFile
            // 
            this.panelFile.Controls.Add(this.btnPath);
            this.panelFile.Controls.Add(this.txtPath);
            this.panelFile.Controls.Add(this.label1);
            this.panelFile.Location = new System.Drawing.Point(3, 3);
            this.panelFile.Name = "panelFile";
            this.panelFile.Size = new System.Drawing.Size(304, 48);
            this.panelFile.TabIndex = 8;
            // 
            // btnPath
            // 
            this.btnPath.Location = new System.Drawing.Point(276, 16);
            this.btnPath.Name = "btnPath";
            this.btnPath.Size = new System.Drawing.Size(26, 22);
            this.btnPath.TabIndex = 5;
            this.btnPath.Text = "...";
            this.btnPath.Click += new System.EventHandler(this.btnPath_Click);
            // 
            // txtPath
            // 
            this.txtPath.Location = new System.Drawing.Point(5, 16);
            this.txtPath.Name = "txtPath";
            this.txtPath.Size = new System.Drawing.Size(260, 20);
            this.txtPath.TabIndex = 4;
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(5, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(112, 16);
            this.label1.TabIndex = 3;
            this.label1.Text = "SCADA Data File:";
            // 
            // btnLoad
            // 
            this.btnLoad.Location = new System.Drawing.Point(83, 57);
            this.btnLoad.Name = "btnLoad";
            this.btnLoad.Size = new System.Drawing.Size(152, 24);
            this.btnLoad.TabIndex = 3;
            this.btnLoad.Text = "Load Measurement Data";
            this.btnLoad.Click += new System.EventHandler(this.btnLoad_Click);
            // 
            // PageSCADAData
            // 
            this.Controls.Add(this.panelFile);
            this.Controls.Add(this.lvItems);
            this.Controls.Add(this.lblItems);
            this.Controls.Add(this.btnLoad);
            this.Name = "PageSCADAData";
            this.Size = new System.Drawing.Size(310, 240);
            this.panelFile.ResumeLayout(false);
            this.panelFile.PerformLayout();
            this.ResumeLayout(false);

        }
		#endregion
  
		public override void OnPageLoad()
		{
		}

		// Make sure they loaded measurements.
		public override bool OnPageClose()
		{
			ScadaLoadFlowAnalysis scadaLoadFlow = mAnalysis as ScadaLoadFlowAnalysis;
			// Stop them if no measurements are loaded.
			if (scadaLoadFlow.MeasureSets.Count == 0)
			{
                // In interval mode the page closes with an empty set and the file path is not
                // saved.
                if (!isInterval)
                {
                    MessageBox.Show(this, "You must load a file with at least one valid measurement in order to run the SCADA load flow",
                        "SCADA Data Missing");
                    return false;
                }
                else
                {
                    return true;
                }
			}

			// Save the measurement file path.
			XmlIni ini = new XmlIni();
			// The path is saved only after at least one measurement has been accepted.
			ini.SaveSetting("Analysis.SCADALoadFlow.FilePath", txtPath.Text);
			ini.Save();

			return true;
		}

        private void btnLoad_Click(object sender, EventArgs e)
		{
			ScadaLoadFlowAnalysis scadaLoadFlow = mAnalysis as ScadaLoadFlowAnalysis;
			// Earlier measurements are cleared first, so a failed load leaves the list empty,
			// which the UpdateUI calls in the error paths then show.
			scadaLoadFlow.MeasureSets.Clear();

            XmlDocument xmldoc = new XmlDocument();
            // With no resolver, loading does not fetch external DTDs or entities that the file
            // refers to.
            xmldoc.XmlResolver = null;

            #region Get XML file from directory
            try
            {
                if (!isInterval)
                {
                    // A missing file raises no error here; the document just stays empty.
                    if (File.Exists(txtPath.Text))
                        xmldoc.Load(txtPath.Text);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, "Could not load file '"
                    + txtPath.Text + "' as an XML file. Error message:'" + ex.Message + "'.",
                    "File Error");
                UpdateUI();
                return;
            }
            #endregion

			int measureAttempted;
			try
			{
                // This count of Measurement elements is kept so that rejected entries can be
                // reported after filtering.
                measureAttempted = XmlFunc.GetChildElements(xmldoc.DocumentElement, "Measurement").Count;
			}
			catch
			{
				MessageBox.Show(this, "Data file does not contain the correct XML data.",
					"XML Data Error");
				
				UpdateUI();
				return;
			}

			// Get measurements.
            Hashtable equiIds = new Hashtable();
            // Maps node name to ID for the measurement loader; unnamed nodes are skipped, and when
            // two nodes share a name the later one in Values wins.
            foreach (RenvarenNode node in ((PowerSystem)mUserSystem).Nodes.Values)
                if (node.Name.Length > 0)
                    equiIds[node.Name] = node.ID;
			MeasureSetCollection measureSets = MeasureSetCollection.LoadMeasurements(xmldoc.DocumentElement, equiIds);
			// A set is kept only if its node exists and its first-phase measure has status OK; for
			// example, 5 Measurement elements with 3 kept gives the message "2 measurements were
			// not loaded".
			foreach (MeasureSet measureSet in measureSets)
				if (((PowerSystem)mUserSystem).Nodes[measureSet.NodeID] != null && measureSet[0].Status == MeasureStatus.OK)
					scadaLoadFlow.MeasureSets.Add(measureSet);

			UpdateUI();

			// Report if measurements were rejected.
			if (measureAttempted > scadaLoadFlow.MeasureSets.Count)
				MessageBox.Show(this, 
					string.Format("{0} measurements were not loaded " +
					"from the file. Check for valid names and node numbers, " +
					"and for valid formatting of loads.",
					measureAttempted - scadaLoadFlow.MeasureSets.Count),
					"Measures Not Loaded");
		}

		// Update the UI from the ScadaLoadFlowAnalysis object.
		private void UpdateUI()
		{
			ScadaLoadFlowAnalysis scadaLoadFlow = mAnalysis as ScadaLoadFlowAnalysis;
			lblItems.Text = "Measurements (" + scadaLoadFlow.MeasureSets.Count.ToString() + "):";
			lvItems.Items.Clear();
			foreach (MeasureSet measureSet in scadaLoadFlow.MeasureSets)
			{
				RenvarenNode node = ((PowerSystem)mUserSystem).Nodes[measureSet.NodeID] as RenvarenNode;
				// Indexes 0, 1 and 2 of the measure set are shown under the system's names for
				// phases A, B and C.
				string strLoad = string.Format("{0}:{1} {2}:{3} {4}:{5}"
					, mUserSystem.PhaseA, measureSet[0].FormatInput(), mUserSystem.PhaseB, measureSet[1].FormatInput()
					, mUserSystem.PhaseC, measureSet[2].FormatInput());

				lvItems.Items.Add(new ListViewItem(new string[] {node.Label, strLoad}));
			}
		}

		private void btnPath_Click(object sender, EventArgs e)
		{
			// An existing path reopens that file; otherwise the dialog starts in the folder of the
			// system's file.
			if (txtPath.Text.Length > 0)
				ofData.FileName = txtPath.Text;
			else
                ofData.InitialDirectory = Path.GetDirectoryName(mUserSystem.FileName);
			
			if (ofData.ShowDialog(this) == DialogResult.OK)
				txtPath.Text = ofData.FileName;
		}
    }
}
