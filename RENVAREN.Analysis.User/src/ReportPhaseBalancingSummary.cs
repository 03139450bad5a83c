/*
 * Turns the "PhasingChange" results table into an HTML report and into rows for a table view and
 * CSV export. CreateReport and GetData both take their rows from FormatData, which sorts by
 * ChangeNum and keeps rows whose NodeID names a RenvarenNode. The savings stay numeric in
 * TableData; only the HTML table turns them into kW/kVAr text, while the CSV writes plain
 * invariant numbers.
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
	/// Phase balancing changes in the order they are applied ("PhasingChange" table): where, the
	/// new phasing, and the incremental and total loss savings.
	/// </summary>
	public class ReportPhaseBalancingSummary : BaseReport
	{
		public ReportPhaseBalancingSummary(UserSystem system, DataSet data)
			: base(system, data)
		{
		}

		protected override void CreateReport(Html doc)
		{
			doc.Text("h1", "Phase Balancing Summary");
			doc.Text("p", DateTime.Now.ToLongDateString() + "  " + DateTime.Now.ToLongTimeString());
			doc.Line();
			doc.Text("h2", "Analysis Properties");
			doc.Raw(new SubReportProperties(System, Data) { Manager = Manager }.ReportBody());
			doc.Line();
			doc.Text("h2", "Phasing Changes");
			doc.BeginTable();
			doc.TableRowCss("header", "Change", "Node", "Kind", "New Phasing", "Incremental Savings", "Total Savings");
			// Two decimals with the sign moved in front of j: savings of 1.5 and -0.25 print as
			// "1.50 kW - j0.25 kVAr".
			foreach (TableData item in FormatData())
				doc.TableRow(item.ChangeNum.ToString(), item.Name, item.Kind, item.NewPhasing,
					ComplexKvaString(item.IncrReal, item.IncrReactive, 2), ComplexKvaString(item.TotalReal, item.TotalReactive, 2));
			doc.EndTable();
		}

		public override List<AnalysisProperty> GetAnalysisProperties()
		{
			List<AnalysisProperty> set = new SubReportProperties(System, Data) { Manager = Manager }.GetAnalysisProperties();
			// Counts the table's rows directly, so rows that FormatData drops still count here.
			set.Add(new AnalysisProperty(Data.Tables["PhasingChange"].Rows.Count.ToString(), "Phasing Changes"));
			return set;
		}

		public IList<BindingDataItem> FormatData()
		{
			List<BindingDataItem> set = new List<BindingDataItem>();
			// An empty filter keeps every current row, leaving out deleted ones, and the sort puts
			// the changes in ChangeNum order.
			foreach (DataRowView row in new DataView(Data.Tables["PhasingChange"], "", "ChangeNum", DataViewRowState.CurrentRows))
			{
				// The as cast yields null for an entry that is not a RenvarenNode, and such rows
				// are left out.
				RenvarenNode node = System.Nodes[(int)row["NodeID"]] as RenvarenNode;
				if (node != null)
					set.Add(new TableData(row, node, System));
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
				ReportTitle = "Phase Balancing Summary";
				// Nine names in the order ToCsvRow writes its fields; both end in a newline, so
				// each row follows the line before it directly.
				CSVHeaders = "Change,ID,Node,Kind,NewPhasing,IncrRealSavings,IncrReactiveSavings,TotalRealSavings,TotalReactiveSavings\n";
			}
		}

		public class TableData : BindingNodeDataItem
		{
			public int ChangeNum { get; set; }
			public string Kind { get; set; }
			public string NewPhasing { get; set; }
			public float IncrReal { get; set; }
			public float IncrReactive { get; set; }
			public float TotalReal { get; set; }
			public float TotalReactive { get; set; }

			public TableData(DataRowView row, RenvarenNode node, UserSystem system)
			{
				ID = node.ID;
				Name = node.Label;
				ChangeNum = (int)row["ChangeNum"];
				Kind = (bool)row["IsSpur"] ? "Spur" : "Transformer";
				// Original phase A, B, C move to the phases named in NewPhaseA/B/C (PhaseType names).
				NewPhasing = "";
				foreach (string col in new string[] { "NewPhaseA", "NewPhaseB", "NewPhaseC" })
				{
					// A DBNull cell gives null here, so a missing or empty phase adds nothing and
					// NewPhasing holds only the labels of the filled columns, joined without a
					// separator.
					string ph = row[col] as string;
					if (!String.IsNullOrEmpty(ph))
						NewPhasing += system.PhaseName((Phasing)(PhaseType)Enum.Parse(typeof(PhaseType), ph));
				}
				// Unboxing casts: these columns must hold float values, and a double or DBNull
				// cell throws InvalidCastException.
				IncrReal = (float)row["IncrRealSavings"];
				IncrReactive = (float)row["IncrReactiveSavings"];
				TotalReal = (float)row["TotalRealSavings"];
				TotalReactive = (float)row["TotalReactiveSavings"];
			}

			public override string ToCsvRow()
			{
				// Invariant culture keeps the decimal point a dot, so the numbers add no commas of
				// their own to the row.
				return String.Format(CultureInfo.InvariantCulture, "{0},{1},{2},{3},{4},{5},{6},{7},{8}\n", ChangeNum, ID, Name, Kind, NewPhasing,
					IncrReal, IncrReactive, TotalReal, TotalReactive);
			}
		}
	}
}
