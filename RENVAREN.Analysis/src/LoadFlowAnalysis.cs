using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.InteropServices;

using RENVAREN;
using RENVAREN.Util;

namespace RENVAREN.Analysis
{
	/// <summary>
	/// Exposes DESS's Basic Load Flow functionality over COM
	/// </summary>
	[ComVisible(true)]
	[Guid("15F2C1B5-06A0-441c-B339-60FA92175C7D")]
	public class LoadFlowAnalysis : Analysis
	{
		private float mVoltTolerance;
		private float mVoltRelax;
		private int mNumIterations;
        private int mMinIterations;
        private int mMaxIterations;

        private bool mSelectedOnly;
		private bool mFullYear;
		private int mHour;
		private Detailed.Week mWeek;
		private Detailed.Season mSeason;
		private float mTemperature;
		private float mScaling;

		private double mMismatchVolt;
		private Node mMismatchNode;
		private bool mTapChanged;
		private bool mOverVoltage;

        protected DessObjectCollection AnalysisSources = null;
        

		/// <summary>
		/// Create a Load Flow Analysis class to run
		/// </summary>
		public LoadFlowAnalysis()
		{
            mMinIterations = 3;
            mMaxIterations = 50;
			mVoltTolerance = 0.0001F;

            // Defaults are set first because each setting falls back to the current value. Any
            // unreadable or out-of-range setting restores all three defaults.
            try
            {
                XmlIni ini = new XmlIni();

                this.MinIterations = Convert.ToInt32(ini.GetSetting("Analysis.LoadFlow.MinIterations", this.MinIterations.ToString()));
                this.MaxIterations = Convert.ToInt32(ini.GetSetting("Analysis.LoadFlow.MaxIterations", this.MaxIterations.ToString()));
                this.VoltageTolerance = (float)Convert.ToDouble(ini.GetSetting("Analysis.LoadFlow.VoltTolerance", this.VoltageTolerance.ToString()));
            }
            catch
            {
                mMinIterations = 3;
                mMaxIterations = 50;
                mVoltTolerance = 0.0001F;
            }
            
			mHour = 18;
			mWeek = null;
			mSeason = null;
			mTemperature = 20.0F;
			mScaling = 1.0F;
		}


		/// <summary>
		/// Replace the Power system with a new system
		/// </summary>
		public override PowerSystem System
        {
            get
            { 
                return mSystem; 
            }
            set
            {
                LoadFlowSystem sysL = new LoadFlowSystem();
                // The system is copied into a LoadFlowSystem, because the analysis casts nodes,
                // lines and elements to the load flow types.
                value.CopyTo(sysL);
                base.System = sysL;
                this.AnalysisSources = null;
            }
        }


		/// <summary>
		/// The minimum number of load flow iterations to perform (Range 1-50)
		/// </summary>
		public int MinIterations
        { 
            get 
            { 
                return mMinIterations; 
            }
            set 
            {
                // If statement makes sure the range is valid, otherwise throws and error
                if ((value < 1) || (value > 50))
					throw new ArgumentOutOfRangeException("MinIterations", value, "Minimum iterations must be between 0 and 50");

                mMinIterations = value;
            }
        }


		/// <summary>
		/// The maximum number of load flow iterations to perform (Range 1-1000)
		/// </summary>
		public int MaxIterations
        { 
            get
            { 
                return mMaxIterations;
            }
            set 
            {            
                // If statement makes sure the range is valid, otherwise throws and error
                if ((value < 1) || (value > 1000))
					throw new ArgumentOutOfRangeException("MaxIterations", value, "Maximum iterations must be between 0 and 1000");

                mMaxIterations = value;
            }
        }


		/// <summary>
		/// Voltage tolerance in Per Unit (Range 1E-9 - .1)
		/// </summary>
		public float VoltageTolerance
        {
			get 
			{ 
                return mVoltTolerance; 
            }
			set
            {                
                // If statement makes sure the range is valid, otherwise throws and error
				if (value < (float)1E-9  || value > .1F)
					throw new ArgumentOutOfRangeException("VoltageTolerance", value, "Voltage tolerance must be between 1e-9 and 0.1");
	
                mVoltTolerance = value;
            }
        }


		/// <summary>
		/// Is analysis limited to selected equipment
		/// </summary>
		public bool SelectedOnly
        {
			get 
			{ 
				return mSelectedOnly; }
			set 
			{
                mSelectedOnly = value;
            }
        }

		/// <summary>
		/// Do analysis over the whole year
		/// </summary>
		public bool FullYear
        {
			get 
			{ 
				return mFullYear; }
			set 
			{
				mFullYear = value;
			}
        }

		/// <summary>
		/// The Hour at which to do a single worst case analysis (Range 0-23)
		/// </summary>
		public int Hour
		{
			get
			{
				return mHour;
			}
			set
			{
				// If statement makes sure the range is valid, otherwise throws and error
				if (value < 0  || value > 23)
					throw new ArgumentOutOfRangeException("Hour", value, "Hour must be between 0 and 23");

				mHour = value;
			}
		}


		/// <summary>
		/// The week during which to do a single worst case analysis
		/// </summary>
		public Detailed.Week Week
        {
			get 
			{ 
				return mWeek;
			}
			set 
			{
                mWeek = value;
            }
        }


		/// <summary>
		/// The season in which to do a single worst case analysis
		/// </summary>
		public Detailed.Season Season
        {
			get 
			{ 
                return mSeason; 
            }
			set 
			{
				mSeason = value;
			}
        }


