/*
 * Builds a DataSet of load-flow results from a solved LoadFlowAnalysis and its LoadFlowSystem, and
 * writes it out either as a fixed binary record stream or through the base class. The constructor
 * creates the empty tables, fills Property, Node, Line, Transformer and Regulator rows straight
 * from the analysis and system objects, and builds the Region and System totals last by reading
 * those filled tables back. RegionResults depends on that order: it stamps each Node and Line row
 * with the ID of the source whose trace reaches it, then sums node, line and transformer columns
 * per source. Cells are read and written by column position throughout, so the column order set in
 * CreateTables is shared by every fill method and by WriteToFile. IncrementalLoss works apart from
 * the tables, directly from line currents and node voltages.
 */
using System;
using System.IO;
using System.Data;
using System.Runtime.InteropServices;
using System.Collections;


namespace RENVAREN
{
    namespace Analysis
    {
        /// <summary>
        /// Keeps the analysis and its system for the fill methods. The DataSet sits in the
        /// inherited mData field, which the public constructor replaces with a new one.
        /// </summary>
        [ComVisible(true)]
        [Guid("15F2C1B5-06A0-441c-B339-60FA92175C81")]	//Guid for interface
        public class LoadFlowResults : Results
        {
            #region Private Data Members
            private LoadFlowAnalysis mAnalysis;
            private LoadFlowSystem mSystem;
            #endregion

            #region Public Methods
            /// <summary>
            /// All tables are filled here, so the results reflect the analysis state at
            /// construction time. The cast of analysis.System throws InvalidCastException if the
            /// system is not a LoadFlowSystem.
            /// </summary>
            public LoadFlowResults(LoadFlowAnalysis analysis)
            {
                mAnalysis = analysis;
                mSystem = (LoadFlowSystem)analysis.System;

                mData = new DataSet("LoadFlow_Results");

                PopulateResults();
                // AcceptChanges marks every row added during population as Unchanged, so a later
                // GetChanges on mData reports only edits made after construction.
                mData.AcceptChanges();
            }
            #endregion

            #region Protected Methods
            /// <summary>
            /// This constructor does not set mAnalysis or mSystem and creates no DataSet. A
            /// subclass that uses it must supply them before calling PopulateResults.
            /// </summary>
            protected LoadFlowResults()
            {
            }

            /// <summary>
            /// CreateTables must run first. RegionResults must run last because it reads the Node,
            /// Line and Transformer rows and writes the Region column into Node and Line rows.
            /// </summary>
            protected void PopulateResults()
            {
                CreateTables();
                PropertyResults();
                NodeResults();
                LineResults();
                TransformerResults();
                RegulatorResults();
                RegionResults();
            }
            #endregion

