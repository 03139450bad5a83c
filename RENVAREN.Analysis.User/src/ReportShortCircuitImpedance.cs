using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using RENVAREN.User;
using RENVAREN.Util;

namespace RENVAREN.Analysis.User
{
	/// <summary>
	/// Fault impedances at each node: the maximum and minimum positive, negative and zero sequence
	/// impedances of the "Node" table, in p.u. on 100 MVA.
	/// </summary>
	public class ReportShortCircuitImpedance : BaseReport
	{
		private static readonly string[] Sequences = { "Pos", "Neg", "Zero" };

		public ReportShortCircuitImpedance(UserSystem system, DataSet data)
			: base(system, data)
		{
		}

		protected override void CreateReport(Html doc)
		{
			doc.Text("h1", "Short Circuit Fault Impedances");
			doc.Text("p", DateTime.Now.ToLongDateString() + "  " + DateTime.Now.ToLongTimeString());
			doc.Line();
			doc.Text("h2", "Analysis Properties");
			doc.Raw(new SubReportProperties(System, Data) { Manager = Manager }.ReportBody());
			doc.Line();
			doc.Text("h2", "Node Impedances (p.u. on 100 MVA)");
			doc.BeginTable();
			doc.TableRowCss("header", "Node", "Max Z1", "Max Z2", "Max Z0", "Min Z1", "Min Z2", "Min Z0");
			foreach (TableData item in FormatData())
				doc.TableRow(item.Name, item.Impedances[0], item.Impedances[1], item.Impedances[2],
					item.Impedances[3], item.Impedances[4], item.Impedances[5]);
			doc.EndTable();
		}

		public override List<AnalysisProperty> GetAnalysisProperties()
		{
			return new SubReportProperties(System, Data) { Manager = Manager }.GetAnalysisProperties();
		}

		/// <summary>One item per result node that is still in the system, by ID.</summary>
		public IList<BindingDataItem> FormatData()
		{
			List<BindingDataItem> set = new List<BindingDataItem>();
			foreach (DataRowView row in new DataView(Data.Tables["Node"], "", "ID", DataViewRowState.CurrentRows))
			{
				RenvarenNode node = System.Nodes[(int)row["ID"]] as RenvarenNode;
				if (node != null)
					set.Add(new TableData(row, node));
			}
			return set;
		}

		protected override BindingDataSet GetData()
		{
			return new TableDataSet(FormatData());
		}

		/// <summary>An impedance as "R + jX", four decimals, as the table shows it.</summary>
		public static string FormatImp(double r, double x)
		{
			return String.Format("{0:0.0000} {1} j{2:0.0000}", r, x < 0 ? "-" : "+", Math.Abs(x));
		}

		public class TableDataSet : BindingDataSet
		{
			public TableDataSet(IList<BindingDataItem> set1)
				: base(set1, null)
			{
				ReportTitle = "Short Circuit Fault Impedances";
				CSVHeaders = "ID,Node,MaxZ1,MaxZ2,MaxZ0,MinZ1,MinZ2,MinZ0\n";
			}
		}

		public class TableData : BindingNodeDataItem
		{
			/// <summary>Max then min, positive, negative and zero sequence, as "R + jX".</summary>
			public string[] Impedances { get; set; }
			private string[] csv = new string[6];

			public TableData(DataRowView row, RenvarenNode node)
			{
				ID = node.ID;
				Name = node.Label;
				Impedances = new string[6];
				for (int i = 0; i < 6; i++)
				{
					string col = (i < 3 ? "Max" : "Min") + Sequences[i % 3];
					float r = (float)row[col + "R"], x = (float)row[col + "X"];
					Impedances[i] = String.Format("{0:0.0000} {1} j{2:0.0000}", r, x < 0 ? "-" : "+", Math.Abs(x));
					csv[i] = String.Format(CultureInfo.InvariantCulture, "{0:0.0000} {1} j{2:0.0000}", r, x < 0 ? "-" : "+", Math.Abs(x));
				}
			}

			/// <summary>An impedance by its parts (the host's XR column converter reads them).</summary>
			public class Impedance
			{
				public double R { get; set; }
				public double X { get; set; }
			}

			public override string ToCsvRow()
			{
				return String.Format("{0},{1},{2}\n", ID, Name, String.Join(",", csv));
			}
		}
	}
}
