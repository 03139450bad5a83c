using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using RENVAREN.Util;
using RENVAREN.Detailed;

namespace RENVAREN.Analysis
{
    /// <summary>
    /// Load flow analysis that additionally takes into account the loading impacts of 
    /// starting one or more motors on the feeder.
    /// </summary>
    [ComVisible(true), Guid("15F2C1B5-06A0-441c-B339-60FA92175C82")]
    public class MotorStartingAnalysis : LoadFlowAnalysis
    {
        private int[] mMotorIDs;

        /// <summary>
        /// Construct an instance of the MotorStartingAnalysis class.
        /// </summary>
        public MotorStartingAnalysis()
        {
            // The array starts empty rather than null; the setter rejects null, so the enumeration
            // in RunAnalysis never sees null.
            mMotorIDs = new int[0];
        }


        /// <summary>
        /// Gets or sets the motors and generators that will be started in this analysis by their 
        /// nodal ID.
        /// </summary>
        [ComVisible(false)]
        public int[] StartingMotorIDs
        {
            get { return mMotorIDs; }
            set
            {
                if (value == null)
                {
                    throw new NullReferenceException("StartMotorIDs cannot be null");
                }
                mMotorIDs = value;
            }
        }

        /// <summary>
        /// Add a motor or generator that will be starting in this analysis by its ID.
        /// </summary>
        /// <param name="elmtID">Motor Generator's ID.</param>
        public void AddStartMotorID(int elmtID)
        {
            // The array is rebuilt and set through the property, so the null check still applies.
            List<int> temp = new List<int>(mMotorIDs);
            temp.Add(elmtID);
            StartingMotorIDs = temp.ToArray();
        }

        #region Analysis Implementation

        /// <summary>
        /// Find the voltage drops associated with the starting motor.
        /// </summary>
        /// <param name="progress">UI Progress Tracker.</param>
        /// <returns>Results from the analysis</returns>
        protected override Results RunAnalysis(ProgressTracker progress)
        {
            // The algortihm is to remove the motor generator and replace it with a regular
            // load in its place (while maintaining phasing). This load is set to the initial
            // inrush such that the load flow when the motor is in the takeoff-condition can 
            // be determined. Once this load flow is completed, the loads are removed from
            // the system, load flow is run, and voltage drops are noted for both.
            MotorGenerator motor;
            Load newLoad;
            ArrayList loads = new ArrayList();
            Complex power;
            Phasing phasing;
            progress.SetProgress("Setting motors", 0);

            foreach (int id in mMotorIDs)
            {
                motor = this.System.Elements[ElementType.MotorGenerator, id] as MotorGenerator;
                if (motor == null)
                {
                    // An unknown ID is logged as a severe error and skipped, so the rest of the
                    // motors are still processed.
                    Errors.Add(new Error(2201,
                                         "StartingMotorIDs item is not a valid motor or generator ID",
                                         ErrorType.Severe,
                                         new object[] { id }));
                    continue;
                }

                // Determine starting power we will set the load to
                if (motor.IsSynchronous && motor.IsMotor)
                    power = new Complex(motor.PowerP, -motor.PowerQ);
                else if (motor.IsSynchronous)
                    power = new Complex(-motor.PowerP, -motor.PowerQ);
                else if (motor.IsMotor)
                    power = Complex.FromModulusArgument(motor.RatedSize * motor.StartingCurrentFactor,
                                                        Math.Acos(motor.StartingPowerFactor));
                else
                {
                    power = Complex.FromModulusArgument(motor.RatedSize * motor.StartingCurrentFactor,
                                                      Math.Acos(motor.StartingPowerFactor));
                    // An induction generator keeps the inrush reactive part but exports its rated
                    // real power.
                    power.Re = -motor.PowerP;
                }
                // The starting power is split evenly across the machine's phases.
                power /= motor.PhElement.NumPhases();

                //Replace motor with load
                System.Elements.Remove(ElementType.MotorGenerator, motor.ID);
                newLoad = System.NewElement(ElementType.Load) as Load;
                newLoad.ParentNode = motor.ParentNode;
                phasing = motor.PhElement;
                newLoad.PhElement = phasing;
                newLoad.Loading = new ComplexSet(phasing[0] ? power : Complex.Zero,
                                                 phasing[1] ? power : Complex.Zero,
                                                 phasing[2] ? power : Complex.Zero);
                // Each connected phase gets a PvQv of (2, 2); unconnected phases get zero.
                newLoad.PvQv = new ComplexSet(phasing[0] ? new Complex(2, 2) : Complex.Zero,
                                              phasing[1] ? new Complex(2, 2) : Complex.Zero,
                                              phasing[2] ? new Complex(2, 2) : Complex.Zero);
                System.Elements.Add(newLoad);
                loads.Add(newLoad);
            }

            // Run load flow with motors starting and without
            LoadFlowResults results1 = base.RunAnalysis(progress.SetSubTask("Starting conditions", 3, 45)) as LoadFlowResults;

            // Remove all the loads
            foreach (Load load in loads)
            {
                System.Elements.Remove(ElementType.Load, load.ID);
            }

            LoadFlowResults results2 = base.RunAnalysis(progress.SetSubTask("No motor conditions", 45, 94)) as LoadFlowResults;

            progress.SetProgress("Creating results", 95);
            // The no-motor results are passed first, matching the MotorStartingResults constructor
            // order.
            MotorStartingResults results = new MotorStartingResults(this, results2, results1);
            progress.Done();
            return results;
        }
        #endregion AnalysisImplementation
    }
}