            #region Results Table Creation Methods
            public void CreateTables()
            {
                DataTable table;

                Type floatType = typeof(float);
                Type intType = typeof(int);
                Type stringType = typeof(string);
                Type boolType = typeof(bool);

                // Setup the Property results table
                table = mData.Tables.Add("Property");
                AddColumn(table, "Name", stringType, "Property Name");
                AddColumn(table, "Value", stringType, "Property Value");
                // Name is the primary key, so adding a row whose Name is already present throws
                // ConstraintException.
                table.PrimaryKey = new DataColumn[] { table.Columns[0] };

                // Setup the Region results table
                table = mData.Tables.Add("Region");
                // Region layout: 0 ID (the source), 1–2 load, 3–4 supplied totals, 5–6 line
                // losses, 7–9 power transformer losses, 10–12 distribution transformer losses,
                // 13–14 generation, 15–16 capacitors, 17 the source's node. RegionResults and
                // WriteToFile index these positions by number.
                AddColumn(table, "ID", intType, "Source element ID");
                AddColumn(table, "RealLoad", floatType, "Real Load (kW)");
                AddColumn(table, "ReactLoad", floatType, "Reactive Load (kVAr)");
                AddColumn(table, "RealTotal", floatType, "Total Real Power Supplied (kW)");
                AddColumn(table, "ReactTotal", floatType, "Total Reactive Power Supplied (kVAr)");
                AddColumn(table, "RealLoss", floatType, "Real Line Losses (kW)");
                AddColumn(table, "ReactLoss", floatType, "Reactive Line Losses (kVAr)");
                AddColumn(table, "PowerTransRealSeriesLoss", floatType, "Power Transformer Real Series Losses (kW)");
                AddColumn(table, "PowerTransReactSeriesLoss", floatType, "Power Transformer Reactive Series Losses (kVAr)");
                AddColumn(table, "PowerTransShuntLoss", floatType, "Power Transformer Shunt Losses (kW)");
                AddColumn(table, "DistTransRealSeriesLoss", floatType, "Distribution Transformer Real Series Losses (kW)");
                AddColumn(table, "DistTransReactSeriesLoss", floatType, "Distribution Transformer Reactive Series Losses (kVAr)");
                AddColumn(table, "DistTransShuntLoss", floatType, "Distribution Transformer Shunt Losses (kW)");
                AddColumn(table, "GeneratorRealPower", floatType, "Generator Real Power (kW)");
                AddColumn(table, "GeneratorReactPower", floatType, "Generator Reactive Power (kVAr)");
                AddColumn(table, "CapacitorRealPower", floatType, "Capacitor Real Power (kW)");
                AddColumn(table, "CapacitorReactPower", floatType, "Capacitor Reactive Power (kVAr)");
                AddColumn(table, "NodeID", intType, "Source Node ID");
                // Keying on ID lets RegionResults find a region row with Rows.Find(sourceID).
                table.PrimaryKey = new DataColumn[] { table.Columns[0] };

                // Setup the System results table
                table = table.Clone();
                // Clone copies only the schema, including the primary key, so System has exactly
                // the Region columns. RegionResults later adds its single summed row.
                table.TableName = "System";
                mData.Tables.Add(table);

                // Setup the Node results table
                table = mData.Tables.Add("Node");
                // Node layout: 0 ID, 1 Region (set only by RegionResults), 2–4 real load A–C, 5–7
                // reactive load A–C, 8 nominal voltage, 9–11 phase voltages, 12–14 line-to-line
                // voltages, 15–17 secondary voltages, 18–20 transformer losses, 21 phase-to-phase
                // flag, 22 loading.
                AddColumn(table, "ID", intType, "Node ID");
                AddColumn(table, "Region", intType, "Region Source ID");
                AddColumn(table, "PA", floatType, "Real Load A (kW)");
                AddColumn(table, "PB", floatType, "Real Load B (kW)");
                AddColumn(table, "PC", floatType, "Real Load C (kW)");
                AddColumn(table, "QA", floatType, "Reactive Load A (kVAr)");
                AddColumn(table, "QB", floatType, "Reactive Load B (kVAr)");
                AddColumn(table, "QC", floatType, "Reactive Load C (kVAr)");
                AddColumn(table, "NomVolt", intType, "Nominal Voltage (V)");
                AddColumn(table, "VoltA", floatType, "Voltage A (V)");
                AddColumn(table, "VoltB", floatType, "Voltage B (V)");
                AddColumn(table, "VoltC", floatType, "Voltage C (V)");
                AddColumn(table, "VoltAB", floatType, "Voltage AB (V)");
                AddColumn(table, "VoltBC", floatType, "Voltage BC (V)");
                AddColumn(table, "VoltAC", floatType, "Voltage CA (V)");
                AddColumn(table, "SecVoltA", floatType, "Secondary Voltage A (V)");
                AddColumn(table, "SecVoltB", floatType, "Secondary Voltage B (V)");
                AddColumn(table, "SecVoltC", floatType, "Secondary Voltage C (V)");
                AddColumn(table, "TransRealSeriesLoss", floatType, "Transformer Real Series Losses (kW)");
                AddColumn(table, "TransReactSeriesLoss", floatType, "Transformer Reactive Series Losses (kVAr)");
                AddColumn(table, "TransShuntLoss", floatType, "Transformer Shunt Losses (kW)");
                AddColumn(table, "PhasePhase", boolType, "Phase To Phase Load");
                AddColumn(table, "DistTransLoading", floatType, "Distribution Transformer Loading (%)");
                AddColumn(table, "MinVolt", floatType, "Min Volt (p.u)");
                AddColumn(table, "Unbalance", floatType, "Unbalance %");
                AddColumn(table, "Name", stringType, "Name");
                table.PrimaryKey = new DataColumn[] { table.Columns[0] };

                // Setup the Line results table
                table = mData.Tables.Add("Line");
                // Line layout: 1 Region (set by RegionResults), 5–7 real flow, 8–10 reactive flow,
                // 11–13 currents, 14 neutral current, 15–17 real losses, 18–20 reactive losses,
                // 21–23 loading. Columns 24–26 are not filled here.
                AddColumn(table, "ID", intType, "Line ID");
                AddColumn(table, "Region", intType, "Region Source ID");
                AddColumn(table, "Node1", intType, "Start Node ID");
                AddColumn(table, "Node2", intType, "End Node ID");
                AddColumn(table, "Phasing", intType, "Phasing Code");
                AddColumn(table, "FlowPA", floatType, "Real Flow A (kW)");
                AddColumn(table, "FlowPB", floatType, "Real Flow B (kW)");
                AddColumn(table, "FlowPC", floatType, "Real Flow C (kW)");
                AddColumn(table, "FlowQA", floatType, "Reactive Flow A (kVAr)");
                AddColumn(table, "FlowQB", floatType, "Reactive Flow B (kVAr)");
                AddColumn(table, "FlowQC", floatType, "Reactive Flow C (kVAr)");
                AddColumn(table, "CurrA", floatType, "Current A (Amps)");
                AddColumn(table, "CurrB", floatType, "Current B (Amps)");
                AddColumn(table, "CurrC", floatType, "Current C (Amps)");
                AddColumn(table, "NeutCurr", floatType, "Neutral Current (Amps)");
                AddColumn(table, "LossPA", floatType, "Real Losses A (kW)");
                AddColumn(table, "LossPB", floatType, "Real Losses B (kW)");
                AddColumn(table, "LossPC", floatType, "Real Losses C (kW)");
                AddColumn(table, "LossQA", floatType, "Reactive Losses A (kVAr)");
                AddColumn(table, "LossQB", floatType, "Reactive Losses B (kVAr)");
                AddColumn(table, "LossQC", floatType, "Reactive Losses C (kVAr)");
                AddColumn(table, "LoadingA", floatType, "Conductor Loading A (%)");
                AddColumn(table, "LoadingB", floatType, "Conductor Loading B (%)");
                AddColumn(table, "LoadingC", floatType, "Conductor Loading C (%)");
                AddColumn(table, "Unbalance", floatType, "Unbalance (%)");
                AddColumn(table, "LossDiff", floatType, "Loss Differance");
                AddColumn(table, "Name", stringType, "Name");
                table.PrimaryKey = new DataColumn[] { table.Columns[0] };

                // Setup the Transformer results table
                table = mData.Tables.Add("Transformer");
                // The key PrimNode holds the no-load-loss node ID, which RegionResults and
                // WriteToFile use to join transformers to Node rows. Layout: 3–5 P, 6–8 Q, 9–11
                // current, 12–14 loading, 15–16 taps, 17–22 series losses, 23 shunt loss.
                AddColumn(table, "PrimNode", intType, "Primary Node");
                AddColumn(table, "SecNode", intType, "Secondary Node");
                AddColumn(table, "TertNode", intType, "Tertiary Node");
                AddColumn(table, "PA", floatType, "Real Power A (kW)");
                AddColumn(table, "PB", floatType, "Real Power B (kW)");
                AddColumn(table, "PC", floatType, "Real Power C (kW)");
                AddColumn(table, "QA", floatType, "Reactive Power A (kVAr)");
                AddColumn(table, "QB", floatType, "Reactive Power B (kVAr)");
                AddColumn(table, "QC", floatType, "Reactive Power C (kVAr)");
                AddColumn(table, "CurrA", floatType, "Current A (Amps)");
                AddColumn(table, "CurrB", floatType, "Current B (Amps)");
                AddColumn(table, "CurrC", floatType, "Current C (Amps)");
                AddColumn(table, "LoadingA", floatType, "Loading A (%)");
                AddColumn(table, "LoadingB", floatType, "Loading B (%)");
                AddColumn(table, "LoadingC", floatType, "Loading C (%)");
                AddColumn(table, "TapPos", floatType, "Tap Position (p.u.)");
                AddColumn(table, "TertTapPos", floatType, "Tertiary Tap Position (p.u.)");
                AddColumn(table, "LossPA", floatType, "Series Real Losses A (kW)");
                AddColumn(table, "LossPB", floatType, "Series Real Losses B (kW)");
                AddColumn(table, "LossPC", floatType, "Series Real Losses C (kW)");
                AddColumn(table, "LossQA", floatType, "Series Reactive Losses A (kVAr)");
                AddColumn(table, "LossQB", floatType, "Series Reactive Losses B (kVAr)");
                AddColumn(table, "LossQC", floatType, "Series Reactive Losses C (kVAr)");
                AddColumn(table, "ShuntLoss", floatType, "Shunt Losses (kW)");
                AddColumn(table, "MaxLoading", floatType, "Max Loading");
                table.PrimaryKey = new DataColumn[] { table.Columns[0] };

                // Setup the Regulator results table
                table = mData.Tables.Add("Regulator");
                // Keyed by node, so a second regulator with the same parent node makes Rows.Add
                // throw ConstraintException.
                AddColumn(table, "Node", intType, "Node ID");
                AddColumn(table, "TapPos", floatType, "Tap Position (p.u.)");
                table.PrimaryKey = new DataColumn[] { table.Columns[0] };

                // This runs only after every table has its columns. Cells the fill methods never
                // assign keep the default set here, and later steps cast such cells directly, for
                // example the Region sums before their first addition and the Node region test
                // against 0.
                SetColumnDefaults();
            }
            #endregion

