/*
 * Turns each row of the "ArcFlash" table into an arc flash study report, in two forms.
 * CreateReport writes an HTML document with one section per row, then a summary and an error list.
 * GetData builds a binding data set that pairs one TableData item per row with one Error item per
 * NodeError. The two error lists given to the constructor feed both forms. The isEmperical field
 * is overwritten row by row in each pass, so it is shared state whose value depends on which pass
 * ran last.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Collections.Generic;
using RENVAREN;
using RENVAREN.User;
using RENVAREN.BaseUI;
using RENVAREN.Analysis;
using RENVAREN.Util;

namespace RENVAREN.Analysis.User.ArcFlash
{
    /// <summary>
    /// Pairs a node's arc data with an error message, and both report forms print it through
    /// ToString.
    /// </summary>
    public class NodeError
    {
        public DessNodeArcData Node { get; set; }
        public string Error { get; set; }

        public NodeError(DessNodeArcData n, string e)
        {
            this.Node = n;
            this.Error = e;
        }

        public override string ToString()
        {
            // Reads Node.Node.Label, so Node and its inner Node must be set or this throws; the
            // output takes the form "label - message".
            return this.Node.Node.Label + " - " + this.Error;
        }
    }

    class ReportArcFlash : BaseReport
    {
        #region Constructor/Fields
        /// <summary>
        /// Both lists are subtracted from the row count to give "Nodes Processed", which assumes
        /// each error stands for one selected row.
        /// </summary>
        List<NodeError> nodeErrors, dataErrors;
        /// <summary>
        /// Set per row in CreateReport and FormatData; after a loop it holds the last row's value,
        /// or keeps its earlier value if the table has no rows.
        /// </summary>
        bool isEmperical;
        public ReportArcFlash(UserSystem system, DataSet data, List<NodeError> nodeErr, List<NodeError> dataErr) : base(system, data)
        {
            nodeErrors = nodeErr;
            dataErrors = dataErr;
        }
        #endregion
        
        #region DataSets
        /// <summary>
        /// Carries the formatted rows, the error items and the raw table; ToCSV exports the raw
        /// DataTable, not the formatted items.
        /// </summary>
        public class TableDataSet : RENVAREN.User.BaseReport.BindingDataSet
        {
            private DataTable table;
            public TableDataSet(IList<BindingDataItem> set1, IList<BindingDataItem> set2, DataTable t, bool isEmp) : base(set1, set2)
            {
                ReportTitle = "Arc Flash Study Report";
                this.table = t;
                // Stored as bool.ToString text, "True" or "False".
                ExtraData.Add("IsEmperical", isEmp.ToString());
            }
            protected override string ToCSV()
            {
                return DataToText.TableToText(this.table, TextFormat.CSV, this.Phases);
            }
        }
        public class Error : BaseReport.BindingDataItem
        {
            public string ErrorMessage { get; set; }

            public Error()
            {
            }
        }

        public class TableData : BaseReport.BindingDataItem
        {
            /// <summary>
            /// Groups bolted fault current, arc current and incident energy for one fault case.
            /// </summary>
            public class FaultConidtions
            {
                public float FaultCurr { get; set; }
                public float ArcCurr { get; set; }
                public float IncidentEn { get; set; }
                public FaultConidtions(float fc, float ac, float e)
                {
                    FaultCurr = fc;
                    ArcCurr = ac;
                    IncidentEn = e;
                }
            }

            #region Fields/Properties

            public string ID { get; set; }

            public int intID { get; set; }

            public float Voltage { get; set; }

            public string Grounded { get; set; }

            public float WorkingDist { get; set; }

            public string CalcMethod { get; set; }

            public string EquipType { get; set; }

            public float ConGap { get; set; }

            public string ArcLoc { get; set; }
            /// <summary>
            /// MaxFC comes from the MaxFault, HighArcCurrent and HighEnergy columns, and MinFC from
            /// MinFault, LowArcCurrent and LowEnergy.
            /// </summary>
            public FaultConidtions MaxFC { get; set; }
            public FaultConidtions MinFC { get; set; }
            /// <summary>
            /// Holds preformatted text that gives both units, unlike the numeric fields above.
            /// </summary>
            public string IncidentEn { get; set; }
            public string FlashPB { get; set; }
            public string ProtLevel { get; set; }

            #endregion

            public TableData()
            {
            }
        }
        #endregion

        

        protected override void CreateReport(Html doc)
        {
            doc.Title = "Arc Flash Report";

            doc.Text("h1", "Arc Flash Study");
            doc.Text("p", DateTime.Now.ToString());

            

            // Columns are unboxed with (float) and (int) casts, so they must hold exactly those
            // types, whereas FormatData parses their string form instead.
            foreach (DataRow r in Data.Tables["ArcFlash"].Rows)
            {
                doc.Text("h1", r["Node"].ToString());
                doc.Line();
                doc.Break();

                doc.Text("h2", "General Parameters");
                doc.Text("p", "Voltage: " + r["Voltage"] + " V");
                doc.Text("p", "Grounded: " + r["Grounded"]);
                doc.Text("p", "Working Distance: " + r["WorkingDist"] + "  mm");

                // Compares the text form with "True", so only a boolean true or the string "True"
                // selects the empirical branch.
                isEmperical = r["IsEmperical"].ToString() == "True";
                doc.Text("p", "Calculation Method: " + (isEmperical ? "Empirical Method" : "Theoretical Lee Method"));

                if (isEmperical)
                {
                    doc.Text("p", "Equipment Type: " + r["EquipmentType"]);
                    doc.Text("p", "Conductor Gap: " + r["ConductorGap"] + " mm");
                    // A true ArcLocation means open air; any other value prints as Box.
                    doc.Text("p", "Arc Location: " + ((r["ArcLocation"].ToString() == "True") ? "Open Air" : "Box"));
                }

                doc.Break();

                doc.Text("h2", "Maximum Fault Conditions:");
                doc.Text("p", "Bolted Fault Current: " + r["MaxFault"] + " A");
                doc.Text("p", "Arc Current: " + ((float)r["HighArcCurrent"]).ToString("0.0") + " A");
                doc.Text("p", "Incident Energy: " + ((float)r["HighEnergy"]).ToString("0.00") + " J/cm2");

                doc.Break();

                doc.Text("h2", "Minimum Fault Conditions:");
                doc.Text("p", "Bolted Fault Current: " + r["MinFault"] + " A");
                doc.Text("p", "Arc Current: " + ((float)r["LowArcCurrent"]).ToString("0.0") + " A");
                doc.Text("p", "Incident Energy: " + ((float)r["LowEnergy"]).ToString("0.00") + " J/cm2");

                doc.Break();

                doc.Text("h2", "Arc Flash Boundaries and Protection");
                // Divides by 4.184 J per cal: MaxEnergy 8.368 prints as "8.37 J/cm2 or 2.0
                // cal/cm2".
                doc.Text("p", String.Format("Incident Energy: {0:0.0#} J/cm2 or {1:0.0#} cal/cm2", (float)r["MaxEnergy"], ((float)r["MaxEnergy"])/4.184f));
                // MaxBoundary is in metres: 0.5 gives 500.0 mm and 0.5 × 39.37 = 19.685, shown as
                // 19.7 in.
                doc.Text("p", String.Format("Flash Protection Boundary: {0:0.0} mm or {1:0.0} in", ((float)r["MaxBoundary"]) * 1000.0f, ((float)r["MaxBoundary"]) * 39.37f));
                // A level of 5 is shown as unrated instead of as a number.
                doc.Text("p", "Protection Level: " + ((int)r["MaxPPELevel"] == 5 ? "Unrated - exceeds limits" : r["MaxPPELevel"].ToString()) );

                doc.Break();
            }

            doc.Text("h1", "Summary");
            doc.Line();
            doc.Break();

            doc.Text("p", "Nodes selected: " + Data.Tables["ArcFlash"].Rows.Count);
            // For example, 10 rows with 2 node errors and 1 data error reports 7 processed.
            doc.Text("p", "Nodes Processed: " + Convert.ToString(Data.Tables["ArcFlash"].Rows.Count - nodeErrors.Count - dataErrors.Count));

            doc.Break();

            doc.Text("h1", "Errors");
            doc.Line();
            doc.Break();

            doc.Text("p", "Total Errors: " + (nodeErrors.Count + dataErrors.Count));
            doc.Break();

            // Node errors are listed first, then data errors, each in list order.
            foreach (NodeError nErr in nodeErrors)
            {
                doc.Text("p", nErr.ToString());
            }

            foreach (NodeError dErr in dataErrors)
            {
                doc.Text("p", dErr.ToString());
            }

            doc.Break();
        }

        /// <summary>
        /// Exposes no analysis properties, so the result is always an empty list.
        /// </summary>
        public override List<AnalysisProperty> GetAnalysisProperties()
        {
            List<AnalysisProperty> list = new List<AnalysisProperty>();
            return list;
        }

        #region FormateOutput
        /// <summary>
        /// Each value goes through ToString and then int.Parse or float.Parse, so a DBNull value,
        /// whose text is empty, or any other non-numeric text throws FormatException.
        /// </summary>
        private IList<RENVAREN.User.BaseReport.BindingDataItem> FormatData()
        {
            List<BaseReport.BindingDataItem> values2 = new List<BaseReport.BindingDataItem>();

            foreach (DataRow r in Data.Tables["ArcFlash"].Rows)
            {
                // Writes the shared field as well, so after this loop it holds the last row's
                // method.
                isEmperical = r["IsEmperical"].ToString() == "True";

                TableData td = new TableData()
                {
                    ID = r["Node"].ToString(),
                    intID = int.Parse(r["ID"].ToString()),
                    Voltage = float.Parse(r["Voltage"].ToString()),
                    Grounded = r["Grounded"].ToString(),
                    WorkingDist = float.Parse(r["WorkingDist"].ToString()),
                    CalcMethod = isEmperical ? "Empirical Method" : "Theoretical Lee Method",
                    MaxFC = new TableData.FaultConidtions(float.Parse(r["MaxFault"].ToString()), float.Parse(r["HighArcCurrent"].ToString()), float.Parse(r["HighEnergy"].ToString())),
                    MinFC = new TableData.FaultConidtions(float.Parse(r["MinFault"].ToString()), float.Parse(r["LowArcCurrent"].ToString()), float.Parse(r["LowEnergy"].ToString())),
                    IncidentEn = String.Format("{0:0.0#} J/cm2 or {1:0.0#} cal/cm2", float.Parse(r["MaxEnergy"].ToString()), float.Parse(r["MaxEnergy"].ToString())/4.184f),
                    FlashPB = String.Format("{0:0.0} mm or {1:0.0} in", float.Parse(r["MaxBoundary"].ToString()) * 1000.0f, float.Parse(r["MaxBoundary"].ToString()) * 39.37f),
                    ProtLevel = r["MaxPPELevel"].ToString() == "5" ? "Unrated - exceeds limits" : r["MaxPPELevel"].ToString()
                };

                // Rows using the Lee method leave EquipType and ArcLoc null and ConGap at 0.
                if (isEmperical)
                {
                    td.EquipType = r["EquipmentType"].ToString();
                    td.ConGap = float.Parse(r["ConductorGap"].ToString());
                    td.ArcLoc = r["ArcLocation"].ToString() == "True" ? "Open Air" : "Box";
                }

                values2.Add(td);
            }
            return values2;
        }
        /// <summary>
        /// Builds Error items from node errors first and then data errors, matching the order of
        /// the HTML list.
        /// </summary>
        protected override BaseReport.BindingDataSet GetData()
        {
            List<BaseReport.BindingDataItem> values1 = new List<BaseReport.BindingDataItem>();

            foreach (NodeError n in nodeErrors)
            {
                values1.Add(new Error() { ErrorMessage = n.ToString() });
            }

            foreach (NodeError n in dataErrors)
            {
                values1.Add(new Error() { ErrorMessage = n.ToString() });
            }

            // Arguments are evaluated left to right, so FormatData runs before isEmperical is
            // read, and the flag passed on is the last row's value.
            return new TableDataSet(FormatData(), values1, this.Data.Tables["ArcFlash"], this.isEmperical);
        }
        #endregion
    }
}
