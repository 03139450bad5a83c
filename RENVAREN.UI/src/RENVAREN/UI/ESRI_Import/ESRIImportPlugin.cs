/*
 * Adds an Import ESRI GIS command to the host's File menu and runs a GIS import when it is
 * clicked. ImportData fills a dialog with the database, lookup and config paths saved by XmlIni
 * from the last run, and saves the user's choices back. It then opens the Access database through
 * OLE DB and passes the connection through Reader, DataPrep and DessImport in that order, each
 * reporting into its own slice of one progress bar. Any exception thrown after that point is
 * appended to a log file and reported in a message box, and a finally block ends the progress
 * tracking.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.Data.OleDb;
using System.IO;
using RENVAREN.Util;
using RENVAREN.User;

namespace RENVAREN.UI.ESRI_Import
{
    /// <summary>
    /// Modal dialog that collects three paths and one flag. Callers set and read them through the
    /// properties below, and should read them only after ShowDialog returns OK.
    /// </summary>
    public class FrmSelectDatabase : Telerik.WinControls.UI.RadForm
    {
        #region FrmSelectDatabase

        private System.ComponentModel.Container components = null;

        public FrmSelectDatabase()
        {
            InitializeComponent();
            this.DialogResult = DialogResult.None;
        }

        public string Filename
        {
            get { return this.txtPath.Text; }
            set { this.txtPath.Text = value; }
        }

        public string LookupFilename
        {
            get { return this.txtLookup.Text; }
            set { this.txtLookup.Text = value; }
        }

        public string EsriConfigFilePath
        {
            get { return this.txtEsriConfig.Text; }
            set { this.txtEsriConfig.Text = value; }
        }

        /// <summary>
        /// Read-only, and it is never prefilled from saved settings, so the box starts unchecked on
        /// every run.
        /// </summary>
        public bool DumpConnectivity
        {
            get { return this.chkDumpConnectivity.Checked; }
        }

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
        /// <summary>
        /// Creates the controls and wires the three browse buttons and OK and Cancel to the
        /// handlers below. The BeginInit/EndInit and SuspendLayout/ResumeLayout pairs bracket the
        /// property setup so that layout runs once, at the end.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmSelectDatabase));
            this.txtPath = new Telerik.WinControls.UI.RadTextBox();
            this.btnPath = new Telerik.WinControls.UI.RadButton();
            this.btnOK = new Telerik.WinControls.UI.RadButton();
            this.btnCancel = new Telerik.WinControls.UI.RadButton();
            this.label1 = new Telerik.WinControls.UI.RadLabel();
            this.ofDialog = new System.Windows.Forms.OpenFileDialog();
            this.chkDumpConnectivity = new Telerik.WinControls.UI.RadCheckBox();
            this.label2 = new Telerik.WinControls.UI.RadLabel();
            this.txtLookup = new Telerik.WinControls.UI.RadTextBox();
            this.btnLookup = new Telerik.WinControls.UI.RadButton();
            this.ofConfig = new System.Windows.Forms.OpenFileDialog();
            this.txtEsriConfig = new Telerik.WinControls.UI.RadTextBox();
            this.btnEsriConfig = new Telerik.WinControls.UI.RadButton();
            this.radLabel1 = new Telerik.WinControls.UI.RadLabel();
            ((System.ComponentModel.ISupportInitialize)(this.txtPath)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnPath)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnOK)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnCancel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkDumpConnectivity)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLookup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnLookup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEsriConfig)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnEsriConfig)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // txtPath
            // 
            this.txtPath.Location = new System.Drawing.Point(16, 40);
            this.txtPath.Name = "txtPath";
            this.txtPath.Size = new System.Drawing.Size(368, 20);
            this.txtPath.TabIndex = 0;
            this.txtPath.TabStop = false;
            // 
            // btnPath
            // 
            this.btnPath.Location = new System.Drawing.Point(392, 37);
            this.btnPath.Name = "btnPath";
            this.btnPath.Size = new System.Drawing.Size(24, 23);
            this.btnPath.TabIndex = 1;
            this.btnPath.Text = "...";
            this.btnPath.Click += new System.EventHandler(this.btnPath_Click);
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK.Location = new System.Drawing.Point(248, 209);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(80, 28);
            this.btnOK.TabIndex = 2;
            this.btnOK.Text = "OK";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.Location = new System.Drawing.Point(336, 209);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(80, 28);
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(15, 20);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(81, 18);
            this.label1.TabIndex = 4;
            this.label1.Text = "Database path:";
            // 
            // ofDialog
            // 
            this.ofDialog.DefaultExt = "mdb";
            this.ofDialog.Filter = "Access Database (*.mdb)|*.mdb|All Files (*.*)|*.*";
            this.ofDialog.Title = "Choose GIS Database File";
            // 
            // chkDumpConnectivity
            // 
            this.chkDumpConnectivity.Location = new System.Drawing.Point(16, 73);
            this.chkDumpConnectivity.Name = "chkDumpConnectivity";
            this.chkDumpConnectivity.Size = new System.Drawing.Size(151, 18);
            this.chkDumpConnectivity.TabIndex = 5;
            this.chkDumpConnectivity.Text = "Dump Connectivity To File";
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(15, 106);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(328, 18);
            this.label2.TabIndex = 6;
            this.label2.Text = "Lookup file path (specify new or existing file for storing settings):";
            // 
            // txtLookup
            // 
            this.txtLookup.Location = new System.Drawing.Point(16, 125);
            this.txtLookup.Name = "txtLookup";
            this.txtLookup.Size = new System.Drawing.Size(368, 20);
            this.txtLookup.TabIndex = 7;
            this.txtLookup.TabStop = false;
            // 
            // btnLookup
            // 
            this.btnLookup.Location = new System.Drawing.Point(392, 122);
            this.btnLookup.Name = "btnLookup";
            this.btnLookup.Size = new System.Drawing.Size(24, 23);
            this.btnLookup.TabIndex = 8;
            this.btnLookup.Text = "...";
            this.btnLookup.Click += new System.EventHandler(this.btnLookup_Click);
            // 
            // ofConfig
            // 
            this.ofConfig.CheckFileExists = false;
            this.ofConfig.DefaultExt = "xml";
            this.ofConfig.FileName = "Lookup.xml";
            this.ofConfig.Filter = "XML Files (*.xml)|*.xml|All Files (*.*)|*.*";
            this.ofConfig.Title = "Choose Lookup Settings File";
            // 
            // txtEsriConfig
            // 
            this.txtEsriConfig.Location = new System.Drawing.Point(16, 183);
            this.txtEsriConfig.Name = "txtEsriConfig";
            this.txtEsriConfig.Size = new System.Drawing.Size(368, 20);
            this.txtEsriConfig.TabIndex = 9;
            this.txtEsriConfig.TabStop = false;
            // 
            // btnEsriConfig
            // 
            this.btnEsriConfig.Location = new System.Drawing.Point(390, 180);
            this.btnEsriConfig.Name = "btnEsriConfig";
            this.btnEsriConfig.Size = new System.Drawing.Size(24, 23);
            this.btnEsriConfig.TabIndex = 9;
            this.btnEsriConfig.Text = "...";
            this.btnEsriConfig.Click += new System.EventHandler(this.btnEsriConfig_Click);
            // 
            // radLabel1
            // 
            this.radLabel1.Location = new System.Drawing.Point(16, 163);
            this.radLabel1.Name = "radLabel1";
            this.radLabel1.Size = new System.Drawing.Size(107, 18);
            this.radLabel1.TabIndex = 7;
            this.radLabel1.Text = "ESRIConfig file path:";
            // 
            // FrmSelectDatabase
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 15);
            this.ClientSize = new System.Drawing.Size(434, 256);
            this.Controls.Add(this.radLabel1);
            this.Controls.Add(this.btnEsriConfig);
            this.Controls.Add(this.txtEsriConfig);
            this.Controls.Add(this.btnLookup);
            this.Controls.Add(this.txtLookup);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.chkDumpConnectivity);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnPath);
            this.Controls.Add(this.txtPath);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmSelectDatabase";
            this.RootElement.ApplyShapeToControl = true;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Select ESRI Database";
            ((System.ComponentModel.ISupportInitialize)(this.txtPath)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnPath)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnOK)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnCancel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkDumpConnectivity)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLookup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnLookup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEsriConfig)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnEsriConfig)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #region Events

        /// <summary>
        /// The dialog opens at the current path. If the user cancels it, the text box keeps its old
        /// value.
        /// </summary>
        private void btnPath_Click(object sender, EventArgs e)
        {
            this.ofDialog.FileName = this.txtPath.Text;
            if (this.ofDialog.ShowDialog(this) == DialogResult.OK)
                this.txtPath.Text = this.ofDialog.FileName;
        }
        /// <summary>
        /// The lookup dialog does not require the file to exist, because a new lookup file may be
        /// named here.
        /// </summary>
        private void btnLookup_Click(object sender, EventArgs e)
        {
            if (this.ofConfig.ShowDialog(this) == DialogResult.OK)
                this.txtLookup.Text = this.ofConfig.FileName;
        }
        /// <summary>
        /// Only the database has to exist already. The lookup path only has to be non-empty, and
        /// the ESRI config path is not checked at all. On either failure the dialog stays open and
        /// DialogResult stays None.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            if (!File.Exists(this.txtPath.Text))
            {
                MessageBox.Show(this, "Database file not specified or path does not exist. Please try entering the database path again", "File Error");
                return;
            }
            if (this.txtLookup.Text.Length == 0)
            {
                MessageBox.Show(this, "Please specify a path for the lookup settings. This is the file that contains a record of the match between ESRI GIS items and reference data items in DESS. If you already have a file, specify it. Otherwise, specify the location of the new file", "File Error");
                return;
            }
            this.DialogResult = DialogResult.OK;
            this.Close();
        }
        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Clearing the path means Filename reads empty after a cancel.
            this.txtPath.Text = "";
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }
        /// <summary>
        /// A new dialog is made on each click, with no filter, and it starts at the current path.
        /// </summary>
        private void btnEsriConfig_Click(object sender, EventArgs e)
        {
            OpenFileDialog fd = new OpenFileDialog();
            fd.FileName = this.txtEsriConfig.Text;
            if (fd.ShowDialog(this) == DialogResult.OK)
                this.txtEsriConfig.Text = fd.FileName;
        }
        Telerik.WinControls.UI.RadButton btnPath;
        Telerik.WinControls.UI.RadButton btnOK;
        Telerik.WinControls.UI.RadButton btnCancel;
        Telerik.WinControls.UI.RadLabel label1;
        System.Windows.Forms.OpenFileDialog ofDialog;
        Telerik.WinControls.UI.RadTextBox txtPath;
        Telerik.WinControls.UI.RadCheckBox chkDumpConnectivity;
        Telerik.WinControls.UI.RadLabel label2;
        Telerik.WinControls.UI.RadTextBox txtLookup;
        Telerik.WinControls.UI.RadButton btnLookup;
        System.Windows.Forms.OpenFileDialog ofConfig;
        Telerik.WinControls.UI.RadTextBox txtEsriConfig;
        Telerik.WinControls.UI.RadButton btnEsriConfig;
        Telerik.WinControls.UI.RadLabel radLabel1;

        #endregion

        #endregion //FrmSelectDatabase
    }

    /// <summary>
    /// OnConnect must run before any command click, because it stores the manager that the click
    /// handler passes to ImportData.
    /// </summary>
    public class ImportESRI : IDessPlugIn
    {
        private Manager mManager;

        public List<UserCommand> Commands { get; set; }

        public ImportESRI()
        {
        }

        public static void ImportData(Manager mManager)
        {
            // Started before the try block, so the finally block ends it on every exit, including
            // the early returns after a cancelled dialog or a failed connection.
            ProgressTracker prog = mManager.StartProgress();
            try
            {
                XmlIni ini = new XmlIni();
                // Paths from the previous run, or empty strings on first use.
                string dbPath = ini.GetSetting("Plugins.ESRIImport.DBPath", "");
                string lookupPath = ini.GetSetting("Plugins.ESRIImport.LookupPath", "");
                string esriConfigPath = ini.GetSetting("Plugins.ESRIImport.EsriConfigPath", "");

                FrmSelectDatabase frm = new FrmSelectDatabase();
                frm.Filename = dbPath;
                frm.LookupFilename = lookupPath;
                frm.EsriConfigFilePath = esriConfigPath;
                if (frm.ShowDialog(mManager.MainForm) != DialogResult.OK)
                    return;
                dbPath = frm.Filename;
                lookupPath = frm.LookupFilename;
                esriConfigPath = frm.EsriConfigFilePath;

                // Saved as soon as the dialog is accepted and before the database is opened, so
                // the paths are remembered even if the import then fails.
                ini.SaveSetting("Plugins.ESRIImport.DBPath", dbPath);
                ini.SaveSetting("Plugins.ESRIImport.LookupPath", lookupPath);
                ini.SaveSetting("Plugins.ESRIImport.EsriConfigPath", esriConfigPath);
                ini.Save();

                OleDbConnection conn;
                try
                {
                    // Builds a Jet provider connection string with the chosen file as its data
                    // source. If creating the connection fails, the user is told and the run ends
                    // without writing to the error log.
                    OleDbConnectionStringBuilder builder = new OleDbConnectionStringBuilder();
                    builder.Provider = "Microsoft.Jet.OLEDB.4.0";
                    builder.DataSource = dbPath;
                    conn = OleDbConnections.Create(builder.ConnectionString);
                }
                catch
                {
                    MessageBox.Show(mManager.MainForm, "Could not open database:'" + dbPath + "'.", "Import ESRI GIS Data", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }

                // Each stage gets its own range of the overall progress: 0–30 for reading, 30–70
                // for preparation and 70–100 for import.
                Reader reader = new Reader(prog.SetSubTask("Reading Data", 0, 30), esriConfigPath);
                // Preparation and import run only when Read returns true; otherwise nothing more
                // happens here.
                if (reader.Read(conn, frm.DumpConnectivity))
                {
                    DataPrep prep = new DataPrep(prog.SetSubTask("Preparing Data", 30, 70));
                    prep.PrepareData(reader, mManager, lookupPath);

                    DessImport import = new DessImport(prog.SetSubTask("Creating DESS Data", 70, 100));
                    import.ImportData(mManager, reader, prep);
                    // Errors collected during the import are shown to the user in a list rather
                    // than thrown.
                    mManager.MainForm.ShowErrorList(import.Errors);
                }
            }
            catch (Exception error)
            {
                string logPath = @"C:/VellaNia/Logging/EsriImportErrorLog.txt";
                logPath = Environment.ExpandEnvironmentVariables(logPath);
                System.IO.Directory.CreateDirectory(Path.GetDirectoryName(logPath));

                // The file is opened without truncating it and positioned at its end, so earlier
                // entries are kept.
                FileStream fs = new FileStream(logPath, FileMode.OpenOrCreate, FileAccess.ReadWrite, FileShare.ReadWrite);
                fs.Position = fs.Length;

                // One line per failure: the date and time, a comma, then the full exception text,
                // including its stack trace.
                string line = DateTime.Now.ToShortDateString() + " " + DateTime.Now.ToLongTimeString() + "," + error.ToString() + "\r\n";
                UTF8Encoding temp = new UTF8Encoding();

                fs.Write(temp.GetBytes(line), 0, temp.GetByteCount(line));
                fs.Flush();
                fs.Close();

                MessageBox.Show("An error occurred importing ESRI Data! Details can be found at C:/VellaNia/Logging/EsriImportErrorLog.txt");
            }
            finally
            {
                prog.SetProgress("Finshed", 100);
                mManager.EndProgress();
            }
        }


        #region IDessPlugIn Members

        public string Description
        {
            get { return "Import data from an ESRI Access geodatabase"; }
        }

        /// <summary>
        /// Creates the command, adds it to the File menu next to the open command, and subscribes
        /// to the manager's click and update events that drive it.
        /// </summary>
        public void OnConnect(Manager manager)
        {
            Commands = new List<UserCommand>();
            mManager = manager;

            UserCommand importESRI = new UserCommand("cmdFileImportESRI", "Import ESRI GIS");
            Commands.Add(importESRI);
            mManager.UserCommands.Add(importESRI, "mnuFile", "cmdFileOpen");

            mManager.UserCommands.CommandClick += new UserCommandEventHandler(UserCommands_CommandClick);
            mManager.UserCommands.CommandUpdate += new EventHandler(UserCommands_CommandUpdate);

        }

        public string Name
        {
            get { return "Import ESRI GIS Data"; }
        }

        public void OnDisconnect()
        {
            mManager.UserCommands.Remove("cmdFileImportESRI");
        }
        #endregion

        private void UserCommands_CommandClick(object sender, UserCommandEventArgs e)
        {
            // The handler receives clicks for every command in the host, so it checks the name
            // before running the import.
            if (e.Command.Name == "cmdFileImportESRI")
                ImportData(mManager);
        }

        void UserCommands_CommandUpdate(object sender, EventArgs e)
        {
            // The command is enabled only while the manager has a System.
            mManager.UserCommands["cmdFileImportESRI"].Enabled = mManager.System != null;
        }
    }
}