            #region Private Methods
            /// <summary>
            /// Copies each Properties entry as a key/value row, then appends fixed rows formatted
            /// with ToString. The hour, week, season and temperature rows are added only when both
            /// Week and Season are non-null, and the mismatch rows only when a mismatch node
            /// exists.
            /// </summary>
            private void PropertyResults()
            {
                DataTable table = mData.Tables["Property"];

                foreach (DictionaryEntry pair in mAnalysis.Properties)
                    table.Rows.Add(new object[] { pair.Key, pair.Value });

                table.Rows.Add(new object[] { "Minimum Iterations", mAnalysis.MinIterations.ToString() });
                table.Rows.Add(new object[] { "Maximum Iterations", mAnalysis.MaxIterations.ToString() });
                table.Rows.Add(new object[] { "Voltage Tolerance", mAnalysis.VoltageTolerance.ToString() });
                table.Rows.Add(new object[] { "Iterations", mAnalysis.Iterations.ToString() });
                table.Rows.Add(new object[] { "Scaling", mAnalysis.Scaling.ToString() });
                if ((mAnalysis.Week != null) && (mAnalysis.Season != null)) {
                    table.Rows.Add(new object[] { "Hour", mAnalysis.Hour.ToString() });
                    table.Rows.Add(new object[] { "Week", mAnalysis.Week.ToString() });
                    table.Rows.Add(new object[] { "Season", mAnalysis.Season.ToString() });
                    table.Rows.Add(new object[] { "Temperature", mAnalysis.Temperature.ToString() });
                }
                if (mAnalysis.MismatchNode != null) {
                    table.Rows.Add(new object[] { "Mismatch Node", mAnalysis.MismatchNode.ID.ToString() });
                    table.Rows.Add(new object[] { "Mismatch", mAnalysis.MismatchPower.ToString() });
                }
            }

