namespace RENVAREN.Analysis.User
{
	using System;
	using System.Data;
	using System.Collections.Generic;

	using RENVAREN.Util;
	using RENVAREN.User;

	/// <summary>
	/// Reports Capacitors for a RENVAREN.User.UserSystem
	/// </summary>
	public class ReportCapacitorSummary : BaseReport
	{
		/// <summary>True if a full year analysis</summary>
		public bool mFullYear;

		/// <summary>
		/// Constructor using data from the systemdata and the given RENVAREN.User.UserSystem
		/// </summary>
		/// <param name="system">The user system to get the data from</param>
		/// <param name="data">The system data</param>
		public ReportCapacitorSummary(UserSystem system,DataSet data) : base(system,data)
		{
			// Expects a "Property" table keyed so that Find works on the property name; a missing
			// row throws here.
			DataTable table = data.Tables["Property"];
			DataRow row = table.Rows.Find("Full Year Analysis");
			// Only the exact string "True" turns on full-year units; any other value, or a
			// non-string, means false.
			mFullYear = (row["Value"] as string == "True");
		}		

		/// <summary>
		/// Create the subreport itself, writing it to the Html object given
		/// </summary>
		/// <param name="doc">The Html to write to</param>
		protected override void CreateReport(Html doc)
		{
			// Add a header
			doc.Text("h1","Capacitor Summary");
			// Add a date/time
			doc.Text("p",DateTime.Now.ToLongDateString()+"  "+DateTime.Now.ToLongTimeString());
			doc.Line();

			BaseReport rpt = new SubReportProperties(base.System,base.Data);
			rpt.Manager = Manager;
			doc.Text("h2","Analysis Properties");
			doc.Raw(rpt.ReportBody());
			doc.Line();

			int id;
			string style;
			bool even = true;
			DataTable table = base.Data.Tables["NewCapacitor"];
			// Rows are sorted by placement order, and rows that were deleted are left out.
			DataView view = new DataView(table,"","Order",DataViewRowState.CurrentRows);
			doc.BeginTable();
			doc.TableRowCss("header",new string[]{"Order: ","Node: ","","System Losses: ","Incr. Savings: ","Total Savings: ","Switched: ","Percentage On: "});
			// An empty row after the header, and after each capacitor, sets the entries apart.
			doc.TableRow(new string[]{"","","","","","","","",""});
			foreach(DataRowView row in view)
			{
				id = (int)row["NodeID"];
				// Nodes that are not RenvarenNode are skipped, and so are their rows.
				if (!(base.System.Nodes[id] is RenvarenNode node))
					continue;

				// Both lines of one capacitor share a style, so the gray banding changes per
				// capacitor, not per line.
				style = (even ? "" : "gray");
				if (mFullYear)
				{
					// Full-year values are divided by 1000 and shown as MWh; e.g. 2500 becomes
					// "2.5 MWh".
					doc.TableRowCss(style,new string[]{row["Order"].ToString(),node.Label,"Real: ",
						($"{((float)row["RealLosses"]/1000) :#,##0.###} MWh "),
						($"{((float)row["IncrRealSavings"]/1000) :#,##0.###} MWh "),
						($"{((float)row["TotalRealSavings"]/1000) :#,##0.###} MWh "),
						((bool)row["Switched"]).ToString(),
						($"{row["OnPercent"] :###0}%") });
					doc.TableRowCss(style,new string[]{"",node.LayerRef.Description,"Reactive: ",
						($"{((float)row["ReactiveLosses"]/1000) :#,##0.###} MVArh"),
						($"{((float)row["IncrReactiveSavings"]/1000) :#,##0.###} MVArh"),
						($"{((float)row["TotalReactiveSavings"]/1000) :#,##0.###} MVArh"),
						"",""});
				}
				else
				{
					// Other analyses show the stored values unscaled in kW and kVAr.
					doc.TableRowCss(style,new string[]{row["Order"].ToString(),node.Label,"Real: ",
						($"{row["RealLosses"] :###0.###} kW "),
						($"{row["IncrRealSavings"] :#0.#####} kW "),
						($"{row["TotalRealSavings"] :#0.#####} kW "),
						((bool)row["Switched"]).ToString(),
						($"{row["OnPercent"] :###0}%")});
					doc.TableRowCss(style,new string[]{"",node.LayerRef.Description,"Reactive: ",
						($"{row["ReactiveLosses"] :###0.###} kVAr"),
						($"{row["IncrReactiveSavings"] :#0.#####} kVAr"),
						($"{row["TotalReactiveSavings"] :#0.#####} kVAr"),
						"","" });
				}
				doc.TableRow(new string[]{"","","","","","","","",""});
				even = !even;
			}
			doc.EndTable();
		}

		/// <summary>
		/// Gets the analysis properties
		/// </summary>
		/// <returns>A List containing the properties</returns>
		public override List<AnalysisProperty> GetAnalysisProperties()
		{
			BaseReport rpt = new SubReportProperties(base.System,base.Data);
			rpt.Manager = Manager;
			return rpt.GetAnalysisProperties();
		}

		/**********************************************/
		/******		Binding Interface		*******/
		/**********************************************/

