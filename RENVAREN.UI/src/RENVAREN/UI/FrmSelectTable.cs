/*
 * Browse picks a file and fills the table list. Delimited text and dBase files count as one table
 * named by the file, while other files are opened through OLE DB and list their schema's tables.
 * OK, or a double-click, reads the selected table with SELECT * into a DataTable named after it.
 * Only when that succeeds does it set Table and DatabasePath and close; a failure shows a message
 * and leaves the dialog open. Both steps get their connection string from ConnectionString, which
 * chooses the provider by file extension.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using RENVAREN.User;

namespace RENVAREN.UI
{
	/// <summary>
	/// Picks a database file (Access, Excel, dBase or delimited text, read through OLE DB) and one
	/// of its tables. After OK, Table holds the table's rows and DatabasePath the file; otherwise
	/// Table stays null.
	/// </summary>
	public class FrmSelectTable : Form
	{
		private TextBox txtPath = new TextBox();
		private ListBox lstTables = new ListBox();
		private Button btnBrowse = new Button(), btnOK = new Button(), btnCancel = new Button();

		public FrmSelectTable()
		{
			Text = "Select Table";
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = MinimizeBox = false;
			StartPosition = FormStartPosition.CenterParent;
			ClientSize = new Size(380, 290);
			txtPath.SetBounds(12, 12, 270, 20);
			// Read-only, so the path changes only through Browse, which also refills the table
			// list to match.
			txtPath.ReadOnly = true;
			lstTables.SetBounds(12, 42, 356, 200);
			btnBrowse.Text = "Browse..."; btnBrowse.SetBounds(290, 10, 78, 24);
			btnOK.Text = "OK"; btnOK.SetBounds(210, 254, 78, 24);
			btnCancel.Text = "Cancel"; btnCancel.SetBounds(290, 254, 78, 24);
			btnCancel.DialogResult = DialogResult.Cancel;
			btnBrowse.Click += btnBrowse_Click;
			btnOK.Click += btnOK_Click;
			// A double-click on a table acts like OK.
			lstTables.DoubleClick += btnOK_Click;
			AcceptButton = btnOK;
			CancelButton = btnCancel;
			Controls.AddRange(new Control[] { txtPath, lstTables, btnBrowse, btnOK, btnCancel });
		}

		/// <summary>The chosen table with its rows, or null.</summary>
		public DataTable Table { get; private set; }

		/// <summary>The chosen database file.</summary>
		public string DatabasePath { get; private set; }

		/// <summary>
		/// The OLE DB connection string of a file by its extension; text and dBase files use their
		/// folder as the data source and the file as the table.
		/// </summary>
		public static string ConnectionString(string path)
		{
			// The extension is lowercased, so ".XLSX" matches. Extensions not listed, such as .mdb
			// or .accdb, fall to the default ACE connection.
			switch (Path.GetExtension(path).ToLower())
			{
				case ".xls":
				case ".xlsx":
					// HDR=Yes reads the first row as column names, and IMEX=1 reads columns of
					// mixed types as text.
					return "Provider=Microsoft.ACE.OLEDB.12.0;Data Source=" + path + ";Extended Properties=\"Excel 12.0 Xml;HDR=Yes;IMEX=1\"";
				case ".csv":
				case ".txt":
					// The folder is the data source, so the file name serves as the table name in
					// the query.
					return "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + Path.GetDirectoryName(path) + ";Extended Properties=\"text;HDR=Yes;FMT=Delimited\"";
				case ".dbf":
					return "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + Path.GetDirectoryName(path) + ";Extended Properties=dBASE IV;User ID=Admin;Password=";
				default:
					return "Provider=Microsoft.ACE.OLEDB.12.0;Data Source=" + path + ";User Id=admin;Password=;";
			}
		}

		private void btnBrowse_Click(object sender, EventArgs e)
		{
			OpenFileDialog dlg = new OpenFileDialog();
			dlg.Filter = "Databases (*.mdb;*.accdb;*.xls;*.xlsx;*.csv;*.txt;*.dbf)|*.mdb;*.accdb;*.xls;*.xlsx;*.csv;*.txt;*.dbf|All Files (*.*)|*.*";
			if (dlg.ShowDialog(this) != DialogResult.OK)
				return;
			// Cleared before the file is opened, so a failed open leaves an empty list rather than
			// the previous file's tables.
			lstTables.Items.Clear();
			txtPath.Text = dlg.FileName;
			string ext = Path.GetExtension(dlg.FileName).ToLower();
			if (ext == ".csv" || ext == ".txt" || ext == ".dbf")
			{
				// These files need no connection to list their table, because the file name is the
				// table name.
				lstTables.Items.Add(Path.GetFileName(dlg.FileName));
				return;
			}
			try
			{
				using (OleDbConnection conn = OleDbConnections.Create(ConnectionString(dlg.FileName)))
				{
					conn.Open();
					// The fourth schema restriction is the table type, so only entries of type
					// TABLE are listed, not views or system tables.
					foreach (DataRow row in conn.GetOleDbSchemaTable(OleDbSchemaGuid.Tables, new object[] { null, null, null, "TABLE" }).Rows)
						lstTables.Items.Add(row["TABLE_NAME"].ToString());
				}
			}
			catch (Exception ex)
			{
				MessageBox.Show(this, "Could not open the database '" + dlg.FileName + "': " + ex.Message, "Select Table", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		private void btnOK_Click(object sender, EventArgs e)
		{
			if (lstTables.SelectedItem == null)
				return;
			try
			{
				// The name is bracketed in the query, so names containing dots or spaces, such as
				// a file name like "data.csv", still parse.
				DataTable table = new DataTable(lstTables.SelectedItem.ToString());
				using (OleDbConnection conn = OleDbConnections.Create(ConnectionString(txtPath.Text)))
				using (OleDbDataAdapter adapter = new OleDbDataAdapter("SELECT * FROM [" + table.TableName + "]", conn))
					adapter.Fill(table);
				// Set only after Fill succeeds, so a failed read leaves Table null.
				Table = table;
				DatabasePath = txtPath.Text;
				DialogResult = DialogResult.OK;
				Close();
			}
			catch (Exception ex)
			{
				MessageBox.Show(this, "Could not read the table: " + ex.Message, "Select Table", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}
	}
}