		/// <summary>
		/// Temperature in degrees Celcius at which to do a single worst case analysis (Range -100 - 100)
		/// </summary>
		public float Temperature
        {
			get 
			{ 
				return mTemperature; 
            }
			set
            {                
                // If statement makes sure the range is valid, otherwise throws and error
				if (value < -100.0  || value > 100.0)
					throw new ArgumentOutOfRangeException("Temperature", value, "Temperature must be between -100 and 100C");
	
				mTemperature = value;
            }
        }


		/// <summary>
		/// Scaling factor to apply at which to do a single worst case analysis (Range 0 - 10)
		/// </summary>
		public float Scaling
		{
			get
			{
				return mScaling;
			}
			set
			{
				// If statement makes sure the range is valid, otherwise throws and error
				if (value < 0  || value > 10)
					throw new ArgumentOutOfRangeException("Scaling", value, "Scaling must be between 0 and 10");

				mScaling = value;
			}
		}


		/// <summary>
		/// The number of iterations required to converge the analysis
		/// </summary>
		public int Iterations
        {
			get 
			{ 
                return mNumIterations; 
            }
            set 
            { 
                // Only zero is accepted, which resets the count; any other value is ignored.
                if (value == 0) mNumIterations = 0;
            }
        }


		/// <summary>
		/// The node with the greatest mistmatch in the final load flow
		/// </summary>
		public Node MismatchNode
        {
            get
            {
                return mMismatchNode;
            }
        }


		/// <summary>
		/// The power mismatch in the final load flow
		/// </summary>
		public double MismatchPower
        {
			get 
			{
                if (mMismatchVolt <= 0.0) return 0.0;

                double current = 0.0;
                
				// Uses the line whose down node is the mismatch node, that is, the branch feeding
				// it. If no such line exists, the current stays 0.
				foreach (LoadFlowLine line in mMismatchNode.Lines)
					if (line.DownNode() == mMismatchNode)
                    {
                        current = Complex.Abs(line.Current.InPhaseAverage(line.PhConnected & mMismatchNode.PhConnected));
						break;
                    }

                // Per-unit mismatch times nominal voltage times amps, divided by 1000. For 0.001
                // pu on 10000 V at 50 A this gives 0.5.
                return mMismatchVolt * mMismatchNode.NomVoltage * current / 1000.0;
            }
        }

        protected double MismatchVoltage
        { get { return mMismatchVolt; } }


        /// <summary>
        /// Runs the load flow analysis
        /// </summary>
        /// <param name="progress"></param>
        protected override Results RunAnalysis(ProgressTracker progress)
        {
            int actualIterations;
            int iterations;
            LoadFlowResults lfRes;
            
            // RunAnalysis prepares the data for analysis by the PrepareData method and runs it until it converges
            // First prepare the data for analysis  
            try
            {
                progress.SetProgress("Preparing load flow", 0);
                this.PrepareData();
    		}
	    	catch(Exception Ex)
    		{
                this.Errors.Add(new Error(2005, string.Format("Unexpected error '{0}' preparing load flow", Ex.Message), ErrorType.Unexpected));
                throw Ex;
    		}


            // Iteration counts for progress are taken relative to the count left by PrepareData.
            actualIterations = this.mNumIterations;

            // Second, perform the actual iterations
            try
            {
                while (this.Iterate())
                {
                    iterations = this.mNumIterations - actualIterations;
                    // For the first eight iterations progress climbs linearly from 4 to 92
                    // (iteration 4 gives 4 + 0.5*88 = 48). After that it is the fraction of
                    // MaxIterations, so iteration 10 of 50 gives 21.6.
                    progress.SetProgress("Iteration " + this.Iterations.ToString(), iterations > 7 ? 4F + ((float)iterations / this.mMaxIterations) * 88F : 4F + (iterations/8F)*88F);
                    this.RunIteration();
                }
            }
            catch(Exception Ex)
            {
                Errors.Add(new Error(2006, "Unexpected error during iterations", ErrorType.Unexpected, Iterations));
                throw Ex;
            }
                
            // Third, do some error checking when analysis done
            this.CheckForErrors();
            
            // No results if there are severe errors
            if ((int)Errors.MaxSeverity >= (int)ErrorType.Severe)
                return null;        // No results

            progress.SetProgress("Preparing results", 92);
            lfRes = new LoadFlowResults(this);

            return lfRes;
        }