            /// <summary>
            /// Adds one row per node. Phases that are not connected leave their cells at the column
            /// default. Column 1 is left for RegionResults.
            /// </summary>
            private void NodeResults()
            {
                DataTable table = mData.Tables["Node"];

                foreach (LoadFlowNode node in mSystem.Nodes.Values) {
                    DataRow row = table.NewRow();

                    // General Properties
                    row[0] = node.ID;
                    row[8] = node.NomVoltage;
                    row[21] = node.PhasePhaseLoads;

                    // Load Information
                    ComplexSet load = node.Loads;

                    // Secondary voltage: assume one transformer per node
                    TransLoadInjection transformer = null;
                    // Only the first TransLoad injection is used; any later ones on the same node
                    // are ignored.
                    foreach (Injection injct in node.Injections) {
                        if (injct.InjectionType == InjectionType.TransLoad) {
                            transformer = injct as TransLoadInjection;
                            break;
                        }
                    }

                    // shuntLosses accumulates I·conj(I)·Z_tapped·Z_base for each transformer
                    // phase, that is |I|² times the scaled impedance. For example, 10 A with a
                    // tapped impedance of 0.02+0.04j and a base impedance of 5 gives
                    // 100·(0.1+0.2j) = 10+20j.
                    Complex shuntLosses = Complex.Zero;
                    // Phase i maps to column base + i. For example, phase B (i = 1) writes PB to
                    // 3, QB to 6, VoltB to 10 and SecVoltB to 16.
                    for (int i = 0; i < 3; i++) {
                        if (node.PhConnected[i]) {
                            // Voltage: p.u. for 1,3-ph, leave in LL for 2-ph loads
                            if (node.LayerRef.Type != LayerType.Two)
                                row[9 + i] = (float)Complex.Abs(node.Voltage[i]);
                            // Total Load
                            row[2 + i] = (float)load[i].Re;
                            row[5 + i] = (float)load[i].Im;
                            // Secondary Voltages
                            if ((transformer != null) && transformer.mTrans.PhElement[i]) {
                                // A secondary voltage is written only for phases the transformer
                                // element itself has, even when the node has more.
                                row[15 + i] = (float)Complex.Abs(transformer.mSecVolt[i]);
                                shuntLosses += transformer.mPrimaryCurrent[i] * Complex.Conj(transformer.mPrimaryCurrent[i]) * transformer.mTrans.TappedImpedance * transformer.mTrans.TransRef.BaseImpedance;
                            }
                        }
                    }

                    // Distrubution Transformer Loading
                    if (transformer != null)
                        row[22] = Complex.Abs(load.SumPhases()) / transformer.mTrans.TotalKVA * 100;

                    // Distribution Transformer Losses
                    row[18] = (float)shuntLosses.Re / 1000.0;
                    // Together with the line above, this splits the accumulated |I|²·Z sum by 1000
                    // into columns 18 and 19. Without a TransLoad injection both remain zero.
                    row[19] = (float)shuntLosses.Im / 1000.0;
                    // Column 22 above is |sum of phase loads| / TotalKVA × 100. For example, a
                    // 40+30j total on a 100 kVA transformer gives 50. Column 20 is the real part
                    // of the transformer's ShuntLossPower summed over phases.
                    if (transformer != null)
                        row[20] = transformer.ShuntLossPower.SumPhases().Re;

                    // Line to line voltage values
                    if ((node.PhConnected & Phasing.AB) == Phasing.AB)
                        row[12] = (float)Complex.Abs(node.Voltage[1] - node.Voltage[0]);
                    // Each line-to-line value requires both of its phases to be connected. VoltBC
                    // is |Vc − Vb| and VoltAC is |Va − Vc|.
                    if ((node.PhConnected & Phasing.BC) == Phasing.BC)
                        row[13] = (float)Complex.Abs(node.Voltage[2] - node.Voltage[1]);
                    if ((node.PhConnected & Phasing.CA) == Phasing.CA)
                        row[14] = (float)Complex.Abs(node.Voltage[0] - node.Voltage[2]);

                    // Add the assembled node row to the table
                    table.Rows.Add(row);
                }
            }

            /// <summary>
            /// Only lines of type Normal get a row. The Find calls on other line IDs in
            /// RegionResults therefore return null.
            /// </summary>
            private void LineResults()
            {
                DataTable table = mData.Tables["Line"];

                foreach (LoadFlowLine line in mSystem.Lines.Values) {
                    if (line.Type != LineType.Normal) continue;	//Only include ordinary lines

                    DataRow row = table.NewRow();

                    // General
                    row[0] = line.ID;
                    row[2] = line.Node1.ID;
                    row[3] = line.Node2.ID;
                    row[4] = (int)line.PhLine;

                    // Complex Powers, PhasingCurrents, & Losses
                    for (int i = 0; i < 3; ++i) {
                        // Skipped phases keep their default cells. The neutral-current line below
                        // still adds all three Current entries.
                        if (!line.PhConnected[i]) continue;

                        // Flow is taken at the down node's voltage for this phase and divided by
                        // 1000 to give kW and kVAr.
                        LoadFlowNode dNode = (LoadFlowNode)line.DownNode(i);
                        Complex phasingPowers = Complex.Conj(line.Current[i]) * dNode.Voltage[i] / 1000.0;
                        row[5 + i] = (float)phasingPowers.Re;
                        row[8 + i] = (float)phasingPowers.Im;
                        // The stored current takes the sign of the phase's real flow. For example,
                        // 120 A with −50 kW is stored as −120.
                        row[11 + i] = (float)Complex.Abs(line.Current[i]) * (phasingPowers.Re >= 0 ? 1 : -1);
                        // Loading is |I| / rating × 100. For example, 150 A on a 300 A conductor
                        // gives 50. Lines without a ConductorRef keep the default.
                        if (line.ConductorRef != null)
                            row[21 + i] = (float)Complex.Abs(line.Current[i]) / line.ConductorRef.Rating * 100;

                        // Phasing Losses
                        phasingPowers = line.Losses(i);
                        // Per-phase losses come from the line's own Losses(i); the real part goes
                        // to 15–17 and the imaginary part to 18–20.
                        row[15 + i] = (float)phasingPowers.Re;
                        row[18 + i] = (float)phasingPowers.Im;
                    }

                    // Neutral Current
                    row[14] = (float)Complex.Abs(line.Current[0] + line.Current[1] + line.Current[2]);

                    // Add the assembled line row to the table
                    table.Rows.Add(row);
                }
            }

