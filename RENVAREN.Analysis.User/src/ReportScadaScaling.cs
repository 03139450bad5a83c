/*
 * Turns the "Scaling" results table into an HTML report and into rows for a table view and CSV
 * export. FormatData sorts the rows by Node and keeps those whose Node value names a RenvarenNode.
 * Each TableData formats the three phases' P and Q factors twice, once in the current culture for
 * display and once in invariant culture for the CSV.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using RENVAREN.User;
using RENVAREN.Util;

namespace RENVAREN.Analysis.User
{
	/// <summary>
	/// The load scaling the SCADA load flow found for each measured node ("Scaling" table): real and
	/// reactive power factors per phase.
	/// </summary>
	public class ReportScadaScaling : BaseReport
	{
		public ReportScadaScaling(UserSystem system, DataSet data)
			: base(system, data)
		{
		}

		protected override void CreateReport(Html doc)
		{
			doc.Text("h1", "SCADA Load Scaling");
			doc.Text("p", DateTime.Now.ToLongDateString() + "  " + DateTime.Now.ToLongTimeString());
			doc.Line();
			doc.Text("h2", "Analysis Properties");
			doc.Raw(new SubReportProperties(System, Data) { Manager = Manager }.ReportBody());
			doc.Line();
			doc.Text("h2", "Scaling of the loads below each measured node (P / Q)");
			doc.BeginTable();
			// The headers use the system's phase labels, while the columns read are always the
			// fixed letters A, B and C.
			doc.TableRowCss("header", "Node", "Phase " + System.PhaseA, "Phase " + System.PhaseB, "Phase " + System.PhaseC);
			foreach (TableData item in FormatData())
				doc.TableRow(item.Name, item.Scaling[0], item.Scaling[1], item.Scaling[2]);
			doc.EndTable();
		}

		public override List<AnalysisProperty> GetAnalysisProperties()
		{
			List<AnalysisProperty> set = new SubReportProperties(System, Data) { Manager = Manager }.GetAnalysisProperties();
			// Counts the table's rows directly, not FormatData's items.
			set.Add(new AnalysisProperty(Data.Tables["Scaling"].Rows.Count.ToString(), "Measured Nodes"));
			return set;
		}

		public IList<BindingDataItem> FormatData()
		{
			List<BindingDataItem> set = new List<BindingDataItem>();
			// The Node column is both the sort key and the ID looked up in System.Nodes below.
			foreach (DataRowView row in new DataView(Data.Tables["Scaling"], "", "Node", DataViewRowState.CurrentRows))
			{
				RenvarenNode node = System.Nodes[(int)row["Node"]] as RenvarenNode;
				if (node != null)
					set.Add(new TableData(row, node));
			}
			return set;
		}

		protected override BindingDataSet GetData()
		{
			return new TableDataSet(FormatData());
		}

		public class TableDataSet : BindingDataSet
		{
			public TableDataSet(IList<BindingDataItem> set1)
				: base(set1, null)
			{
				ReportTitle = "SCADA Load Scaling";
				CSVHeaders = "ID,Node,ScalingA,ScalingB,ScalingC\n";
			}
		}

		public class TableData : BindingNodeDataItem
		{
			/// <summary>Per phase "P / Q" scaling, e.g. "1.23 / 0.9".</summary>
			public string[] Scaling { get; set; }
			private string[] csv = new string[3];

			public TableData(DataRowView row, RenvarenNode node)
			{
				ID = node.ID;
				Name = node.Label;
				Scaling = new string[3];
				for (int i = 0; i < 3; i++)
				{
					// Picks the column suffix: i = 1 gives "B", so the cell reads ScalingPB and
					// ScalingQB.
					string ph = "ABC".Substring(i, 1);
					// 0.## shows at most two decimals and no trailing zeros: 1.234 and 0.9 give
					// "1.23 / 0.9", and 1.0 gives "1".
					Scaling[i] = String.Format("{0:0.##} / {1:0.##}", row["ScalingP" + ph], row["ScalingQ" + ph]);
					// Same text in invariant culture, so a comma-decimal culture shows "1,23" on
					// screen while the CSV keeps "1.23".
					csv[i] = String.Format(CultureInfo.InvariantCulture, "{0:0.##} / {1:0.##}", row["ScalingP" + ph], row["ScalingQ" + ph]);
				}
			}

			public override string ToCsvRow()
			{
				// The phase cells are already formatted, so only ID and Name are formatted here;
				// the five fields match the header line.
				return String.Format("{0},{1},{2}\n", ID, Name, String.Join(",", csv));
			}
		}
	}
}