        /// <summary>
        /// Prepares data for analysis, radializes, checks impedance and injections and prepares for the iterations
        /// </summary>
        protected void PrepareData()
        {
            // This method prepares the data for the analysis and converts it to open trees with the injections set ready for iterating load flow.

            // Trim out any data the shouldn't be analyzed (e.g., not selected)
            if (SelectedOnly) ((LoadFlowSystem)this.System).TrimToSelected();

            // For a full-year run no single-hour loading is applied, and Week and Season are not
            // required.
            if (!mFullYear)
            {
                if (mWeek == null) throw (new Exception("Load Flow Analysis requires valid 'Week' reference types to run!"));
                if (mSeason == null) throw (new Exception("Load Flow Analysis requires valid 'Season' reference types to run!"));
                
                ((Detailed.DetailedSystem)System).SetLoading(mHour, this.mWeek.ID, this.mSeason.ID, this.mTemperature, this.mScaling);
            }
            mVoltRelax = 1.0F;
            mNumIterations = 0;

            // Injections, currents and tap histories are cleared so a repeat run starts fresh
            // instead of stacking on the previous one.
            foreach (LoadFlowNode node in System.Nodes.Values)
                node.Injections.Clear();
            
            foreach (LoadFlowLine line in System.Lines.Values)
                line.Current = ComplexSet.Zero;

            foreach (LoadFlowPowerTrans trans in System.Elements.Values((byte)ElementType.PowerTransformer))
                trans.TapChanges.Clear();

            foreach (LoadFlowRegulator reg in System.Elements.Values((byte)ElementType.Regulator))
                reg.TapChanges.Clear();

            // Radialize runs before impedances and injections are set up.
            Radialize();
            SetBranchImpedances();
            SetInjections();

            // A preset AnalysisSources collection is kept. Otherwise every Source element in the
            // system is used.
            if (this.AnalysisSources == null)
            {
                this.AnalysisSources = new DessObjectCollection();
                foreach (Source source in System.Elements.Values((byte)ElementType.Source))
                    AnalysisSources.Add(source);
            }
                
            foreach (Source src in this.AnalysisSources)
            {
                LoadFlowNode node = (LoadFlowNode)src.ParentNode;
                // An initial voltage sweep from each source gives every node a starting voltage
                // before the first iteration.
                node.Voltage = src.SupplyVoltage;
                DownstreamVoltages(node, Phasing.All);
            }


            if (Log != null)
                Dump();
        }


        /// <summary>
        /// Sets the path that the current flows through and breaks any loops that are found
        /// </summary>
        protected virtual void Radialize()
        {
            // This sets the path that the current flows through and break any loops that are found
            // If     The system is no longer radial, open up loops
           System.SetRadialConnectivity();

            ExpandLineElements();

            OpenUpLoops();
            OpenSwitches();
        }
        

        /// <summary>
        /// Controls the iterations of the analysis, determines whether to end iterations based upon a set of rules
        /// </summary>
        protected bool Iterate()
        {
            // This method controls the iterations of the analysis. This methods determines whether to 
            //   end iterations based upon a set of rules

            if (mNumIterations >= mMaxIterations)
                return false;

            // At least two iterations always run, and at least MinIterations, before tolerance or
            // tap changes are looked at. The MaxIterations check above takes precedence over both.
            if (mNumIterations < 2 || mNumIterations < mMinIterations)
                return true;

            if (mMismatchVolt > mVoltTolerance)
                return true;

            // A tap change forces another pass even when voltages are already within tolerance,
            // because the branch impedances have just changed.
            if (mTapChanged)
                return true;

            return false;
        }


        /// <summary>
        /// Runs iterations until the voltage mismatch is within tolerance or the maximum is exceeded
        /// </summary>
        /// <param name="progress"></param>
        protected void IterateUntilStable(ProgressTracker progress)
        {
            int startIteration = mNumIterations;
            int iterations = 0;

            do{
                progress.SetProgress("Iteration " + iterations.ToString(), 
                    (iterations < 5 ? iterations*100F/5F : iterations*100F/mMaxIterations));
                this.RunIteration();
                iterations = mNumIterations-startIteration;
                
                // This loop always runs at least three iterations. It stops after more than
                // MaxIterations, logging error 2001.
                if(iterations > mMaxIterations) 
                {
                    
                    Errors.Add(new Error(2001, "Exceeded the maximum number of iterations. Load flow failed to converge.", ErrorType.Unexpected,
                                 mNumIterations, mMismatchNode));
                    break;
                }
            } while ((iterations<3) || (mMismatchVolt > mVoltTolerance));
        }


		protected void RunIteration()
		{
            // This method runs one iteration of the analysis. There are six main steps:
            //    1) Reinitialize the system
            //    2) Update injections
            //    3) Downstream current 
            //    4) Downstream voltage
            //    5) Change taps if necessary
            //    6) Increment the iteration count 

            mTapChanged = false;
            mOverVoltage = false;
            // -1 means no node was visited this pass. The first relative change always replaces
            // it, and MismatchPower returns 0 while it stays negative.
            mMismatchVolt = -1.0;
            mMismatchNode = null;

            // 2) Update injections
            foreach (LoadFlowNode node in System.Nodes.Values)
                if (node.PhConnected != 0)
                    foreach (Injection inj in node.Injections)
                        inj.Update();

            // 3) Downstream currents   
            // 4) Downstream voltages                   
            foreach (Source src in AnalysisSources)
            {
                foreach (LoadFlowLine line in src.ParentNode.Lines)
                    DownstreamCurrents((LoadFlowNode)src.ParentNode, line, line.PhConnected);
                DownstreamVoltages((LoadFlowNode)src.ParentNode, Phasing.All);
            }

            // 5) Change taps
            // Check for LTC transormers
            foreach (LoadFlowPowerTrans trans in System.Elements.Values((byte)ElementType.PowerTransformer))
                if (trans.AutoTap())
                {
                    // A transformer whose tap moved gets its branch impedance recalculated before
                    // the next pass.
                    UpdateTransformerImpedance(trans);
                    mTapChanged = true;
                }

            // Check for auto regulators
            foreach (LoadFlowRegulator reg in System.Elements.Values((byte)ElementType.Regulator))
                if (reg.AutoTap()) mTapChanged = true;

            // Is there over-voltage?
            if (mOverVoltage) mVoltRelax *= 0.7F;

            // 6) Increment iterations
            mNumIterations++;

            if (Log != null)
                Dump();
		}


