/*
 * Builds the annual load flow energy report: an HTML page with a per-node load energy table,
 * followed by a per-line losses table, each giving phases A, B and C in kWh. Nodes whose three
 * load energies sum to exactly zero are left out of both the page and the load export. Every line
 * that resolves to a DessLine is listed. For export, GetData yields the load items and GetData2
 * the loss items. Each is wrapped in a TableDataSet whose title and CSV header depend on a flag
 * saying which kind it holds.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Windows.Forms;

using RENVAREN.User;
using RENVAREN.Util;
using RENVAREN.Display;

namespace RENVAREN.Analysis.User {
    // REPORT DESCRIPTION: THIS CLASS GENERATES A REPORT OF THE ANNUAL LOAD FLOW NODE AND LINE ENERGY
    public class ReportYearlyLoadFlowEnergy : BaseReport {
        
        #region Constructors
        public ReportYearlyLoadFlowEnergy( UserSystem system, DataSet data )
            : base( system, data ) {
        }
        #endregion // Constructors

        #region Methods
        /// <summary>
        /// Writes the header, the properties sub-report and a jump link, then the load table and
        /// the losses table, in that order.
        /// </summary>
        protected override void CreateReport( Html doc ) {
            
            // header
            doc.Text( "h1", "Annual Load Flow Node and Line Energy" );
            doc.Text( "p", DateTime.Now.ToLongDateString() + "  " + DateTime.Now.ToLongTimeString() );
            doc.Line();

            // analysis properties
            BaseReport subReport = new SubReportProperties( this.System, this.Data );
            subReport.Manager = this.Manager;

            doc.Text( "h2", "Analysis Properties" );
            doc.Raw( subReport.ReportBody() );
            doc.Line();

            // GET THE DATA FOR THE ANNUAL LOAD FLOW ENERGY REPORT
            doc.Raw("<a href='#1'>Skip to Line Losses</a>");

            DataTable allNodeData = this.Data.Tables["Node"];
            // Every current node row, in ascending ID order.
            DataView nodeData = new DataView( allNodeData, "", "ID", DataViewRowState.CurrentRows );

            RENVAREN.Node refNode;
            int ID;
            string rowStyle;
            string format = "##,##0.##";
            // Energy cells show at most two decimals with digit grouping: 12345.678 renders as
            // "12,345.68 kWh" and 3 as "3 kWh".
            string style = "{0:" + format + "} kWh";
            // Shared by both tables, so the first stripe of the losses table depends on how many
            // load rows were written.
            bool alt = true;

            doc.Text("h2", "Load Energy");
            doc.BeginTable();

            // LOAD INFO
            foreach ( DataRowView row in nodeData ) {

                // The values are unboxed as float, so these columns must hold single-precision
                // values or the cast throws.
                float lgA = ( float )row["LoadEnergyA"];
                float lgB = ( float )row["LoadEnergyB"];
                float lgC = ( float )row["LoadEnergyC"];

                // NOT PART OF THE LOAD FLOW
                if ( lgA + lgB + lgC == 0.0f )
                    continue;

                ID = ( int )row["ID"];
                refNode = System.Nodes[ID] as RENVAREN.User.DessNode;

                // A row is written only for IDs that resolve to a DessNode.
                if ( refNode is null ) continue;

                // ROW STYLE
                rowStyle = alt ? "" : "gray";

                doc.TableRowCss( rowStyle, new string[] { ( refNode as RENVAREN.User.DessNode ).Label, 
                                                          "Load Energy: ", 
                                                          string.Format( style, row["LoadEnergyA"] ), 
                                                          string.Format( style, row["LoadEnergyB"] ),
                                                          string.Format( style, row["LoadEnergyC"] )
                                                        } );

                alt = !alt;

            }


            doc.EndTable();

            // Named anchor targeted by the Skip to Line Losses link written above the load table.
            doc.Raw("<a name='1'>");
            doc.Text("h2", "Line Losses:");
            doc.Raw("</a>");
            doc.Line();

            // LINE LOSSES
            DataTable allLineData = this.Data.Tables["Line"];

            DataView lineData = new DataView( allLineData, "", "ID", DataViewRowState.CurrentRows );

            doc.BeginTable();

            foreach ( DataRowView row in lineData ) {

                ID = ( int )row["ID"];
                RENVAREN.User.DessLine line = System.Lines[ID] as RENVAREN.User.DessLine;

                // Lines are filtered neither by type nor by value; only IDs that do not resolve to
                // a DessLine are skipped.
                if ( line is null ) continue;

                // ROW STYLE
                rowStyle = alt ? "" : "gray";

                doc.TableRowCss( rowStyle, new string[] { line.Label, 
                                                          "Line Losses: ", 
                                                          string.Format( style, row["LossesEnergyA"] ), 
                                                          string.Format( style, row["LossesEnergyB"] ),
                                                          string.Format( style, row["LossesEnergyC"] )
                                                        } );

                alt = !alt;
            }

            doc.EndTable();


        }

        // RETURN DATA AS AN EXPORTABLE OBJECT
        public override List<AnalysisProperty> GetAnalysisProperties()
        {
            // Delegates to the properties sub-report, matching the Analysis Properties section.
            BaseReport subReport = new SubReportProperties(this.System, this.Data);
            subReport.Manager = this.Manager;

            return subReport.GetAnalysisProperties();
        }

        // FORMAT DATA AS SET
        private IList<BindingDataItem> GetLoadData()
        {

            // Applies the same exact-zero-sum rule as the page table, so the exported load rows
            // match the listed nodes: loads of 0, 0, 0 are skipped, while 1.5, 0, 0 are kept.
            List<BindingDataItem> set = new List<BindingDataItem>();

            // FOR EXPORT
            DataView nodeData = new DataView( this.Data.Tables["Node"], "", "ID", DataViewRowState.CurrentRows );


            // LOAD DATA
            foreach ( DataRowView row in nodeData ) {
                
                // LOAD AND LINE DATA FROM REPORT
                // DO NOT EXPORT ROWS WITH ALL VALUES EQUAL TO ZERO - SHOULD INDICATE NODES NOT PART OF FLOW
                float lgA = ( float )row["LoadEnergyA"];
                float lgB = ( float )row["LoadEnergyB"];
                float lgC = ( float )row["LoadEnergyC"];

                if ( lgA + lgB + lgC == 0.0f )
                    continue;


                // MAP VALUES TO POWERSYSTEM OBJECTS
                RENVAREN.Node refNode = System.Nodes[( int )row["ID"]];

                // Only DessNode entries become items; the "Load" prefix makes TableData read the
                // LoadEnergy columns.
                if ( refNode is RENVAREN.User.DessNode )
                    set.Add( new TableData( row, refNode, "Load" ) );

            }

            return set;
        }

        private IList<BindingDataItem> GetLossData()
        {

            List<BindingDataItem> set = new List<BindingDataItem>();

            // FOR EXPORT
            DataView lineData = new DataView( this.Data.Tables["Line"], "", "ID", DataViewRowState.CurrentRows );

            // LINE LOSS DATA
            foreach ( DataRowView row in lineData ) {

                // Line losses are exported with no selection filter; lines that are not DessLines
                // are skipped, as in the HTML table.
                RENVAREN.Line refLine = System.Lines[( int )row["ID"]];

                // The "Losses" prefix makes TableData read LossesEnergyA to LossesEnergyC.
                if ( refLine is RENVAREN.User.DessLine )
                    set.Add( new TableData( row, refLine, "Losses" ) );

            }

            return set;

        }



        // PROVIDE FNSL DATA TABLE DATA
        protected override BindingDataSet GetData() {
            // GetData supplies the load set and GetData2 the losses set; the flag chooses the
            // matching title and CSV header.
            return new TableDataSet( this.GetLoadData(), true );
        }

        protected override BindingDataSet GetData2() {
            return new TableDataSet( this.GetLossData(), false );
        }
        #endregion // Methods

        #region Classes
        public class TableDataSet : BindingDataSet {
            #region Members
            private bool isLoadData; // skip the load data if this is FALSE
            #endregion // Members
            
            #region Constructors
            public TableDataSet( IList<BindingDataItem> set1, bool loadData )
                : base( set1, null ) {

                this.isLoadData = loadData;

                // SET APPROPRIATE HEADERS
                if ( this.isLoadData ) {
                    this.ReportTitle = "Annual Load Flow Load Energy Report";
                    // The header has three placeholders for the phase columns and ends with a
                    // newline, matching the four fields written by TableData.ToCsvRow.
                    this.CSVHeaders = "ID,Load Energy {0},Load Energy {1},Load Energy {2}\n";
                } else {
                    this.ReportTitle = "Annual Load Flow Line Losses Energy Report";
                    this.CSVHeaders = "ID,Energy Loss {0},Energy Loss {1},Energy Loss {2}\n";
                }

            }
            #endregion // Constructors


        }

        public class TableData : BindingNodeDataItem {
            #region Editable Properties
            public float EnergyA {
                get; set;
            }
            public float EnergyB {
                get; set;
            }
            public float EnergyC {
                get; set;
            }
            #endregion // Editable Properties

            #region Constructors
            /// <summary>
            /// Accepts either a node or a line: ObjectType decides which cast supplies Name, and
            /// type selects the column prefix.
            /// </summary>
            public TableData( DataRowView row, RENVAREN.DessObject obj, string type ) {

                // will be either node or line
                if ( obj.ObjectType == RENVAREN.DessObjectType.Line )
                    this.Name = ( obj as RENVAREN.User.DessLine ).Name;
                else
                    this.Name = ( obj as RENVAREN.User.DessNode ).Name;

                
                this.ID = obj.ID;
                // The column name is the prefix plus the suffix, so "Load" gives LoadEnergyA and
                // "Losses" gives LossesEnergyA.
                EnergyA = ( float )row[type + "EnergyA"];
                EnergyB = ( float )row[type + "EnergyB"];
                EnergyC = ( float )row[type + "EnergyC"];
            }
            #endregion // Constructors

            #region Methods
            public override string ToCsvRow() {
                // Invariant culture keeps a period as the decimal separator whatever the user's
                // locale, so a value never adds an extra comma to the row.
                return string.Format( CultureInfo.InvariantCulture, "{0},{1},{2},{3}\n",
                                                                this.ID,
                                                                EnergyA,
                                                                EnergyB,
                                                                EnergyC );
            }
            #endregion // Methods

        }


        #endregion // Classes

    }

}
