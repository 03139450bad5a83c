/*
 * Builds the HTML page and the export data for a single-fault analysis. One class covers fault
 * currents on each line, read from the Line table. The other covers per-unit fault voltages at
 * each node, read from the Node table. Each CreateReport writes a timestamped header and the
 * analysis-properties sub-report, then a striped table of max and min values per phase; a cell is
 * blank where that phase is not connected. For export, GetData copies the source table, and
 * FormatData both builds binding items and deletes the rejected rows from that copy, so the
 * TableDataSet's CSV text and its item list cover the same rows. Either path may ask the user
 * whether to limit output to the selected objects.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

using RENVAREN.User;
using RENVAREN.Analysis;
using RENVAREN.BaseUI;
using RENVAREN.Display;
using RENVAREN.Util;

namespace RENVAREN.Analysis.User {
    /// <summary>
    /// Report of the per-phase max and min fault currents on each normal line, for a fault at the
    /// node stored as the analysis node.
    /// </summary>
    public class ReportSingleFaultCurrent : BaseReport {
        
        #region Constructors
        public ReportSingleFaultCurrent( UserSystem system, DataSet data )
            : base( system, data ) {
        }
        #endregion // Constructors

        #region Methods
        /// <summary>
        /// Writes the page in a fixed order: timestamped header, analysis properties, then the
        /// currents table, and finally a link back to the top anchor.
        /// </summary>
        protected override void CreateReport( Html doc ) {
            
            // header
            doc.Anchor( "top" );
            doc.Text( "h1", "Single Fault Analysis Currents" );
            doc.Text( "p", DateTime.Now.ToLongDateString() + "  " + DateTime.Now.ToLongTimeString() );
            doc.Line();

            // analysis properties
            BaseReport subReport = new SubReportProperties( this.System, this.Data );
            subReport.Manager = this.Manager;

            doc.Text( "h2", "Analysis Properties" );
            doc.Raw( subReport.ReportBody() );
            doc.Line();



            // GET THE DATA FOR THE SINGLE FAULT CURRENT REPORT
            DataTable allLineData = this.Data.Tables["Line"];

            // An empty filter with an ID sort gives every current row in ascending line ID order,
            // which sets the row order of the HTML table.
            DataView lineData = new DataView( allLineData, "", "ID", DataViewRowState.CurrentRows );

            bool showSelected = false;
            // The prompt appears only when something is selected; with nothing selected, every
            // normal line is listed. The answer applies only to this rendering, because FormatData
            // asks on its own.
            if ( this.System.SelectedObjects.Count > 0 ) showSelected = MessageBox.Show( null, "Show report only for selected nodes?", "Single Fault Current Report", MessageBoxButtons.YesNo, MessageBoxIcon.Question ) == DialogResult.Yes;

            doc.BeginTable();
            // Starts true, so the first data row gets the empty CSS class and the rows after it
            // alternate with gray.
            bool alt = true;
            // A row value of 1234.5 with an angle of 30.25 renders as "@1,235 (30.3&deg;) A".
            string style = "@{0:#,##0} ({1:0.#}&deg;) A";
            string rowStyle;

            // GET THE FAULT CURRENTS AT EACH LINE
            
            // GET THE FAULT NODE
            int prop = TabUtil.FieldValue<int>( this.Data.Tables["Property"], "Name", "Analysis Node", "Value", 0);
            // The fault node's ID comes from the Property table entry named Analysis Node; the
            // node is used here only for its label in the heading.
            RENVAREN.User.DessNode faultNode = this.System.Nodes[prop] as RENVAREN.User.DessNode;

            doc.Anchor( "details" );
            doc.Text( "h2",
                     $"Currents for Fault at Node {faultNode.Label}" );

            // Two header rows: the first groups the columns under Max Fault and Min Fault, and the
            // second names the three phases under each group, matching the seven cells of every
            // data row.
            doc.TableRowCss( "header", new string[] { "Line ID:", "", "Max Fault", "", "", "Min Fault", "" } );
            doc.TableRowCss( "header", new string[] { "", this.System.PhaseA, this.System.PhaseB, this.System.PhaseC, this.System.PhaseA, this.System.PhaseB, this.System.PhaseC } );

            foreach ( DataRowView row in lineData ) {
                int id = ( int )row["ID"];
                RENVAREN.User.DessLine line = System.Lines[id] as RENVAREN.User.DessLine;

                // Lines that do not resolve to a DessLine, or that are not of Normal type, get no
                // row.
                if ( line is null || line.Type != LineType.Normal ) continue;

                // With the selection filter on, a line that has no map line counts as unselected
                // and is skipped.
                if ( showSelected && ( line.MapLine == null || !line.MapLine.Selected ) ) continue;


                // Row Style
                rowStyle = alt ? "" : "gray";

                // A phase cell is filled only when that phase is connected on the line, so a
                // single-phase line shows one max and one min value and four blanks.
                doc.TableRowCss( rowStyle, new string[] { $"{line.Label}: {( line.Node1 as DessNode ).Label}-{( line.Node2 as DessNode ).Label}",
                                                          line.PhConnected[0] ? string.Format( style, row["MaxCurrent_A"], row["MaxCurrentAngle_A"] ) : "",
                                                          line.PhConnected[1] ? string.Format( style, row["MaxCurrent_B"], row["MaxCurrentAngle_B"] ) : "",
                                                          line.PhConnected[2] ? string.Format( style, row["MaxCurrent_C"], row["MaxCurrentAngle_C"] ) : "",
                                                          line.PhConnected[0] ? string.Format( style, row["MinCurrent_A"], row["MinCurrentAngle_A"] ) : "",
                                                          line.PhConnected[1] ? string.Format( style, row["MinCurrent_B"], row["MinCurrentAngle_B"] ) : "",
                                                          line.PhConnected[2] ? string.Format( style, row["MinCurrent_C"], row["MinCurrentAngle_C"] ) : ""
                                                        } );


                // Toggled only after a row is written, so skipped lines do not break the striping.
                alt = !alt;

            }


            doc.EndTable();
            doc.Break();

            doc.LinkText( "p", "Top", "#top" );

        }

        // RETURN DATA AS AN EXPORTABLE OBJECT
        public override List<AnalysisProperty> GetAnalysisProperties()
        {
            // Delegates to the properties sub-report, so the exported properties are the same ones
            // shown in the Analysis Properties section.
            BaseReport subReport = new SubReportProperties(this.System, this.Data);
            subReport.Manager = this.Manager;

            return subReport.GetAnalysisProperties();
        }

        // FORMAT DATA AS SET
        public IList<BindingDataItem> FormatData( DataTable table ) {

            // Builds one item per kept line and deletes every other row from the given table, so
            // the caller must pass a table it may change; GetData passes a copy.
            List<BindingDataItem> set = new List<BindingDataItem>();

            // FOR EXPORT
            DataView lineData = new DataView( table, "", "ID", DataViewRowState.CurrentRows );
            
            // REMOVE IF USING SELECTIONS ONLY
            bool showSelected = false;
            // This prompt is separate from the one in CreateReport; its answer decides both which
            // items are built and which rows are removed.
            if ( this.System.SelectedObjects.Count > 0 ) showSelected = MessageBox.Show( null, "Show report only for selected nodes?", "Single Fault Current Report", MessageBoxButtons.YesNo, MessageBoxIcon.Question ) == DialogResult.Yes;

            // Walks backwards because removing a table row also drops it from the view, which
            // would shift later indexes in a forward loop. As a result, the items come out in
            // descending ID order.
            for ( int i = lineData.Count - 1; i >= 0; i-- ) {
                
                DataRowView row = lineData[i];
                // The cast unboxes ID as int; a missing or non-int ID value throws.
                DessLine line = System.Lines[( int )row["ID"]] as DessLine;
                
                // ONLY EXPORT DATA THAT IS PART OF THE ANALYSIS AND SELECTION (IF USING SELECT AND SELECTFLAG = TRUE)
                
                if ( line !=null && line.Type == LineType.Normal && ( !showSelected || ( line.MapLine != null && line.MapLine.Selected ) ) ) {
                    set.Add( new TableData( row, line ) );
                } else {
                    // Rejected rows are removed from the table itself, not just skipped, so the
                    // CSV later written from this table omits them too.
                    table.Rows.Remove( row.Row );
                }

            }

            return set;

        }


        /// <summary>
        /// Returns the node ID stored under Analysis Node in the Property table, the same lookup
        /// CreateReport uses for its heading.
        /// </summary>
        public int GetFaultNode() {
            int prop = TabUtil.FieldValue<int>( this.Data.Tables["Property"], "Name", "Analysis Node", "Value", 0 );
            return prop;
        }




        // PROVIDE FNSL DATA TABLE DATA
        protected override BindingDataSet GetData() {

            // Works on a copy because FormatData removes rows; the Line table held in Data stays
            // whole for CreateReport.
            DataTable allNodeData = this.Data.Tables["Line"].Copy();
            // FormatData runs before the TableDataSet is built, so the table it stores is already
            // trimmed to the exported lines.
            return new TableDataSet( this.FormatData( allNodeData ), allNodeData, this.GetFaultNode() );
        }
        #endregion // Methods

        #region Classes
        /// <summary>
        /// Export set that keeps the trimmed line table for CSV output and records the fault node
        /// ID in ExtraData under the key FaultNode.
        /// </summary>
        public class TableDataSet : BindingDataSet {
            #region Members
            private DataTable table;
            #endregion // Members
            
            #region Constructors
            public TableDataSet( IList<BindingDataItem> set1, DataTable t, int faultNode )
                : base( set1, null ) {
                this.ReportTitle = "Single Fault Analysis Currents Report";
                this.table = t;
                this.ExtraData.Add( "FaultNode", faultNode.ToString() );
            }
            #endregion // Constructors

            #region Methods
            protected override string ToCSV() {
                // The CSV text is produced from the retained table, not from the item list; the
                // two agree because FormatData removed every row it did not turn into an item.
                return DataToText.TableToText( table, TextFormat.CSV, this.Phases );
            }
            #endregion // Methods

        }

        /// <summary>
        /// Binding item for one line, holding its end-node labels and IDs plus the max and min
        /// fault currents and angles per phase.
        /// </summary>
        public class TableData : BindingLineDataItem {
            #region Editable Properties
            public Fault MaxFault { get; set; }
            public Fault MinFault { get; set; }
            #endregion // Editable Properties

            #region Constructors
            public TableData( DataRowView row, RENVAREN.User.DessLine line ) {
                this.ID = line.ID;
                this.Name = line.Name;
                this.Node1 = ( line.Node1 as DessNode ).Label;
                // The visible end-node labels are stored, and the node IDs are kept separately in
                // node1ID and node2ID.
                this.Node2 = ( line.Node2 as DessNode ).Label;
                this.node1ID = line.Node1.ID;
                this.node2ID = line.Node2.ID;


                // The type prefix picks the column family: "Max" reads MaxCurrent_A,
                // MaxCurrentAngle_A and so on, while "Min" reads the Min columns.
                MaxFault = new Fault( row, line, "Max" );
                MinFault = new Fault( row, line, "Min" );

            }
            #endregion // Constructors

            #region Methods
            /// <summary>
            /// One CSV line of nine fields: ID, both node labels, then three max-fault and three
            /// min-fault fields produced by Fault.ToString.
            /// </summary>
            public string ToRow() {
                return string.Format( "{0},{1},{2},{3},{4}\n",
                                                                this.ID,
                                                                this.Node1,
                                                                this.Node2,
                                                                this.MaxFault,
                                                                this.MinFault );
            }
            #endregion // Methods
            
            #region Classes
            // FAULT CLASSES
            public class Fault {
                #region Editable Properties
                /// <summary>
                /// Each phase is null when that phase is not connected on the line.
                /// </summary>
                public CurrentWithAngle A {
                    get; set;
                }
                public CurrentWithAngle B {
                    get; set;
                }
                public CurrentWithAngle C {
                    get; set;
                }
                #endregion Editable Properties

                #region Constructors
                public Fault( DataRowView row, RENVAREN.User.DessLine line, string type ) {

                    // The values are unboxed as float, so these columns must hold single-precision
                    // values; a DBNull or a double in the cell makes the cast throw an
                    // InvalidCastException.
                    A = (line.PhConnected[0] ? new CurrentWithAngle( ( float )row[type + "Current_A"], ( float )row[type + "CurrentAngle_A"] ) : null);
                    B = (line.PhConnected[1] ? new CurrentWithAngle( ( float )row[type + "Current_B"], ( float )row[type + "CurrentAngle_B"] ) : null);
                    C = (line.PhConnected[2] ? new CurrentWithAngle( ( float )row[type + "Current_C"], ( float )row[type + "CurrentAngle_C"] ) : null);

                }
                #endregion Constructors

                #region Methods
                public override string ToString() {
                    // Always three comma-separated fields, empty for unconnected phases; any comma
                    // inside a phase's text is stripped so that phase stays a single CSV field.
                    return string.Format( "{0},{1},{2}",
                                                         A == null ? "" : A.ToString().Replace(",",""),
                                                         B == null ? "" : B.ToString().Replace(",", ""),
                                                         C == null ? "" : C.ToString().Replace(",", ""));
                }
                #endregion // Methods


            }
            #endregion // Classes
        }

        

        #endregion // Classes
    }

    /// <summary>
    /// Report of the per-unit max and min fault voltages at each node, for a fault at the node
    /// stored as the analysis node.
    /// </summary>
    public class ReportSingleFaultVoltage : BaseReport
    {

        #region Constructors
        public ReportSingleFaultVoltage(UserSystem system, DataSet data)
            : base(system, data)
        {
        }
        #endregion // Constructors

        #region Methods
        /// <summary>
        /// Same page layout as the current report, but the rows come from the Node table and the
        /// node's attached phasing decides which cells are filled.
        /// </summary>
        protected override void CreateReport(Html doc)
        {

            // header
            doc.Anchor("top");
            doc.Text("h1", "Single Fault Analysis Voltages");
            doc.Text("p", DateTime.Now.ToLongDateString() + "  " + DateTime.Now.ToLongTimeString());
            doc.Line();

            // analysis properties
            BaseReport subReport = new SubReportProperties(this.System, this.Data);
            subReport.Manager = this.Manager;

            doc.Text("h2", "Analysis Properties");
            doc.Raw(subReport.ReportBody());
            doc.Line();



            // GET THE DATA FOR THE SINGLE FAULT VOLTAGE REPORT
            DataTable allLineData = this.Data.Tables["Node"];

            // Every current row of the Node table, in ascending node ID order.
            DataView lineData = new DataView(allLineData, "", "ID", DataViewRowState.CurrentRows);

            bool showSelected = false;
            if (this.System.SelectedObjects.Count > 0) showSelected = MessageBox.Show(null, "Show report only for selected nodes?", "Single Fault Current Report", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes;

            doc.BeginTable();
            bool alt = true;
            // p2 scales by 100 and shows two decimals, so a per-unit 0.9735 renders as 97.35 with
            // the culture's percent sign, followed by a trailing space.
            string style = "{0:p2} ";
            string rowStyle;

            // GET THE FAULT VOLTAGES AT EACH NODE

            // GET THE FAULT NODE
            int prop = TabUtil.FieldValue<int>(this.Data.Tables["Property"], "Name", "Analysis Node", "Value", 0);
            // Same Analysis Node lookup as the current report; the node is used only for its
            // label.
            RENVAREN.User.DessNode faultNode = this.System.Nodes[prop] as RENVAREN.User.DessNode;

            doc.Anchor("details");
            doc.Text("h2",
                     $"Voltages for Fault at Node {faultNode.Label}");

            doc.TableRowCss( "header", new string[] { "Node ID", "", "Max Fault", "", "", "Min Fault", "" } );
            doc.TableRowCss("header", new string[] { "", this.System.PhaseA, this.System.PhaseB, this.System.PhaseC, this.System.PhaseA, this.System.PhaseB, this.System.PhaseC } );

            foreach (DataRowView row in lineData)
            {
                int id = (int)row["ID"];
                RENVAREN.User.DessNode node = System.Nodes[id] as RENVAREN.User.DessNode;

                // IDs that do not resolve to a DessNode get no row.
                if (node is null) continue;

                // The node's attached phasing decides which phase cells are filled; phases that
                // are not attached stay blank.
                Phasing phasing = node.AttachedPhasing();

                // With the filter on, MapPoint is dereferenced, so every node that reaches this
                // check must have one.
                if (showSelected && !(node.MapPoint.Selected)) continue;


                // Row Style
                rowStyle = alt ? "" : "gray";

                doc.TableRowCss(rowStyle, new string[] {$"{node.Label}",
                                                          phasing[0] ? string.Format(style, row["MaxVoltagePU_A"]) : "",
                                                          phasing[1] ? string.Format(style, row["MaxVoltagePU_B"]) : "",
                                                          phasing[2] ? string.Format(style, row["MaxVoltagePU_C"]) : "",
                                                          phasing[0] ? string.Format(style, row["MinVoltagePU_A"]) : "",
                                                          phasing[1] ? string.Format(style, row["MinVoltagePU_B"]) : "",
                                                          phasing[2] ? string.Format(style, row["MinVoltagePU_C"]) : ""
                                                        } );


                // Toggled only after a row is written, so skipped nodes keep the stripes
                // alternating.
                alt = !alt;

            }


            doc.EndTable();
            doc.Break();

            doc.LinkText("p", "Top", "#top");

        }

        // RETURN DATA AS AN EXPORTABLE OBJECT
        public override List<AnalysisProperty> GetAnalysisProperties()
        {
            // Delegates to the properties sub-report, matching the Analysis Properties section of
            // the page.
            BaseReport subReport = new SubReportProperties(this.System, this.Data);
            subReport.Manager = this.Manager;

            return subReport.GetAnalysisProperties();
        }

        // FORMAT DATA AS SET
        public IList<BindingDataItem> FormatData( DataTable table )
        {

            // Builds one item per kept node and deletes the other rows from the given table, so
            // the caller must pass a table it may change.
            List<BindingDataItem> set = new List<BindingDataItem>();

            // FOR EXPORT
            DataView lineData = new DataView(table, "", "ID", DataViewRowState.CurrentRows);

            // REMOVE IF USING SELECTIONS ONLY
            bool showSelected = false;
            if (this.System.SelectedObjects.Count > 0) showSelected = MessageBox.Show(null, "Show report only for selected nodes?", "Single Fault Current Report", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes;

            // Walks backwards so that removing a row does not shift the indexes still to be
            // visited; the items end up in descending ID order.
            for (int i = lineData.Count - 1; i >= 0; i--)
            {

                DataRowView row = lineData[i];
                DessNode node = System.Nodes[(int)row["ID"]] as DessNode;

                // ONLY EXPORT DATA THAT IS PART OF THE ANALYSIS AND SELECTION (IF USING SELECT AND SELECTFLAG = TRUE)

                if (node != null && (!showSelected || (node.MapPoint.Selected)))
                {
                    set.Add( new TableData( row, node) );
                }
                else
                {
                    // Removing the row from the table keeps the CSV text in step with the item
                    // list.
                    table.Rows.Remove(row.Row);
                }

            }

            return set;

        }


        public int GetFaultNode()
        {

            // Returns the node ID stored under Analysis Node, the same value used in the page
            // heading.
            int prop = TabUtil.FieldValue<int>(this.Data.Tables["Property"], "Name", "Analysis Node", "Value", 0);
            return prop;

        }

        // PROVIDE FNSL DATA TABLE DATA
        protected override BindingDataSet GetData()
        {

            // Copied because FormatData removes rows; the Node table in Data is left whole.
            DataTable allNodeData = this.Data.Tables["Node"].Copy();
            return new TableDataSet(this.FormatData( allNodeData ), allNodeData, this.GetFaultNode());
        }
        #endregion // Methods

        #region Classes
        /// <summary>
        /// Export set that keeps the trimmed node table for CSV output and records the fault node
        /// ID in ExtraData under FaultNode.
        /// </summary>
        public class TableDataSet : BindingDataSet
        {
            #region Members
            private DataTable table;
            #endregion // Members

            #region Constructors
            public TableDataSet(IList<BindingDataItem> set1, DataTable t, int faultNode)
                : base(set1, null)
            {
                this.ReportTitle = "Single Fault Analysis Voltages Report";
                this.table = t;
                this.ExtraData.Add("FaultNode", faultNode.ToString());
            }
            #endregion // Constructors

            #region Methods
            protected override string ToCSV()
            {
                return DataToText.TableToText(table, TextFormat.CSV, this.Phases);
            }
            #endregion // Methods

        }

        /// <summary>
        /// Binding item for one node, holding its max and min per-unit voltages already formatted
        /// as text.
        /// </summary>
        public class TableData : BindingNodeDataItem
        {
            #region Editable Properties
            public Fault MaxFault { get; set; }
            public Fault MinFault { get; set; }
            #endregion // Editable Properties

            #region Constructors
            public TableData(DataRowView row, RENVAREN.User.DessNode node)
            {

                this.Name = node.Name;
                this.ID = node.ID;

                // The type prefix selects the MaxVoltagePU or MinVoltagePU columns.
                MaxFault = new Fault( row, node, "Max" );
                MinFault = new Fault( row, node, "Min" );

            }
            #endregion // Constructors

            #region Methods
            public string ToRow()
            {
                // One CSV line of seven fields: ID, then three max and three min voltage strings.
                return string.Format("{0},{1},{2}\n",
                                                                this.ID,
                                                                this.MaxFault,
                                                                this.MinFault );
            }
            #endregion // Methods

            #region Classes
            // FAULT CLASSES
            public class Fault
            {
                #region Editable Properties
                /// <summary>
                /// Each phase holds preformatted text, or an empty string when the phase is not
                /// attached.
                /// </summary>
                public string A
                {
                    get; set;
                }
                public string B
                {
                    get; set;
                }
                public string C
                {
                    get; set;
                }
                #endregion Editable Properties

                #region Constructors
                public Fault(DataRowView row, RENVAREN.User.DessNode node, string type)
                {

                    // Uses the same p2 format as the page table, trailing space included, so
                    // exported text matches the page cells.
                    string style = "{0:p2} ";
                    Phasing phasing = node.AttachedPhasing();

                    A = (phasing[0] ? string.Format(style, row[type + "VoltagePU_A"]) : "");
                    B = (phasing[1] ? string.Format(style, row[type + "VoltagePU_B"]) : "");
                    C = (phasing[2] ? string.Format(style, row[type + "VoltagePU_C"]) : "");

                }
                #endregion Constructors

                #region Methods
                public override string ToString()
                {
                    // Joins the three phase strings as they are, with no comma stripping.
                    return string.Format("{0},{1},{2}",
                                                         A,
                                                         B,
                                                         C);
                }
                #endregion // Methods


            }
            #endregion // Classes
        }



        #endregion // Classes
    }
}