        protected void CheckForErrors()
        {
            // This method checks to see if there where any errors in the analysis that need to be reported

            // Non-convergence
            if (mNumIterations >= mMaxIterations)
            {
                Errors.Add(new Error(2001, "Exceeded the maximum number of iterations. Load flow failed to converge.", ErrorType.Unexpected, mNumIterations));

                AutoTapConvergence conv;

                foreach (LoadFlowPowerTrans trans in System.Elements.Values((byte)ElementType.PowerTransformer))
                {
                    conv = TapFunctions.Convergence(trans.TapChanges);
                    if (conv != AutoTapConvergence.Converged)
                        Errors.Add(new Error(2007, "Power transformer taps not converging: " + conv.ToString(), ErrorType.Unexpected, trans, conv));
                }

                foreach (LoadFlowRegulator reg in this.System.Elements.Values((byte)ElementType.Regulator))
                {
                    conv = TapFunctions.Convergence(reg.TapChanges);
                    if (conv != AutoTapConvergence.Converged)
                        Errors.Add(new Error(2008, "Regulator taps not converging: " + conv.ToString(), ErrorType.Unexpected, reg, conv));
                }
            }


            // Are Capacitors unstable?
            CapacitorInjection capInj;
            foreach (Capacitor cap in this.System.Elements.Values((byte)ElementType.Capacitor))
                foreach (Injection inj in ((LoadFlowNode)cap.ParentNode).Injections)
                    if (inj.InjectionType == InjectionType.Capacitor)
                    {
                        capInj = (CapacitorInjection)inj;
                        if (!capInj.Converged) Errors.Add(new Error(2002, "Unstable setting for switched capacitor. Try adjusting the on/off settings.", 
                            ErrorType.Unexpected, cap));
                    }
        }


        #region - Setting of Load Flow Data based on system data
        
		private void SetInjections()
		{
			// This sets the 'injections' which are the current injections into 'nodes'
			//    by elements other than lines

			SetLoadInjections();
			SetLineCapInjections();
			SetCapacitorInjections();
			SetTransformerInjections();
            SetLoopInjections();
            SetMotorGenInjections();

			// etc... add new elements that inject current into the system here.
		}


		/// <summary>
		/// This sets the 'Impedances' of each branch in the load flow
		/// </summary>
		private void SetBranchImpedances()
		{
			Complex imp;
			Complex zero;
			Phasing flag;
			Complex minus = new Complex(0.0000001, 0.0000001);

			// Lines
			float voltage;
			foreach (LoadFlowLine line in System.Lines.Values)
			{
				switch (line.Type)
				{
				case LineType.Normal:
				case LineType.LineSwitch:

					voltage = line.Node1.NomVoltage;
					
					// The conductor impedance is scaled by Length/1000.
					zero = line.ConductorRef.ZeroImp * (line.Length/1000F);
					// When both parts are zero or negative, a tiny impedance replaces the value so
					// the branch still drops some voltage.
					if (zero.Re <= 0.0 && zero.Im <= 0.0) zero = minus;
					
					imp = line.ConductorRef.PositiveImp * (line.Length/1000F);

					if (imp.Re <= 0.0 && imp.Im <= 0.0) imp = minus;
					
                    if (line.PhLine.NumPhases() > 1)
					{
						// Sequence values are converted to phase values: mutual = (Z0 - Z1)/3 and
						// self = Z1 + mutual. With Z1 = 0.6+j1.2 and Z0 = 1.8+j3.6 after length
						// scaling, mutual = 0.4+j0.8 and self = 1.0+j2.0.
						line.MutualImp = (zero - imp)/3.0;
						line.SelfImp = imp + line.MutualImp;
					}
					else
					{
						line.SelfImp = imp;
						line.MutualImp = Complex.Zero;
					}
					break;

				case LineType.PowerTrans:
				case LineType.PowerTransPrimary:

					// Impedance set in PowerTransformer.SetBranchImpedances
					break;

				case LineType.Regulator:

					LoadFlowRegulator reg = (LoadFlowRegulator)line.AssocElmt((byte)ElementType.Regulator);
					// Mutual coupling is used only when the zero-sequence value is at least the
					// positive-sequence value in both parts. Otherwise the branch is modelled with
					// self impedance alone.
					if (reg.ZeroImp.Re >= reg.PositiveImp.Re && reg.ZeroImp.Im >= reg.PositiveImp.Im)
					{
						// Scaled by half the tap range: MaxTap 1.1 and MinTap 0.9 give a factor of
						// 0.1.
						line.MutualImp = (reg.ZeroImp - reg.PositiveImp) * reg.BaseImpedance/3.0 * ((reg.MaxTap - reg.MinTap)/2.0);
						line.SelfImp = reg.PositiveImp * reg.BaseImpedance * ((reg.MaxTap - reg.MinTap) / 2.0) + line.MutualImp;
					}
					else
					{
						line.SelfImp = reg.PositiveImp * reg.BaseImpedance * ((reg.MaxTap - reg.MinTap) / 2.0);
						line.MutualImp = Complex.Zero;
					}

					break;

				case LineType.Reactor:

					Reactor react = (Reactor)line.AssocElmt((byte)ElementType.Reactor);
					if (react.ZeroImp.Re >= react.PositiveImp.Re && react.ZeroImp.Im >= react.PositiveImp.Im)
					{
						line.MutualImp = (react.ZeroImp - react.PositiveImp) * react.BaseImpedance/3.0;
						line.SelfImp = react.PositiveImp * react.BaseImpedance + line.MutualImp;
					}
					else
					{
						line.SelfImp = react.PositiveImp * react.BaseImpedance;
						line.MutualImp = Complex.Zero;
					}

					break;

				case LineType.Transition:
				case LineType.Bypass:
				case LineType.CenterTapped:

					// Transition branches get only the tiny placeholder impedance, with no mutual
					// coupling.
					line.SelfImp = minus;
					line.MutualImp = Complex.Zero;
					break;

				default:
					throw new ArgumentOutOfRangeException("Invalid line type");
				}
			}

			// Power Transformers
			foreach(PowerTransformer pt in this.mSystem.Elements.Values((byte)ElementType.PowerTransformer))
				if( pt.ParentNode.PhConnected != 0)
                    UpdateTransformerImpedance(pt);
		}


