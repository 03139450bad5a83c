/*
 * Builds the node voltage unbalance report from the "Node" table. CreateReport and FormatData each
 * first compute every row's Unbalance percentage from per-unit voltages and write it back into the
 * table. Subtransmission nodes use line-to-line voltages over NomVolt; other nodes use phase
 * voltages over NomVolt divided by √3. CreateReport then lists nodes by Unbalance, highest first,
 * skipping entries that are not RenvarenNode and nodes with fewer than two connected phases.
 * FormatData applies the same filters in table order and wraps the rows as NodeTableData for
 * TableDataSet. Each method asks on its own whether to limit the output to selected nodes.
 */
using System;
using System.Collections;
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
	public class ReportLoadFlowVoltUnbalance : BaseReport
	{
		public ReportLoadFlowVoltUnbalance(UserSystem system, DataSet data)
			: base(system, data)
		{
		}

		/// <summary>
		/// Create report
		/// </summary>
		protected override void CreateReport(Html doc)
		{
			// This local hides the showSelected field that FormatData sets.
			bool showSelected = false;

			doc.Anchor("top");
			doc.Text("h1", "Node Voltage Unbalance");
			doc.Text("p", DateTime.Now.ToLongDateString() + "  " + DateTime.Now.ToLongTimeString());
			doc.Break();
			doc.Line();

			BaseReport report = new SubReportProperties(System, Data);
			report.Manager = this.Manager;

			doc.Text("h2", "Analysis Properties");
			doc.Raw(report.ReportBody());

			doc.Line();
			// The prompt appears only when something is selected; otherwise every node is shown.
			if (System.SelectedObjects.Count > 0)
				showSelected = MessageBox.Show(null, "Show report only for selected nodes?", "Node Report",
				MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes;

			bool oddRow = true;

			// Sort Data

			foreach (DataRow row in Data.Tables["Node"].Rows)
			{
				float minVal, maxVal, vAB, vBC, vAC;
				// Only null nodes are skipped here, so every existing node, one-phase ones
				// included, gets an Unbalance value.
				Node node = System.Nodes[(int)row["ID"]];
				if (node == null)
					continue;

				if (node.LayerRef.Type == LayerType.Subtransmission)
				{
					// NomVolt is an int column used as the line-to-line base; NomVolt 12470 and
					// VoltAB 12220 give about 0.98.
					float volt = (int)row["NomVolt"];
					vAB = (float)row["VoltAB"] / volt;
					vBC = (float)row["VoltBC"] / volt;
					vAC = (float)row["VoltAC"] / volt;
				}
				else
				{
					// Dividing by 1.73205 (√3) turns the line-to-line nominal into a phase base,
					// so 12470 becomes about 7199.6 V.
					float volt = (int)row["NomVolt"]/1.73205f;
					vAB = (float)row["VoltA"] / volt;
					vBC = (float)row["VoltB"] / volt;
					vAC = (float)row["VoltC"] / volt;
				}

				// The minimum is the smallest nonzero per-unit value, so a dead phase at 0 does
				// not count as the minimum. A zero vAB is replaced by vBC, and then by vAC if that
				// is still zero.
				minVal = vAB;

				if (minVal == 0f || (vBC > 0f && vBC < minVal)) minVal = vBC;
				if (minVal == 0f || (vAC > 0f && vAC < minVal)) minVal = vAC;

				maxVal = Math.Max(Math.Max(vAB, vBC), vAC);

				// Unbalance is (max − min) / max × 100; 1.02, 0.98 and 1.00 give about 3.92%. The
				// 1e-10 term keeps an all-zero node at 0 instead of dividing by zero, and a node
				// with one live phase also gives 0.
				row["Unbalance"] = ((maxVal - minVal) / (maxVal + 1e-10f)) * 100f;
			}
			// The view is built after every Unbalance value is written so its sort uses them.
			DataView view = new DataView(Data.Tables["Node"], "", "Unbalance DESC",
				DataViewRowState.CurrentRows);

			// Report details
			doc.Anchor("details");
			doc.Text("h2", "Node Details (by Unbalance)");

			doc.BeginTable();
			doc.TableRowCss("header", "Node ID", "Voltage " + System.PhaseA.ToUpper(), "Voltage " + System.PhaseB.ToUpper(),
				"Voltage " + System.PhaseC.ToUpper(), "Unbalance %");

			foreach (DataRowView row in view)
			{
				float voltA, voltB, voltC;
				Node node = System.Nodes[(int)row["ID"]];
				// The is-check also drops null entries.
				if (!(node is RenvarenNode))
					continue;

				if (node.PhConnected.NumPhases() < 2)
					continue;

				if (node.LayerRef.Type == LayerType.Subtransmission)
				{
					// The table shows raw volts, not per-unit values. Subtransmission rows show
					// line-to-line values under the phase headers.
					voltA = (float)row["VoltAB"];
					voltB = (float)row["VoltBC"];
					voltC = (float)row["VoltAC"];
				}
				else
				{
					voltA = (float)row["VoltA"];
					voltB = (float)row["VoltB"];
					voltC = (float)row["VoltC"];
				}

				// The selection test comes after the voltages are read, but oddRow still flips
				// only for rows that are written.
				if (showSelected && !(node as RenvarenNode).MapPoint.Selected)
					continue;

				string classString = oddRow ? "" : "gray";

				doc.TableRowCss(classString, (node as RenvarenNode).Label, String.Format("{0:#,##0.#} V", voltA),
					String.Format("{0:#,##0.#} V", voltB), String.Format("{0:#,##0.#} V", voltC),
					String.Format("{0:#0.##} %", (float)row["Unbalance"]));

				oddRow = !oddRow;
			}
			doc.EndTable();
			doc.Break();
		}

		public override List<AnalysisProperty> GetAnalysisProperties()
		{
			BaseReport report = new SubReportProperties(System, Data);
			report.Manager = this.Manager;
			return report.GetAnalysisProperties();
		}

		#region Binding Data

		public IList<BaseReport.BindingDataItem> FormatData()
		{
			List<BaseReport.BindingDataItem> set = new List<BaseReport.BindingDataItem>();

			// This stores the answer in the showSelected field; if nothing is selected, the field
			// keeps its previous value.
			if (System.SelectedObjects.Count > 0) // if no objects are selected, don't ask
				showSelected = MessageBox.Show(null, "Show report only for selected nodes?", "Node Report",
				MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes;

			foreach (DataRow row in Data.Tables["Node"].Rows)
			{
				float minVal, maxVal, voltA, voltB, voltC;
				Node node = System.Nodes[(int)row["ID"]];
				if (!(node is RenvarenNode))
					continue;

				if (node.LayerRef.Type == LayerType.Subtransmission)
				{
					float volt = (int)row["NomVolt"];
					voltA = (float)row["VoltAB"] / volt;
					voltB = (float)row["VoltBC"] / volt;
					voltC = (float)row["VoltAC"] / volt;
				}
				else
				{
					float volt = (int)row["NomVolt"] / 1.73205f;
					voltA = (float)row["VoltA"] / volt;
					voltB = (float)row["VoltB"] / volt;
					voltC = (float)row["VoltC"] / volt;
				}

				minVal = voltA;

				if (minVal == 0f || (voltB > 0f && voltB < minVal)) minVal = voltB;
				if (minVal == 0f || (voltC > 0f && voltC < minVal)) minVal = voltC;

				maxVal = Math.Max(Math.Max(voltA, voltB), voltC);

				// Unbalance is written before the phase and selection filters, so every
				// RenvarenNode row gets a value even if it is not listed.
				row["Unbalance"] = ((maxVal - minVal) / (maxVal + 1e-10f)) * 100f;

				// do not show 1-phase nodes
				if (node.PhConnected.NumPhases() < 2)
					continue;

				if (showSelected && !(node as RenvarenNode).MapPoint.Selected)
					continue;

				set.Add(new NodeTableData(row, node));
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
				ReportTitle = "Node Voltage Unbalance Report";
				// The six headers match the six values ToCsvRow writes.
				CSVHeaders = "ID,Node Name,Volt{0},Volt{1},Volt{2},Unbalance\n";
			}
		}

		public class NodeTableData : BindingNodeDataItem
		{
			public float VoltA { get; set; }
			public float VoltB { get; set; }
			public float VoltC { get; set; }
			public float Unbalance { get; set; }

			/// <summary>
			/// Voltages are picked with the same subtransmission rule as CreateReport. Unbalance is
			/// read from the row, so it must already have been computed.
			/// </summary>
			public NodeTableData(DataRow row, Node node)
			{
				Name = (node as RenvarenNode).Name;
				ID = (int)node.ID;

				VoltA = (float)(node.LayerRef.Type == LayerType.Subtransmission ?
					row["VoltAB"] : row["VoltA"]);
				VoltB = (float)(node.LayerRef.Type == LayerType.Subtransmission ?
					row["VoltBC"] : row["VoltB"]);
				VoltC = (float)(node.LayerRef.Type == LayerType.Subtransmission ?
					row["VoltAC"] : row["VoltC"]);

				Unbalance = (float)row["Unbalance"];
			}

			public override string ToCsvRow()
			{
				// The invariant culture keeps '.' as the decimal separator in the voltage and
				// unbalance values.
				return string.Format(CultureInfo.InvariantCulture, "{0},{1},{2},{3},{4},{5}\n", ID, Name, VoltA, VoltB, VoltC, Unbalance);
			}
		}
		#endregion
	}
}
