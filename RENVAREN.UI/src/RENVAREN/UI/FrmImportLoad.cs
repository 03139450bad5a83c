/*
 * Shows each column of an imported DataTable in a list and lets the user tag it as a link, load,
 * unit, category, unmetered or unused field. For each unit, category or unmetered column it builds
 * a lookup from the column's distinct cell values to a LoadUnit, LoadCategory or LoadUnmetered. On
 * OK it creates load elements on the nodes that the link column matches. The column types live in
 * mFieldTypes, keyed by column name, and the lookups live in the other m-prefixed hashtables.
 * Every control change writes into that state and then re-renders the field list through
 * UpdateFieldListView. OK checks that a link column and at least one load column exist, persists
 * the state through XmlIni as pipe-joined strings, and then runs ImportData, which deletes,
 * creates and reports loads.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using RENVAREN.User;
using RENVAREN.Util;
using RENVAREN.Detailed;
using RENVAREN.Analysis.User;
using System.Data;
using RefType = RENVAREN.ReferenceType;
using SubType = RENVAREN.ElementType;

namespace RENVAREN.UI
{
    /// <summary>
    /// Only the column selected in fieldsListView can be edited at a time, and every handler below
    /// reads that selection to know which column it works on.
    /// </summary>
    public class FrmImportLoad : Telerik.WinControls.UI.RadForm
    {
        /// <summary>
        /// Chooses which node property, ID, Name or Description, ImportData compares against the
        /// link column's text.
        /// </summary>
        private LinkType mLinkType = LinkType.Name;
        /// <summary>
        /// Maps a load column's name to the Season chosen for it. ImportData copies that Season
        /// into each LoadSet, and UpdateFieldListView shows its description.
        /// </summary>
        private Hashtable mLoadFields;
        /// <summary>
        /// Maps each distinct cell value of the unit column to a LoadUnit. InitGroupData rebuilds
        /// it from the table, and comboLoadUnit_SelectedIndexChanged edits single entries.
        /// </summary>
        private Hashtable mUnitLookup;
        /// <summary>
        /// Maps each distinct cell value of the category column to a LoadCategory reference, kept
        /// the same way as the unit lookup.
        /// </summary>
        private Hashtable mCategoryLookup;
        /// <summary>
        /// Maps every column name to its FieldType. The constructor seeds each column with None,
        /// TypeField scans the map, and SaveSettings persists the whole map.
        /// </summary>
        private Hashtable mFieldTypes;
        /// <summary>
        /// Maps each distinct cell value of the unmetered column to a LoadUnmetered value, kept the
        /// same way as the unit lookup.
        /// </summary>
        private Hashtable mUnmeteredLookup;
        private Telerik.WinControls.UI.RadLabel dataTypeLabel;
        private Telerik.WinControls.UI.RadDropDownList dataTypeCombo;
        private System.Windows.Forms.ListView fieldsListView;
        private System.Windows.Forms.ColumnHeader fieldHeader;
        private System.Windows.Forms.ColumnHeader typeHeader;
        private System.Windows.Forms.ColumnHeader detailHeader;
        private Telerik.WinControls.UI.RadLabel LoadDataFieldlabel;
        private Telerik.WinControls.UI.RadGroupBox groupMatch;
        private Telerik.WinControls.UI.RadGroupBox groupLoad;
        private Telerik.WinControls.UI.RadGroupBox groupUnit;
        private Telerik.WinControls.UI.RadGroupBox groupCategory;
        private Telerik.WinControls.UI.RadLabel instructionLabel;
        private Telerik.WinControls.UI.RadRadioButton radioID;
        private Telerik.WinControls.UI.RadRadioButton radioName;
        private Telerik.WinControls.UI.RadRadioButton radioDescription;
        private Telerik.WinControls.UI.RadLabel instruction2Label;
        private Telerik.WinControls.UI.RadLabel linkInstructLabel;
        private Telerik.WinControls.UI.RadLabel labelLoadGroup;
        private Telerik.WinControls.UI.RadLabel labelSeason;
        private Telerik.WinControls.UI.RadDropDownList comboSeason;
        private Telerik.WinControls.UI.RadLabel labelUnit;
        private System.Windows.Forms.ListView listViewUnit;
        private System.Windows.Forms.ColumnHeader headerUnitField;
        private System.Windows.Forms.ColumnHeader headerDessUnit;
        private Telerik.WinControls.UI.RadDropDownList comboLoadUnit;
        private Telerik.WinControls.UI.RadLabel labelUnitCombo;
        private Telerik.WinControls.UI.RadLabel label1;
        private Telerik.WinControls.UI.RadDropDownList comboCategory;
        private System.Windows.Forms.ListView listViewCategory;
        private System.Windows.Forms.ColumnHeader headerCatField;
        private System.Windows.Forms.ColumnHeader headerCategory;
        private Telerik.WinControls.UI.RadLabel labelCategory;
        private Telerik.WinControls.UI.RadGroupBox groupExisting;
        private Telerik.WinControls.UI.RadLabel labelDefaultUnit;
        private Telerik.WinControls.UI.RadLabel labelDefaultCat;
        private Telerik.WinControls.UI.RadRadioButton radioDelAll;
        private Telerik.WinControls.UI.RadRadioButton radioDelImport;
        private Telerik.WinControls.UI.RadRadioButton radioKeepLoads;
        private Telerik.WinControls.UI.RadDropDownList comboDefUnit;
        private Telerik.WinControls.UI.RadDropDownList comboDefCategory;
        private Telerik.WinControls.UI.RadButton buttonOK;
        private Telerik.WinControls.UI.RadButton buttonCancel;
        private Telerik.WinControls.UI.RadButton buttonHelp;
        private Telerik.WinControls.UI.RadGroupBox groupUnmetered;
        private Telerik.WinControls.UI.RadLabel labelUnmeteredCombo;
        private Telerik.WinControls.UI.RadDropDownList comboLoadUnmetered;
        private System.Windows.Forms.ListView listViewUnmetered;
        private System.Windows.Forms.ColumnHeader headerUnmeteredField;
        private System.Windows.Forms.ColumnHeader headerDessUnmetered;
        private Telerik.WinControls.UI.RadLabel labelUnmetered;
        private Telerik.WinControls.UI.RadLabel labelDefaultUnmetered;
        private Telerik.WinControls.UI.RadDropDownList comboDefUnmetered;
        /// <summary>
        /// Source rows for FieldContents and ImportData. The table must contain every column listed
        /// in mFieldTypes.
        /// </summary>
        private DataTable mTable;
        /// <summary>
        /// Passed only to LoadImportReport.
        /// </summary>
        private string mPath;
        /// <summary>
        /// Supplies the system's references, nodes and elements, and shows help.
        /// </summary>
        private Manager mManager;
        private System.ComponentModel.Container components = null;

        /// <summary>
        /// The steps run in a fixed order: controls first, then the per-column state, then the
        /// combo contents, then the saved settings, then the first render. Each step reads what the
        /// step before it filled.
        /// </summary>
        public FrmImportLoad(DataTable table, string path, Manager manager)
        {
            mTable = table;
            mPath = path;
            mManager = manager;

            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();

            mLinkType = LinkType.Name;
            mLoadFields = new Hashtable();
            mUnitLookup = new Hashtable();
            mCategoryLookup = new Hashtable();
            mFieldTypes = new Hashtable();
            mUnmeteredLookup = new Hashtable();
            // Each column gets a row with blank Data Type and Details sub-items at indexes 1 and
            // 2, which UpdateFieldListView fills in later.
            foreach (DataColumn col in table.Columns)
            {
                mFieldTypes[col.ColumnName] = FieldType.None;
                ListViewItem item = new ListViewItem(new string[] { col.ColumnName, "", "" });
                fieldsListView.Items.Add(item);

            }
            // All five detail groups are stacked on groupMatch's position.
            // dataTypeCombo_SelectedIndexChanged shows at most one of them, so they never appear
            // together.
            groupCategory.Location = groupMatch.Location;
            groupLoad.Location = groupMatch.Location;
            groupUnit.Location = groupMatch.Location;
            groupUnmetered.Location = groupMatch.Location;

            // The enum value is stored as each item's Value, so SelectedValue can later be set and
            // read directly as a LoadUnit.
            foreach (LoadUnit unit in Enum.GetValues(typeof(LoadUnit)))
            {
                comboDefUnit.Items.Add(new Telerik.WinControls.UI.RadListDataItem(unit.ToString(),unit ));
                comboLoadUnit.Items.Add(new Telerik.WinControls.UI.RadListDataItem(unit.ToString(), unit));

            }
            comboDefUnit.SelectedValue = LoadUnit.SeasonkWh;
            // Categories are sorted with DessObjectIDComparer, and both category combos hold the
            // LoadCategory objects themselves as values.
            ArrayList categories = new ArrayList(manager.System.References.Values((int)RefType.LoadCategory));
            categories.Sort(new DessObjectIDComparer());
            foreach (LoadCategory cat in categories)
            {
                comboDefCategory.Items.Add(new Telerik.WinControls.UI.RadListDataItem(cat.ToString(), cat));
                comboCategory.Items.Add(new Telerik.WinControls.UI.RadListDataItem(cat.ToString(), cat));

            }
            
            // Selects the first sorted category as the default until LoadSettings possibly chooses
            // a saved one.
            comboDefCategory.SelectedIndex = 0;
            // comboSeason gets no selection here; InitGroupData selects a season when a load
            // column is shown.
            ArrayList seasons = new ArrayList(manager.System.References.Values((int)RefType.Season));
            seasons.Sort(new DessObjectIDComparer());
            foreach (Season seas in seasons)
                comboSeason.Items.Add(new Telerik.WinControls.UI.RadListDataItem(seas.ToString(), seas) );
            foreach (LoadUnmetered item in Enum.GetValues(typeof(LoadUnmetered)))
            {
                comboDefUnmetered.Items.Add(new Telerik.WinControls.UI.RadListDataItem(item.ToString(), item));
                comboLoadUnmetered.Items.Add(new Telerik.WinControls.UI.RadListDataItem(item.ToString(), item));

            }
            comboDefUnmetered.SelectedValue = LoadUnmetered.Metered;
            // LoadSettings runs after mFieldTypes holds every column, since it keeps saved types
            // only for columns already listed, and after the default combos are filled so the
            // saved defaults can be selected.
            LoadSettings();
            // Renders the column types and details restored by LoadSettings.
            UpdateFieldListView();

            // With no row selected, this call only empties dataTypeCombo. The next call then sees
            // CurrentType None, hides every group and stores None under the empty key "". It also
            // sets the enabled state of the default combos from the restored types.
            fieldsListView_Click(this, new EventArgs());
            dataTypeCombo_SelectedIndexChanged(this, new EventArgs());


        }

        /// <summary>
        /// Returns None whenever the combo has no selection, for example right after
        /// fieldsListView_Click has cleared it.
        /// </summary>
        private FieldType CurrentType
        {
            get
            {
                if (dataTypeCombo.SelectedItem == null)
                    return FieldType.None;
                else
                    return (FieldType)dataTypeCombo.SelectedItem.Value;
                
            }

        }

        /// <summary>
        /// Gives the text shown in both the Data Type column and dataTypeCombo. Any value outside
        /// the enum shows "---".
        /// </summary>
        private string FieldTypeName(FieldType type)
        { 
            switch(type)
            {
                case FieldType.None:
                    return "None";
                case FieldType.Link:
                    return "Link";
                case FieldType.Load:
                    return "Load";
                case FieldType.Unit:
                    return "Unit";
                case FieldType.Category:
                    return "Category";
                case FieldType.Unmetered:
                    return "Unmetered";
                default:
                    return "---";
            }
        }


        /// <summary>
        /// Identify a field in the table defined as a particular type, or returns blank string if
        /// no type exists
        /// </summary>
        /// <param name="type">Type of field to search for</param>
        /// <returns>The name of the identified field, or blank</returns>
        private string TypeField(FieldType type)
        {
            // Returns the first matching key in hashtable order, which has no defined sequence.
            // Several columns can hold Load, so callers test the Load result only against "".
            foreach (DictionaryEntry entry in mFieldTypes)
                if ((FieldType)entry.Value == type)
                    return entry.Key as string;
            return "";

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

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmImportLoad));
            this.dataTypeLabel = new Telerik.WinControls.UI.RadLabel();
            this.dataTypeCombo = new Telerik.WinControls.UI.RadDropDownList();
            this.fieldsListView = new System.Windows.Forms.ListView();
            this.fieldHeader = new System.Windows.Forms.ColumnHeader();
            this.typeHeader = new System.Windows.Forms.ColumnHeader();
            this.detailHeader = new System.Windows.Forms.ColumnHeader();
            this.LoadDataFieldlabel = new Telerik.WinControls.UI.RadLabel();
            this.groupMatch = new Telerik.WinControls.UI.RadGroupBox();
            this.linkInstructLabel = new Telerik.WinControls.UI.RadLabel();
            this.radioDescription = new Telerik.WinControls.UI.RadRadioButton();
            this.radioName = new Telerik.WinControls.UI.RadRadioButton();
            this.radioID = new Telerik.WinControls.UI.RadRadioButton();
            this.groupLoad = new Telerik.WinControls.UI.RadGroupBox();
            this.comboSeason = new Telerik.WinControls.UI.RadDropDownList();
            this.labelSeason = new Telerik.WinControls.UI.RadLabel();
            this.labelLoadGroup = new Telerik.WinControls.UI.RadLabel();
            this.groupUnit = new Telerik.WinControls.UI.RadGroupBox();
            this.labelUnitCombo = new Telerik.WinControls.UI.RadLabel();
            this.comboLoadUnit = new Telerik.WinControls.UI.RadDropDownList();
            this.listViewUnit = new System.Windows.Forms.ListView();
            this.headerUnitField = new System.Windows.Forms.ColumnHeader();
            this.headerDessUnit = new System.Windows.Forms.ColumnHeader();
            this.labelUnit = new Telerik.WinControls.UI.RadLabel();
            this.groupCategory = new Telerik.WinControls.UI.RadGroupBox();
            this.labelCategory = new Telerik.WinControls.UI.RadLabel();
            this.label1 = new Telerik.WinControls.UI.RadLabel();
            this.comboCategory = new Telerik.WinControls.UI.RadDropDownList();
            this.listViewCategory = new System.Windows.Forms.ListView();
            this.headerCatField = new System.Windows.Forms.ColumnHeader();
            this.headerCategory = new System.Windows.Forms.ColumnHeader();
            this.instructionLabel = new Telerik.WinControls.UI.RadLabel();
            this.instruction2Label = new Telerik.WinControls.UI.RadLabel();
            this.groupExisting = new Telerik.WinControls.UI.RadGroupBox();
            this.radioKeepLoads = new Telerik.WinControls.UI.RadRadioButton();
            this.radioDelImport = new Telerik.WinControls.UI.RadRadioButton();
            this.radioDelAll = new Telerik.WinControls.UI.RadRadioButton();
            this.labelDefaultUnit = new Telerik.WinControls.UI.RadLabel();
            this.labelDefaultCat = new Telerik.WinControls.UI.RadLabel();
            this.comboDefUnit = new Telerik.WinControls.UI.RadDropDownList();
            this.comboDefCategory = new Telerik.WinControls.UI.RadDropDownList();
            this.buttonOK = new Telerik.WinControls.UI.RadButton();
            this.buttonCancel = new Telerik.WinControls.UI.RadButton();
            this.buttonHelp = new Telerik.WinControls.UI.RadButton();
            this.groupUnmetered = new Telerik.WinControls.UI.RadGroupBox();
            this.labelUnmeteredCombo = new Telerik.WinControls.UI.RadLabel();
            this.comboLoadUnmetered = new Telerik.WinControls.UI.RadDropDownList();
            this.listViewUnmetered = new System.Windows.Forms.ListView();
            this.headerUnmeteredField = new System.Windows.Forms.ColumnHeader();
            this.headerDessUnmetered = new System.Windows.Forms.ColumnHeader();
            this.labelUnmetered = new Telerik.WinControls.UI.RadLabel();
            this.labelDefaultUnmetered = new Telerik.WinControls.UI.RadLabel();
            this.comboDefUnmetered = new Telerik.WinControls.UI.RadDropDownList();
            ((System.ComponentModel.ISupportInitialize)(this.dataTypeLabel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTypeCombo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.LoadDataFieldlabel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupMatch)).BeginInit();
            this.groupMatch.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.linkInstructLabel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radioDescription)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radioName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radioID)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupLoad)).BeginInit();
            this.groupLoad.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboSeason)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.labelSeason)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.labelLoadGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupUnit)).BeginInit();
            this.groupUnit.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.labelUnitCombo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboLoadUnit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.labelUnit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupCategory)).BeginInit();
            this.groupCategory.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.labelCategory)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboCategory)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.instructionLabel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.instruction2Label)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupExisting)).BeginInit();
            this.groupExisting.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radioKeepLoads)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radioDelImport)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radioDelAll)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.labelDefaultUnit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.labelDefaultCat)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboDefUnit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboDefCategory)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.buttonOK)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.buttonCancel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.buttonHelp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupUnmetered)).BeginInit();
            this.groupUnmetered.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.labelUnmeteredCombo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboLoadUnmetered)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.labelUnmetered)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.labelDefaultUnmetered)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboDefUnmetered)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // dataTypeLabel
            // 
            this.dataTypeLabel.Location = new System.Drawing.Point(440, 18);
            this.dataTypeLabel.Name = "dataTypeLabel";
            this.dataTypeLabel.Size = new System.Drawing.Size(57, 18);
            this.dataTypeLabel.TabIndex = 9;
            this.dataTypeLabel.Text = "Data Type";
            // 
            // dataTypeCombo
            // 
            this.dataTypeCombo.DropDownStyle = Telerik.WinControls.RadDropDownStyle.DropDownList;
            this.dataTypeCombo.Location = new System.Drawing.Point(512, 16);
            this.dataTypeCombo.Name = "dataTypeCombo";
            this.dataTypeCombo.Size = new System.Drawing.Size(110, 20);
            this.dataTypeCombo.TabIndex = 10;
            this.dataTypeCombo.SelectedIndexChanged += new Telerik.WinControls.UI.Data.PositionChangedEventHandler(this.dataTypeCombo_SelectedIndexChanged);
            // 
            // fieldsListView
            // 
            this.fieldsListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.fieldHeader,
            this.typeHeader,
            this.detailHeader});
            this.fieldsListView.FullRowSelect = true;
            this.fieldsListView.GridLines = true;
            this.fieldsListView.HideSelection = false;
            this.fieldsListView.Location = new System.Drawing.Point(16, 129);
            this.fieldsListView.Name = "fieldsListView";
            this.fieldsListView.Size = new System.Drawing.Size(404, 249);
            this.fieldsListView.TabIndex = 3;
            this.fieldsListView.UseCompatibleStateImageBehavior = false;
            this.fieldsListView.View = System.Windows.Forms.View.Details;
            this.fieldsListView.Click += new System.EventHandler(this.fieldsListView_Click);
            // 
            // fieldHeader
            // 
            this.fieldHeader.Text = "Field";
            this.fieldHeader.Width = 90;
            // 
            // typeHeader
            // 
            this.typeHeader.Text = "Data Type";
            this.typeHeader.Width = 90;
            // 
            // detailHeader
            // 
            this.detailHeader.Text = "Details";
            this.detailHeader.Width = 220;
            // 
            // LoadDataFieldlabel
            // 
            this.LoadDataFieldlabel.Location = new System.Drawing.Point(16, 111);
            this.LoadDataFieldlabel.Name = "LoadDataFieldlabel";
            this.LoadDataFieldlabel.Size = new System.Drawing.Size(89, 18);
            this.LoadDataFieldlabel.TabIndex = 2;
            this.LoadDataFieldlabel.Text = "Load Data Fields";
            // 
            // groupMatch
            // 
            this.groupMatch.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this.groupMatch.Controls.Add(this.linkInstructLabel);
            this.groupMatch.Controls.Add(this.radioDescription);
            this.groupMatch.Controls.Add(this.radioName);
            this.groupMatch.Controls.Add(this.radioID);
            this.groupMatch.HeaderText = "";
            this.groupMatch.Location = new System.Drawing.Point(440, 55);
            this.groupMatch.Name = "groupMatch";
            this.groupMatch.RootElement.Padding = new System.Windows.Forms.Padding(2, 18, 2, 2);
            this.groupMatch.Size = new System.Drawing.Size(200, 351);
            this.groupMatch.TabIndex = 11;
            this.groupMatch.TabStop = false;
            // 
            // linkInstructLabel
            // 
            this.linkInstructLabel.AutoSize = false;
            this.linkInstructLabel.Location = new System.Drawing.Point(8, 18);
            this.linkInstructLabel.Name = "linkInstructLabel";
            this.linkInstructLabel.Size = new System.Drawing.Size(187, 69);
            this.linkInstructLabel.TabIndex = 3;
            this.linkInstructLabel.Text = "Choose which data for a DESS node should be matched with the data in this field";
            // 
            // radioDescription
            // 
            this.radioDescription.Location = new System.Drawing.Point(40, 148);
            this.radioDescription.Name = "radioDescription";
            this.radioDescription.Size = new System.Drawing.Size(108, 18);
            this.radioDescription.TabIndex = 2;
            this.radioDescription.Text = "Node Description";
            this.radioDescription.ToggleStateChanged += new Telerik.WinControls.UI.StateChangedEventHandler(this.radioLink_CheckedChanged);
            // 
            // radioName
            // 
            this.radioName.Location = new System.Drawing.Point(40, 129);
            this.radioName.Name = "radioName";
            this.radioName.Size = new System.Drawing.Size(81, 18);
            this.radioName.TabIndex = 1;
            this.radioName.Text = "Node Name";
            this.radioName.ToggleStateChanged += new Telerik.WinControls.UI.StateChangedEventHandler(this.radioLink_CheckedChanged);
            // 
            // radioID
            // 
            this.radioID.Location = new System.Drawing.Point(40, 111);
            this.radioID.Name = "radioID";
            this.radioID.Size = new System.Drawing.Size(62, 18);
            this.radioID.TabIndex = 0;
            this.radioID.Text = "Node ID";
            this.radioID.ToggleStateChanged += new Telerik.WinControls.UI.StateChangedEventHandler(this.radioLink_CheckedChanged);
            // 
            // groupLoad
            // 
            this.groupLoad.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this.groupLoad.Controls.Add(this.comboSeason);
            this.groupLoad.Controls.Add(this.labelSeason);
            this.groupLoad.Controls.Add(this.labelLoadGroup);
            this.groupLoad.HeaderText = "";
            this.groupLoad.Location = new System.Drawing.Point(448, 65);
            this.groupLoad.Name = "groupLoad";
            this.groupLoad.RootElement.Padding = new System.Windows.Forms.Padding(2, 18, 2, 2);
            this.groupLoad.Size = new System.Drawing.Size(200, 350);
            this.groupLoad.TabIndex = 12;
            this.groupLoad.TabStop = false;
            // 
            // comboSeason
            // 
            this.comboSeason.DropDownStyle = Telerik.WinControls.RadDropDownStyle.DropDownList;
            this.comboSeason.Location = new System.Drawing.Point(16, 102);
            this.comboSeason.Name = "comboSeason";
            this.comboSeason.Size = new System.Drawing.Size(160, 20);
            this.comboSeason.TabIndex = 2;
            this.comboSeason.SelectedIndexChanged += new Telerik.WinControls.UI.Data.PositionChangedEventHandler(this.comboSeason_SelectedIndexChanged);
            // 
            // labelSeason
            // 
            this.labelSeason.Location = new System.Drawing.Point(16, 83);
            this.labelSeason.Name = "labelSeason";
            this.labelSeason.Size = new System.Drawing.Size(44, 18);
            this.labelSeason.TabIndex = 1;
            this.labelSeason.Text = "Season:";
            // 
            // labelLoadGroup
            // 
            this.labelLoadGroup.AutoSize = false;
            this.labelLoadGroup.Location = new System.Drawing.Point(8, 18);
            this.labelLoadGroup.Name = "labelLoadGroup";
            this.labelLoadGroup.Size = new System.Drawing.Size(176, 34);
            this.labelLoadGroup.TabIndex = 0;
            this.labelLoadGroup.Text = "Choose which part of the year the load in this field applies to";
            // 
            // groupUnit
            // 
            this.groupUnit.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this.groupUnit.Controls.Add(this.labelUnitCombo);
            this.groupUnit.Controls.Add(this.comboLoadUnit);
            this.groupUnit.Controls.Add(this.listViewUnit);
            this.groupUnit.Controls.Add(this.labelUnit);
            this.groupUnit.HeaderText = "";
            this.groupUnit.Location = new System.Drawing.Point(456, 74);
            this.groupUnit.Name = "groupUnit";
            this.groupUnit.RootElement.Padding = new System.Windows.Forms.Padding(2, 18, 2, 2);
            this.groupUnit.Size = new System.Drawing.Size(200, 355);
            this.groupUnit.TabIndex = 13;
            this.groupUnit.TabStop = false;
            // 
            // labelUnitCombo
            // 
            this.labelUnitCombo.Location = new System.Drawing.Point(8, 297);
            this.labelUnitCombo.Name = "labelUnitCombo";
            this.labelUnitCombo.Size = new System.Drawing.Size(57, 18);
            this.labelUnitCombo.TabIndex = 3;
            this.labelUnitCombo.Text = "Load Unit:";
            // 
            // comboLoadUnit
            // 
            this.comboLoadUnit.DropDownStyle = Telerik.WinControls.RadDropDownStyle.DropDownList;
            this.comboLoadUnit.Location = new System.Drawing.Point(8, 316);
            this.comboLoadUnit.Name = "comboLoadUnit";
            this.comboLoadUnit.Size = new System.Drawing.Size(184, 20);
            this.comboLoadUnit.TabIndex = 2;
            this.comboLoadUnit.SelectedIndexChanged += new Telerik.WinControls.UI.Data.PositionChangedEventHandler(this.comboLoadUnit_SelectedIndexChanged);
            // 
            // listViewUnit
            // 
            this.listViewUnit.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.headerUnitField,
            this.headerDessUnit});
            this.listViewUnit.FullRowSelect = true;
            this.listViewUnit.GridLines = true;
            this.listViewUnit.HideSelection = false;
            this.listViewUnit.Location = new System.Drawing.Point(8, 104);
            this.listViewUnit.Name = "listViewUnit";
            this.listViewUnit.Size = new System.Drawing.Size(184, 184);
            this.listViewUnit.TabIndex = 1;
            this.listViewUnit.UseCompatibleStateImageBehavior = false;
            this.listViewUnit.View = System.Windows.Forms.View.Details;
            this.listViewUnit.Click += new System.EventHandler(this.listViewUnit_Click);
            // 
            // headerUnitField
            // 
            this.headerUnitField.Text = "Field Value";
            this.headerUnitField.Width = 94;
            // 
            // headerDessUnit
            // 
            this.headerDessUnit.Text = "Load Unit";
            this.headerDessUnit.Width = 85;
            // 
            // labelUnit
            // 
            this.labelUnit.AutoSize = false;
            this.labelUnit.Location = new System.Drawing.Point(8, 18);
            this.labelUnit.Name = "labelUnit";
            this.labelUnit.Size = new System.Drawing.Size(179, 84);
            this.labelUnit.TabIndex = 0;
            this.labelUnit.Text = "Choose the load unit that relates to each item found in this field. Click on a row" +
    " and choose the appropriate unit from the drop down list below.";
            // 
            // groupCategory
            // 
            this.groupCategory.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this.groupCategory.Controls.Add(this.labelCategory);
            this.groupCategory.Controls.Add(this.label1);
            this.groupCategory.Controls.Add(this.comboCategory);
            this.groupCategory.Controls.Add(this.listViewCategory);
            this.groupCategory.HeaderText = "";
            this.groupCategory.Location = new System.Drawing.Point(464, 83);
            this.groupCategory.Name = "groupCategory";
            this.groupCategory.RootElement.Padding = new System.Windows.Forms.Padding(2, 18, 2, 2);
            this.groupCategory.Size = new System.Drawing.Size(200, 351);
            this.groupCategory.TabIndex = 14;
            this.groupCategory.TabStop = false;
            // 
            // labelCategory
            // 
            this.labelCategory.AutoSize = false;
            this.labelCategory.Location = new System.Drawing.Point(8, 16);
            this.labelCategory.Name = "labelCategory";
            this.labelCategory.Size = new System.Drawing.Size(179, 82);
            this.labelCategory.TabIndex = 4;
            this.labelCategory.Text = "Choose the load category that relates to each item found in this field. Click on " +
    "a row and choose the appropriate unit from the drop down list below.";
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(8, 293);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(81, 18);
            this.label1.TabIndex = 7;
            this.label1.Text = "Load Category:";
            // 
            // comboCategory
            // 
            this.comboCategory.DropDownStyle = Telerik.WinControls.RadDropDownStyle.DropDownList;
            this.comboCategory.Location = new System.Drawing.Point(8, 312);
            this.comboCategory.Name = "comboCategory";
            this.comboCategory.Size = new System.Drawing.Size(184, 20);
            this.comboCategory.TabIndex = 6;
            this.comboCategory.SelectedIndexChanged += new Telerik.WinControls.UI.Data.PositionChangedEventHandler(this.comboCategory_SelectedIndexChanged);
            // 
            // listViewCategory
            // 
            this.listViewCategory.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.headerCatField,
            this.headerCategory});
            this.listViewCategory.FullRowSelect = true;
            this.listViewCategory.GridLines = true;
            this.listViewCategory.HideSelection = false;
            this.listViewCategory.Location = new System.Drawing.Point(8, 99);
            this.listViewCategory.Name = "listViewCategory";
            this.listViewCategory.Size = new System.Drawing.Size(184, 185);
            this.listViewCategory.TabIndex = 5;
            this.listViewCategory.UseCompatibleStateImageBehavior = false;
            this.listViewCategory.View = System.Windows.Forms.View.Details;
            this.listViewCategory.Click += new System.EventHandler(this.listViewCategory_Click);
            // 
            // headerCatField
            // 
            this.headerCatField.Text = "Field Value";
            this.headerCatField.Width = 84;
            // 
            // headerCategory
            // 
            this.headerCategory.Text = "Category";
            this.headerCategory.Width = 95;
            // 
            // instructionLabel
            // 
            this.instructionLabel.AutoSize = false;
            this.instructionLabel.Location = new System.Drawing.Point(16, 18);
            this.instructionLabel.Name = "instructionLabel";
            this.instructionLabel.Size = new System.Drawing.Size(404, 46);
            this.instructionLabel.TabIndex = 0;
            this.instructionLabel.Text = resources.GetString("instructionLabel.Text");
            // 
            // instruction2Label
            // 
            this.instruction2Label.AutoSize = false;
            this.instruction2Label.Location = new System.Drawing.Point(16, 70);
            this.instruction2Label.Name = "instruction2Label";
            this.instruction2Label.Size = new System.Drawing.Size(404, 35);
            this.instruction2Label.TabIndex = 1;
            this.instruction2Label.Text = "You must define one field as a link field and at least one field as load data. O" +
    "ther types of data are optional.";
            // 
            // groupExisting
            // 
            this.groupExisting.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this.groupExisting.Controls.Add(this.radioKeepLoads);
            this.groupExisting.Controls.Add(this.radioDelImport);
            this.groupExisting.Controls.Add(this.radioDelAll);
            this.groupExisting.HeaderText = "Existing Loads";
            this.groupExisting.Location = new System.Drawing.Point(16, 397);
            this.groupExisting.Name = "groupExisting";
            this.groupExisting.RootElement.Padding = new System.Windows.Forms.Padding(2, 18, 2, 2);
            this.groupExisting.Size = new System.Drawing.Size(216, 129);
            this.groupExisting.TabIndex = 4;
            this.groupExisting.TabStop = false;
            this.groupExisting.Text = "Existing Loads";
            // 
            // radioKeepLoads
            // 
            this.radioKeepLoads.Location = new System.Drawing.Point(8, 92);
            this.radioKeepLoads.Name = "radioKeepLoads";
            this.radioKeepLoads.Size = new System.Drawing.Size(189, 18);
            this.radioKeepLoads.TabIndex = 2;
            this.radioKeepLoads.Text = "Keep all existing system load data";
            // 
            // radioDelImport
            // 
            this.radioDelImport.AutoSize = false;
            this.radioDelImport.Location = new System.Drawing.Point(8, 52);
            this.radioDelImport.Name = "radioDelImport";
            this.radioDelImport.Size = new System.Drawing.Size(203, 34);
            this.radioDelImport.TabIndex = 1;
            this.radioDelImport.TabStop = true;
            this.radioDelImport.Text = "Delete existing load data on nodes where new data is imported";
            this.radioDelImport.TextWrap = true;
            this.radioDelImport.ToggleState = Telerik.WinControls.Enumerations.ToggleState.On;
            // 
            // radioDelAll
            // 
            this.radioDelAll.Location = new System.Drawing.Point(8, 28);
            this.radioDelAll.Name = "radioDelAll";
            this.radioDelAll.Size = new System.Drawing.Size(147, 18);
            this.radioDelAll.TabIndex = 0;
            this.radioDelAll.Text = "Delete all loads in system";
            // 
            // labelDefaultUnit
            // 
            this.labelDefaultUnit.Location = new System.Drawing.Point(248, 465);
            this.labelDefaultUnit.Name = "labelDefaultUnit";
            this.labelDefaultUnit.Size = new System.Drawing.Size(96, 18);
            this.labelDefaultUnit.TabIndex = 5;
            this.labelDefaultUnit.Text = "Default Load Unit:";
            // 
            // labelDefaultCat
            // 
            this.labelDefaultCat.Location = new System.Drawing.Point(248, 508);
            this.labelDefaultCat.Name = "labelDefaultCat";
            this.labelDefaultCat.Size = new System.Drawing.Size(121, 18);
            this.labelDefaultCat.TabIndex = 7;
            this.labelDefaultCat.Text = "Default Load Category:";
            // 
            // comboDefUnit
            // 
            this.comboDefUnit.DropDownStyle = Telerik.WinControls.RadDropDownStyle.DropDownList;
            this.comboDefUnit.Location = new System.Drawing.Point(248, 483);
            this.comboDefUnit.Name = "comboDefUnit";
            this.comboDefUnit.Size = new System.Drawing.Size(128, 20);
            this.comboDefUnit.TabIndex = 6;
            // 
            // comboDefCategory
            // 
            this.comboDefCategory.DropDownStyle = Telerik.WinControls.RadDropDownStyle.DropDownList;
            this.comboDefCategory.Location = new System.Drawing.Point(248, 526);
            this.comboDefCategory.Name = "comboDefCategory";
            this.comboDefCategory.Size = new System.Drawing.Size(248, 20);
            this.comboDefCategory.TabIndex = 8;
            // 
            // buttonOK
            // 
            this.buttonOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonOK.Location = new System.Drawing.Point(384, 603);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(80, 30);
            this.buttonOK.TabIndex = 15;
            this.buttonOK.Text = "OK";
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(480, 603);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(80, 30);
            this.buttonCancel.TabIndex = 16;
            this.buttonCancel.Text = "Cancel";
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // buttonHelp
            // 
            this.buttonHelp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonHelp.Location = new System.Drawing.Point(576, 603);
            this.buttonHelp.Name = "buttonHelp";
            this.buttonHelp.Size = new System.Drawing.Size(80, 30);
            this.buttonHelp.TabIndex = 17;
            this.buttonHelp.Text = "Help";
            this.buttonHelp.Click += new System.EventHandler(this.buttonHelp_Click);
            // 
            // groupUnmetered
            // 
            this.groupUnmetered.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this.groupUnmetered.Controls.Add(this.labelUnmeteredCombo);
            this.groupUnmetered.Controls.Add(this.comboLoadUnmetered);
            this.groupUnmetered.Controls.Add(this.listViewUnmetered);
            this.groupUnmetered.Controls.Add(this.labelUnmetered);
            this.groupUnmetered.HeaderText = "";
            this.groupUnmetered.Location = new System.Drawing.Point(429, 46);
            this.groupUnmetered.Name = "groupUnmetered";
            this.groupUnmetered.RootElement.Padding = new System.Windows.Forms.Padding(2, 18, 2, 2);
            this.groupUnmetered.Size = new System.Drawing.Size(200, 355);
            this.groupUnmetered.TabIndex = 14;
            this.groupUnmetered.TabStop = false;
            // 
            // labelUnmeteredCombo
            // 
            this.labelUnmeteredCombo.Location = new System.Drawing.Point(8, 297);
            this.labelUnmeteredCombo.Name = "labelUnmeteredCombo";
            this.labelUnmeteredCombo.Size = new System.Drawing.Size(96, 18);
            this.labelUnmeteredCombo.TabIndex = 3;
            this.labelUnmeteredCombo.Text = "Unmetered Value:";
            // 
            // comboLoadUnmetered
            // 
            this.comboLoadUnmetered.DropDownStyle = Telerik.WinControls.RadDropDownStyle.DropDownList;
            this.comboLoadUnmetered.Location = new System.Drawing.Point(8, 316);
            this.comboLoadUnmetered.Name = "comboLoadUnmetered";
            this.comboLoadUnmetered.Size = new System.Drawing.Size(184, 20);
            this.comboLoadUnmetered.TabIndex = 2;
            this.comboLoadUnmetered.SelectedIndexChanged += new Telerik.WinControls.UI.Data.PositionChangedEventHandler(this.comboLoadUnmetered_SelectedIndexChanged);
            // 
            // listViewUnmetered
            // 
            this.listViewUnmetered.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.headerUnmeteredField,
            this.headerDessUnmetered});
            this.listViewUnmetered.FullRowSelect = true;
            this.listViewUnmetered.GridLines = true;
            this.listViewUnmetered.HideSelection = false;
            this.listViewUnmetered.Location = new System.Drawing.Point(8, 104);
            this.listViewUnmetered.Name = "listViewUnmetered";
            this.listViewUnmetered.Size = new System.Drawing.Size(184, 184);
            this.listViewUnmetered.TabIndex = 1;
            this.listViewUnmetered.UseCompatibleStateImageBehavior = false;
            this.listViewUnmetered.View = System.Windows.Forms.View.Details;
            this.listViewUnmetered.Click += new System.EventHandler(this.listViewUnmetered_Click);
            // 
            // headerUnmeteredField
            // 
            this.headerUnmeteredField.Text = "Field Value";
            this.headerUnmeteredField.Width = 94;
            // 
            // headerDessUnmetered
            // 
            this.headerDessUnmetered.Text = "Unmetered Value";
            this.headerDessUnmetered.Width = 85;
            // 
            // labelUnmetered
            // 
            this.labelUnmetered.AutoSize = false;
            this.labelUnmetered.Location = new System.Drawing.Point(8, 18);
            this.labelUnmetered.Name = "labelUnmetered";
            this.labelUnmetered.Size = new System.Drawing.Size(179, 84);
            this.labelUnmetered.TabIndex = 0;
            this.labelUnmetered.Text = "Choose the unmetered value that relates to each item found in this field. Click o" +
    "n a row and choose the appropriate unit from the drop down list below.";
            // 
            // labelDefaultUnmetered
            // 
            this.labelDefaultUnmetered.Location = new System.Drawing.Point(248, 411);
            this.labelDefaultUnmetered.Name = "labelDefaultUnmetered";
            this.labelDefaultUnmetered.Size = new System.Drawing.Size(135, 18);
            this.labelDefaultUnmetered.TabIndex = 6;
            this.labelDefaultUnmetered.Text = "Default Unmetered Value:";
            // 
            // comboDefUnmetered
            // 
            this.comboDefUnmetered.DropDownStyle = Telerik.WinControls.RadDropDownStyle.DropDownList;
            this.comboDefUnmetered.Location = new System.Drawing.Point(248, 435);
            this.comboDefUnmetered.Name = "comboDefUnmetered";
            this.comboDefUnmetered.Size = new System.Drawing.Size(128, 20);
            this.comboDefUnmetered.TabIndex = 18;
            // 
            // FrmImportLoad
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 15);
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(672, 647);
            this.Controls.Add(this.comboDefUnmetered);
            this.Controls.Add(this.labelDefaultUnmetered);
            this.Controls.Add(this.groupUnmetered);
            this.Controls.Add(this.groupUnit);
            this.Controls.Add(this.groupMatch);
            this.Controls.Add(this.groupExisting);
            this.Controls.Add(this.groupLoad);
            this.Controls.Add(this.groupCategory);
            this.Controls.Add(this.buttonHelp);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.comboDefCategory);
            this.Controls.Add(this.comboDefUnit);
            this.Controls.Add(this.instruction2Label);
            this.Controls.Add(this.instructionLabel);
            this.Controls.Add(this.LoadDataFieldlabel);
            this.Controls.Add(this.fieldsListView);
            this.Controls.Add(this.dataTypeCombo);
            this.Controls.Add(this.dataTypeLabel);
            this.Controls.Add(this.labelDefaultUnit);
            this.Controls.Add(this.labelDefaultCat);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmImportLoad";
            this.RootElement.ApplyShapeToControl = true;
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Import Load";
            ((System.ComponentModel.ISupportInitialize)(this.dataTypeLabel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTypeCombo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.LoadDataFieldlabel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupMatch)).EndInit();
            this.groupMatch.ResumeLayout(false);
            this.groupMatch.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.linkInstructLabel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radioDescription)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radioName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radioID)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupLoad)).EndInit();
            this.groupLoad.ResumeLayout(false);
            this.groupLoad.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboSeason)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.labelSeason)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.labelLoadGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupUnit)).EndInit();
            this.groupUnit.ResumeLayout(false);
            this.groupUnit.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.labelUnitCombo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboLoadUnit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.labelUnit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupCategory)).EndInit();
            this.groupCategory.ResumeLayout(false);
            this.groupCategory.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.labelCategory)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboCategory)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.instructionLabel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.instruction2Label)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupExisting)).EndInit();
            this.groupExisting.ResumeLayout(false);
            this.groupExisting.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radioKeepLoads)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radioDelImport)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radioDelAll)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.labelDefaultUnit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.labelDefaultCat)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboDefUnit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboDefCategory)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.buttonOK)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.buttonCancel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.buttonHelp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupUnmetered)).EndInit();
            this.groupUnmetered.ResumeLayout(false);
            this.groupUnmetered.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.labelUnmeteredCombo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboLoadUnmetered)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.labelUnmetered)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.labelDefaultUnmetered)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboDefUnmetered)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        /// <summary>
        /// Rewrites the type and detail cells of every row from the current state. Each handler
        /// that changes a type, a link, a season or a lookup calls it afterwards.
        /// </summary>
        private void UpdateFieldListView()
        {
            try
            {
                FieldType type;
                string detail;
                foreach (ListViewItem item in fieldsListView.Items)
                {
                    // Unboxing a FieldType from a key that mFieldTypes lacks would raise
                    // NullReferenceException; the catch below handles that case.
                    type = (FieldType)mFieldTypes[item.Text];
                    item.SubItems[1].Text = FieldTypeName(type);
                    switch (type)
                    {
                        case FieldType.Link:
                            detail = "Link Type: " + mLinkType.ToString();
                            break;
                        case FieldType.Load:
                            // Shows the chosen season's Description, or "Error" while this load
                            // column has no season in mLoadFields.
                            detail = (mLoadFields[item.Text]==null)?"Error":(mLoadFields[item.Text] as Season).Description;
                            detail = "Load Period: " + detail;
                            break;
                        case FieldType.Category:
                            // The count is the size of the whole lookup, that is the number of
                            // distinct values in the column. A category column holding three
                            // distinct values shows "Matching 3 load category lookups".
                            detail = "Matching " + mCategoryLookup.Count.ToString() + " load category lookups";
                            break;
                        case FieldType.Unit:
                            detail = "Matching " + mUnitLookup.Count.ToString() + " load unit lookups";
                            break;
                        case FieldType.Unmetered:
                            detail = "Matching " + mUnmeteredLookup.Count.ToString() + " unmetered lookups";
                            break;
                        default:
                            detail = "";
                            break;
                    }
                    item.SubItems[2].Text = detail;
                }
            }
            catch (NullReferenceException)
            {
                // The exception ends the loop, so the rows after the failing one keep their
                // earlier text.
                MessageBox.Show("Invalid file detected, unable to proceed. Please verify the file and try again.", "Invalid file error",
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Rebuilds the type choices each time a row is clicked, then selects the clicked column's
        /// stored type.
        /// </summary>
        private void fieldsListView_Click(object sender, EventArgs e)
        {
            dataTypeCombo.Items.Clear();
            if(fieldsListView.SelectedItems.Count == 0)
                return;
            FieldType type = (FieldType)mFieldTypes[fieldsListView.SelectedItems[0].Text];
            dataTypeCombo.Items.Add(new Telerik.WinControls.UI.RadListDataItem(FieldTypeName(FieldType.None), FieldType.None));
            // Link, Unit, Category and Unmetered are offered only while no column holds them or
            // this column already does; None and Load are always offered. For example, if column
            // "Code" is the link, clicking another column offers None, Load, Unit, Category and
            // Unmetered.
            if (TypeField(FieldType.Link) == "" || type == FieldType.Link)
                dataTypeCombo.Items.Add(new Telerik.WinControls.UI.RadListDataItem(FieldTypeName(FieldType.Link), FieldType.Link));
            dataTypeCombo.Items.Add(new Telerik.WinControls.UI.RadListDataItem(FieldTypeName(FieldType.Load), FieldType.Load));
            if (TypeField(FieldType.Unit) == "" || type == FieldType.Unit)
                dataTypeCombo.Items.Add(new Telerik.WinControls.UI.RadListDataItem(FieldTypeName(FieldType.Unit), FieldType.Unit));
            if (TypeField(FieldType.Category) == "" || type == FieldType.Category)
                dataTypeCombo.Items.Add(new Telerik.WinControls.UI.RadListDataItem(FieldTypeName(FieldType.Category), FieldType.Category));
            if (TypeField(FieldType.Unmetered) == "" || type == FieldType.Unmetered)
                dataTypeCombo.Items.Add(new Telerik.WinControls.UI.RadListDataItem(FieldTypeName(FieldType.Unmetered), FieldType.Unmetered));

            // Selects the item whose value equals the stored type, so the combo and the visible
            // group match the clicked column.
            foreach (Telerik.WinControls.UI.RadListDataItem item in dataTypeCombo.Items)
                if ((FieldType)item.Value == type)
                    dataTypeCombo.SelectedItem = item;
        }

        /// <summary>
        /// Commits the combo's type to the selected column, shows that type's group, and refreshes
        /// the lookups and the list.
        /// </summary>
        private void dataTypeCombo_SelectedIndexChanged(object sender, EventArgs e)
        {
            string fieldName = "";
            if (fieldsListView.SelectedItems.Count > 0)
                fieldName = fieldsListView.SelectedItems[0].Text;
            FieldType type = CurrentType;
            // Each group is visible only for its own type, so None hides all five.
            groupMatch.Visible = type == FieldType.Link;
            groupLoad.Visible = type == FieldType.Load;
            groupUnit.Visible = type == FieldType.Unit;
            groupCategory.Visible = type == FieldType.Category;
            groupUnmetered.Visible = type == FieldType.Unmetered;            

            // With no row selected, fieldName stays "" and the type is written under the empty
            // key.
            mFieldTypes[fieldName] = type;
            // InitGroupData runs before UpdateFieldListView so that the detail counts reflect the
            // rebuilt lookup.
            InitGroupData();
            UpdateFieldListView();

            // Each default combo is disabled while some column supplies that value. ImportData
            // uses a default only when no such column exists or the cell has no usable lookup
            // entry.
            labelDefaultUnit.Enabled = TypeField(FieldType.Unit) == "";
            comboDefUnit.Enabled = TypeField(FieldType.Unit) == "";
            labelDefaultCat.Enabled = TypeField(FieldType.Category) == "";
            comboDefCategory.Enabled = TypeField(FieldType.Category) == "";
            labelDefaultUnmetered.Enabled = TypeField(FieldType.Unmetered) == "";
            comboDefUnmetered.Enabled = TypeField(FieldType.Unmetered) == "";

        }

        /// <summary>
        /// For Category, Unit and Unmetered, rebuilds the lookup so that its keys are exactly the
        /// column's current distinct values. Mappings already chosen for values still present are
        /// kept, new values get the current default, and values no longer present are dropped. For
        /// example, a lookup {A→x} over a column holding A and B becomes {A→x, B→default}.
        /// </summary>
        private void InitGroupData()
        {
            if (fieldsListView.SelectedItems.Count == 0)
                return;
            string field = fieldsListView.SelectedItems[0].Text;
            switch (CurrentType)
            {
                case FieldType.Category:
                    Hashtable oldLookup = FieldContents(field);
                    listViewCategory.Items.Clear();
                    // The keys are copied into an ArrayList first, because assigning through
                    // oldLookup while enumerating its own Keys would break the enumeration.
                    ArrayList fieldindex = new ArrayList(oldLookup.Keys);
                    foreach (object tag in fieldindex)
                    {
                        // Reads the default combo's SelectedItem, so a default category must be
                        // selected at this point.
                        oldLookup[tag] = (mCategoryLookup.ContainsKey(tag))?
                            mCategoryLookup[tag]:comboDefCategory.SelectedItem.Value;
                        ListViewItem item = new ListViewItem(tag.ToString());
                        item.SubItems.Add(oldLookup[tag].ToString());
                        // The Tag holds the raw cell object, so later clicks index the lookup with
                        // the same key that FieldContents produced.
                        item.Tag = tag;
                        listViewCategory.Items.Add(item);
                    }
                    mCategoryLookup = oldLookup;
                    // The per-value combo stays disabled until a row in the value list is clicked.
                    comboCategory.Enabled = false;
                    break;
                case FieldType.Link:
                    // Checks the radio button that matches mLinkType; its toggle handler writes
                    // the same value back.
                    switch (mLinkType)
                    {
                        case LinkType.ID :
                            radioID.IsChecked = true;
                            break;
                        case LinkType.Name:
                            radioName.IsChecked = true;
                            break;
                        case LinkType.Description:
                            radioDescription.IsChecked = true;
                            break;
                    }
                                                              
                    break;
                case FieldType.Load:
                    // Restores this column's saved season, or else the first season. A selection
                    // change reaches mLoadFields through comboSeason_SelectedIndexChanged.
                    if (mLoadFields.ContainsKey(field))
                        comboSeason.SelectedValue = mLoadFields[field];
                    else
                        comboSeason.SelectedIndex = 0;
                    break;
                case FieldType.Unit:
                    oldLookup = FieldContents(field);
                    listViewUnit.Items.Clear();
                    fieldindex = new ArrayList(oldLookup.Keys);
                    foreach (object tag in fieldindex)
                    {
                        // Same merge as the category case, with comboDefUnit's value for values
                        // that have no mapping yet.
                        oldLookup[tag] = (mUnitLookup.ContainsKey(tag))?mUnitLookup[tag]:comboDefUnit.SelectedItem.Value;
                        ListViewItem item = new ListViewItem(tag.ToString());
                        item.SubItems.Add(oldLookup[tag].ToString());
                        item.Tag = tag;
                        listViewUnit.Items.Add(item);
                    }
                    mUnitLookup = oldLookup;
                    comboLoadUnit.Enabled = false;
                    break;
                case FieldType.Unmetered:
                    oldLookup = FieldContents(field);
                    listViewUnmetered.Items.Clear();
                    fieldindex = new ArrayList(oldLookup.Keys);
                    foreach (object tag in fieldindex)
                    {
                        // Same merge as the category case, with comboDefUnmetered's value for
                        // values that have no mapping yet.
                        oldLookup[tag] = (mUnmeteredLookup.ContainsKey(tag)) ? mUnmeteredLookup[tag] : comboDefUnmetered.SelectedItem.Value;
                        ListViewItem item = new ListViewItem(tag.ToString());
                        item.SubItems.Add(oldLookup[tag].ToString());
                        item.Tag = tag;
                        listViewUnmetered.Items.Add(item);
                    }
                    mUnmeteredLookup = oldLookup;
                    comboLoadUnmetered.Enabled = false;
                    break;

            }

        }

        /// <summary>
        /// Return a set of all valid values in a field in the import table without duplication
        /// </summary>
        /// <param name="field"></param>
        /// <returns></returns>
        private Hashtable FieldContents(string field)
        {
            // The Hashtable serves as a set: values are null placeholders and only the keys
            // matter. Blank cells give a DBNull.Value key, and keys compare with Equals, so a
            // boxed 1 and the string "1" are different keys.
            Hashtable ret = new Hashtable();
            // The field name must be a column of mTable.
            DataColumn column = mTable.Columns[field];
            foreach (DataRow row in mTable.Rows)
                ret[row[column]] = null;
            return ret;
        }


        /// <summary>
        /// The handler runs for each toggle, whether a button turns on or off. It reads all three
        /// buttons, so mLinkType ends up as whichever one is checked.
        /// </summary>
        private void radioLink_CheckedChanged(object sender, EventArgs e)
        {
            if (radioID.IsChecked)
                mLinkType = LinkType.ID;
            if (radioName.IsChecked)
                mLinkType = LinkType.Name;
            if (radioDescription.IsChecked)
                mLinkType = LinkType.Description;
            UpdateFieldListView();
        }

        private void comboSeason_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Requires a selected row in fieldsListView and a selected season.
            string field = fieldsListView.SelectedItems[0].Text;
            // Stores the Season object itself under the column name.
            mLoadFields[field] = comboSeason.SelectedItem.Value;
            UpdateFieldListView();

        }

        private void listViewUnit_Click(object sender, EventArgs e)
        {
            comboLoadUnit.Enabled = true;
            // Shows the clicked value's current unit in the combo. If that changes the selection,
            // the change handler writes the same unit back.
            comboLoadUnit.SelectedValue = mUnitLookup[listViewUnit.SelectedItems[0].Tag];
        }

        private void comboLoadUnit_SelectedIndexChanged(object sender, EventArgs e)
        {
            ListViewItem item = listViewUnit.SelectedItems[0];
            // Updates both the visible cell and the lookup entry under the row's Tag, which is the
            // original cell value.
            item.SubItems[1].Text = comboLoadUnit.SelectedItem.ToString();
            mUnitLookup[item.Tag] = comboLoadUnit.SelectedItem.Value;
            UpdateFieldListView();
        }

        private void listViewCategory_Click(object sender, EventArgs e)
        {
            comboCategory.Enabled = true;
            // Shows the clicked value's current category in comboCategory.
            comboCategory.SelectedValue = mCategoryLookup[listViewCategory.SelectedItems[0].Tag];

        }

        private void comboCategory_SelectedIndexChanged(object sender, EventArgs e)
        {
            ListViewItem item = listViewCategory.SelectedItems[0];
            item.SubItems[1].Text = comboCategory.SelectedItem.ToString();
            // The lookup entry is keyed by the row's Tag, the original cell value.
            mCategoryLookup[item.Tag] = comboCategory.SelectedItem.Value;
            UpdateFieldListView();
        }

        private void listViewUnmetered_Click(object sender, EventArgs e)
        {
            comboLoadUnmetered.Enabled = true;
            // Shows the clicked value's current unmetered setting in comboLoadUnmetered.
            comboLoadUnmetered.SelectedValue = mUnmeteredLookup[listViewUnmetered.SelectedItems[0].Tag];
        }

        private void comboLoadUnmetered_SelectedIndexChanged(object sender, EventArgs e)
        {
            ListViewItem item = listViewUnmetered.SelectedItems[0];
            item.SubItems[1].Text = comboLoadUnmetered.SelectedItem.ToString();
            // The lookup entry is keyed by the row's Tag, the original cell value.
            mUnmeteredLookup[item.Tag] = comboLoadUnmetered.SelectedItem.Value;
            UpdateFieldListView();
        }


        /// <summary>
        /// buttonOK carries DialogResult.OK from the designer. Setting DialogResult to None on a
        /// failed check keeps the dialog open.
        /// </summary>
        private void buttonOK_Click(object sender, EventArgs e)
        {
            if (TypeField(FieldType.Link) == "")
            {
                MessageBox.Show(this, "You must identify one field as a link field which matches each row of data in the import table to a DESS node.", "Import Error");
                this.DialogResult = System.Windows.Forms.DialogResult.None;
                return;
            }
            if (TypeField(FieldType.Load) == "")
            {
                MessageBox.Show(this, "You must identify at least one field containing load values in order to create loads.", "Import Error");
                this.DialogResult = System.Windows.Forms.DialogResult.None;
                return;
            }
            // Settings are written before ImportData runs. SaveSettings needs a default category
            // to be selected.
            SaveSettings();
            ImportData();

            this.Close();
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void buttonHelp_Click(object sender, EventArgs e)
        {
            mManager.ShowHelp("Import_Load_Dialog.htm");
        }

        //-----------------------------------------------------------------------------------------
        // Read and write the saved control settings. Not calling these methods will 
        // cause the dialog to assume default values for everything.
        private void LoadSettings()
        {
            // Each setting is requested with a fallback string for when no saved value is present.
            // Parsing failures are swallowed so that the earlier value remains.
            XmlIni xmlIni = new XmlIni();

            mLinkType = LinkType.Name;
            try
            {
                // If the saved text is not a LinkType member name, the catch keeps Name from the
                // line above.
                mLinkType = (LinkType)Enum.Parse(typeof(LinkType),
                    xmlIni.GetSetting("Tools.LoadImport.LinkType", "Name"));
            }
            catch
            {
            }
            // Saved references are stored by Description. RefHashtableFromString looks each one up
            // again and drops those no longer found in the system.
            mLoadFields = RefHashtableFromString(xmlIni.GetSetting("Tools.LoadImport.LoadFields", ""),
                (int)RefType.Season);
            // Restored lookup keys are strings, so InitGroupData keeps them only for cell values
            // that are equal strings.
            mUnitLookup = HashtableFromString(xmlIni.GetSetting("Tools.LoadImport.UnitLookup", ""),
                typeof(LoadUnit));
            mCategoryLookup = RefHashtableFromString(xmlIni.GetSetting("Tools.LoadImport.CategoryLookup", ""),
                (int)RefType.LoadCategory);
            mUnmeteredLookup = HashtableFromString(xmlIni.GetSetting("Tools.LoadImport.UnmeteredLookup", ""),
                typeof(LoadUnmetered));
            Hashtable newfields = HashtableFromString(xmlIni.GetSetting("Tools.LoadImport.mFieldTypes", ""),
                typeof(FieldType));
            // Saved types are restored only for columns present in this table. Other saved names
            // are ignored, and unsaved columns keep None.
            foreach (string key in newfields.Keys)
                if (mFieldTypes.ContainsKey(key))
                    mFieldTypes[key] = newfields[key];
            // When nothing is saved, the fallback "DeleteAll" checks radioDelAll and overrides the
            // designer's default of radioDelImport.
            string existing = xmlIni.GetSetting("Tools.LoadImport.ExistingLoads", "DeleteAll");
            if (existing == "DeleteAll")
                radioDelAll.IsChecked = true;
            else if (existing == "DeleteImport")
                radioDelImport.IsChecked = true;
            else
                radioKeepLoads.IsChecked = true;

            // Resets the default before parsing, so an unparsable saved value or fallback leaves
            // SeasonkWh selected.
            comboDefUnit.SelectedValue = LoadUnit.SeasonkWh;
            try
            {
                existing = xmlIni.GetSetting("Tools.LoadImport.DefaultLoadUnit", "kWh");
                comboDefUnit.SelectedValue = Enum.Parse(typeof(LoadUnit), existing);
            }
            catch
            {
            }
            existing = xmlIni.GetSetting("Tools.LoadImport.DefaultCategory", "");
            // Selects the saved default category only if a LoadCategory reference with that
            // description still exists; otherwise the first category stays selected.
            if (existing != "" && mManager.System.References[(int)RefType.LoadCategory, existing] != null)
                comboDefCategory.SelectedValue = mManager.System.References[(int)RefType.LoadCategory, existing];
            try
            {
                existing = xmlIni.GetSetting("Tools.LoadImport.DefaultLoadUnmetered", "Metered");
                comboDefUnmetered.SelectedValue = Enum.Parse(typeof(LoadUnmetered), existing);
            }
            catch
            {
            }

        }

        /// <summary>
        /// Writes every key that LoadSettings reads, so both methods must stay in step.
        /// </summary>
        private void SaveSettings()
        {
            XmlIni xmlIni = new XmlIni();
            xmlIni.SaveSetting("Tools.LoadImport.LinkType", mLinkType.ToString());
            xmlIni.SaveSetting("Tools.LoadImport.LoadFields", RefHashtableToString(mLoadFields));
            xmlIni.SaveSetting("Tools.LoadImport.UnitLookup", HashtableToString(mUnitLookup));
            xmlIni.SaveSetting("Tools.LoadImport.CategoryLookup", RefHashtableToString(mCategoryLookup));
            // This map includes the empty key "" when the type handler ran with no row selected.
            xmlIni.SaveSetting("Tools.LoadImport.mFieldTypes", HashtableToString(mFieldTypes));
            xmlIni.SaveSetting("Tools.LoadImport.UnmeteredLookup", HashtableToString(mUnmeteredLookup));
            xmlIni.SaveSetting("Tools.LoadImport.ExistingLoads", (radioDelAll.IsChecked)?"DeleteAll":
                (radioDelImport.IsChecked)?"DeleteImport":"KeepAll");
            // LoadSettings parses this text with Enum.Parse, so it must be a LoadUnit member name
            // for the default to survive a round trip.
            xmlIni.SaveSetting("Tools.LoadImport.DefaultLoadUnit", comboDefUnit.SelectedItem.ToString());
            // Requires a selected LoadCategory; the category is saved by Description and looked up
            // the same way on load.
            xmlIni.SaveSetting("Tools.LoadImport.DefaultCategory", (comboDefCategory.SelectedValue as LoadCategory).Description);
            xmlIni.SaveSetting("Tools.LoadImport.DefaultLoadUnmetered", comboDefUnmetered.SelectedItem.ToString());
            xmlIni.Save();
        }

        /// <summary>
        /// Import the data from the CSV table into DESS
        /// </summary>
        private void ImportData()
        {
            // Collects the report data: link texts with no node go in NoMatch, matched nodes that
            // cannot take a load go in NotReady, and ExtraNodes is filled after the row loop.
            ArrayList NoMatch = new ArrayList();
            ArrayList ExtraNodes = new ArrayList();
            ArrayList NotReady = new ArrayList();

            // first, find the fields we'll need
            DataColumn linkfield = mTable.Columns[TypeField(FieldType.Link)];
            // Each optional column is null when no column has that type, which sends ImportData to
            // the matching default combo.
            DataColumn catfield = (TypeField(FieldType.Category) == "") ? null : 
                mTable.Columns[TypeField(FieldType.Category)];
            DataColumn unitfield = (TypeField(FieldType.Unit) == "") ? null :
                mTable.Columns[TypeField(FieldType.Unit)];
            DataColumn unmeteredfield = (TypeField(FieldType.Unmetered) == "") ? null :
                mTable.Columns[TypeField(FieldType.Unmetered)];

            // Generate a list of node links and match them with the nodes
            DessNode node;
            string link;
            Hashtable nodeHash = new Hashtable();
            // Builds a key-to-node map. ID keys are used as they are, while Name and Description
            // keys are trimmed and lowercased; rows are trimmed and lowercased the same way, so
            // those matches ignore case and outer spaces.
            foreach (DessNode n in mManager.System.Nodes.Values)
            {
                if (mLinkType == LinkType.ID)
                    link = n.ID.ToString();
                else if (mLinkType == LinkType.Name)
                    link = n.Name.Trim().ToLower();
                else
                    link = n.Description.Trim().ToLower();
                // When two nodes share a key, the earlier node stays if it has a distribution
                // transformer, or if it can take a load and the later node has no transformer.
                // Otherwise the later node replaces it.
                if (nodeHash.ContainsKey(link))
                {
                    DessNode other = nodeHash[link] as DessNode;
                    if (other.ContainsElmt((int)ElementType.DistributionTransformer) != null ||
                        other.CanAddElement((int)SubType.Load, false) && 
                        n.ContainsElmt((int)ElementType.DistributionTransformer) == null)
                        continue;
                }
                // Nodes with an empty key are skipped, so a row with a blank link never finds a
                // node.
                if(link.Length > 0)
                    nodeHash[link] = n;
            }

            // First, gather the complete list of loads on nodes with data imported
            ArrayList toDelete = new ArrayList();
            // The delete set is either every load in the system or only the loads on nodes that
            // some row matches. Keep leaves it empty.
            if (radioDelAll.IsChecked)
            {
                foreach (Element l in mManager.System.Elements.Values((int)ElementType.Load))
                    toDelete.Add(l);
            }
            else if(radioDelImport.IsChecked)
            {
                foreach (DataRow row in mTable.Rows)
                {
                    link = StringFieldVal(row[linkfield]).Trim().ToLower();
                    if (nodeHash.ContainsKey(link))
                    {
                        foreach (Element el in (nodeHash[link] as DessNode).Elements)
                            if (el.SubType == (int)SubType.Load)
                                toDelete.Add(el);
                    }
                }
            }
            
            // Deletion runs as a separate pass, so the element collections are not changed while
            // they are being enumerated.
            foreach (Load l in toDelete)
                mManager.System.Elements.Remove((int)ElementType.Load,l.ID);

            // Only need to keep track of load fields now, we already have other fields
            ArrayList loadfields = new ArrayList();
            // Only the load columns are needed here; the link, category, unit and unmetered
            // columns were resolved above.
            foreach (string key in mFieldTypes.Keys)
                if ((FieldType)mFieldTypes[key] == FieldType.Load)
                    loadfields.Add(mTable.Columns[key]);


            // Records the link text of every row, matched or not, and is used afterwards to find
            // nodes that no row covered.
            Hashtable DoneNodes = new Hashtable();
            // Loop through data rows, create loads for valid ones
            DetailedLoad load;
            LoadSet loading;
            int numimported = 0;
            Phasing nodePhase;
            DistributionTransformer xfmr;
            LoadCategory cat;
            LoadUnit unit;
            LoadUnmetered unmetered;
            float split;
            // Creates at most one load per row. A node that several rows match gets one load from
            // each of those rows.
            foreach (DataRow row in mTable.Rows)
            {
                link = StringFieldVal(row[linkfield]).Trim().ToLower();
                DoneNodes[link] = null;
                node = nodeHash[link] as DessNode;
                // An unmatched link is recorded once per row, so duplicate entries are possible.
                if (node == null)
                {
                    NoMatch.Add(link);
                    continue;
                }
                
                // The false argument is passed straight to CanAddElement. Nodes that refuse a load
                // are listed once per row and get no load.
                if(!node.CanAddElement((int)SubType.Load, false))
                {
                    NotReady.Add(node);
                    continue;
                }

                // Phasing comes from the node's distribution transformer if it has one, and
                // otherwise from the node. None is then treated as ABC.
                xfmr = node.ContainsElmt((int)ElementType.DistributionTransformer) as DistributionTransformer;
                if (xfmr == null)
                    nodePhase = node.PhConnected;
                else
                    nodePhase = xfmr.PhElement;
                if ((PhaseType)nodePhase == PhaseType.None)
                    nodePhase = (Phasing)PhaseType.ABC;

                // On a secondary layer, a two-phase phasing is reduced to its first phase: AB
                // becomes A, BC becomes B and CA becomes C. Other phasings are left unchanged.
                if (node.LayerRef.Type == LayerType.Secondary && (PhaseType)nodePhase != PhaseType.ABC)
                {
                    if ((PhaseType)nodePhase == PhaseType.AB) nodePhase = (Phasing)PhaseType.A;
                    if ((PhaseType)nodePhase == PhaseType.BC) nodePhase = (Phasing)PhaseType.B;
                    if ((PhaseType)nodePhase == PhaseType.CA) nodePhase = (Phasing)PhaseType.C;
                }


                // should have all we need to create a load now! Assume threephase unless only one phase exists
                if (catfield == null)
                    cat = comboDefCategory.SelectedValue as LoadCategory;
                else if (mCategoryLookup[StringFieldVal(row[catfield])] is LoadCategory)
                    cat = mCategoryLookup[StringFieldVal(row[catfield])] as LoadCategory;
                else
                    cat = mCategoryLookup[DBNull.Value] as LoadCategory; 
                // Unit and unmetered, like the category just above, are looked up by the cell
                // text, and a blank cell reads as an empty string. When that text has no entry,
                // the entry stored under DBNull.Value is used instead, and failing that the
                // default combo.
                if (unitfield == null)
                    unit = (LoadUnit)comboDefUnit.SelectedValue;
                else if (mUnitLookup[StringFieldVal(row[unitfield])] != null)
                    unit = (LoadUnit)mUnitLookup[StringFieldVal(row[unitfield])];
                else if (mUnitLookup[DBNull.Value] != null)
                    unit = (LoadUnit)mUnitLookup[DBNull.Value];
                else
                    unit = (LoadUnit)comboDefUnit.SelectedValue;
                if (unmeteredfield == null)
                    unmetered = (LoadUnmetered)comboDefUnmetered.SelectedValue;
                else if (mUnmeteredLookup[StringFieldVal(row[unmeteredfield])] != null)
                    unmetered = (LoadUnmetered)mUnmeteredLookup[StringFieldVal(row[unmeteredfield])];
                else if (mUnmeteredLookup[DBNull.Value] != null)
                    unmetered = (LoadUnmetered)mUnmeteredLookup[DBNull.Value];
                else
                    unmetered = (LoadUnmetered)comboDefUnmetered.SelectedValue;
                
                // The new element gets its parent node, phasing, category and unmetered flag
                // before any LoadSets are added.
                load = mManager.System.NewElement((int)ElementType.Load) as DetailedLoad;
                load.ParentNode = node;
                ((Element)load).PhElement = nodePhase;
                load.Category = cat;
                load.IsUnmetered = (unmetered == LoadUnmetered.Unmetered);

                // Adds one LoadSet per load column. All of them share the row's unit, and each
                // takes the season mapped to its column.
                foreach (DataColumn field in loadfields)
                {
                    loading = new LoadSet();
                    loading.LoadUnit = unit;
                    loading.Season = mLoadFields[field.ColumnName] as Season;
                    // Splits the cell value evenly over the connected phases. For example, 90 on
                    // an ABC node gives 30 to each of A, B and C, while 90 on a node with phase A
                    // only gives 90 to A. A blank cell gives 0.
                    split = SingleFieldVal(row[field] ) / nodePhase.NumPhases();
                    if (nodePhase[0]) loading.LoadingA = split;
                    if (nodePhase[1]) loading.LoadingB = split;
                    if (nodePhase[2]) loading.LoadingC = split;
                    load.Loads.Add(loading);
                }

                // The load is added to the system only after all its LoadSets are filled.
                mManager.System.Elements.Add(load);
                numimported++;
            }

            // ExtraNodes collects the mapped nodes that have a transformer or a load but whose key
            // no row used.
            foreach (DictionaryEntry entry in nodeHash)
            {
                node = entry.Value as DessNode;
                if (node.ContainsElmt((int)ElementType.DistributionTransformer) == null && node.ContainsElmt((int)SubType.Load) == null)
                    continue;
                if (DoneNodes.ContainsKey(entry.Key))
                    // In the data, no other report needed
                    continue;
                else
                    ExtraNodes.Add(entry.Value);
            }

            // Finished importing, generate a report
            string message = String.Format("{0} loads were successfully imported. " +
                "{1} potential errors were encountered. Do you want to view a detailed report?", 
                numimported, NoMatch.Count + NotReady.Count + ExtraNodes.Count);
 
            // The error count adds up the three lists, so each duplicate row entry counts
            // separately.
            System.Windows.Forms.DialogResult button = MessageBox.Show(this, message,
                "Load Import", MessageBoxButtons.YesNo, MessageBoxIcon.Information);
            if (button == System.Windows.Forms.DialogResult.Yes)
            {
                // The report receives the source path, the import count and the three lists.
                LoadImportReport report = new LoadImportReport(mManager.System, mPath, numimported, NoMatch, NotReady, ExtraNodes);
                report.ShowReport();
            }
        }


        /// <summary>
        /// Turns DBNull or null into "", so blank cells look up the lookup tables with an empty
        /// string key.
        /// </summary>
        private String StringFieldVal(object rowVal)
        {
            if (rowVal is DBNull || rowVal == null)
                return "";
            else
                return rowVal.ToString();
        }

        /// <summary>
        /// Turns DBNull or null into 0. Other values go through Convert.ToSingle, which throws on
        /// text that is not a number.
        /// </summary>
        private float SingleFieldVal(object rowVal)
        {
            if (rowVal is DBNull || rowVal == null)
                return 0;
            else
                return Convert.ToSingle(rowVal);
        }


        //------------------------------------------------------------------------------------
        // Generic methods to save hash tables to strings. Both types of hash table
        // are saved as a list of pairs, alternating key and value, sequenced by pipe ('|')
        private string HashtableToString(Hashtable ht)
        {
            // Flattens the table into alternating key and value text. For example, keys X and Y
            // mapped to P and Q become "X|P|Y|Q", in hashtable order.
            ArrayList items = new ArrayList();
            foreach (object key in ht.Keys)
            {
                items.Add(key.ToString());
                items.Add(ht[key].ToString());
            }
            string[] data = items.ToArray(typeof(string)) as string[];
            return string.Join("|", data);
        }

        /// <summary>
        /// Same layout as HashtableToString, but each value is written as its Reference
        /// Description.
        /// </summary>
        private string RefHashtableToString(Hashtable ht)
        {
            ArrayList items = new ArrayList();
            foreach (object key in ht.Keys)
            {
                items.Add(key.ToString());
                items.Add((ht[key] as Reference).Description);
            }
            string[] data = items.ToArray(typeof(string)) as string[];
            return string.Join("|", data);
        }

        private Hashtable HashtableFromString(string data, Type valType)
        {
            Hashtable ht = new Hashtable();
            // An empty string splits into one element, which is an odd count, so an empty saved
            // setting yields an empty table.
            string[] list = data.Split(new char[] { '|' });
            // Any odd count means the pairs cannot be aligned, and the whole setting is discarded.
            if (list.Length % 2 == 1)
                return ht;
            for (int j = 0; j < list.Length; j += 2)
            {
                if (valType.IsEnum)
                {
                    try
                    {
                        // A value that is not a member name of the enum is skipped; the rest of
                        // the pairs still load.
                        ht[list[j]] = Enum.Parse(valType, list[j + 1]);
                    }
                    catch
                    {
                        //NOP if no valid value is parsed, just skip that key
                    }
                }
                else
                    ht[list[j]] = Convert.ChangeType(list[j + 1], valType);
            }
            return ht;
        }

        /// <summary>
        /// Rebuilds a reference table by looking up each saved Description under the given
        /// reference type. Pairs whose description is no longer found are dropped.
        /// </summary>
        private Hashtable RefHashtableFromString(string data, int subType)
        {
            Hashtable ht = new Hashtable();
            string[] list = data.Split(new char[] { '|' });
            if (list.Length % 2 == 1)
                return ht;
            Reference r;
            for (int j = 0; j < list.Length; j += 2)
            {
                r = mManager.System.References[subType, list[j + 1]];
                if (r != null)
                    ht[list[j]] = r;
            }
            return ht;
        }


        //------------------------------------------------------------------------------------
        // Private enum for overall import types


        private enum FieldType
        {
            /// <summary>
            /// The type every column starts with; it adds nothing to the import.
            /// </summary>
            None,
            /// <summary>
            /// Only one column can hold Link at a time, and OK requires it.
            /// </summary>
            Link,
            /// <summary>
            /// Several columns may hold Load, and each becomes one LoadSet per row.
            /// </summary>
            Load,
            Unit,
            Category,
            Unmetered
        }

        private enum LinkType
        {
            /// <summary>
            /// Compares node ID text with the link cell as it is, apart from trimming and
            /// lowercasing the cell.
            /// </summary>
            ID,
            Name,
            Description
        }
    }
}