        private void UpdateTransformerImpedance(PowerTransformer trans)
        {
            // This method sets the branch impedance associated with the 'transformer', based on taps
            LoadFlowLine line;

            if (trans.DoubleSecondary)
            {
                Complex[] imp = trans.YTappedImpedances;

                // Primary
                foreach (LoadFlowLine primLine in ((LoadFlowNode)(trans.ParentNode)).Lines)
                    if (primLine.Type == LineType.PowerTransPrimary)
                    {
                        primLine.MutualImp = Complex.Zero;
                        // Each winding's tapped impedance is converted with the base impedance at
                        // that winding's upstream voltage.
                        primLine.SelfImp = imp[0] * trans.BaseImpedance(((LoadFlowNode)(trans.ParentNode)).NomVoltage);
                        break;
                    }

                // Secondary
                line = (LoadFlowLine)trans.GetBranch(trans.SecondaryNode);
                // Returning here also skips the tertiary, so an unconnected secondary leaves the
                // tertiary impedance untouched.
                if (line.PhConnected == Phasing.None) return;
                line.MutualImp = Complex.Zero;
                line.SelfImp = imp[1] * trans.BaseImpedance(line.UpNode().NomVoltage);

                // Tertiary
                line = (LoadFlowLine)trans.GetBranch(trans.TertiaryNode);
                if (line.PhConnected == Phasing.None) return;
                line.MutualImp = Complex.Zero;
                line.SelfImp = imp[2] * trans.BaseImpedance(line.UpNode().NomVoltage);
            }
            else
            {
                // Primary to Secondary
                line = (LoadFlowLine)trans.GetBranch(trans.SecondaryNode);
                if (line.PhConnected == Phasing.None) return;
                line.MutualImp = Complex.Zero;
                // Only the primary-to-secondary branch is set here; the primary side is a
                // transition branch.
                line.SelfImp = trans.PrimSecTappedImpedance * trans.BaseImpedance(line.UpNode().NomVoltage);

                // Primary is set as transition branch, no need to
                // maninpulate impedances here
            }
        }


        /// <summary>
		/// Sets injections due to 'loads' on the system.
		/// </summary>
		private void SetLoadInjections()
		{
			// Local Variables
			DistributionTransformer tran = null;
			ArrayList loads = new ArrayList();
			Type loadType = typeof(Load);

			// For each node
			foreach (LoadFlowNode node in System.Nodes.Values)
			{
				// For each element the 'node' is connected to
				foreach (Element elem in node.Elements)
				{
					if (elem.SubType == (byte)ElementType.DistributionTransformer)
						tran = (DistributionTransformer)elem;
					if (elem.SubType == (byte)ElementType.Load)
						loads.Add(elem);
				}

				if (tran != null)
				{			
					// All loads at a node with a distribution transformer go into one combined
					// injection. Otherwise the loads form one plain load injection.
					node.Injections.Add(new TransLoadInjection(node, (Load[])loads.ToArray(loadType), tran));
					tran = null;
					loads.Clear();
				}
				else
				{
					if (loads.Count > 0)
					{
						node.Injections.Add(new LoadInjection(node, (Load[])loads.ToArray(loadType)));
						loads.Clear();
					}
				}
			}
		}


		/// <summary>
		/// Sets injections due to LineCaps on the system
		/// </summary>
		private void SetLineCapInjections()
		{
			// Local Variables
			ComplexSet currInj;
			Phasing phInj;
			Complex cap;

			// For each node
			foreach (LoadFlowNode node in System.Nodes.Values)
			{
				// For 'node' with phasing
				if (node.PhConnected == Phasing.None) continue;

				currInj = ComplexSet.Zero;
				phInj = Phasing.None;

				// For each line 'node' is connected to
				foreach(LoadFlowLine line in node.Lines)
				{
					// For each line of type conductor
					if (line.Type == LineType.Normal)
					{
						// Calc LineCap capactive admittance
						cap = new Complex(0.0, -line.ConductorRef.ChargingCap*line.Length/2000.0);
						if (line.PhConnected[0]) currInj[0] += cap;
						if (line.PhConnected[1]) currInj[1] += cap;
						if (line.PhConnected[2]) currInj[2] += cap;
						phInj |= line.PhConnected;
					}
				}//End foreach loop

				// Added even when the node has no conductors; the injection then carries zero
				// admittance and no phases.
				node.Injections.Add(new ImpedanceInjection(node, InjectionType.LineCap, currInj, phInj));
			}
		}


