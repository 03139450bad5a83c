namespace RENVAREN.Analysis
{
    /// <summary>
    /// An injection for a ground fault.  It uses an impedance and node
    /// voltage to determine the shunt current.
    /// </summary>
    internal class GroundFaultInjection : Injection
    {
        /// <summary>
        /// A static value for fault relaxation.
        /// </summary>
        public static double FaultRelaxation = 1.0;
        /// <summary>
        /// These hold the faulted phases and the per-phase series impedance used as the divisor in
        /// Update.
        /// </summary>
        private Phasing mPhFault;
        private ComplexSet mImpedance;

        /// <summary>
        /// Initializes a new instance of the <see cref="T:GroundFaultInjection"/> class.
        /// </summary>
        /// <param name="node">The node.</param>
        /// <param name="phFault">The phase at which the fault is occurring.</param>
        /// <param name="impedance">The impedance.</param>
        public GroundFaultInjection( LoadFlowNode node, Phasing phFault, ComplexSet impedance )
            : base(node)
        {
            mPhFault = phFault;
            mImpedance = impedance;
        }

        /// <summary>
        /// The type of injection.
        /// </summary>
        public override InjectionType InjectionType
        {
            get { return InjectionType.Fault; }
        }

        /// <summary>
        /// Allow the injection to update itself.  
        /// </summary>
        /// <remarks>This is done by including the
        /// value of the relaxation factor, g.</remarks>
        public override void Update()
        {
            // This holds this step's V/Z increments, not the total injected current.
            var prev = ComplexSet.Zero;

            // Update the current at the node.
            // IPrevious + (g)*(v)/z where v is the vector of node voltage and z is the impedance
            for ( int i = 0; i < 3; i++ )
            {
                if ( mPhFault[i] )
                {
                    // A faulted phase whose traced impedance is zero divides by zero here.
                    prev[i] = mNode.Voltage[i]/mImpedance[i];
                    // The current accumulates across iterations: each call adds V/Z scaled by the
                    // relaxation factor. For example, with V/Z = 100 and relaxation 0.5, the
                    // current grows by 50.
                    Current[i] += prev[i]*FaultRelaxation;
                }
            }
        }
    }
}