            /// <summary>
            /// Adds one row per power transformer. Its flow, current and loading are measured on a
            /// single downside branch, chosen differently for double-secondary units.
            /// </summary>
            private void TransformerResults()
            {
                DataTable table = mData.Tables["Transformer"];
                LoadFlowLine downside = null;

                foreach (LoadFlowPowerTrans transformer in mSystem.Elements.Values((int)ElementType.PowerTransformer)) {
                    DataRow row = table.NewRow();

                    // Get the downside branch
                    if (transformer.DoubleSecondary) {
                        // Find the double secondary line
                        foreach (LoadFlowLine line in transformer.ParentNode.Lines) {
                            // For a double-secondary transformer, the first parent-node line of
                            // type PowerTransPrimary is used. Otherwise the branch to the
                            // secondary node is used.
                            if (line.Type == LineType.PowerTransPrimary) {
                                downside = line;
                                break;
                            }
                        }
                    }
                    else
                        downside = (LoadFlowLine)transformer.GetBranch(transformer.SecondaryNode);

                    // General Results
                    row[0] = transformer.NoLoadLossNode().ID;
                    // Column 0, the key, is the no-load-loss node rather than the parent node. A
                    // missing tertiary node is stored as 0.
                    row[1] = transformer.SecondaryNode.ID;
                    row[2] = (transformer.TertiaryNode == null ? 0 : transformer.TertiaryNode.ID);

                    //Get the no load loss injections
                    foreach (Injection injct in transformer.NoLoadLossNode().Injections) {
                        // The real part of the first TransLoss injection on the no-load-loss node,
                        // summed over phases, becomes the shunt loss in column 23.
                        if (injct.InjectionType == InjectionType.TransLoss) {
                            row[23] = (float)injct.Power.SumPhases().Re;  //no load losses
                            break;
                        }
                    }

                    row[15] = (float)transformer.TapPosition;
                    // The tertiary tap is recorded only for double-secondary transformers that are
                    // not HV-tapped; otherwise it is 0.
                    row[16] = (transformer.DoubleSecondary && !transformer.IsHVTap ? (float)transformer.TapPositionTertiary : (float)0.0);

                    // Complex phasing powers, currents, and losses
                    ComplexSet losses = transformer.SeriesLosses(null);
                    for (int i = 0; i < 3; i++) {
                        // A phase is filled only when the transformer has it and the downside
                        // branch carries it.
                        if (transformer.PhElement[i] && downside.PhConnected[i]) {
                            Complex phasingPower = Complex.Conj(downside.Current[i])
                                * ((LoadFlowNode)downside.UpNode(i)).Voltage[i] / 1000;

                            row[3 + i] = (float)phasingPower.Re;
                            row[6 + i] = (float)phasingPower.Im;
                            row[9 + i] = (float)Complex.Abs(downside.Current[i]);
                            // Per-phase loading is |S| / (max(Size, CooledSize) / phases) × 100.
                            // For example, Size 300, CooledSize 400 and 3 phases give 133.3 per
                            // phase, so |S| = 100 gives 75.
                            row[12 + i] = ((float)Complex.Abs(phasingPower)
                                / (Math.Max(transformer.Size, transformer.CooledSize) / transformer.PhElement.NumPhases())) * 100;
                            row[17 + i] = (float)losses[i].Re;
                            row[20 + i] = (float)losses[i].Im;
                        }
                    }

                    // Add assembled transformer row to table
                    table.Rows.Add(row);
                }
            }

            /// <summary>
            /// One row per regulator, keyed by its parent node.
            /// </summary>
            private void RegulatorResults()
            {
                DataTable table = mData.Tables["Regulator"];

                foreach (Regulator regulator in mSystem.Elements.Values((int)ElementType.Regulator)) {
                    DataRow row = table.NewRow();

                    row[0] = regulator.ParentNode.ID;	//The node(no loss node) of the transformer of the regulator
                    row[1] = regulator.TapPosition;

                    table.Rows.Add(row);
                }
            }