		/// <summary>
		/// Sets injections due to Switched Capacitors on the system
		/// </summary>
		private void SetCapacitorInjections()
		{
			//Capacitor injections
			foreach (Capacitor cap in System.Elements.Values((byte)ElementType.Capacitor))
			{
				if (cap.ParentNode.PhConnected == Phasing.None) continue;
				
				((LoadFlowNode)cap.ParentNode).Injections.Add(new CapacitorInjection(cap));
			}
		}


		/// <summary>
		/// Sets injections due to Power Transformers on the system
		/// </summary>
		private void SetTransformerInjections()
		{
			// Local Variables
			Complex cLoss;
			ComplexSet cInj;
			LoadFlowNode node;

			// For each power transformer
			foreach (PowerTransformer pt in System.Elements.Values((byte)ElementType.PowerTransformer))
			{
				// Grab the transfomer no load loss node
				node = ((LoadFlowPowerTrans)pt).NoLoadLossNode();

				if (node.PhConnected == Phasing.None) continue;

				cLoss = pt.Losses;

				cInj = ComplexSet.Zero;
				
				// No-load loss is split evenly over the element's phases: with three phases, each
				// gets a third.
				if (pt.PhElement[0]) cInj[0] = cLoss/pt.PhElement.NumPhases();
				if (pt.PhElement[1]) cInj[1] = cLoss/pt.PhElement.NumPhases();
				if (pt.PhElement[2]) cInj[2] = cLoss/pt.PhElement.NumPhases();

				node.Injections.Add(new ImpedanceInjection(node, InjectionType.TransLoss, cInj, pt.PhElement));
			}//End foreach loop
		}

    
        /// <summary>
        /// Sets injections due to loops on the system that are closed
        /// </summary>
        private void SetLoopInjections()
        {
            // Local Variables
            int i;               // Index into phasing
            Complex loopImp;
            ComplexSet voltInj;
            Node[] bounds;
            Node upNode;
            Phasing tracePhase;
            DessObjectCollection lines;
            LoopInjection loopInj;
            SlaveInjection volInj;
            PowerTransformer ptObj;

            // Loop through all open loops
            foreach (Analysis.OpenInfo info in this.ClosedLoopInfo)
            {
                // Calc the volatage injection across the 'loop'
                voltInj = ComplexSet.Zero;

                // Setting and calculating for LoopInjection loopImpedance's ComplexSet Z

                for (i = 0; i < 3; i++)
                {
                    tracePhase = Phasing.FromIndex(i);

                    // The common upstream node is found per phase. A null result leaves bounds
                    // null, so the trace is not bounded at any node.
                    upNode = this.System.CommonUpNode(info.Node1, info.Node2, tracePhase);
                    bounds = upNode == null ? null : new Node[1] {upNode};
                    lines = new DessObjectCollection();

                    // we're goign to go from each node to their'common' upNode
                    System.DirectedTrace(info.Node1, bounds, false, true, tracePhase, null, lines); 
                    System.DirectedTrace(info.Node2, bounds, false, true, tracePhase, null, lines);  

                    // We're calculating the impedance in this loop below
                    loopImp = Complex.Zero;
                    foreach (LoadFlowLine line in lines)
						switch (line.Type)
						{
						case LineType.PowerTrans:
							ptObj = line.AssocElmt((byte)ElementType.PowerTransformer) as PowerTransformer;
							// Transformer impedance is scaled by 100000/Size. Other branches are
							// scaled by 1e8/V², and the sum is converted back below at Node1's
							// nominal voltage; at 10000 V both factors are 1.
							loopImp += ptObj.PrimarySecondaryImp * 100000.0 / ptObj.Size;
							break;
						default:
							loopImp += line.PositiveImp * 100000000.0/(line.NomVoltage * line.NomVoltage);
							break;
						}

                    // Update the voltage injection for this phase
                    voltInj[i] = loopImp *  info.Node1.NomVoltage * info.Node1.NomVoltage / 100000000.0;
                }// End i forloop

                // The slave injection is created and attached first, so the loop injection on
                // Node1 can hold a reference to it.
                volInj = new SlaveInjection((LoadFlowNode)info.Node2);
                ((LoadFlowNode)info.Node2).Injections.Add(volInj);
                loopInj = new LoopInjection((LoadFlowNode)info.Node1, (LoadFlowNode)info.Node2, info.PhOpen, voltInj, volInj);
                ((LoadFlowNode)info.Node1).Injections.Add(loopInj);

            } //End X foreach loop
        }
        
        /// <summary>
        /// Sets injections due to YgYg connected motors and generators
        /// </summary>
        private void SetMotorGenInjections()
        {
            // For each motor generator
            foreach (MotorGenerator mg in this.System.Elements.Values((byte)ElementType.MotorGenerator))
            {
                if (mg.ParentNode.PhConnected == Phasing.None) continue;
                
                ((LoadFlowNode)mg.ParentNode).Injections.Add(new MotorGenInjection(mg));
            }
        }

        
        #endregion


		#region - Downstream Voltage and Current Procedures

