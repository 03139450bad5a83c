using System;
using System.Data;
using System.IO;
using System.Text;

namespace RENVAREN.Analysis
{
	/// <summary>
	/// Base of every analysis result: the result tables are held in a DataSet that themes,
	/// reports and exports read by table and column name.
	/// </summary>
	public abstract class Results
	{
		protected DataSet mData;
		private Type mAnalysisType;

		/// <summary>Result tables</summary>
		public DataSet Data { get { return mData; } }

		/// <summary>Type of the analysis that produced the results</summary>
		public Type AnalysisType
		{
			get { return mAnalysisType; }
			set { mAnalysisType = value; }
		}

		/// <summary>Adds a column with a caption to a table</summary>
		protected DataColumn AddColumn(DataTable table, string name, Type type, string caption)
		{
			DataColumn column = table.Columns.Add(name, type);
			column.Caption = caption;
			return column;
		}

		/// <summary>Gives every value-type column of every table a zero default</summary>
		protected void SetColumnDefaults()
		{
			foreach (DataTable table in mData.Tables)
				SetColumnDefaults(table);
		}

		/// <summary>Gives every value-type column of the table a zero default</summary>
		protected void SetColumnDefaults(DataTable table)
		{
			foreach (DataColumn column in table.Columns)
				if (column.DataType.IsValueType && column.DefaultValue == DBNull.Value)
					column.DefaultValue = Activator.CreateInstance(column.DataType);
		}

		/// <summary>A fixed-width field of the binary export: the text cut or padded with zeros</summary>
		protected byte[] OutputStr(string value, int width)
		{
			byte[] field = new byte[width];
			if (value != null)
				Encoding.ASCII.GetBytes(value, 0, Math.Min(value.Length, width), field, 0);
			return field;
		}

		/// <summary>Writes the result tables to a file as XML (with schema) or CSV</summary>
		public virtual void WriteToFile(ResultFormat format, string path)
		{
			if (format == ResultFormat.XML)
			{
				mData.WriteXml(path, XmlWriteMode.WriteSchema);
				return;
			}
			if (format != ResultFormat.CSV)
				throw new ArgumentException("Format not supported by these results", "format");

			using (StreamWriter writer = new StreamWriter(path, false))
				foreach (DataTable table in mData.Tables)
				{
					writer.WriteLine(table.TableName);
					string[] cells = new string[table.Columns.Count];
					for (int i = 0; i < cells.Length; i++)
						cells[i] = table.Columns[i].ColumnName;
					writer.WriteLine(string.Join(",", cells));
					foreach (DataRow row in table.Rows)
					{
						for (int i = 0; i < cells.Length; i++)
							cells[i] = Convert.ToString(row[i], System.Globalization.CultureInfo.InvariantCulture);
						writer.WriteLine(string.Join(",", cells));
					}
					writer.WriteLine();
				}
		}
	}
}