            /// <summary>
            /// Assigns regions by tracing from each source, then totals node, line, transformer,
            /// source, generator and capacitor values per region. Finally it sums all regions into
            /// the single System row.
            /// </summary>
            private void RegionResults()
            {
                DataTable regionTable = mData.Tables["System"];
                DataTable sourceTable = mData.Tables["Region"];
                DataTable nodeTable = mData.Tables["Node"];
                DataTable branchTable = mData.Tables["Line"];
                DataTable transformerTable = mData.Tables["Transformer"];

                DataRow newRow, oldRow;

                int i;

                //Initialize the Region Table
                foreach (Source source in mSystem.Elements.Values((int)ElementType.Source)) {
                    DessObjectCollection nodes = new DessObjectCollection();
                    DessObjectCollection lines = new DessObjectCollection();
                    // Every node and line reached from a source gets that source's ID. If two
                    // sources reach the same item, the later source in the loop overwrites the
                    // earlier one.
                    mSystem.DirectedTrace(source.ParentNode, null, true, true, Phasing.All, nodes, lines);
                    foreach (Node node in nodes) {
                        newRow = nodeTable.Rows.Find(node.ID);
                        newRow[1] = source.ID;
                    }

                    foreach (Line line in lines) {
                        // The null check is needed because lines other than Normal have no row in
                        // the Line table.
                        newRow = branchTable.Rows.Find(line.ID);
                        if (newRow != null)
                            newRow[1] = source.ID;
                    }

                    // The region row starts with only its ID and node set; all sum columns begin
                    // at their defaults.
                    newRow = sourceTable.NewRow();
                    newRow[0] = source.ID;
                    newRow[17] = source.ParentNode.ID;
                    sourceTable.Rows.Add(newRow);
                }

                //Calculate Real and Reactive Loads
                foreach (DataRow row in nodeTable.Rows) {
                    // A region of 0 means no source trace reached the node, so its load is not
                    // counted.
                    if ((int)row[1] == 0) continue;

                    newRow = sourceTable.Rows.Find(row[1]);
                    // The three phases are summed into the region. For example, PA 10, PB 12 and
                    // PC 8 add 30 kW to RealLoad.
                    newRow[1] = (float)newRow[1] + (float)row[2] + (float)row[3] + (float)row[4];
                    newRow[2] = (float)newRow[2] + (float)row[5] + (float)row[6] + (float)row[7];
                    newRow[10] = (float)newRow[10] + (float)row[18];
                    newRow[11] = (float)newRow[11] + (float)row[19];
                    newRow[12] = (float)newRow[12] + (float)row[20];
                }

                foreach (DataRow row in branchTable.Rows) {
                    // Lines never reached keep region 0. Find then returns null and they are
                    // skipped, unless some source has ID 0.
                    newRow = sourceTable.Rows.Find(row[1]);
                    if (newRow != null) {
                        newRow[5] = (float)newRow[5] + (float)row[15] + (float)row[16] + (float)row[17];
                        newRow[6] = (float)newRow[6] + (float)row[18] + (float)row[19] + (float)row[20];
                    }
                }

                foreach (DataRow row in transformerTable.Rows) {
                    // A transformer's region is the region of its no-load-loss node, found through
                    // the Node row.
                    oldRow = nodeTable.Rows.Find(row[0]);
                    newRow = sourceTable.Rows.Find(oldRow[1]);
                    if (newRow != null) {
                        newRow[7] = (float)newRow[7] + (float)row[17] + (float)row[18] + (float)row[19];
                        newRow[8] = (float)newRow[8] + (float)row[20] + (float)row[21] + (float)row[22];
                        newRow[9] = (float)newRow[9] + (float)row[23];
                    }
                }

                foreach (Source source in mSystem.Elements.Values((int)ElementType.Source)) {
                    newRow = sourceTable.Rows.Find(source.ID);
                    // Supplied totals come from the analysis's SourcePower at the source node,
                    // summed over phases. They overwrite rather than add.
                    Complex powerFlow = mAnalysis.SourcePower(source.ParentNode as LoadFlowNode).SumPhases();
                    newRow[3] = powerFlow.Re;
                    newRow[4] = powerFlow.Im;
                }

                // Generator output is moved out of the load. For example, a region load of 500 kW
                // with 100 kW generated ends at RealLoad 400 and GeneratorRealPower 100.
                foreach (MotorGenerator machine in mSystem.Elements.Values((int)ElementType.MotorGenerator)) {
                    if (machine.IsMotor || machine.ParentNode.PhConnected == Phasing.None) continue;

                    Complex powerGen = Complex.Zero;
                    // All MotorGen injections at the machine's node are summed, whichever machine
                    // they belong to.
                    foreach (Injection injct in (machine.ParentNode as LoadFlowNode).Injections)
                        if (injct.InjectionType == InjectionType.MotorGen)
                            powerGen += injct.Power.SumPhases();

                    newRow = nodeTable.Rows.Find(machine.ParentNode.ID);
                    newRow = sourceTable.Rows.Find(newRow[1]);
                    newRow[1] = (float)newRow[1] - powerGen.Re;
                    newRow[2] = (float)newRow[2] - powerGen.Im;
                    newRow[13] = (float)newRow[13] + powerGen.Re;
                    newRow[14] = (float)newRow[14] + powerGen.Im;
                }

                // Capacitors are handled the same way as generators: their injected power is taken
                // off the region load and added to columns 15 and 16.
                foreach (Capacitor cap in mSystem.Elements.Values((int)ElementType.Capacitor)) {
                    if (cap.ParentNode.PhConnected == Phasing.None) continue;

                    Complex capPower = Complex.Zero;
                    foreach (Injection injct in (cap.ParentNode as LoadFlowNode).Injections)
                        if (injct.InjectionType == InjectionType.Capacitor)
                            capPower += injct.Power.SumPhases();

                    newRow = nodeTable.Rows.Find(cap.ParentNode.ID);
                    newRow = sourceTable.Rows.Find(newRow[1]);
                    newRow[1] = (float)newRow[1] - capPower.Re;
                    newRow[2] = (float)newRow[2] - capPower.Im;
                    newRow[15] = (float)newRow[15] + capPower.Re;
                    newRow[16] = (float)newRow[16] + capPower.Im;
                }

                // The System row adds up Region columns 1–16 only; columns 0 and 17 stay at their
                // defaults. For example, regions with RealLoad 100 and 250 give 350.
                newRow = regionTable.NewRow();
                foreach (DataRow row in sourceTable.Rows) {
                    for (i = 1; i < 17; i++)
                        newRow[i] = (float)newRow[i] + (float)row[i];
                }

                regionTable.Rows.Add(newRow);
            }
            #endregion