		private void DownstreamVoltages(LoadFlowNode node, Phasing phDown)
		{
			// This method goes downstream setting voltages

			Phasing flag;
			ComplexSet cDrop;
			Complex c;
			int i;
			double err;

			// Go downstream from node
			foreach (LoadFlowLine line in node.Lines)
			{
				flag = line.DownPhases(node) & phDown;
				if (flag == Phasing.None) continue;

				LoadFlowNode otherNode = (LoadFlowNode)line.OtherNode(node);

				cDrop = ComplexSet.Zero;

				// On power transformer branches all three phase drops are computed even when flag
				// lacks a phase, so PowerTransShift receives every phase value.
				if (flag[0] || line.Type == LineType.PowerTrans)
					cDrop[0] = node.Voltage[0] - line.Current[0]*line.SelfImp - (line.Current[1] + line.Current[2])*line.MutualImp;

				if (flag[1] || line.Type == LineType.PowerTrans)
					cDrop[1] = node.Voltage[1] - line.Current[1]*line.SelfImp - (line.Current[0] + line.Current[2])*line.MutualImp;

				if (flag[2] || line.Type == LineType.PowerTrans)
					cDrop[2] = node.Voltage[2] - line.Current[2]*line.SelfImp - (line.Current[0] + line.Current[1])*line.MutualImp;

				// Adjust for Power transformer phase shift
				if (line.Type == LineType.PowerTrans)
				{
					PowerTransformer trans = (PowerTransformer)line.AssocElmt((byte)ElementType.PowerTransformer);
					// The last argument is true here (voltage pass) and false in
					// DownstreamCurrents, which also passes the two nodes in the reverse order.
					cDrop = LoadFlowTransFunctions.PowerTransShift(trans, node, otherNode, cDrop, true);
				}

				// Adjust for voltage regulator
				if (line.Type == LineType.Regulator)
				{
					LoadFlowRegulator reg = (LoadFlowRegulator)line.AssocElmt((byte)ElementType.Regulator);
					// The regulator scales the voltage passed downstream by its tap position.
					// DownstreamCurrents scales the current passed upstream by the same factor.
					cDrop[0] *= reg.TapPosition;
					cDrop[1] *= reg.TapPosition;
					cDrop[2] *= reg.TapPosition;
				}

				for (i = 0; i<3; i++)
				{
					if (flag[i])
					{
                        c = cDrop[i] - otherNode.Voltage[i];
                        
                        // Only the fraction mVoltRelax of the change is applied. It starts at 1.0
                        // and shrinks by 0.7 for each iteration that sees over-voltage: after two
                        // such iterations the step is 0.49 of the full change.
                        otherNode.Voltage[i] += c * mVoltRelax;
                        
                        if (double.IsNaN(otherNode.Voltage[i].Re) || double.IsNaN(otherNode.Voltage[i].Im))
                        {
                            this.Errors.Add(new Error(2003, "NaN found in voltage calculation", ErrorType.Unexpected, otherNode));
                            throw (new ArithmeticException("NaN"));
                        }

						if (!otherNode.PhOpen[i])
						{
							// The mismatch is the change this pass relative to nominal voltage.
							// With a 10 V change on a 10000 V node, err = 0.001. Open phases are
							// left out, so they never set the mismatch node.
							err = Complex.Abs(c)/otherNode.NomVoltage;			// Calc error based on relative change
							if (err > this.mMismatchVolt)							// update mismatch node and voltage
							{
								mMismatchVolt = err;
								mMismatchNode = otherNode;
							}
						}

						// Any phase above twice nominal flags over-voltage, which makes
						// RunIteration shrink the relaxation factor.
						if (Complex.Abs(otherNode.Voltage[i]) > otherNode.NomVoltage*2)
							mOverVoltage = true;
					}
				}

				// Keep going down the tree
				DownstreamVoltages(otherNode, flag);
			}//End foreach loop
		}


		/// <summary>
		/// Post-order walk: every downstream branch current is built before it is summed into this
		/// line. The line current is then the sum of its downstream branch currents plus the
		/// injections at the far node.
		/// </summary>
		private void DownstreamCurrents(LoadFlowNode node, LoadFlowLine line, Phasing phasing)
		{
			// This method goes upstream setting currents
			int i;
			LoadFlowNode otherNode = (LoadFlowNode)line.OtherNode(node);

			// Only the phases being traced are reset. Other phases keep their values from earlier
			// visits.
			if (phasing[0]) line.Current[0] = Complex.Zero;
			if (phasing[1]) line.Current[1] = Complex.Zero;
			if (phasing[2]) line.Current[2] = Complex.Zero;

			Phasing flag;
			foreach (LoadFlowLine downLine in otherNode.Lines)
			{
				flag = phasing & downLine.DownPhases(otherNode);
				if (flag == Phasing.None) continue;

				DownstreamCurrents(otherNode, downLine, flag);

				if (flag[0]) line.Current[0] += downLine.Current[0];
				if (flag[1]) line.Current[1] += downLine.Current[1];
				if (flag[2]) line.Current[2] += downLine.Current[2];
			}

			// Lump current injections at node to the upstream line
			foreach (Injection inj in otherNode.Injections)
			{
				if(phasing[0]) line.Current[0] += inj.Current[0];
				if(phasing[1]) line.Current[1] += inj.Current[1];
				if(phasing[2]) line.Current[2] += inj.Current[2];
			}

			// Checked before the transformer and regulator adjustments, so the NaN is caught on
			// the line where it first appears.
			for (i = 0; i<=2; i++)
                if (double.IsNaN(line.Current[i].Re) || double.IsNaN(line.Current[i].Im))
                {
                    this.Errors.Add(new Error(2004, "NaN found in current calculation", ErrorType.Unexpected, line));
                    throw (new ArithmeticException("NaN"));
                }

			// Adjust for Power transformers           
			if (line.Type == LineType.PowerTrans)
			{
				PowerTransformer trans = (PowerTransformer)line.AssocElmt((byte)ElementType.PowerTransformer);
				line.Current = LoadFlowTransFunctions.PowerTransShift(trans, otherNode, node, line.Current, false);
			}

			// Adjust for voltage regulator
			if (line.Type == LineType.Regulator)
			{
				LoadFlowRegulator reg = (LoadFlowRegulator)line.AssocElmt((byte)ElementType.Regulator);
				line.Current[0] *= reg.TapPosition;
				line.Current[1] *= reg.TapPosition;
				line.Current[2] *= reg.TapPosition;
			}
		}

