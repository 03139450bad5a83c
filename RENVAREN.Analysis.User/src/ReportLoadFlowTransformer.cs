/*
 * Builds the load-flow power transformer report from the "Transformer" table of the analysis
 * DataSet, as an HTML page and as a chart binding set. CreateReport writes each row's largest
 * phase loading into MaxLoading and sorts a view by it, highest first. For each transformer it
 * writes two tables, finding the primary, secondary and tertiary nodes in System.Nodes by the
 * row's node IDs. FormatData walks the same table in stored order, sums the three phases into
 * power and loss strings, and wraps each row in a PowerTransChartData. GetData passes those items
 * and the raw table to ChartDataSet. Both paths read Manager's unit preferences through the shared
 * UnitConverter, so Manager must be assigned before either runs.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;

using RENVAREN;
using RENVAREN.Util;
using RENVAREN.BaseUI;
using RENVAREN.User;

namespace RENVAREN.Analysis.User
{
	public class ReportLoadFlowTransformer : BaseReport
	{
		public ReportLoadFlowTransformer(UserSystem system, DataSet data)
			: base(system, data)
		{
		}

		/// <summary>
		/// Create report
		/// </summary>
		protected override void CreateReport(Html doc)
		{
			doc.Text("h1", "Load Flow Power Transformer Results");
			doc.Text("p", DateTime.Now.ToLongDateString() + "  " + DateTime.Now.ToLongTimeString());
			doc.Line();
			// The sub-report renders the analysis property block and is given this report's
			// Manager so it reads the same settings.
			BaseReport report = new SubReportProperties(System, Data);
			report.Manager = this.Manager;

			doc.Text("h2", "Analysis Properties");
			doc.Raw(report.ReportBody());

			doc.Line();
			// Show data

			doc.Text("h2", "Power Transformer Data");
			doc.Line();

			DataTable table = Data.Tables["Transformer"];
			// sort data in a temporary view
			foreach (DataRow row in table.Rows)
			{
				// MaxLoading is stored back into the table row, so the column must exist and the
				// three loading columns must hold floats or the unboxing casts throw; loadings of
				// 40, 72 and 55 give 72.
				row["MaxLoading"] = (float)Math.Max((float)row["LoadingA"],
					Math.Max((float)row["LoadingB"], (float)row["LoadingC"]));
			}
			// An empty filter keeps every current row, and the view is built after the loop so its
			// sort sees the new MaxLoading values.
			DataView view = new DataView(table, "", "MaxLoading DESC", DataViewRowState.CurrentRows);

			// UnitConverter is shared state: ConvertValue and UnitDescription below both use the
			// type and unit set here.
			UnitConverter.Type = ConversionType.ELECTRIC;
			UnitConverter.Unit = Manager.UnitPreferences[ConversionType.ELECTRIC];

			foreach (DataRowView row in view)
			{
				// Add data
				RenvarenNode primNode = System.Nodes[(int)row["PrimNode"]] as RenvarenNode;
				RenvarenNode secNode = System.Nodes[(int)row["SecNode"]] as RenvarenNode;
				RenvarenNode tertNode = System.Nodes[(int)row["TertNode"]] as RenvarenNode;

				// The transformer is taken from the primary node, and both are used without a null
				// check, so a row whose PrimNode is not a RenvarenNode holding a PowerTransformer
				// throws here or on the next use.
				PowerTransformer trans = primNode.ContainsElmt(ElementType.PowerTransformer) as PowerTransformer;

				doc.BeginTable();

				doc.TableRow("HV Node:", primNode.Label, "Size:", trans.Size.ToString() + " kVA");

				doc.TableRow("Secondary Node:", secNode.Label, "Tap Position:", String.Format(
					"{0} {1}", UnitConverter.ConvertValue((double)(float)row["TapPos"], true),
					UnitConverter.UnitDescription));

				// The as-cast gives null when TertNode does not resolve to a RenvarenNode, and
				// then the tertiary row is left out.
				if(tertNode != null)
				doc.TableRow("Tertiary Node:", tertNode.Label, "Tertiary Tap Position:", String.Format(
					"{0} {1}", UnitConverter.ConvertValue((double)(float)row["TertTapPos"], true),
					UnitConverter.UnitDescription));

				doc.EndTable();

				doc.BeginTable();

				// The first header cell stays blank over the label column; the next three name the
				// phases.
				doc.TableRowCss("header", "", System.PhaseA, System.PhaseB, System.PhaseC);

				doc.TableRow("Power:", ComplexString((double)(float)row["PA"], (double)(float)row["QA"], 3, "kW", "kVAr"),
					ComplexString((double)(float)row["PB"], (double)(float)row["QB"], 3, "kW", "kVAr"),
					ComplexString((double)(float)row["PC"], (double)(float)row["QC"], 3, "kW", "kVAr"));

				// With the "#,###.##" format a value of 1234.5 prints as "1,234.5", and zero
				// prints as an empty string, giving " A".
				doc.TableRow("HV Current:", String.Format("{0:#,###.##} A", row["CurrA"]),
					String.Format("{0:#,###.##} A", row["CurrB"]),
					String.Format("{0:#,###.##} A", row["CurrC"]));

				doc.TableRow("Loading:", String.Format("{0:#,###.##}%", row["LoadingA"]),
					String.Format("{0:#,###.##}%", row["LoadingB"]), 
					String.Format("{0:#,###.##}%", row["LoadingC"]));

				doc.TableRow("Losses:", ComplexString((double)(float)row["LossPA"], (double)(float)row["LossQA"], 3, "kW", "kVAr"),
					ComplexString((double)(float)row["LossPB"], (double)(float)row["LossQB"], 3, "kW", "kVAr"),
					ComplexString((double)(float)row["LossPC"], (double)(float)row["LossQC"], 3, "kW", "kVAr"));

				// Shunt loss has no per-phase split, so it fills the first phase column and the
				// other two cells are blank.
				doc.TableRow("Shunt Losses:",
					String.Format("{0:#,###.###} kW", row["ShuntLoss"]),
					"", "");

				doc.EndTable();

				// Two empty paragraphs and a rule separate one transformer's tables from the next.
				doc.Text("p", "");
				doc.Text("p", "");
				doc.Line();
			}
		}

		public override List<AnalysisProperty> GetAnalysisProperties()
		{
			BaseReport report = new SubReportProperties(System, Data);
			report.Manager = this.Manager;
			return report.GetAnalysisProperties();
		}
		#region BindingData methods

		private IList<BaseReport.BindingDataItem> FormatData()
		{
			List<BaseReport.BindingDataItem> set = new List<BaseReport.BindingDataItem>();

			UnitConverter.Type = ConversionType.ELECTRIC;
			UnitConverter.Unit = Manager.UnitPreferences[ConversionType.ELECTRIC];

			// Rows are taken in stored order, not sorted, and MaxLoading is recomputed here so the
			// table carries it even if CreateReport never ran.
			foreach (DataRow row in Data.Tables["Transformer"].Rows)
			{
				row["MaxLoading"] = (float)Math.Max((float)row["LoadingA"],
				                    Math.Max((float)row["LoadingB"], (float)row["LoadingC"]));

				// Add data
				string tappos = String.Format("{0} {1}", UnitConverter.ConvertValue((double)(float)row["TapPos"], true), UnitConverter.UnitDescription);

				// The phase values are summed as floats and only then widened to double.
				string power = ComplexString((double)((float)row["PA"] + (float)row["PB"] + (float)row["PC"]),
					(double)((float)row["QA"] + (float)row["QB"] + (float)row["QC"]), 3, "kW", "kVAr");

				string loss = ComplexString((double)((float)row["LossPA"] + (float)row["LossPB"] + (float)row["LossPC"]),
					(double)((float)row["LossQA"] + (float)row["LossQB"] + (float)row["LossQC"]), 3, "kW", "kVAr");

				set.Add(new PowerTransChartData(System, row, tappos, power, loss));
			}

			set.TrimExcess(); // get rid of excessive capacity in array

			return set;
		}


		protected override BindingDataSet GetData()
		{
			// The raw table is passed along so the CSV export can write every column rather than
			// the chart items.
			return new ChartDataSet(FormatData(), Data.Tables["Transformer"]);
		}

		public class ChartDataSet : BindingDataSet
		{
			private DataTable table;

			public ChartDataSet(IList<BindingDataItem> set1, DataTable t) : base(set1, null)
			{
				ReportTitle = "Power Transformer Data Report";
				table = t;
			}

			protected override string ToCSV()
			{
				return DataToText.TableToText(table, TextFormat.CSV, Phases);
			}
		}

		/// <summary>
		/// One chart point per transformer, identified by its primary node's Name and ID.
		/// </summary>
		public class PowerTransChartData : BindingNodeDataItem
		{
			public float Power { get; set; }
			public float Current { get; set; }
			public float Loading { get; set; }
			public float Losses { get; set; }
			public string ToolTip { get; set; }

			public PowerTransChartData(UserSystem system, DataRow row, string tapPos, string power, string losses)
			{
				RenvarenNode primNode = system.Nodes[(int)row["PrimNode"]] as RenvarenNode;
				Name = primNode.Name;
				ID = (int)primNode.ID;

				// Power sums real power only, and Current sums the three phase currents.
				Power = (float)row["PA"] + (float)row["PB"] + (float)row["PC"];
				Current = (float)row["CurrA"] + (float)row["CurrB"] + (float)row["CurrC"];
				// Loading here is the heaviest-loaded phase percentage, so a balanced 50% on
				// each phase shows as 50.
				Loading = Math.Max((float)row["LoadingA"], Math.Max((float)row["LoadingB"], (float)row["LoadingC"]));
				Losses = (float)row["LossPA"] + (float)row["LossPB"] + (float)row["LossPC"];

				// The tooltip's "HV Node" shows the node's numeric ID, whereas the HTML table
				// shows its Label, and the tooltip's Loading is the single heaviest-phase value.
				ToolTip = "HV Node: " + ID + 
					"\nSecondary Node: " + (system.Nodes[(int)row["SecNode"]] as RenvarenNode).Label + 
					"\nSize: " + ((primNode.ContainsElmt(ElementType.PowerTransformer) as PowerTransformer).Size) + 
					" kVA\nTap Position: " + tapPos + "\nPower: " + power + "\nHV Current: " +
					String.Format("{0:#,###.##} A", (float)row["CurrA"] + (float)row["CurrB"] + (float)row["CurrC"]) +
					"\nLoading: " + String.Format("{0:#,###.##}%", Loading) +
					"\nLosses: " + losses + "\nShunt Losses: " + String.Format("{0:#,###.###} kW", row["ShuntLoss"]);
			}

		}
		#endregion
	}
}