            // Overriden Methods
            #region Overriden Methods
            public override void WriteToFile(ResultFormat format, string path)
            {
                // Dess5 produces a binary file: fixed-width header strings, then one record per
                // row of Region, Node, Line, Transformer and Regulator, in that order. Each record
                // opens with its rowType. BinaryWriter writes every int and float as four
                // little-endian bytes. Any other format goes to the base implementation.
                if (format == ResultFormat.Dess5) {
                    // FileMode.Create overwrites any existing file at path.
                    FileStream dessOutputFile = new FileStream(path, FileMode.Create);
                    BinaryWriter outFile = new BinaryWriter(dessOutputFile);

                    // Some misc output as strings
                    outFile.Write(OutputStr("Load Flow Analysis", 256));
                    outFile.Write(30);
                    outFile.Write(OutputStr("1", 512));
                    outFile.Write(OutputStr("2", 512));
                    outFile.Write(OutputStr("", 512));
                    outFile.Write(OutputStr(mAnalysis.Properties["Hour"], 512));
                    outFile.Write(OutputStr(mAnalysis.Properties["Day"], 512));
                    outFile.Write(OutputStr(mAnalysis.Properties["Month"], 512));
                    outFile.Write(OutputStr(mAnalysis.Properties["Temperature"], 512));
                    outFile.Write(OutputStr("", 5120));
                    outFile.Write(OutputStr("All Regions", 512));
                    outFile.Write(OutputStr("", 1024));
                    outFile.Write(OutputStr(mAnalysis.Properties["Scaling"], 512));
                    // ChangeExtension with null strips the extension, so "feeder.sys" becomes
                    // "feeder".
                    outFile.Write(OutputStr(Path.ChangeExtension(mAnalysis.Properties["System Path"], null), 512));
                    outFile.Write(OutputStr(Path.ChangeExtension(path, null), 512));
                    outFile.Write(OutputStr("", 3584));

                    // Convert results from the current data set into the dess 5 format
                    DataTable table;
                    DataRow row;
                    int rowType = 0x00010032;	// magic number for region table header

                    table = mData.Tables["Region"];
                    // Only Region rows are written here; the summed System row is not part of the
                    // file.
                    foreach (DataRow newRow in table.Rows) {
                        outFile.Write((int)rowType);
                        outFile.Write((int)0x00000002);
                        outFile.Write((int)newRow[0]);
                        outFile.Write(mAnalysis.Iterations);
                        // Casting float to int truncates toward zero, so 12.9 kW is written as 12.
                        outFile.Write((int)((float)newRow[3]));
                        outFile.Write((int)((float)newRow[4]));
                        // Total losses combine line losses with power transformer series losses.
                        outFile.Write((int)((float)newRow[5] + (float)newRow[7]));
                        outFile.Write((int)((float)newRow[6] + (float)newRow[8]));
                        // These are the distribution transformer real series loss (column 10) and
                        // shunt loss (column 12).
                        outFile.Write((int)((float)newRow[10]));
                        outFile.Write((int)(float)newRow[12]);
                        // Writes the mismatch node ID, or zero when there is no mismatch node.
                        outFile.Write(mAnalysis.MismatchNode == null ? 0 : mAnalysis.MismatchNode.ID);
                        // The same mismatch power is written into two consecutive fields.
                        outFile.Write((float)mAnalysis.MismatchPower);
                        outFile.Write((float)mAnalysis.MismatchPower);
                    }

                    //Write out the node structure
                    rowType = 0x00020072;	//magic number for the node data structure

                    table = mData.Tables["Node"];
                    DataTable transTable = mData.Tables["Transformer"];

                    float denom;
                    bool phasePhase;
                    foreach (DataRow newRow in table.Rows) {
                        phasePhase = (bool)newRow[21];
                        // The per-unit base is the nominal voltage, divided by √3 unless the load
                        // is phase-to-phase. For example, 12470 V gives about 7199.6.
                        denom = (int)newRow[8];
                        if (!phasePhase)
                            denom /= 1.7320508f;

                        outFile.Write((int)rowType);
                        outFile.Write((int)newRow[0]);
                        outFile.Write((int)newRow[1]);
                        outFile.Write((float)newRow[2]);
                        outFile.Write((float)newRow[5]);
                        outFile.Write((int)0);
                        outFile.Write((int)0);
                        // Phase A's per-unit value is the line-to-line voltage over nominal for
                        // phase-to-phase loads, otherwise the phase voltage over nominal/√3. For
                        // example, 7270 V / 7199.6 ≈ 1.01. The next two fields are those voltages
                        // in kV.
                        outFile.Write((phasePhase ? (float)newRow[12] / denom : (float)newRow[9] / denom));
                        outFile.Write((float)newRow[9] / 1000.0f);
                        outFile.Write((float)newRow[12] / 1000.0f);
                        outFile.Write((float)newRow[15]);
                        // The phase B group repeats phase A's field order using columns 3, 6, 10,
                        // 13 and 16. The phase C group below uses 4, 7, 11, 14 and 17.
                        outFile.Write((float)newRow[3]);
                        outFile.Write((float)newRow[6]);
                        outFile.Write((int)0);
                        outFile.Write((int)0);
                        outFile.Write((phasePhase ? (float)newRow[13] / denom : (float)newRow[10] / denom));
                        outFile.Write((float)newRow[10] / 1000.0f);
                        outFile.Write((float)newRow[13] / 1000.0f);
                        outFile.Write((float)newRow[16]);
                        outFile.Write((float)newRow[4]);
                        outFile.Write((float)newRow[7]);
                        outFile.Write((int)0);
                        outFile.Write((int)0);
                        outFile.Write((phasePhase ? (float)newRow[14] / denom : (float)newRow[11] / denom));
                        outFile.Write((float)newRow[11] / 1000.0f);
                        outFile.Write((float)newRow[14] / 1000.0f);
                        outFile.Write((float)newRow[17]);
                        // Minimum voltage is the lowest phase voltage × √3 / nominal. For example,
                        // 7100 V at 12470 V nominal gives about 0.986.
                        outFile.Write((float)(Math.Min(Math.Min((float)newRow[9], (float)newRow[10]), (float)newRow[11])
                            / (int)newRow[8] * 1.732050807568877));	//assuming 3 phase primary...
                        // A transformer is matched when its PrimNode equals this node's ID. Its
                        // column 14 (LoadingC) × 100 is written, or 0 if there is no match.
                        row = transTable.Rows.Find(newRow[0]);
                        if (row == null)
                            outFile.Write((float)0.0);
                        else
                            outFile.Write(((float)row[14] * 100.0f));
                    }

                    //Write out the branch structure
                    rowType = 0x00030066;

                    table = mData.Tables["Line"];
                    // After the IDs, region and phasing, each phase writes truncated P, Q and
                    // current followed by float real loss, reactive loss and loading, in A, B, C
                    // order.
                    foreach (DataRow newRow in table.Rows) {
                        outFile.Write(rowType);
                        outFile.Write((int)newRow[0]);
                        outFile.Write((int)newRow[2]);
                        outFile.Write((int)newRow[3]);
                        outFile.Write((int)newRow[1]);
                        outFile.Write((int)newRow[4]);
                        outFile.Write((int)(float)newRow[5]);
                        outFile.Write((int)(float)newRow[8]);
                        outFile.Write((int)(float)newRow[11]);
                        outFile.Write((float)newRow[15]);
                        outFile.Write((float)newRow[18]);
                        outFile.Write((float)newRow[21]);
                        outFile.Write((int)(float)newRow[6]);
                        outFile.Write((int)(float)newRow[9]);
                        outFile.Write((int)(float)newRow[12]);
                        outFile.Write((float)newRow[16]);
                        outFile.Write((float)newRow[19]);
                        outFile.Write((float)newRow[22]);
                        outFile.Write((int)(float)newRow[7]);
                        outFile.Write((int)(float)newRow[10]);
                        outFile.Write((int)(float)newRow[13]);
                        outFile.Write((float)newRow[17]);
                        outFile.Write((float)newRow[20]);
                        outFile.Write((float)newRow[23]);
                        outFile.Write((int)(float)newRow[14]);
                        // The record ends with the truncated neutral current and the highest of
                        // the three phase loadings.
                        outFile.Write(Math.Max(Math.Max((float)newRow[21], (float)newRow[22]), (float)newRow[23]));
                    }

                    //Write out the transformer structure
                    rowType = 0x0004003A;

                    // The field order is primary node, loadings A–C, currents A–C, P A–C, Q A–C,
                    // then tap position × 100.
                    foreach (DataRow newRow in transTable.Rows) {
                        outFile.Write((int)rowType);
                        outFile.Write((int)newRow[0]);
                        outFile.Write((float)newRow[12]);
                        outFile.Write((float)newRow[13]);
                        outFile.Write((float)newRow[14]);
                        outFile.Write((float)newRow[9]);
                        outFile.Write((float)newRow[10]);
                        outFile.Write((float)newRow[11]);
                        outFile.Write((float)newRow[3]);
                        outFile.Write((float)newRow[4]);
                        outFile.Write((float)newRow[5]);
                        outFile.Write((float)newRow[6]);
                        outFile.Write((float)newRow[7]);
                        outFile.Write((float)newRow[8]);
                        outFile.Write((float)newRow[15] * 100.0f);
                    }

                    //Write out the regulator structure
                    rowType = 0x00050016;	//magic number for the regulator results

                    table = mData.Tables["Regulator"];
                    foreach (DataRow newRow in table.Rows) {
                        // The single tap position is written three times, each × 100, after the
                        // node ID and a zero.
                        outFile.Write(rowType);
                        outFile.Write((int)newRow[0]);
                        outFile.Write((int)0);
                        outFile.Write((float)newRow[1] * 100.0f);
                        outFile.Write((float)newRow[1] * 100.0f);
                        outFile.Write((float)newRow[1] * 100.0f);
                    }

                    // Closing the writer flushes its buffered output before the stream is closed.
                    outFile.Close();
                    dessOutputFile.Close();
                }
                else {
                    // As a .Net serialized dataset
                    base.WriteToFile(format, path);
                }
            }
            #endregion

