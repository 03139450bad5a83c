/*
 * Builds the distribution transformer loading report from the "Node" table. Only rows whose node
 * resolves to a RenvarenNode holding a DistributionTransformer are counted. CreateReport lists
 * those nodes by DistTransLoading, highest first, in alternately shaded rows, followed by a
 * summary of the count, the total kVA and the largest unit. GetAnalysisProperties recomputes the
 * same statistics, and FormatData builds TransformerTableData items for GetData's TableDataSet.
 * The choice to show only selected nodes comes from AskToShowSelected. CreateReport keeps that
 * answer in a local, while FormatData stores it in the showSelected field that
 * GetAnalysisProperties reads.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Windows.Forms;

using RENVAREN;
using RENVAREN.Display;
using RENVAREN.User;
using RENVAREN.Util;

namespace RENVAREN.Analysis.User
{
	public class ReportLoadFlowTransformerLoading : BaseReport
	{
		public ReportLoadFlowTransformerLoading(UserSystem system, DataSet data)
			: base(system, data)
		{
		}

		/// <summary>
		/// Create report
		/// </summary>
		protected override void CreateReport(Html doc)
		{
			// This local hides the showSelected field, so the answer given here does not reach
			// GetAnalysisProperties.
			bool showSelected = false;

			doc.Text("h1", "Distribution Transformer Loading");
			doc.Text("p", DateTime.Now.ToLongDateString() + "  " + DateTime.Now.ToLongTimeString());
			doc.Break();
			// These links jump to the "details" and "summary" anchors written further down.
			doc.LinkText("p", "Transformer Details", "#details");
			doc.LinkText("p", "Transformer Summary", "#summary");

			doc.Line();

			BaseReport report = new SubReportProperties(System, Data);
			report.Manager = this.Manager;

			doc.Text("h2", "Analysis Properties");
			doc.Raw(report.ReportBody());

			doc.Line();

			// The prompt comes after the analysis properties are written, just before the detail
			// table.
			showSelected = AskToShowSelected();

			DataTable table = Data.Tables["Node"];
			// sort nodes in a temporary view
			DataView nodeView = new DataView(table, "", "DistTransLoading DESC", DataViewRowState.CurrentRows);

			// Report details
			doc.Anchor("details");
			doc.Text("h2", "Transformer Details (by Loading)");

			doc.BeginTable();
			// The six header cells match the six cells of each detail row below.
			doc.TableRowCss("header", "Node", System.PhaseA.ToUpper() + " Load",
				System.PhaseB.ToUpper() + " Load", System.PhaseC.ToUpper() + " Load", "Transformer Size", "Loading");

			int nodeID;
			bool oddRow = true;
			RenvarenNode node;
			DistributionTransformer trans;
			string classString;

			float totalTrans = 0f;
			int numTrans = 0;
			float maxTran = 0f;
			RenvarenNode maxNode = null;

			foreach (DataRowView row in nodeView)
			{
				nodeID = (int)row["ID"];
				node = System.Nodes[nodeID] as RenvarenNode;
				// Node IDs that don't resolve to a RenvarenNode are skipped without being counted.
				if (node == null)
					continue;

				if (showSelected && !node.MapPoint.Selected)
					continue;

				trans = node.ContainsElmt(ElementType.DistributionTransformer) as DistributionTransformer;
				if (trans == null)
					continue;

				// oddRow flips only when a row is actually written, so skipped nodes don't break
				// the alternating shading.
				classString = oddRow ? "" : "gray";

				// With the "##0.##" format a loading of 87.456 prints as "87.46 %" and a loading
				// of 0 prints as "0 %".
				doc.TableRowCss(classString, node.Label,
					ComplexKvaString((double)(float)row["PA"], (double)(float)row["QA"], 1),
					ComplexKvaString((double)(float)row["PB"], (double)(float)row["QB"], 1),
					ComplexKvaString((double)(float)row["PC"], (double)(float)row["QC"], 1),
					String.Format("{0:#,##0.#} kVA", trans.TotalKVA),
					String.Format("{0:##0.##} %", row["DistTransLoading"]));

				numTrans++;
				// Because the comparison is strict and maxTran starts at 0, the first of several
				// equal sizes in loading order wins. A transformer of 0 kVA never becomes maxNode.
				if (trans.TotalKVA > maxTran)
				{
					maxTran = trans.TotalKVA;
					maxNode = node;
				}
				totalTrans += trans.TotalKVA;

				oddRow = !oddRow;
			}
			doc.EndTable();
			doc.Break();
			doc.LinkText("p", "Top", "#top");

			doc.Line();

			// Report Summary

			doc.Anchor("summary");
			doc.Text("h2", "Transformer Summary");
			doc.BeginTable();

			doc.TableRow("Total Transformers:", " ", numTrans.ToString());

			// The total prints with default float formatting in the current culture, with no
			// rounding applied.
			doc.TableRow("Total kVA:", " ", totalTrans.ToString() + " kVA");

			// maxNode stays null when no transformer was counted or all had 0 kVA, and then the
			// largest-transformer rows are left out.
			if (maxNode != null)
			{
				doc.TableRow("Largest Transformer:", " ", maxTran.ToString() + " kVA");
				doc.TableRow("Largest Transformer Node:", " ", maxNode.Label);
			}
			doc.EndTable();

			doc.Break();
			doc.LinkText("p", "Top", "#top");
		}

		/// <summary>
		/// Returns false without prompting when nothing is selected. Otherwise it shows a modal
		/// Yes/No box with no owner window and returns true only for Yes.
		/// </summary>
		public bool AskToShowSelected()
		{
			if (System.SelectedObjects.Count > 0) // if no objects are selected, don't ask
				return MessageBox.Show(null, "Show report only for selected nodes?", "Transformer Report",
				MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes;
			return false;
		}

		/// <summary>
		/// Extends the sub-report's properties with the summary statistics, walking the rows in
		/// stored order. That order only matters for which node wins a tie on size.
		/// </summary>
		public override List<AnalysisProperty> GetAnalysisProperties()
		{
			BaseReport report = new SubReportProperties(System, Data);
			report.Manager = this.Manager;
			List<AnalysisProperty> set = report.GetAnalysisProperties();

			// calculate report stats

			DataTable table = Data.Tables["Node"];

			float totalTrans = 0f;
			int numTrans = 0;
			float maxTran = 0f;
			RenvarenNode maxNode = null;

			foreach (DataRow row in table.Rows)
			{
				int nodeID = (int)row["ID"];
				RenvarenNode node = System.Nodes[nodeID] as RenvarenNode;
				if (node == null)
					continue;

				// This reads the showSelected field, which holds the answer FormatData last
				// stored.
				if (showSelected && !node.MapPoint.Selected) 
					continue;

				DistributionTransformer trans = node.ContainsElmt(ElementType.DistributionTransformer) as DistributionTransformer;
				if (trans == null)
					continue;

				numTrans++;
				if (trans.TotalKVA > maxTran)
				{
					maxTran = trans.TotalKVA;
					maxNode = node;
				}
				totalTrans += trans.TotalKVA;
			}

			set.Add(new AnalysisProperty(numTrans.ToString(), "Total Transformers"));
			// These values carry no space before "kVA", unlike the HTML summary; 250 gives
			// "250kVA".
			set.Add(new AnalysisProperty(totalTrans.ToString() + "kVA", "Total kVA"));
			if (maxNode != null)
			{
				set.Add(new AnalysisProperty(maxTran.ToString() + "kVA", "Largest Transformer"));
				set.Add(new AnalysisProperty(maxNode.Label, "Largest Transformer Node"));
			}
			return set;
		}

		#region BindingData methods

		public IList<BaseReport.BindingDataItem> FormatData()
		{
			List<BaseReport.BindingDataItem> set = new List<BaseReport.BindingDataItem>();

			DataTable table = Data.Tables["Node"];

			// The user is asked again on every call, and the answer overwrites the field.
			showSelected = AskToShowSelected();

			foreach (DataRow row in table.Rows)
			{
				int nodeID = (int)row["ID"];
				RenvarenNode node = System.Nodes[nodeID] as RenvarenNode;
				if (node == null)
					continue;

				if (showSelected && !node.MapPoint.Selected)
					continue;

				DistributionTransformer trans = node.ContainsElmt(ElementType.DistributionTransformer) as DistributionTransformer;
				if (trans == null)
					continue;

				// The object initializer sets CsvLoads after the constructor runs. Loads are
				// formatted once in the current culture for display and once in the invariant
				// culture for CSV, and the CSV copies are joined with commas.
				set.Add(new TransformerTableData(nodeID, node.Name, ComplexKvaString((double)(float)row["PA"], (double)(float)row["QA"], 1),
					ComplexKvaString((double)(float)row["PB"], (double)(float)row["QB"], 1),
					ComplexKvaString((double)(float)row["PC"], (double)(float)row["QC"], 1),
					trans.TotalKVA, (float)row["DistTransLoading"])
				{
					CsvLoads = ComplexKvaString((double)(float)row["PA"], (double)(float)row["QA"], 1, CultureInfo.InvariantCulture) + "," +
						ComplexKvaString((double)(float)row["PB"], (double)(float)row["QB"], 1, CultureInfo.InvariantCulture) + "," +
						ComplexKvaString((double)(float)row["PC"], (double)(float)row["QC"], 1, CultureInfo.InvariantCulture)
				});
			}

			set.TrimExcess(); // get rid of excessive capacity in array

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
				ReportTitle = "Distribution Transformer Loading Report";
				// The seven header columns match the seven values ToCsvRow writes once CsvLoads
				// expands to three.
				CSVHeaders = "ID,Node Name,Load{0},Load{1},Load{2},Size,Loading\n";
			}

		}

		public class TransformerTableData : BindingNodeDataItem
		{
			public string LoadA { get; set; }
			public string LoadB { get; set; }
			public string LoadC { get; set; }
			public float TransSize { get; set; }
			public float Loading { get; set; }
			/// <summary>
			/// CsvLoads is set only by FormatData; if it is null, string.Format writes it as empty.
			/// </summary>
			internal string CsvLoads;

			public TransformerTableData(int intid, string name, string lA, string lB, string lC, float tS, float loading)
			{
				Name = name;
				ID = intid;
				LoadA = lA;
				LoadB = lB;
				LoadC = lC;
				TransSize = tS;
				Loading = loading;
			}

			public override string ToCsvRow()
			{
				// The invariant culture keeps the decimal separator as '.' in the size and loading
				// values.
				return string.Format(CultureInfo.InvariantCulture, "{0},{1},{2},{3},{4}\n", ID, Name, CsvLoads, TransSize, Loading);
			}
		}
		#endregion
	}
}
