using System;
using System.Runtime.InteropServices;
using RENVAREN.Util;

namespace RENVAREN.Analysis
{
    /// <summary>
    /// A detailed fault analysis that obtains a solution by injecting currents
    /// based upon a GroundFaultInjection.
    /// </summary>
    [ComVisible( false )]
    public class DetailedFaultAnalysis : LoadFlowAnalysis
    {
        // ANALYSIS INFO

        /// <summary>
        /// Gets the name of the analysis.
        /// </summary>
        /// <value></value>
        public static string Name
        {
            // This is a fixed display name shared by every instance.
            get { return "Detailed Fault"; }
        }


        // PROTECTED METHODS

        /// <summary>
        /// Method where the analysis is performed.
        /// </summary>
        /// <param name="progress"></param>
        /// <returns></returns>
        protected override Results RunAnalysis( ProgressTracker progress )
        {
            // Prepare the data in preparation for the analysis.
            PrepareData();

            // Run the load flow units to produce a base case from which the ground fault
            // analysis solution can gently diverge.

            // Run the analysis until convergence is met or the max iterations has been reached.
            while ( Iterate() ) { RunIteration(); }

            // Add the fault injections at the faulted nodes and fix the
            // transformer and regulator taps.
            SetFaultConditions();

            // Run the units again including the fault currents.
            Iterations = 0; // Go again.
            // The iteration count was reset just above, so the fault pass gets the full iteration
            // budget of its own.
            while ( Iterate() )
            {
                // After three iterations the injection step is halved to damp oscillation in the
                // fault currents. FaultRelaxation is static and is not restored afterwards, so it
                // carries over to later runs.
                GroundFaultInjection.FaultRelaxation = ( Iterations > 3 ) ? 0.5 : 1.0;
                RunIteration();
            }

            // Determine whether there have been any convergence problems, and process
            // the final results so they can be viewed.
            CheckForErrors();
            // Results are produced only while the worst error severity is below 4; otherwise the
            // caller gets null.
            return ( (int) Errors.MaxSeverity < 4 ) ? new LoadFlowResults(this) : null;
        }

        /// <summary>
        /// The injections are added first, then every transformer and regulator is set to
        /// non-automatic.
        /// </summary>
        private void SetFaultConditions()
        {
            // First follow through with the injections.
            SetFaultInjections();

            // Then, change the Transformers to non automatic
            foreach ( PowerTransformer xfmr in System.Elements.Values( ElementType.PowerTransformer ) )
            {
                xfmr.IsAutomatic = false;
            }

            foreach ( LoadFlowRegulator regulator in System.Elements.Values( ElementType.Regulator ) )
            {
                regulator.IsAutomatic = false;
            }
        }


        /// <summary>
        /// The "Fault Node", "Fault Type" and "Fault Phasing" properties are '|'-separated lists
        /// matched by position. For example, "12|15", "1|1" and "7|1" describe two faults. A
        /// non-numeric entry makes Convert throw FormatException.
        /// </summary>
        private void SetFaultInjections()
        {
            int[] nodeId;
            PhaseType[] phase;
            int[] type;

            // Read the fault nodes, types and phasings.
            string[] faultnodes = Properties["Fault Node"].Split( new char[] { '|' } );
            nodeId = new int[faultnodes.Length];
            for ( int i = 0; i < faultnodes.Length; i++ )
                nodeId[i] = Convert.ToInt32( faultnodes[i] );

            string[] faulttypes = Properties["Fault Type"].Split( new char[] { '|' } );
            type = new int[faulttypes.Length];
            // Type values are parsed and counted in the length check but are not used afterwards.
            for ( int i = 0; i < faulttypes.Length; i++ )
                type[i] = Convert.ToInt32( faulttypes[i] );

            string[] faultphases = Properties["Fault Phasing"].Split( new char[] { '|' } );
            phase = new PhaseType[faultphases.Length];
            for ( int i = 0; i < faultphases.Length; i++ )
                phase[i] = (PhaseType) Convert.ToInt32( faultphases[i] );

            // Check the sizes of the arrays are the same
            if ( nodeId.Length != phase.Length || nodeId.Length != type.Length ) 
                throw new ArgumentException("Number of items in fault node, type and phasing must be equal");

            // Iterate through the faulted nodes
            for ( int fm = 0; fm < nodeId.Length; fm++ )
            {
                Phasing phFault = new Phasing(phase[fm]);
                // Each listed node gets its own injection, so a node that appears twice receives
                // two injections.
                LoadFlowNode node = (LoadFlowNode) System.Nodes[nodeId[fm]];

                if ( node == null )
                    throw new NullReferenceException("Fault node is null");

                // Determine the impedance by tracing through the system
                // from the node at which the fault is taking place.  Add up
                // all the series positive sequence impedances encountered
                // along the way.
                ComplexSet impedance = ComplexSet.Zero;

                // Each faulted phase is traced separately, so the impedance differs per phase.
                // Phases that are not faulted stay at zero.
                for ( int iPhase = 0; iPhase < 3; iPhase++ )
                {
                    if ( phFault[iPhase] )
                    {
                        var trace = new RenvarenObjectCollection();
                        System.DirectedTrace
                            ( node, null, false, true, Phasing.FromIndex(iPhase), null, trace );
                        // Only LoadFlowLine elements in the trace are summed, using their
                        // positive-sequence impedance.
                        foreach ( LoadFlowLine line in trace ) impedance[iPhase] += line.PositiveImp;
                    }
                }

                // Now add the injections.
                node.Injections.Add( new GroundFaultInjection(node, phFault, impedance) );
            }
        }
    }
}
