using System;
using System.Collections;
using System.Windows.Forms;
using System.Data;
using System.IO;
using RENVAREN;
using RENVAREN.Util;

namespace RENVAREN.UI {
	/// <summary>
	/// Form allows the user to save all or selected contingency result data to a file or the clipboard.
	/// </summary>
	public class FrmSaveResult : Telerik.WinControls.UI.RadForm {
		// Designer controls
		private Telerik.WinControls.UI.RadListControl listBoxFormat;
		private Telerik.WinControls.UI.RadLabel label1, label2;
		private Telerik.WinControls.UI.RadListControl listBoxTable;
		private Telerik.WinControls.UI.RadButton buttonOK, buttonCancel, buttonHelp;
		private Telerik.WinControls.UI.RadRadioButton radioFile, radioClipboard;
		private SaveFileDialog saveFileDlg;
		private Telerik.WinControls.UI.RadGroupBox typeGroup;
		private Telerik.WinControls.UI.RadGroupBox selectedGroup;
		private Telerik.WinControls.UI.RadRadioButton selectedRadio, allRadio;

		// Manager has a copy of Scenario.BaseResults
		private Manager mManager;

		private System.ComponentModel.Container components = null;

		public FrmSaveResult(Manager manager) {
			mManager = manager;
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			listBoxFormat.Items.Add( new Telerik.WinControls.UI.RadListDataItem( "XML data", TextFormat.XML ) );
			listBoxFormat.Items.Add( new Telerik.WinControls.UI.RadListDataItem( "Comma Separated Text", TextFormat.CSV ) );
			listBoxFormat.Items.Add( new Telerik.WinControls.UI.RadListDataItem( "Tab Separated Text", TextFormat.TSV ) );
			listBoxFormat.Items.Add( new Telerik.WinControls.UI.RadListDataItem( "HTML Web Page", TextFormat.HTML ) );

			// The table list depends on the chosen format, so it stays disabled until a format is
			// picked.
			listBoxTable.Enabled = false;
			// This runs with no table selected yet, so the OK button and the all/selected choice
			// both start disabled.
			listBoxTable_SelectedIndexChanged( null, null );
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing ) {
			if( disposing ) {
				if( components != null ) {
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		// This function initializes the objects in the form.
		private void InitializeComponent() {
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager( typeof( FrmSaveResult ) );
			this.listBoxFormat = new Telerik.WinControls.UI.RadListControl();
			this.label1 = new Telerik.WinControls.UI.RadLabel();
			this.label2 = new Telerik.WinControls.UI.RadLabel();
			this.listBoxTable = new Telerik.WinControls.UI.RadListControl();
			this.radioFile = new Telerik.WinControls.UI.RadRadioButton();
			this.radioClipboard = new Telerik.WinControls.UI.RadRadioButton();
			this.buttonOK = new Telerik.WinControls.UI.RadButton();
			this.buttonCancel = new Telerik.WinControls.UI.RadButton();
			this.buttonHelp = new Telerik.WinControls.UI.RadButton();
			this.saveFileDlg = new System.Windows.Forms.SaveFileDialog();
			this.typeGroup = new Telerik.WinControls.UI.RadGroupBox();
			this.selectedGroup = new Telerik.WinControls.UI.RadGroupBox();
			this.selectedRadio = new Telerik.WinControls.UI.RadRadioButton();
			this.allRadio = new Telerik.WinControls.UI.RadRadioButton();
			( (System.ComponentModel.ISupportInitialize)( this.label1 ) ).BeginInit();
			( (System.ComponentModel.ISupportInitialize)( this.label2 ) ).BeginInit();
			( (System.ComponentModel.ISupportInitialize)( this.radioFile ) ).BeginInit();
			( (System.ComponentModel.ISupportInitialize)( this.radioClipboard ) ).BeginInit();
			( (System.ComponentModel.ISupportInitialize)( this.buttonOK ) ).BeginInit();
			( (System.ComponentModel.ISupportInitialize)( this.buttonCancel ) ).BeginInit();
			( (System.ComponentModel.ISupportInitialize)( this.buttonHelp ) ).BeginInit();
			( (System.ComponentModel.ISupportInitialize)( this.typeGroup ) ).BeginInit();
			this.typeGroup.SuspendLayout();
			( (System.ComponentModel.ISupportInitialize)( this.selectedGroup ) ).BeginInit();
			this.selectedGroup.SuspendLayout();
			( (System.ComponentModel.ISupportInitialize)( this.selectedRadio ) ).BeginInit();
			( (System.ComponentModel.ISupportInitialize)( this.allRadio ) ).BeginInit();
			( (System.ComponentModel.ISupportInitialize)( this ) ).BeginInit();
			this.SuspendLayout();
			// 
			// listBoxFormat
			// 
			this.listBoxFormat.Location = new System.Drawing.Point( 16, 36 );
			this.listBoxFormat.Name = "listBoxFormat";
			this.listBoxFormat.Size = new System.Drawing.Size( 152, 147 );
			this.listBoxFormat.TabIndex = 1;
			this.listBoxFormat.SelectedIndexChanged += new Telerik.WinControls.UI.Data.PositionChangedEventHandler( this.listBoxFormat_SelectedIndexChanged );
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point( 16, 17 );
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size( 129, 18 );
			this.label1.TabIndex = 0;
			this.label1.Text = "1. Choose Export Format";
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point( 184, 17 );
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size( 117, 18 );
			this.label2.TabIndex = 2;
			this.label2.Text = "2. Choose Export Data";
			// 
			// listBoxTable
			// 
			this.listBoxTable.Location = new System.Drawing.Point( 184, 36 );
			this.listBoxTable.Name = "listBoxTable";
			this.listBoxTable.Size = new System.Drawing.Size( 152, 147 );
			this.listBoxTable.TabIndex = 3;
			this.listBoxTable.SelectedIndexChanged += new Telerik.WinControls.UI.Data.PositionChangedEventHandler( this.listBoxTable_SelectedIndexChanged );
			// 
			// radioFile
			// 
			this.radioFile.Location = new System.Drawing.Point( 10, 20 );
			this.radioFile.Name = "radioFile";
			this.radioFile.Size = new System.Drawing.Size( 79, 18 );
			this.radioFile.TabIndex = 0;
			this.radioFile.TabStop = true;
			this.radioFile.Text = "Save To File";
			( (Telerik.WinControls.UI.RadToggleButton)( this.radioFile ) ).ToggleState = Telerik.WinControls.Enumerations.ToggleState.On;
			// 
			// radioClipboard
			// 
			this.radioClipboard.Location = new System.Drawing.Point( 106, 20 );
			this.radioClipboard.Name = "radioClipboard";
			this.radioClipboard.Size = new System.Drawing.Size( 111, 18 );
			this.radioClipboard.TabIndex = 1;
			this.radioClipboard.Text = "Copy to Clipboard";
			// 
			// buttonOK
			// 
			this.buttonOK.Anchor = ( (System.Windows.Forms.AnchorStyles)( ( System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right ) ) );
			this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.buttonOK.Location = new System.Drawing.Point( 71, 319 );
			this.buttonOK.Name = "buttonOK";
			this.buttonOK.Size = new System.Drawing.Size( 80, 27 );
			this.buttonOK.TabIndex = 6;
			this.buttonOK.Text = "OK";
			this.buttonOK.Click += new System.EventHandler( this.buttonOK_Click );
			// 
			// buttonCancel
			// 
			this.buttonCancel.Anchor = ( (System.Windows.Forms.AnchorStyles)( ( System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right ) ) );
			this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.buttonCancel.Location = new System.Drawing.Point( 164, 319 );
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.Size = new System.Drawing.Size( 80, 27 );
			this.buttonCancel.TabIndex = 7;
			this.buttonCancel.Text = "Cancel";
			this.buttonCancel.Click += new System.EventHandler( this.buttonCancel_Click );
			// 
			// buttonHelp
			// 
			this.buttonHelp.Anchor = ( (System.Windows.Forms.AnchorStyles)( ( System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right ) ) );
			this.buttonHelp.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.buttonHelp.Location = new System.Drawing.Point( 257, 319 );
			this.buttonHelp.Name = "buttonHelp";
			this.buttonHelp.Size = new System.Drawing.Size( 80, 27 );
			this.buttonHelp.TabIndex = 8;
			this.buttonHelp.Text = "Help";
			this.buttonHelp.Click += new System.EventHandler( this.buttonHelp_Click );
			// 
			// saveFileDlg
			// 
			this.saveFileDlg.Title = "Result Data File";
			// 
			// typeGroup
			// 
			this.typeGroup.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
			this.typeGroup.Controls.Add( this.radioClipboard );
			this.typeGroup.Controls.Add( this.radioFile );
			this.typeGroup.HeaderText = "";
			this.typeGroup.Location = new System.Drawing.Point( 15, 200 );
			this.typeGroup.Name = "typeGroup";
			// 
			// 
			// 
			this.typeGroup.RootElement.Padding = new System.Windows.Forms.Padding( 2, 18, 2, 2 );
			this.typeGroup.Size = new System.Drawing.Size( 323, 49 );
			this.typeGroup.TabIndex = 4;
			this.typeGroup.TabStop = false;
			// 
			// selectedGroup
			// 
			this.selectedGroup.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
			this.selectedGroup.Controls.Add( this.selectedRadio );
			this.selectedGroup.Controls.Add( this.allRadio );
			this.selectedGroup.HeaderText = "";
			this.selectedGroup.Location = new System.Drawing.Point( 14, 255 );
			this.selectedGroup.Name = "selectedGroup";
			// 
			// 
			// 
			this.selectedGroup.RootElement.Padding = new System.Windows.Forms.Padding( 2, 18, 2, 2 );
			this.selectedGroup.Size = new System.Drawing.Size( 323, 50 );
			this.selectedGroup.TabIndex = 5;
			this.selectedGroup.TabStop = false;
			// 
			// selectedRadio
			// 
			this.selectedRadio.Location = new System.Drawing.Point( 106, 20 );
			this.selectedRadio.Name = "selectedRadio";
			this.selectedRadio.Size = new System.Drawing.Size( 142, 18 );
			this.selectedRadio.TabIndex = 1;
			this.selectedRadio.Text = "Currently Selected Items";
			// 
			// allRadio
			// 
			this.allRadio.Location = new System.Drawing.Point( 10, 20 );
			this.allRadio.Name = "allRadio";
			this.allRadio.Size = new System.Drawing.Size( 63, 18 );
			this.allRadio.TabIndex = 0;
			this.allRadio.TabStop = true;
			this.allRadio.Text = "All Items";
			( (Telerik.WinControls.UI.RadToggleButton)( this.allRadio ) ).ToggleState = Telerik.WinControls.Enumerations.ToggleState.On;
			// 
			// FrmSaveResult
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size( 5, 15 );
			this.CancelButton = this.buttonCancel;
			this.ClientSize = new System.Drawing.Size( 351, 360 );
			this.Controls.Add( this.selectedGroup );
			this.Controls.Add( this.typeGroup );
			this.Controls.Add( this.buttonHelp );
			this.Controls.Add( this.buttonCancel );
			this.Controls.Add( this.buttonOK );
			this.Controls.Add( this.listBoxTable );
			this.Controls.Add( this.label2 );
			this.Controls.Add( this.label1 );
			this.Controls.Add( this.listBoxFormat );
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Icon = ( (System.Drawing.Icon)( resources.GetObject( "$this.Icon" ) ) );
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FrmSaveResult";
			this.RootElement.ApplyShapeToControl = true;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Save Result Data";
			( (System.ComponentModel.ISupportInitialize)( this.label1 ) ).EndInit();
			( (System.ComponentModel.ISupportInitialize)( this.label2 ) ).EndInit();
			( (System.ComponentModel.ISupportInitialize)( this.radioFile ) ).EndInit();
			( (System.ComponentModel.ISupportInitialize)( this.radioClipboard ) ).EndInit();
			( (System.ComponentModel.ISupportInitialize)( this.buttonOK ) ).EndInit();
			( (System.ComponentModel.ISupportInitialize)( this.buttonCancel ) ).EndInit();
			( (System.ComponentModel.ISupportInitialize)( this.buttonHelp ) ).EndInit();
			( (System.ComponentModel.ISupportInitialize)( this.typeGroup ) ).EndInit();
			this.typeGroup.ResumeLayout( false );
			this.typeGroup.PerformLayout();
			( (System.ComponentModel.ISupportInitialize)( this.selectedGroup ) ).EndInit();
			this.selectedGroup.ResumeLayout( false );
			this.selectedGroup.PerformLayout();
			( (System.ComponentModel.ISupportInitialize)( this.selectedRadio ) ).EndInit();
			( (System.ComponentModel.ISupportInitialize)( this.allRadio ) ).EndInit();
			( (System.ComponentModel.ISupportInitialize)( this ) ).EndInit();
			this.ResumeLayout( false );
			this.PerformLayout();

		}

		// When the user changes their selection in the export format list box, ...
		private void listBoxFormat_SelectedIndexChanged( object sender, EventArgs e ) {
			// Make sure that we can select a table now
			listBoxTable.Enabled = true;
			// Remove all the old table information
			listBoxTable.Items.Clear();
			// Get the result data table
			DataSet set = mManager.Results.BaseResults.Data;
			// XML gets all the result data at once
			if ( CurrentFormat() == TextFormat.XML ) listBoxTable.Items.Add( new Telerik.WinControls.UI.RadListDataItem( "All result data", set ) );
			// Load the list box
			foreach ( DataTable table in set.Tables ) listBoxTable.Items.Add( new Telerik.WinControls.UI.RadListDataItem( table.TableName + " data", table ) );
		}

		// Don't allow the user to export data if no table is selected, ...
		private void listBoxTable_SelectedIndexChanged( object sender, EventArgs e ) {
			// Enable or disable the OK button depending on whether there is a table selected
			buttonOK.Enabled = listBoxTable.SelectedItem != null;
			// Nodes and lines tables should give the user the option to export all or user-selected items
			string table = CurrentTable();
			// Filtering is offered only when the manager reports selected objects. Otherwise an
			// empty selection would export no rows.
			if ( table == "Node" && mManager.IsSelectedDessObjects ) {
				allRadio.Text = "All Nodes";
				selectedRadio.Text = "Currently Selected Nodes";
				selectedGroup.Enabled = true;
			} else if ( table == "Line" && mManager.IsSelectedDessObjects ) {
				allRadio.Text = "All Lines";
				selectedRadio.Text = "Currently Selected Lines";
				selectedGroup.Enabled = true;
			} else {
				// By default export all the data and don't allow selected item filtering
				allRadio.Text = "All Items";
				// This forces the choice back to all items when switching to a table without
				// filtering, so a hidden selected state is not used later.
				allRadio.IsChecked = true;
				selectedRadio.Text = "Currently Selected Items";
				selectedGroup.Enabled = false;
			}
		}

		// Return the selected export format
		private TextFormat CurrentFormat() {
			// TextFormat.Unknown is returned when no format is selected. In that case no case in the
			// filter switch applies.
			if ( listBoxFormat.SelectedItem == null ) return TextFormat.Unknown;
			return (TextFormat)listBoxFormat.SelectedItem.Value;
		}

		// Return the selected table name
		private string CurrentTable() {
			if ( listBoxTable.SelectedItem == null ) return "";
			object value = listBoxTable.SelectedItem.Value;
			// The whole data set appears only as the XML entry, so its name is reported as All and
			// never matches Node or Line.
			if ( value is DataSet ) return "All";
			return ( value as DataTable ).TableName;
		}

		// When the OK button is clicked, ...
		private void buttonOK_Click( object sender, EventArgs e ) {
			// This saves the selected table's data into a string
			object value = listBoxTable.SelectedItem.Value;
			string output;
			// DataSet value means XML was selected, otherwise export table of other type
			if ( value is DataSet )
				output = DataToText.Xml( value as DataSet );
			else {
				// Get the selected result data table
				if ( CurrentTable() == "Node" && selectedRadio.IsChecked ) value = SelectFromTable( value as DataTable );
				if ( CurrentTable() == "Line" && selectedRadio.IsChecked ) value = SelectFromTable( value as DataTable );
				// Phase codes
				string phases = String.Format( "{0}{1}{2}", mManager.System.PhaseA[ 0 ], mManager.System.PhaseB[ 0 ], mManager.System.PhaseC[ 0 ] );
				// Convert the result table to text
				output = DataToText.TableToText( value as DataTable, CurrentFormat(), phases );
			}
			// Do not save file if cancel
			if ( radioFile.IsChecked ) {
				// Save to the selected file type
				switch ( CurrentFormat() ) {
				case TextFormat.XML:
					saveFileDlg.Filter = "XML files|*.xml";
					saveFileDlg.DefaultExt = ".xml";
					break;
				case TextFormat.CSV:
				case TextFormat.TSV:
					saveFileDlg.Filter = "Text files|*.csv;*.txt;*.asc";
					saveFileDlg.DefaultExt = ".csv";
					break;
				case TextFormat.HTML:
					saveFileDlg.Filter = "HTML files|*.html;*.htm";
					saveFileDlg.DefaultExt = ".html";
					break;
				}
				// If the save dialog is cancelled, the method returns before Close, so this form
				// stays open.
				if ( saveFileDlg.ShowDialog( this ) != DialogResult.OK )
					return;
				// Save the text to a file
				StreamWriter sw = new StreamWriter( saveFileDlg.FileName, false );
				sw.Write( output );
				sw.Flush();
				sw.Close();
			} else {
				// Copying to the clipboard
				if ( CurrentFormat() == TextFormat.CSV || CurrentFormat() == TextFormat.TSV ) {
					// Comma separated value format can be stored in the clipboard
					DataObject clipboard2 = new DataObject( DataFormats.CommaSeparatedValue, output );
					Clipboard.SetDataObject( clipboard2 );
				}
				// Unicode text is the other format that can be stored in the clipboard
				DataObject clipboard = new DataObject( DataFormats.UnicodeText, output );
				Clipboard.SetDataObject( clipboard );
			}
			// Close the form
			Close();
		}

		// This function removes all the rows of a result table except the ones whose ID is in the filter set.
		private System.Data.DataTable SelectFromTable( DataTable origTab ) {
			// Any table not named Node is filtered against selected lines. Callers pass only Node
			// or Line tables.
			bool isNode = ( origTab.TableName == "Node" );
			// This stores which object IDs are selected
			Hashtable selSet = new Hashtable();
			DessObjectCollection selected = mManager.System.SelectedObjects;
			// Only the presence of a key matters, so the stored value is null. An object selected
			// twice just overwrites its own entry.
			foreach ( DessObject dessObject in selected ) if ( dessObject is Node && isNode ) selSet[ dessObject.ID ] = null; else if ( dessObject is Line && !isNode ) selSet[ dessObject.ID ] = null;
			// Copy the table and remove the nonselected items
			DataTable selTable = origTab.Copy();
			// Delete only marks each row as removed, so enumerating the copy stays valid;
			// AcceptChanges below then drops the marked rows for good.
			foreach ( DataRow row in selTable.Rows ) {
				// The ID column is unboxed as int, and the Hashtable keys are boxed int IDs, so
				// both sides must stay int for ContainsKey to find a match.
				int id = (int)row[ "ID" ];
				if ( !selSet.ContainsKey( id ) ) row.Delete();
			}
			selTable.AcceptChanges();
			return selTable;
		}

		// The user wants to cancel the export form
		private void buttonCancel_Click( object sender, EventArgs e ) {
			Close();
		}

		// The user clicked the help button for this form
		private void buttonHelp_Click( object sender, EventArgs e ) {
			mManager.ShowHelp( "Save_Result_Dialog.htm" );
		}

	}
}
