/*
 * Builds a short-circuit fault current report for the nodes of a UserSystem from the "Node" and
 * "NodeLV" tables of a DataSet, matching each node to at most one NodeLV row by ID for the
 * secondary columns. CreateReport writes an HTML page with analysis properties, a per-node detail
 * table whose rows depend on the node's phase count, and primary and secondary summaries from
 * FloatRange accumulators filled in the same pass. GetData and GetData2 export a copy of the Node
 * table, with GetTableData and GetChartData repeating the same filtering and phase rules while
 * deleting unreported rows from that copy.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using RENVAREN.Util;
using RENVAREN.Display;
using RENVAREN.User;

namespace RENVAREN.Analysis.User
{
	/// <summary>
	/// The HTML page comes from CreateReport, the property list from SubReportProperties, and the
	/// two exportable sets from GetData and GetData2, each of which reads the tables again on its
	/// own.
	/// </summary>
	public class ReportShortCircuitPhase : BaseReport
	{
		#region Constructor

		public ReportShortCircuitPhase(UserSystem system,
			System.Data.DataSet data)
			: base(system, data)
		{
		}

		#endregion Constructor

		#region Report Methods

        /// <summary>
        /// Create and format the html report.
        /// </summary>
		protected override void CreateReport(Html doc)
		{
			// The anchor named top is the target of the Top links written after the detail table
			// and after each summary.
			doc.Anchor("top");
			doc.Text("h1", "Short Circuit Fault Currents");
			doc.Text("p", DateTime.Now.ToLongDateString() + "  " + DateTime.Now.ToLongTimeString());
			doc.Break();
			// These links point to anchors written further down: details before the detail table,
			// and summary1 and summary2 from the summary loop, which builds the names as "summary"
			// + (i + 1).
			doc.LinkText("p", "Fault Current Details", "#details");
			doc.LinkText("p", "Primary Fault Current Summary", "#summary1");
			doc.LinkText("p", "Secondary Fault Current Summary", "#summary2");
			doc.Line();

			{
				// The properties block uses the same SubReportProperties type as
				// GetAnalysisProperties, given the same System, Data and Manager, and its body is
				// inserted as raw HTML.
				var props = new SubReportProperties(System, Data) {Manager = Manager};
				doc.Text("h2", "Analysis Properties");
				doc.Raw(props.ReportBody());
			}
			doc.Line();

			DataTable nodes = Data.Tables["Node"];
			// An empty filter with CurrentRows keeps every current row, and sorting by ID makes
			// the detail table list nodes in ascending ID order.
			DataView nodesView = new DataView(nodes, "", "ID", DataViewRowState.CurrentRows);
			DataTable nodelv = Data.Tables["NodeLV"];

			// The prompt appears only when something is selected. With no selection, every node
			// that resolves to a RenvarenNode is reported.
			bool show = false;
			if (System.SelectedObjects.Count > 0)
				show = MessageBox.Show("Show report only for selected nodes?",
					"Fault Current Report", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes;

			doc.BeginTable();

			RenvarenNode node;
			// Flipped once per node at the end of the loop, so every row of one node shares the
			// same shade.
			bool rowOdd = true;
			// The format takes the current with thousands separators and then the angle to one
			// decimal. The HTML entity &deg; renders the degree sign in the report page. An angle
			// of exactly zero formats as "()" because "#.#" prints no digits for zero.
			const string format = "@{0:#,##0} ({1:#.#}&deg;) A";
			// Assigned only inside the three-phase branch and used there straight away, so nothing
			// carries over from one node to the next.
			float priMinMVA, priMaxMVA, secMinMVA, secMaxMVA;

			// [0]: Prim,    [1]: Sec
			var maxPhaseGroundCurr = new FloatRange[2];
			// The max arrays collect each node's Max* column values and the min arrays its Min*
			// column values; each summary row later shows one range's Minimum and Maximum with the
			// nodes stored as their tags.
			var maxPhasePhaseCurr = new FloatRange[2];
			var maxTwoPhaseGroundCurr = new FloatRange[2];
			var maxThreePhaseCurr = new FloatRange[2];
			var minPhaseGroundCurr = new FloatRange[2];
			var minPhasePhaseCurr = new FloatRange[2];
			var minTwoPhaseGroundCurr = new FloatRange[2];
			var minThreePhaseCurr = new FloatRange[2];

			// Both slots of every array are filled here, before the node loop calls Add on them.
			for (int i = 0; i < 2; i++)
			{
				maxPhaseGroundCurr[i] = new FloatRange();
				maxPhasePhaseCurr[i] = new FloatRange();
				maxTwoPhaseGroundCurr[i] = new FloatRange();
				maxThreePhaseCurr[i] = new FloatRange();
				minPhaseGroundCurr[i] = new FloatRange();
				minPhasePhaseCurr[i] = new FloatRange();
				minTwoPhaseGroundCurr[i] = new FloatRange();
				minThreePhaseCurr[i] = new FloatRange();
			}

			// Table#1 - Fault Current Details
			doc.Anchor("details");
			doc.Text("h2", "Fault Currents:");
			// Six header cells; every data row below also passes six cells, with empty strings
			// where a column has no value.
			doc.TableRowCss("header", new[] {"Node ID:", "Current", "Primary Minimum Curr(A)",
					"Primary Maximum Curr(A)", "Secondary Minimum Curr(A)", "Secondary Maximum Curr(A)"});

			foreach (DataRowView rowNodes in nodesView)
			{
				// The direct cast requires the ID column to hold int; any other stored type fails
				// on unboxing.
				int nodeID = (int)rowNodes["ID"];
				// IDs whose entry in System.Nodes is not a RenvarenNode are skipped entirely: no
				// detail rows and no summary values.
				node = System.Nodes[nodeID] as RenvarenNode;
				if (node == null)
					continue;

				if (show && !node.MapPoint.Selected)
					continue;

				// Odd reported nodes get an empty class and even ones gray; skipped nodes leave
				// rowOdd unchanged, so the shading alternates over printed nodes only.
				string cssClass = rowOdd ? "" : "gray";
				// Builds a DataTable filter expression such as ID = '42' for node 42; the value is
				// quoted, so the NodeLV ID column is compared with a string literal.
				string findNodeID = string.Format("ID = '{0}'", nodeID);
				DataRow[] rows = nodelv.Select(findNodeID);
				// Secondary data is used only when exactly one NodeLV row matches; zero matches or
				// duplicates leave the secondary cells blank and add nothing to the secondary
				// summaries.
				DataRow nodelvRow = rows.Length == 1 ? rows[0] : null;
				bool hasLVData = nodelvRow != null;

				// Phase-To-Ground Fault Current
				doc.TableRowCss(cssClass, new[] {node.Label, "Phase - Ground: ",
					string.Format(format, rowNodes["MinPhaseGroundCurr"], rowNodes["MinPhaseGroundAngle"]),
					string.Format(format, rowNodes["MaxPhaseGroundCurr"], rowNodes["MaxPhaseGroundAngle"]),
					hasLVData ? string.Format(format, nodelvRow["MinPhaseGroundCurr"], nodelvRow["MinPhaseGroundAngle"]) : "",
					hasLVData ? string.Format(format, nodelvRow["MaxPhaseGroundCurr"], nodelvRow["MaxPhaseGroundAngle"]) : ""
				});

				// These casts unbox the cell values and so need the columns to hold float
				// (System.Single); string.Format above accepts any value, but an unboxing cast of
				// DBNull or a double throws.
				maxPhaseGroundCurr[0].Add((float) rowNodes["MaxPhaseGroundCurr"], node);
				minPhaseGroundCurr[0].Add((float) rowNodes["MinPhaseGroundCurr"], node);

				if (hasLVData)
				{
					maxPhaseGroundCurr[1].Add((float) nodelvRow["MaxPhaseGroundCurr"], node);
					minPhaseGroundCurr[1].Add((float) nodelvRow["MinPhaseGroundCurr"], node);
				}

				// Nodes with two or three connected phases get the phase-phase and
				// two-phase-ground rows; a node with one phase gets only the phase-ground row.
				if (node.PhConnected.NumPhases() > 1)
				{
					// Phase-Phase Fault Current
					doc.TableRowCss(cssClass, new[] { "", "Phase - Phase: ",
						string.Format(format, rowNodes["MinPhasePhaseCurr"], rowNodes["MinPhasePhaseAngle"]),
						string.Format(format, rowNodes["MaxPhasePhaseCurr"], rowNodes["MaxPhasePhaseAngle"]),
						hasLVData ? string.Format(format, nodelvRow["MinPhasePhaseCurr"], nodelvRow["MinPhasePhaseAngle"]) : "",
						hasLVData ? string.Format(format, nodelvRow["MaxPhasePhaseCurr"], nodelvRow["MaxPhasePhaseAngle"]) : ""
					});

					maxPhasePhaseCurr[0].Add((float) rowNodes["MaxPhasePhaseCurr"], node);
					minPhasePhaseCurr[0].Add((float) rowNodes["MinPhasePhaseCurr"], node);

					if (hasLVData)
					{
						maxPhasePhaseCurr[1].Add((float) nodelvRow["MaxPhasePhaseCurr"], node);
						minPhasePhaseCurr[1].Add((float) nodelvRow["MinPhasePhaseCurr"], node);
					}

					// Two-Phase-Ground Fault Current
					doc.TableRowCss(cssClass, new[] { "", "Two Phase - Ground: ",
						string.Format(format, rowNodes["MinTwoPhaseGroundCurr"], rowNodes["MinTwoPhaseGroundAngle"]),
						string.Format(format, rowNodes["MaxTwoPhaseGroundCurr"], rowNodes["MaxTwoPhaseGroundAngle"]),
						hasLVData ? string.Format(format, nodelvRow["MinTwoPhaseGroundCurr"], nodelvRow["MinTwoPhaseGroundAngle"]) : "",
						hasLVData ? string.Format(format, nodelvRow["MaxTwoPhaseGroundCurr"], nodelvRow["MaxTwoPhaseGroundAngle"]) : ""
					});

					maxTwoPhaseGroundCurr[0].Add((float) rowNodes["MaxTwoPhaseGroundCurr"], node);
					minTwoPhaseGroundCurr[0].Add((float) rowNodes["MinTwoPhaseGroundCurr"], node);

					if (hasLVData)
					{
						maxTwoPhaseGroundCurr[1].Add((float) nodelvRow["MaxTwoPhaseGroundCurr"], node);
						minTwoPhaseGroundCurr[1].Add((float) nodelvRow["MinTwoPhaseGroundCurr"], node);
					}
				}

				// Three Phase Fault Current
				if (node.PhConnected.NumPhases() == 3)
				{
					// Only nodes with exactly three connected phases get this three-phase row and
					// the MVA row that follows it.
					doc.TableRowCss(cssClass, new[] {"", "Three Phase: ",
						string.Format(format, rowNodes["MinThreePhaseCurr"], rowNodes["MinThreePhaseAngle"]),
						string.Format(format, rowNodes["MaxThreePhaseCurr"], rowNodes["MaxThreePhaseAngle"]),
						hasLVData ? string.Format(format, nodelvRow["MinThreePhaseCurr"], nodelvRow["MinThreePhaseAngle"]) : "",
						hasLVData ? string.Format(format, nodelvRow["MaxThreePhaseCurr"], nodelvRow["MaxThreePhaseAngle"]) : ""
					});

					maxThreePhaseCurr[0].Add((float) rowNodes["MaxThreePhaseCurr"], node);
					minThreePhaseCurr[0].Add((float) rowNodes["MinThreePhaseCurr"], node);

					if (hasLVData)
					{
						maxThreePhaseCurr[1].Add((float) nodelvRow["MaxThreePhaseCurr"], node);
						minThreePhaseCurr[1].Add((float) nodelvRow["MinThreePhaseCurr"], node);
					}

					// Divides 100 by the impedance magnitude sqrt(R² + X²) and scales by the
					// voltage factor; the maximum uses the MinPosR and MinPosX columns with
					// MaxVoltFactor. Example: R 0.3 and X 0.4 give a magnitude of 0.5, 100 / 0.5 =
					// 200, and a factor of 1.1 yields 220 MVA. If R and X are both zero, the float
					// division gives infinity rather than an exception.
					priMaxMVA = 100f/(float) Math.Sqrt(
						(float) rowNodes["MinPosR"]*(float) rowNodes["MinPosR"] +
						(float) rowNodes["MinPosX"]*(float) rowNodes["MinPosX"])*
						(float) rowNodes["MaxVoltFactor"];

					// The minimum mirrors this with the MaxPosR and MaxPosX columns and
					// MinVoltFactor, so a larger impedance gives the smaller figure.
					priMinMVA = 100f/(float) Math.Sqrt(
						(float) rowNodes["MaxPosR"]*(float) rowNodes["MaxPosR"] +
						(float) rowNodes["MaxPosX"]*(float) rowNodes["MaxPosX"])*
						(float) rowNodes["MinVoltFactor"];

					// Without LV data the secondary values are set to 0, but the row below prints
					// blank cells in that case, so the zero never appears.
					secMaxMVA = hasLVData
						? 100f/(float) Math.Sqrt(
							(float) nodelvRow["MinPosR"]*(float) nodelvRow["MinPosR"] +
							(float) nodelvRow["MinPosX"]*(float) nodelvRow["MinPosX"])*
							(float) nodelvRow["MaxVoltFactor"]
						: 0f;

					secMinMVA = hasLVData
						? 100f/(float) Math.Sqrt(
							(float) nodelvRow["MaxPosR"]*(float) nodelvRow["MaxPosR"] +
							(float) nodelvRow["MaxPosX"]*(float) nodelvRow["MaxPosX"])*
							(float) nodelvRow["MinVoltFactor"]
						: 0f;

					// The first two cells are blank, so the MVA figures read as part of the
					// three-phase entry above; the format adds grouping and at most one decimal,
					// e.g. 220 prints as 220 MVA and 1234.56 as 1,234.6 MVA.
					doc.TableRowCss(cssClass, new[] {"", "",
						string.Format("{0:#,##0.#} MVA", priMinMVA),
						string.Format("{0:#,##0.#} MVA", priMaxMVA),
						hasLVData ? string.Format("{0:#,##0.#} MVA", secMinMVA) : "",
						hasLVData ? string.Format("{0:#,##0.#} MVA", secMaxMVA) : ""});
				}

				rowOdd = !rowOdd;
			}

			doc.EndTable();
			doc.Break();

			doc.LinkText("p", "Top", "#top");

			// Table#2&3 - Primary & Secondary Fault Current Summaries
			for (int i = 0; i < 2; i++)
			{
				doc.Line();
				// Gives summary1 for the primary pass (i = 0) and summary2 for the secondary pass
				// (i = 1), matching the links at the top.
				doc.Anchor("summary" + (i + 1));
				doc.Text("h2", i == 0 ? "Primary Fault Current Summary" : "Secondary Fault Current Summary");
				doc.BeginTable();
				// This table takes its values from the max* arrays, so its Min Current column
				// holds the range's Minimum over the nodes' Max* values.
				doc.TableRowCss("header", new[] { "Maximum Fault Conditions" });
				doc.TableRowCss("header", new[] { "Fault Type", "Min Current (A)", "Node", "Max Current (A)", "Node" });

				// Each fault type appears only if at least one node added a value, so with only
				// single-phase nodes the table holds just the Phase - Ground row, and the
				// secondary tables stay empty when no node has NodeLV data. ToString("#") rounds
				// to a whole number without grouping, e.g. 1234.6 becomes 1235, and prints an
				// empty string for zero.
				if (maxPhaseGroundCurr[i].Count > 0)
					doc.TableRow(new[] { "Phase - Ground", maxPhaseGroundCurr[i].Minimum.ToString("#"),
						((RenvarenNode)maxPhaseGroundCurr[i].MinimumTag).Label, maxPhaseGroundCurr[i].Maximum.ToString("#"),
						((RenvarenNode)maxPhaseGroundCurr[i].MaximumTag).Label });
				if (maxPhasePhaseCurr[i].Count > 0)
					doc.TableRow(new[] { "Phase - Phase", maxPhasePhaseCurr[i].Minimum.ToString("#"),
						((RenvarenNode)maxPhasePhaseCurr[i].MinimumTag).Label, maxPhasePhaseCurr[i].Maximum.ToString("#"),
						((RenvarenNode)maxPhasePhaseCurr[i].MaximumTag).Label });
				if (maxTwoPhaseGroundCurr[i].Count > 0)
					doc.TableRow(new[] { "Phase - Phase - Ground", maxTwoPhaseGroundCurr[i].Minimum.ToString("#"),
						((RenvarenNode)maxTwoPhaseGroundCurr[i].MinimumTag).Label, maxTwoPhaseGroundCurr[i].Maximum.ToString("#"),
						((RenvarenNode)maxTwoPhaseGroundCurr[i].MaximumTag).Label });
				if (maxThreePhaseCurr[i].Count > 0)
					doc.TableRow(new[] { "Three Phase", maxThreePhaseCurr[i].Minimum.ToString("#"),
						((RenvarenNode)maxThreePhaseCurr[i].MinimumTag).Label, maxThreePhaseCurr[i].Maximum.ToString("#"),
						((RenvarenNode)maxThreePhaseCurr[i].MaximumTag).Label });

				doc.EndTable();
				doc.Break();

				// The minimum-conditions table repeats the same layout using the min* arrays,
				// which hold the nodes' Min* column values.
				doc.BeginTable();
				doc.TableRowCss("header", new[] { "Minimum Fault Conditions" });
				doc.TableRowCss("header", new[] { "Fault Type", "Min Current (A)", "Node", "Max Current (A)", "Node" });

				if (minPhaseGroundCurr[i].Count > 0)
					doc.TableRow(new[] { "Phase - Ground", minPhaseGroundCurr[i].Minimum.ToString("#"),
						((RenvarenNode)minPhaseGroundCurr[i].MinimumTag).Label, minPhaseGroundCurr[i].Maximum.ToString("#"),
						((RenvarenNode)minPhaseGroundCurr[i].MaximumTag).Label });
				if (minPhasePhaseCurr[i].Count > 0)
					doc.TableRow(new[] { "Phase - Phase", minPhasePhaseCurr[i].Minimum.ToString("#"),
						((RenvarenNode)minPhasePhaseCurr[i].MinimumTag).Label, minPhasePhaseCurr[i].Maximum.ToString("#"),
						((RenvarenNode)minPhasePhaseCurr[i].MaximumTag).Label });
				if (minTwoPhaseGroundCurr[i].Count > 0)
					doc.TableRow(new[] { "Phase - Phase - Ground", minTwoPhaseGroundCurr[i].Minimum.ToString("#"),
						((RenvarenNode)minTwoPhaseGroundCurr[i].MinimumTag).Label, minTwoPhaseGroundCurr[i].Maximum.ToString("#"),
						((RenvarenNode)minTwoPhaseGroundCurr[i].MaximumTag).Label });
				if (minThreePhaseCurr[i].Count > 0)
					doc.TableRow(new[] { "Three Phase", minThreePhaseCurr[i].Minimum.ToString("#"),
						((RenvarenNode)minThreePhaseCurr[i].MinimumTag).Label, minThreePhaseCurr[i].Maximum.ToString("#"),
						((RenvarenNode)minThreePhaseCurr[i].MaximumTag).Label });

				doc.EndTable();
				doc.Break();

				doc.LinkText("p", "Top", "#top");
			}
		}
		#endregion ReportMethods

		/// <summary>
		/// Builds the same SubReportProperties as the properties block in CreateReport and returns
		/// its property list unchanged.
		/// </summary>
		public override List<AnalysisProperty> GetAnalysisProperties()
		{
			var props = new SubReportProperties(System, Data) {Manager = Manager};
			return props.GetAnalysisProperties();
		}

		#region BindingDataListSet

		/// <summary>
		/// Export set that keeps the items passed in and, separately, the DataTable its text output
		/// is built from.
		/// </summary>
		public class TableDataSet : BindingDataSet
		{
			private readonly DataTable table;

			public TableDataSet(IList<BindingDataItem> set1, DataTable t, string title)
				: base(set1, null)
			{
				ReportTitle = title;
				table = t;
			}

			protected override string ToCSV()
			{
				// The text comes from the stored table, not from the items, so rows that
				// GetTableData or GetChartData removed from that table are left out; the output is
				// requested in HTML text format together with Phases.
				return DataToText.TableToText(table, TextFormat.HTML, Phases);
			}
		}

		#endregion

		#region BindingNodeDataItems

		/// <summary>
		/// One row of the detail export: a node's ID and name plus one fault type and its four
		/// formatted values.
		/// </summary>
		public class TableData : BindingNodeDataItem
		{
			public string FaultType { get; set; }
			public string PriMin { get; set; }
			public string PriMax { get; set; }
			public string SecMin { get; set; }
			public string SecMax { get; set; }

		    public TableData(RenvarenNode node)
		    {
		        // ID and Name come from the node; the fault type and values are set by object
		        // initializers in GetTableData.
		        Name = node.Name;
		        ID = node.ID;
		    }

			public override string ToCsvRow()
			{
				// The four value fields are quoted because the current format inserts grouping
				// separators, e.g. ID 7 with Name N7 gives 7,N7,Phase - Ground,"1,234 (-30.5°)
				// A",... ending in a newline; ID, Name and FaultType are written without quotes.
				string s = ID + "," +
				        Name + "," +
				        FaultType + ",\"" +
				        PriMin + "\",\"" +
				        PriMax + "\",\"" +
				        SecMin + "\",\"" +
				        SecMax + "\"" +
				        Environment.NewLine;
				return s;
			}
		}

		#endregion

		#region BindingDataItems

		/// <summary>
		/// One chart entry: a fault type with the range's Minimum and Maximum currents, plus
		/// tooltips naming the node stored with each.
		/// </summary>
		public class ChartData : BindingDataItem
		{
			public float MinCurrent { get; set; }
			public float MaxCurrent { get; set; }
			public string Category { get; set; }
			public string MinToolTip { get; set; }
			public string MaxToolTip { get; set; }

            /// <summary>
            /// Reads both tags with no null check; the callers in GetChartData build it only for
            /// ranges whose Count is above zero.
            /// </summary>
            public ChartData(string faultType, FloatRange floatRange)
            {
                Category = faultType;
                MinCurrent = floatRange.Minimum;
                MaxCurrent = floatRange.Maximum;
                MinToolTip = "Node: " + ((RenvarenNode)floatRange.MinimumTag).Label;
                MaxToolTip = "Node: " + ((RenvarenNode)floatRange.MaximumTag).Label;
            }
        }
		#endregion


        protected override BindingDataSet GetData()
        {
            // Copy gives a separate table with the same schema and rows, so GetTableData can
            // remove unreported nodes from it without changing Data; the returned set then exports
            // that reduced copy.
            DataTable table = Data.Tables["Node"].Copy();
            return new TableDataSet(GetTableData(table),
                                    table,
                                    "Fault Currents Details Report");
        }

        protected override BindingDataSet GetData2()
        {
            // Takes its own copy, independent of the one GetData filters.
            DataTable table = Data.Tables["Node"].Copy();
            // The summary set exports the filtered copy, so only the reported nodes appear.
            return new TableDataSet(GetChartData(table), table, "Fault Currents Summary");
        }

        private IList<BindingDataItem> GetChartData(DataTable table)
        {
            // The view is over the table passed in, so removing a row from that table also drops
            // it from the view.
            DataView nodesView = new DataView(table, "", "ID", DataViewRowState.CurrentRows);
            DataTable nodelv = Data.Tables["NodeLV"];
            // Asks again even if CreateReport or GetTableData already asked; when nothing is
            // selected, showSelected is not assigned here and keeps the value it already holds.
            if (System.SelectedObjects.Count > 0)
                showSelected = MessageBox.Show("Show report only for selected nodes?",
                    "Fault Current Report", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes;

            // Primary = 0; Secondary = 1
            var maxPhaseGroundCurr = new FloatRange[2];
            var maxPhasePhaseCurr = new FloatRange[2];
            var maxTwoPhaseGroundCurr = new FloatRange[2];
            var maxThreePhaseCurr = new FloatRange[2];
            var minPhaseGroundCurr = new FloatRange[2];
            var minPhasePhaseCurr = new FloatRange[2];
            var minTwoPhaseGroundCurr = new FloatRange[2];
            var minThreePhaseCurr = new FloatRange[2];

            for (int i = 0; i < 2; i++)
            {
                maxPhaseGroundCurr[i] = new FloatRange();
                maxPhasePhaseCurr[i] = new FloatRange();
                maxTwoPhaseGroundCurr[i] = new FloatRange();
                maxThreePhaseCurr[i] = new FloatRange();
                minPhaseGroundCurr[i] = new FloatRange();
                minPhasePhaseCurr[i] = new FloatRange();
                minTwoPhaseGroundCurr[i] = new FloatRange();
                minThreePhaseCurr[i] = new FloatRange();
            }

            // Walks the ID-sorted view backwards because rows are removed during the loop: a
            // removal at index i only shifts entries after i, which have already been visited.
            for (int i = nodesView.Count - 1; i >= 0; i--)
            {
                DataRowView nodesRow = nodesView[i];
                int nodeID = (int) nodesRow["ID"];
                var node = System.Nodes[nodeID] as RenvarenNode;
                if (node == null || (showSelected && !node.MapPoint.Selected))
                {
                    // Removes the skipped node from the copied table, so the exported table holds
                    // only nodes that fed the summaries.
                    table.Rows.Remove(nodesRow.Row);
                    continue;
                }

                string findNodeID = string.Format("ID = '{0}'", nodeID);
                DataRow[] rows = nodelv.Select(findNodeID);
                // Same single-match rule as in CreateReport: secondary ranges get values only when
                // exactly one NodeLV row has this ID.
                DataRow nodelvRow = rows.Length == 1 ? rows[0] : null;
                bool hasLVData = nodelvRow != null;

                // Phase-To-Ground Fault Current
                maxPhaseGroundCurr[0].Add((float)nodesRow["MaxPhaseGroundCurr"], node);
                minPhaseGroundCurr[0].Add((float)nodesRow["MinPhaseGroundCurr"], node);

                if (hasLVData)
                {
                    maxPhaseGroundCurr[1].Add((float)nodelvRow["MaxPhaseGroundCurr"], node);
                    minPhaseGroundCurr[1].Add((float)nodelvRow["MinPhaseGroundCurr"], node);
                }

                // Phase-Phase Fault Current
                if (node.PhConnected.NumPhases() > 1)
                {
                    // Same phase rules as the detail report: two or three phases add phase-phase
                    // and two-phase-ground values, and exactly three adds three-phase values.
                    maxPhasePhaseCurr[0].Add((float)nodesRow["MaxPhasePhaseCurr"], node);
                    minPhasePhaseCurr[0].Add((float)nodesRow["MinPhasePhaseCurr"], node);

                    if (hasLVData)
                    {
                        maxPhasePhaseCurr[1].Add((float)nodelvRow["MaxPhasePhaseCurr"], node);
                        minPhasePhaseCurr[1].Add((float)nodelvRow["MinPhasePhaseCurr"], node);
                    }

                    // Two-Phase-Ground Fault Current
                    maxTwoPhaseGroundCurr[0].Add((float)nodesRow["MaxTwoPhaseGroundCurr"], node);
                    minTwoPhaseGroundCurr[0].Add((float)nodesRow["MinTwoPhaseGroundCurr"], node);

                    if (hasLVData)
                    {
                        maxTwoPhaseGroundCurr[1].Add((float)nodelvRow["MaxTwoPhaseGroundCurr"], node);
                        minTwoPhaseGroundCurr[1].Add((float)nodelvRow["MinTwoPhaseGroundCurr"], node);
                    }
                }

                // Three Phase Fault Current
                if (node.PhConnected.NumPhases() == 3)
                {
                    maxThreePhaseCurr[0].Add((float)nodesRow["MaxThreePhaseCurr"], node);
                    minThreePhaseCurr[0].Add((float)nodesRow["MinThreePhaseCurr"], node);

                    if (hasLVData)
                    {
                        maxThreePhaseCurr[1].Add((float)nodelvRow["MaxThreePhaseCurr"], node);
                        minThreePhaseCurr[1].Add((float)nodelvRow["MinThreePhaseCurr"], node);
                    }
                }
            }

            // The result holds four lists in this order: primary maximum conditions, primary
            // minimum conditions, secondary maximum conditions, secondary minimum conditions.
            var results = new List<BindingDataItem>();

            for (int i = 0; i < 2; i++)
            {
                // Up to four ChartData items, one for each fault type with at least one value, in
                // the same order as the HTML summary rows.
                var list1 = new BindingDataList();
                if (maxPhaseGroundCurr[i].Count > 0)
                    list1.Add(new ChartData("Phase - Ground", maxPhaseGroundCurr[i]));
                if (maxPhasePhaseCurr[i].Count > 0)
                    list1.Add(new ChartData("Phase - Phase", maxPhasePhaseCurr[i]));
                if (maxTwoPhaseGroundCurr[i].Count > 0)
                    list1.Add(new ChartData("Phase - Phase - Ground", maxTwoPhaseGroundCurr[i]));
                if (maxThreePhaseCurr[i].Count > 0)
                    list1.Add(new ChartData("Three Phase", maxThreePhaseCurr[i]));

                results.Add(list1);

                // Mirrors list1, using the min* arrays.
                var list2 = new BindingDataList();
                if (minPhaseGroundCurr[i].Count > 0)
                    list2.Add(new ChartData("Phase - Ground", minPhaseGroundCurr[i]));
                if (minPhasePhaseCurr[i].Count > 0)
                    list2.Add(new ChartData("Phase - Phase", minPhasePhaseCurr[i]));
                if (minTwoPhaseGroundCurr[i].Count > 0)
                    list2.Add(new ChartData("Phase - Phase - Ground", minTwoPhaseGroundCurr[i]));
                if (minThreePhaseCurr[i].Count > 0)
                    list2.Add(new ChartData("Three Phase", minThreePhaseCurr[i]));

                results.Add(list2);
            }

            return results;
        }

        /// <summary>
        /// Builds the detail export with one TableData item per detail row the HTML report would
        /// print, and removes unreported nodes from the given table just as GetChartData does.
        /// </summary>
        private IList<BindingDataItem> GetTableData(DataTable table)
        {
            var data = new List<BindingDataItem>();

            DataView nodesView = new DataView(table, "", "ID", DataViewRowState.CurrentRows);
            DataTable nodelv = Data.Tables["NodeLV"];
            if (System.SelectedObjects.Count > 0)
                showSelected = MessageBox.Show("Show report only for selected nodes?",
                    "Fault Current Report", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes;

            RenvarenNode node;
            int nodeID;
            // Unlike the HTML format, this one has no leading @ and uses the degree character
            // itself instead of the &deg; entity.
            const string format = "{0:#,##0} ({1:#.#}°) A";

            float priMinMVA;
            float priMaxMVA;
            float secMinMVA;
            float secMaxMVA;

            // Table#1 - Fault Current Details
            for (int i = nodesView.Count - 1; i >= 0; i--)
            {
                // The backward walk also sets the output order: items run from the highest ID
                // down, with each node's fault types in the order added below.
                DataRowView nodesRow = nodesView[i];
                nodeID = (int) nodesRow["ID"];
                node = System.Nodes[nodeID] as RenvarenNode;
                if (node == null || (showSelected && !node.MapPoint.Selected))
                {
                    table.Rows.Remove(nodesRow.Row);
                    continue;
                }

                string findNodeID = string.Format("ID = '{0}'", nodeID);
                DataRow[] rows = nodelv.Select(findNodeID);
                DataRow nodelvRow = rows.Length == 1 ? rows[0] : null;
                bool hasLVData = nodelvRow != null;

                // Phase-To-Ground Fault Current
				data.Add(new TableData(node)
					{
                    FaultType = "Phase - Ground",
						PriMin = string.Format(format, nodesRow["MinPhaseGroundCurr"], nodesRow["MinPhaseGroundAngle"]),
						PriMax = string.Format(format, nodesRow["MaxPhaseGroundCurr"], nodesRow["MaxPhaseGroundAngle"]),
						SecMin = hasLVData ? string.Format(format, nodelvRow["MinPhaseGroundCurr"], nodelvRow["MinPhaseGroundAngle"]) : "",
						SecMax = hasLVData ? string.Format(format, nodelvRow["MaxPhaseGroundCurr"], nodelvRow["MaxPhaseGroundAngle"]) : ""
					}
					);

                // Phase-Phase Fault Current
				if (node.PhConnected.NumPhases() > 1)
				{
					// Two or more phases add the phase-phase and two-phase-ground items, matching
					// the HTML rows.
					data.Add(new TableData(node)
						{
                        FaultType = "Phase - Phase",
										  PriMin = string.Format(format, nodesRow["MinPhasePhaseCurr"], nodesRow["MinPhasePhaseAngle"]),
										  PriMax = string.Format(format, nodesRow["MaxPhasePhaseCurr"], nodesRow["MaxPhasePhaseAngle"]),
										  SecMin = hasLVData ? string.Format(format, nodelvRow["MinPhasePhaseCurr"], nodelvRow["MinPhasePhaseAngle"]) : "",
										  SecMax = hasLVData ? string.Format(format, nodelvRow["MaxPhasePhaseCurr"], nodelvRow["MaxPhasePhaseAngle"]) : ""
						}
						);

                    // Two-Phase-Ground Fault Current
                    data.Add(new TableData(node)
                    {
                        FaultType = "Two Phase - Ground",
                        PriMin = string.Format(format, nodesRow["MinTwoPhaseGroundCurr"],
                                                nodesRow["MinTwoPhaseGroundAngle"]),
                        PriMax = string.Format(format, nodesRow["MaxTwoPhaseGroundCurr"],
                                                nodesRow["MaxTwoPhaseGroundAngle"]),
                        SecMin = hasLVData
                                             ? string.Format(format, nodelvRow["MinTwoPhaseGroundCurr"],
                                                             nodelvRow["MinTwoPhaseGroundAngle"])
                                             : "",
                        SecMax = hasLVData
                                             ? string.Format(format, nodelvRow["MaxTwoPhaseGroundCurr"],
                                                             nodelvRow["MaxTwoPhaseGroundAngle"])
                                             : ""
                    }
                        );
                }

                // Three Phase Fault Current
                if (node.PhConnected.NumPhases() == 3)
                {
                    // Exactly three phases add the three-phase item followed by an MVA item.
                    data.Add(new TableData(node)
                        {
                            FaultType = "Three Phase",
                            PriMin = string.Format(format, nodesRow["MinThreePhaseCurr"],
                                                   nodesRow["MinThreePhaseAngle"]),
                            PriMax = string.Format(format, nodesRow["MaxThreePhaseCurr"],
                                                   nodesRow["MaxThreePhaseAngle"]),
                            SecMin = hasLVData
                                         ? string.Format(format, nodelvRow["MinThreePhaseCurr"],
                                                         nodelvRow["MinThreePhaseAngle"])
                                         : "",
                            SecMax = hasLVData
                                         ? string.Format(format, nodelvRow["MaxThreePhaseCurr"],
                                                         nodelvRow["MaxThreePhaseAngle"])
                                         : ""
                        }
                        );

                    // Same MVA arithmetic as in CreateReport: 100 over sqrt(R² + X²) times the
                    // voltage factor, with the Min R and X columns and MaxVoltFactor for the
                    // maximum.
                    priMaxMVA = 100f/(float) Math.Sqrt(
                        (float) nodesRow["MinPosR"]*(float) nodesRow["MinPosR"] +
                        (float) nodesRow["MinPosX"]*(float) nodesRow["MinPosX"])*
                        (float) nodesRow["MaxVoltFactor"];

                    priMinMVA = 100f/(float) Math.Sqrt(
                        (float) nodesRow["MaxPosR"]*(float) nodesRow["MaxPosR"] +
                        (float) nodesRow["MaxPosX"]*(float) nodesRow["MaxPosX"])*
                        (float) nodesRow["MinVoltFactor"];

                    secMaxMVA = hasLVData
                        ? 100f/(float) Math.Sqrt(
                            (float) nodelvRow["MinPosR"]*(float) nodelvRow["MinPosR"] +
                            (float) nodelvRow["MinPosX"]*(float) nodelvRow["MinPosX"])*
                            (float) nodelvRow["MaxVoltFactor"]
                        : 0f;

                    secMinMVA = hasLVData
                        ? 100f/(float) Math.Sqrt(
                            (float) nodelvRow["MaxPosR"]*(float) nodelvRow["MaxPosR"] +
                            (float) nodelvRow["MaxPosX"]*(float) nodelvRow["MaxPosX"])*
                            (float) nodelvRow["MinVoltFactor"]
                        : 0f;

					// The MVA values get their own item with FaultType Three Phase MVA, where the
					// HTML report used a row with blank labels; without LV data both secondary
					// fields are empty strings.
					data.Add(new TableData(node)
						{
                        FaultType = "Three Phase MVA",
							PriMin = string.Format("{0:#,##0.#} MVA", priMinMVA),
							PriMax = string.Format("{0:#,##0.#} MVA", priMaxMVA),
							SecMin = hasLVData ? string.Format("{0:#,##0.#} MVA", secMinMVA) : "",
							SecMax = hasLVData ? string.Format("{0:#,##0.#} MVA", secMaxMVA) : ""
						}
						);
                }
            }
             
            // Empty when every node was filtered out, in which case the given table has also lost
            // all its rows.
            return data;
        }
    }
}