		/// <summary>
		/// Perform any formatting on the data
		/// </summary>
		public IList<BindingDataItem> FormatData()
		{
			List<BindingDataItem> reportData = new List<BindingDataItem>();

			DataView view = new DataView(base.Data.Tables["NewCapacitor"],"","Order",DataViewRowState.CurrentRows);
			foreach(DataRowView dataRow in view)
			{
				// Unlike the HTML report, this keeps every node that is not null, whatever its
				// type. The TableData constructor then reads Name through a RenvarenNode cast.
				Node node = base.System.Nodes[(int)dataRow["NodeID"]];
				if (node != null)
					reportData.Add(new TableData(dataRow,node,mFullYear));
			}
			return reportData;
		}

		/// <summary>
		/// Gets the Binding data for this map
		/// </summary>
		/// <returns>A BindingDataSet representation of this subreport</returns>
		protected override BindingDataSet GetData()
		{
			// The table is kept so that CSV export writes the raw table, not the formatted items.
			return new TableDataSet(FormatData(),base.Data.Tables["NewCapacitor"]);
		}

		/// <summary>
		/// Represents a collection of BindingDataItems for a subreport.  May include other sets of data
		/// </summary>
		public class TableDataSet : BindingDataSet
		{
			private DataTable table;

			/// <summary>
			/// Creates a new set of data for a subreport
			/// </summary>
			/// <param name="set1">The first and maybe only set of data</param>
			/// <param name="t">The data table</param>
			public TableDataSet(IList<BindingDataItem> set1,DataTable t) : base(set1,null)
			{
				ReportTitle = "Capacitor Summary";
				table = t;
			}

			/// <summary>
			/// Converts this dataset to it's CSV representation
			/// </summary>
			/// <returns>This dataset as a csv string</returns>
			protected override string ToCSV()
			{
				return DataToText.TableToText(table,TextFormat.CSV,Phases);
			}
		}

		/// <summary>
		/// Represents a single item in a report.  Contains the data for a single row
		/// </summary>
		public class TableData : BindingNodeDataItem
		{
			/// <summary>Order</summary>
			public int Order { get; set; }
			/// <summary>Losses</summary>
			public Tuple Losses { get; set; }
			/// <summary>Incr Savings</summary>
			public Tuple IncrSavings { get; set; }
			/// <summary>Tot Savings</summary>
			public Tuple TotSavings { get; set; }
			/// <summary>Switched</summary>
			public bool Switched { get; set; }
			/// <summary>Percentage On</summary>
			public float PercentageOn { get; set; }
			/// <summary>The layer</summary>
			public string Layer { get; set; }
			public string RealUnit { get; set; }
			public string ReactUnit { get; set; }

			/// <summary>
			/// Creates a new TableData object from the given data and node
			/// </summary>
			/// <param name="row">The DataRow to use</param>
			/// <param name="node">The RENVAREN.Node to use</param>
			/// <param name="fullYear">True if a full year analysis</param>
			public TableData(DataRowView row,Node node,bool fullYear)
			{
				Name = ((node as RenvarenNode)?.Name);
				ID = (node.ID);
				Order = (int)row["Order"];
				Layer = (node.LayerRef.Description);
				// The pattern is filled with "Real" and "Reactive"; e.g. "{0}Losses" reads the
				// columns RealLosses and ReactiveLosses.
				Losses = new Tuple(row,"{0}Losses",fullYear);
				IncrSavings = new Tuple(row,"Incr{0}Savings",fullYear);
				TotSavings = new Tuple(row,"Total{0}Savings",fullYear);
				Switched = (bool)row["Switched"];
				PercentageOn = (float)row["OnPercent"];
				RealUnit = fullYear ? " MWh" : " kW";
				ReactUnit = fullYear ? "MVArh" : " kVAr";
			}

			/// <summary>
			/// Converts this TableData into a comma seperated string
			/// </summary>
			/// <returns>A CSV representation of this object</returns>
			public string ToRow()
			{
				// The Tuple fields write back unscaled values, so CSV numbers keep the stored
				// units even for full-year runs.
				return $"{Order},{ID},{Layer},{Losses},{IncrSavings},{TotSavings},{Switched},{PercentageOn}\n";
			}

			/// <summary>
			/// Holds a pair or Real and Reactive power
			/// </summary>
			public class Tuple
			{
				/// <summary>Real power</summary>
				public float Real { get; set; }
				/// <summary>Reactive Power</summary>
				public float React { get; set; }
				public bool fullYear;

				/// <summary>
				/// Creates a new Tuple from the given DataRowView for the given type
				/// </summary>
				/// <param name="row">The DataRow to get data from</param>
				/// <param name="type">The type of data</param>
				/// <param name="fullYear">True if a full year analysis</param>
				public Tuple(DataRowView row, string type, bool fullYear)
				{
					Real = (float)row[string.Format(type,"Real")];
					React = (float)row[string.Format(type,"Reactive")];
					if (fullYear)
					{
						// Scales to MWh or MVArh for display; ToString multiplies by 1000 again to
						// return the stored value.
						Real = Real /1000;
						React = React /1000;
					}
					this.fullYear = fullYear;
				}

				/// <summary>
				/// A comma separated pair of values
				/// </summary>
				public override string ToString()
				{
					// Float division and multiplication can leave a small rounding difference from
					// the value that was stored.
					return $"{((fullYear) ? Real*1000 : Real)},{((fullYear) ? React*1000 : React)}";
				}
			}
		}
	}
}