		#endregion


		#region - Power Calulation Methods
		
        
        internal ComplexSet SourcePower(LoadFlowNode sourceNode)
		{
			ComplexSet sourcePower =ComplexSet.Zero;
			
			foreach(LoadFlowLine line in sourceNode.Lines)
			{ 
				// Source power is V times the conjugate of I, divided by 1000, summed over every
				// line leaving the source node, plus the power of the node's own injections.
				sourcePower[0] += sourceNode.Voltage[0] * Complex.Conj(line.Current[0])/1000.0;
				sourcePower[1] += sourceNode.Voltage[1] * Complex.Conj(line.Current[1])/1000.0;
				sourcePower[2] += sourceNode.Voltage[2] * Complex.Conj(line.Current[2])/1000.0;
			}
			
			foreach (Injection inj in sourceNode.Injections)
			{
				sourcePower[0] += inj.Power[0];
				sourcePower[1] += inj.Power[1];
				sourcePower[2] += inj.Power[2];
			}

			return sourcePower;
		}
		

		internal Complex SystemSourcePower()
		{
			Complex power = Complex.Zero;

			foreach(Source source in mSystem.Elements.Values((byte)ElementType.Source))
                power += SourcePower((LoadFlowNode)source.ParentNode).SumPhases();

			return power;
		}


		protected Complex PrimarySeriesLosses()
		{
			Complex losses = Complex.Zero;

			foreach (LoadFlowLine line in mSystem.Lines.Values)
			{
				// Transition branches are excluded from the series losses.
				if (line.Type == LineType.Transition) continue;

				int i;
				Complex loss = Complex.Zero;

				for (i = 0; i<=2; i++)
					if (line.PhConnected[i]) loss += line.Losses(i);

				losses += loss;
			}

            return losses;
		}


		#endregion


        #region - The Log


        private void Dump()
        {
            Log.WriteLine();
            Log.WriteLine("Iteration Number {0}", mNumIterations);

            // "Log Nodes" and "Log Lines" hold '|'-separated IDs of nodes or lines to write on
            // each dump.
            string nodes = Properties["Log Nodes"];
            string[] nodeN;
            if (nodes != null && nodes.Length > 0)
            {
                nodeN = nodes.Split('|');
                foreach (string nodeNo in nodeN)
                {
                    LoadFlowNode zNode = (LoadFlowNode)System.Nodes[Convert.ToInt32(nodeNo)];
                    if (zNode != null)
                    {
                        Log.WriteLine("Node {0}: Voltage {1}", zNode.ID, zNode.Voltage.ToString(6, true));
                        foreach (Injection inj in zNode.Injections)
                            Log.WriteLine("     " + inj.ToString());
                    }
                }
            }

            string lines = Properties["Log Lines"];
            string[] linesN;
            if (lines != null && lines.Length > 0)
            {
                linesN = lines.Split('|');
                foreach (string lineNo in linesN)
                {
                    LoadFlowLine zLine = (LoadFlowLine)System.Lines[Convert.ToInt32(lineNo)];
                    if (zLine != null)
                        Log.WriteLine("Line {0}: Current {1}", zLine.ID, zLine.Current.ToString(6, true));
                }
            }

            if (Properties["Log System"] == "True")
                System.Dump(Log);
          
        }
        #endregion


    } // End Class LoadFlowAnalysis


    #region - Event Classes and Enumerations


    // Auto Tapping Convergence Types
    internal class TapFunctions
    {
        internal static AutoTapConvergence Convergence(List<float> iterationChanges)
        {
            // Development error checking
            if (iterationChanges.Count < 5)
                return AutoTapConvergence.Converged;

            int zIncreases = 0;
            int zDecreases = 0;
            int zUnchanged = 0;

            // Walks only the last four recorded changes: with Count = 6, i runs 5, 4, 3, 2. "More
            // than 3" below therefore means all four moved the same way.
            for (int i = iterationChanges.Count - 1; i > iterationChanges.Count - 5; i--)
            {
                if (iterationChanges[i] > 0)
                    zIncreases++;
                if (iterationChanges[i] < 0)
                    zDecreases++;
                if (iterationChanges[i] == 0)
                    zUnchanged++;
            }

            // Zero counts as unchanged, not as a move. So four positive changes are needed to
            // report Increasing, and four negative ones to report Decreasing.
            if (zIncreases > 3 && zDecreases == 0)
                return AutoTapConvergence.Increasing;
            else if (zDecreases > 3 && zIncreases == 0)
                return AutoTapConvergence.Decreasing;
            else if (zIncreases > 0 && zDecreases > 0 && zUnchanged < 2)
                return AutoTapConvergence.Hunting;
            else
                return AutoTapConvergence.Converged;
        }
    } // End TapFunctions

    #endregion


} // End DESS.Analysis Namespace
