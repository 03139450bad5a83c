/*
 * Models a three-phase load-flow node that holds a voltage and a set of injections, and a line
 * that holds a current and self and mutual impedances. The node properties scan the injections to
 * classify the node or to sum their power phase by phase. Line losses use a formula chosen by line
 * type, and transformer and regulator losses come from the associated element at index 3. Each
 * Clone calls the base clone, then copies the load-flow fields when the result is of the derived
 * type.
 */
using System;
using System.Runtime.InteropServices;

namespace RENVAREN.Analysis
{
    [Guid("15F2C1B5-06A0-441c-B339-60FA92175C93")]
    [ComVisible(true)]
    public class LoadFlowNode : Node
    {
        [ComVisible(false)] public ComplexSet Voltage;
        /// <summary>
        /// Starts empty in the constructor and is filled elsewhere in the assembly.
        /// </summary>
        internal InjectionCollection Injections;

        protected internal LoadFlowNode()
        {
            Voltage = ComplexSet.Zero;
            Injections = new InjectionCollection();
        }

        /// <summary>
        /// Check if node has only 'Load' injections, which are phase-to-phase loads i.e. get consumption from other nodes and increase the node voltage
        /// </summary>
        public bool PhasePhaseLoads
        {
            get
            {
                bool loads = false;
                // Starts true and can only be cleared. An empty collection gives false because no
                // load was seen, and one phase-to-phase load plus a capacitor also gives false.
                bool PhasePhase = true;
                foreach (Injection i in Injections)
                {
                    if ((i as CapacitorInjection != null) ||
                         (i as MotorGenInjection != null))
                        PhasePhase = false;  // node contains at least a capacitor or generator, so it is not a demand node, it is a generation node (contains local or remote voltage support)

                    if (i as LoadInjection != null)
                    {
                        loads = true; // there is at least one StudyLoad
                        if (!(i as LoadInjection).IsPhaseToPhase)
                            PhasePhase = false;

                    }
                }

                return (loads && PhasePhase);
            }
        }

        /// <summary>
        /// return the total Loads connected to this node
        /// </summary>
        [ComVisible(false)]
        public ComplexSet Loads
        {
            get
            {
                ComplexSet ss;
                ComplexSet s = ComplexSet.Zero;
                // Adds each phase of Load, Capacitor, TransLoad and MotorGen injections as given,
                // with no sign change; other injection types are skipped, so a node without these
                // gives zero.
                foreach (Injection i in this.Injections)
                    switch (i.InjectionType)
                    {
                        case InjectionType.Load:
                        case InjectionType.Capacitor:
                        case InjectionType.TransLoad:
                        case InjectionType.MotorGen:
                            ss = i.Power;
                            s[0] += ss[0];
                            s[1] += ss[1];
                            s[2] += ss[2];
                            break;
                    }

                return s;
            }
        }
        
        public override DessObject Clone(PowerSystem destSystem)
        {
            Node newNode = (Node)base.Clone(destSystem);
            if (newNode == null)
                return null;

            // Only Voltage is copied here; Injections is not assigned by this override.
            if (newNode is LoadFlowNode)
            {
                ((LoadFlowNode)newNode).Voltage = Voltage;
            }

            return newNode;
        }
        public override string  ToString()
        {
	         return string.Format("{0}Voltage={1} Injections={2}", base.ToString(), Voltage.ToString(6, true), Injections.Count);     
 
        }
    }

    /// <summary>
    /// Brand new line class with the minimum number of fields under DESS - in c#
    /// </summary>
    [Guid("15F2C1B5-06A0-441c-B339-60FA92175C94")]
    [ComVisible(true)]
    public class LoadFlowLine : Line
    {
        [ComVisible(false)]public ComplexSet Current;
        [ComVisible(false)]public Complex SelfImp;
        [ComVisible(false)]public Complex MutualImp;

        protected internal LoadFlowLine()
        {
            Current = ComplexSet.Zero;
            SelfImp = Complex.Zero;
            MutualImp = Complex.Zero;
        }

        /// <summary>
        ///  line Positive impedance
        /// </summary>
        [ComVisible(false)]
        public Complex PositiveImp
        {
            get
            {
                // Example: self 0.5+1.2j and mutual 0.1+0.4j give 0.4+0.8j.
                return SelfImp - MutualImp;
            }
        }

        [ComVisible(false)]
        public Complex Losses(int phaseIndex)
        {
            // Current and the node voltages are indexed by phase 0 to 2.
            if (phaseIndex < 0 ||phaseIndex > 2)
                throw new System.ArgumentOutOfRangeException("phaseIndex", phaseIndex, "Phase index must be between 0 and 2");
          
            Complex L;
            if (Type == LineType.PowerTrans || Type ==  LineType.Regulator)
                {
                    // Requires the element at index 3 to be a LoadFlowPowerTrans, otherwise the
                    // 'as' result is null and the call fails.
                    ComplexSet SerLosses = (AssocElmt(3) as LoadFlowPowerTrans).SeriesLosses(this);
                    // A regulator reports half of the series losses.
                    if (Type == LineType.Regulator)
                       return SerLosses[phaseIndex]/2;
                    else 
                    return SerLosses[phaseIndex];
                }
            else if (Type == LineType.Normal)
            {
                // Current times its conjugate gives |I|² times SelfImp, divided by 1000; for
                // example, a current of 10 gives 0.1·SelfImp.
                Complex Bloss =  Current[phaseIndex] * Complex.Conj(Current[phaseIndex])*SelfImp/1000;
                return Bloss;
            }

            else
                {
                    // The drop across the line times the conjugate current, divided by 1000, with
                    // both parts made non-negative. Both end nodes must be LoadFlowNode.
                    L = Complex.Conj(Current[phaseIndex]) * ((Node1 as LoadFlowNode).Voltage[phaseIndex] - (Node2 as LoadFlowNode).Voltage[phaseIndex])/1000;
                    return new Complex(Math.Abs(L.Re),Math.Abs(L.Im));
                }
            
        }

        public override DessObject Clone(PowerSystem destSystem)
        {
          Line newLine =  (Line)base.Clone(destSystem);
            // A null or non-derived base result is returned as it is, with nothing copied.
            if (newLine is LoadFlowLine)
            { 
                LoadFlowLine newflowLine = (LoadFlowLine)newLine;
                newflowLine.Current = Current;
                newflowLine.SelfImp = SelfImp;
                newflowLine.MutualImp = MutualImp;

            }
            return newLine;
        }

        public override string ToString()
        {
	        return string.Format("{0}SelfImp={1} MutualImp={2} Current={3}", base.ToString(), SelfImp.ToString(6, false), MutualImp.ToString(6, false), Current.ToString(6, true));
            
        }
    }
}