            #region Loss sensitivity analysis

            /// <summary>
            /// Incremental loss at node nodeID for unit real and reactive load
            /// </summary>
            [ComVisible(false)]	//Not visible through interface, only in class
            public Complex IncrementalLoss(int nodeID) {
                // For each connected phase, this sums 2·P·Z_self/|V|² over every non-switch line
                // found by tracing from the node on that phase alone. The total is then averaged
                // over the connected phases.
                Complex retVal = Complex.Zero;
                Node loadNode = mAnalysis.System.Nodes[nodeID];
                for (int i = 0; i < 3; i++) {
                    if (!loadNode.PhConnected[i]) continue;
                    DessObjectCollection lines = new DessObjectCollection();
                    // The trace uses only phase i, so each phase collects its own set of lines.
                    mAnalysis.System.DirectedTrace(loadNode, null, false, true, Phasing.FromIndex(i), null, lines);
                    foreach (LoadFlowLine line in lines) {
                        if (line.Type == LineType.Switch) continue;
                        LoadFlowNode node = (line.Type == LineType.Switch ? (LoadFlowNode)line.UpNode(i) : (LoadFlowNode)line.DownNode(i));
                        Complex power = Complex.Conj(line.Current[i]) * node.Voltage[i];
                        // Power here is not divided by 1000, unlike in LineResults. For example, P
                        // = 500 with SelfImp 0.1+0.3j and |V|² = 10000 adds 0.01+0.03j.
                        Complex phLoss = 2.0 * power.Re * line.SelfImp / (node.Voltage[i] * Complex.Conj(node.Voltage[i]));

                        retVal += phLoss;
                    }
                }

                // For example, a three-phase node whose sum is 0.06+0.18j returns 0.02+0.06j.
                return retVal / loadNode.PhConnected.NumPhases();
            }


            /// <summary>
            /// Returns only the real part as a double, since IncrementalLoss is hidden from COM by
            /// its attribute.
            /// </summary>
            public double IncrementalRealLoss(int nodeID) {
                return IncrementalLoss(nodeID).Re;
            }
            #endregion
        }
    }
}
