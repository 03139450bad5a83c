/*
 * Builds the load loss analysis report. The HTML page and the analysis properties read only the
 * first row of the "Loss" table. They show its load phasing and its real and reactive loss rates,
 * the rates as percentages. Line results come from a view of the "Line" table that keeps rows with
 * LossPerKwKmPhase above zero, sorted highest first. CreateReport writes those lines as table
 * rows, and FormatData turns the same filtered, ordered rows into TableData items for
 * TableDataSet.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Globalization;

using RENVAREN;
using RENVAREN.Display;
using RENVAREN.User;
using RENVAREN.Util;

namespace RENVAREN.Analysis.User
{
	public class ReportLoadLoss : BaseReport
	{
		public ReportLoadLoss(UserSystem system, DataSet data)
			: base(system, data)
		{
		}

		/// <summary>
		/// Create report
		/// </summary>
		protected override void CreateReport(Html doc)
		{
			doc.Text("h1", "Load Loss Analysis Summary");
			doc.Text("p", DateTime.Now.ToLongDateString() + "  " + DateTime.Now.ToLongTimeString());
			doc.Line();

			BaseReport report = new SubReportProperties(System, Data);
			report.Manager = this.Manager;

			doc.Text("h2", "Analysis Properties");
			doc.Raw(report.ReportBody());

			doc.Line();
			// show analysis results
			
			doc.Text("h2", "Total Losses");
			// Only the first Loss row is used; an empty Loss table makes this index throw.
			DataRow loss = Data.Tables["Loss"].Rows[0];
			// The node is cast with as and used directly, so an ID that doesn't resolve to a
			// RenvarenNode throws on Label.
			RenvarenNode node = System.Nodes[(int)loss["ID"]] as RenvarenNode;
			doc.Text("p", String.Format("Node: {0}", node.Label));

			doc.BeginTable();
			doc.TableRow("Load Phasing", System.PhaseName((Phasing)(int)loss["Phasing"]));
			// Rates are stored as fractions and multiplied by 100, so 0.0123 prints as "1.23 %".
			doc.TableRow("Real Losses", String.Format("{0:0.###} %", (float)loss["RealLossRate"] * 100f));
			doc.TableRow("Reactive Losses", String.Format("{0:0.###} %", (float)loss["ReactLossRate"] * 100f));
			doc.EndTable();
						
			doc.Text("h2", "Line Losses");
			doc.Text("p", "Percent losses per km of line");
			doc.BeginTable();
			doc.TableRowCss("header", "Line", "Node 1", "Node 2", "Losses");

			// The filter drops lines with zero or negative loss values.
			DataView view = new DataView(Data.Tables["Line"], "LossPerKwKmPhase > 0", "LossPerKwKmPhase DESC",
				DataViewRowState.CurrentRows);

			foreach (DataRowView row in view)
			{
				RenvarenLine line = System.Lines[(int)row["ID"]] as RenvarenLine;
				// Lines that are not RenvarenLine are skipped, while both end nodes are assumed to
				// be RenvarenNode.
				if(line != null)
					doc.TableRow(line.Label, (line.Node1 as RenvarenNode).Label, (line.Node2 as RenvarenNode).Label, 
						String.Format("{0:0.###} %", (float)row["LossPerKwKmPhase"] * 100f));
			}
			doc.EndTable();
		}

		public override List<AnalysisProperty> GetAnalysisProperties()
		{
			BaseReport report = new SubReportProperties(System, Data);
			report.Manager = this.Manager;
			List<AnalysisProperty> set = report.GetAnalysisProperties();

			// show analysis results
			DataRow loss = Data.Tables["Loss"].Rows[0];
			
			// The same three values as the HTML table are added, but the node label is not.
			set.Add(new AnalysisProperty(System.PhaseName((Phasing)(int)loss["Phasing"]), "Load Phasing"));
			set.Add(new AnalysisProperty(String.Format( "{0:0.###} %", (float)loss["RealLossRate"] * 100f),
				"Real Losses"));
			set.Add(new AnalysisProperty(String.Format("{0:0.###} %", (float)loss["ReactLossRate"] * 100f),
				"Reactive Losses"));

			return set;
		}

		public IList<BaseReport.BindingDataItem> FormatData()
		{
			List<BaseReport.BindingDataItem> set = new List<BaseReport.BindingDataItem>();

			DataView view = new DataView(Data.Tables["Line"], "LossPerKwKmPhase > 0", "LossPerKwKmPhase DESC",
				DataViewRowState.CurrentRows);

			foreach (DataRowView row in view)
			{
				// The is-check also drops null entries.
				Line line = System.Lines[(int)row["ID"]];
				if (line is RenvarenLine)
					set.Add(new TableData(row, line));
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
				ReportTitle = "Load Loss Analysis Report";
				// The four headers match ToCsvRow, whose second and third values are the end
				// nodes' labels.
				CSVHeaders = "ID,Node1,Node2,Losses\n";
			}
		}

		public class TableData : BindingLineDataItem
		{
			public float Losses { get; set; }

			public TableData(DataRowView row, Line line)
			{
				ID = (int)line.ID;
				Name = (line as RenvarenLine).Name;

				Node1 = (line.Node1 as RenvarenNode).Label;
				// The end nodes' IDs are kept next to their labels.
				node1ID = (int)line.Node1.ID;

				Node2 = (line.Node2 as RenvarenNode).Label;
				node2ID = (int)line.Node2.ID;

				// This uses the same ×100 percentage scale as the HTML table.
				Losses = (float)row["LossPerKwKmPhase"] * 100f;
			}

			public override string ToCsvRow()
			{
				return string.Format(CultureInfo.InvariantCulture, "{0},{1},{2},{3}\n", ID, Node1, Node2, Losses);
			}

		}

	}
}
