/*
 * Models a three-phase supply element that holds either a balanced voltage, given as a magnitude
 * and an angle, or three separate per-phase phasors, plus a maximum and a minimum set of three
 * impedances. SupplyVoltage decides which voltage is used: the per-phase phasors win only when all
 * three magnitudes exceed 1.0, and otherwise a balanced set is built from Voltage and Angle.
 * Description reads through SupplyVoltage, so it shows whichever set is active. Each scalar
 * property checks a range and then edits one part of an underlying ComplexSet. Clone copies every
 * field onto the object made by the base clone.
 */
using System;
using System.Runtime.InteropServices;

namespace RENVAREN
{
	[ComVisible(true)]
    [Guid("A1E56E52-157A-448b-8200-CFE7671BE8F4")]
	public class Source : Element
	{
            #region Class:Constants

                /// <summary>
                /// √3 links the stored Voltage to the per-phase magnitude: SupplyVoltage divides by
                /// it and Description multiplies back.
                /// </summary>
                static double sqrt3 = Math.Sqrt(3);
                static double degToRad = Math.PI / 180;
                static double radToDeg = 180 / Math.PI;

            #endregion

			#region Class:Members

                /// <summary>
                /// Per-phase phasors A, B and C. They stay inactive until every one of them has a
                /// magnitude above 1.0.
                /// </summary>
                ComplexSet	mUnbalVoltage;
                /// <summary>
                /// Voltage in volts, divided by √3 in SupplyVoltage to get each phase phasor's
                /// magnitude.
                /// </summary>
                int		    mBalVoltage;
                float		mBalAngle;
                /// <summary>
                /// Three impedances indexed 0, 1 and 2, which the scalar properties name Zero,
                /// Positive and Negative.
                /// </summary>
                ComplexSet	mMaxImpedance;
                ComplexSet	mMinImpedance;
                string      mName = "";

            #endregion

			#region Class:Methods
			
			    /// <summary>
			    /// Creates a new Source and initializes its properties.
			    /// </summary>
			    protected internal Source()
			    {
				    // The per-phase set starts at zero, so a new source supplies the balanced 1000
				    // V at 0 degrees until all three phases are given magnitudes above 1.0.
				    mUnbalVoltage	= ComplexSet.Zero;
				    mBalVoltage		= 1000;		// V
				    mBalAngle		= 0.0f;		// degrees
				    mMaxImpedance	= ComplexSet.Zero;
				    mMinImpedance	= ComplexSet.Zero;
			    }
			
		    #endregion
		
		    #region Class:Properties
		    
                public string Name
                {
                    get { return mName; }
                    set 
                    { 
                        mName = value;
                        OnPropertyChanged();
                    }
                }
		
		        /// <summary>
		        /// The subtype code is fixed at 1 for every Source.
		        /// </summary>
		        public override int SubType
		        {
			        get { return 1; }
		        }

                public override string Description
                {
                    get
                    {
                        // Averages the active supply phasors for ABC phasing, then scales the
                        // magnitude by √3 and turns the angle into degrees. With the default 1000
                        // V at 0 degrees this gives roughly 1000 V. Because the format uses only #
                        // digits, an angle of zero prints as an empty string.
                        Complex phasor = SupplyVoltage.InPhaseAverage((Phasing)PhaseType.ABC);
                        return string.Format("{0:#.#} V, {1:#.##} deg", Complex.Abs(phasor) * sqrt3, Complex.Arg(phasor) * radToDeg);
                    }
                }

                [ComVisible(false)] 
		        public override Phasing PhElement
		        {
			        get
			        {
				        return base.PhElement;
			        }
			        // The incoming value is ignored, so a source's phasing is always ABC whatever
			        // a caller assigns.
			        set
			        {
				        base.PhElement = (Phasing)PhaseType.ABC;
			        }
		        }
		        /// <summary>
		        /// The range check in the setter matches the ValidRange attribute. A failed check
		        /// throws before the field changes, so no change notification is raised.
		        /// </summary>
		        [ValidRange(1, 1000000)]
		        public int Voltage
		        {
			        get
			        {
				        return mBalVoltage;
			        }
			        set
			        {
				        if (value < 1 || value > 1000000)
					        throw new PropertyRangeException(value, "1 - 1000000");
				        mBalVoltage = value;
                        OnPropertyChanged();
			        }
		        }
		        [ValidRange(-360, 360)]
		        public float Angle
		        {
			        get
			        {
				        return mBalAngle;
			        }
			        set
			        {
				        if (value < -360.0f || value > 360.0f)
					        throw new PropertyRangeException(value, "-360 - 360");
				        mBalAngle = value;
                        OnPropertyChanged();
			        }
		        }

                /// <summary>
                /// Gives the three phase phasors the rest of the model sees, choosing between the
                /// per-phase set and the balanced set on each read.
                /// </summary>
                [ComVisible(false)] 
		        public ComplexSet SupplyVoltage
		        {
			        get
			        {
				        // If any single phase is at or below 1.0 in magnitude, the whole per-phase
				        // set is ignored and the balanced set is used.
				        if (Complex.Abs(mUnbalVoltage.A) > 1.0 && Complex.Abs(mUnbalVoltage.B) > 1.0 && Complex.Abs(mUnbalVoltage.C) > 1.0)
				        {
  					        return mUnbalVoltage;
				        }
				        else
				        {
					        // Magnitude is Voltage / √3 and the angle is converted to radians. For
					        // example, 11000 V at 30 degrees gives about 6350.9 at 0.5236 rad for
					        // phase A.
					        Complex v = Complex.FromModulusArgument(mBalVoltage / sqrt3, mBalAngle * degToRad);
					        // Phases B and C come from phase A through Complex.Rotate, with -120
					        // for B and 120 for C.
					        return new ComplexSet(v, Complex.Rotate(v, -120), Complex.Rotate(v, 120));
				        }
			        }
		        }
		
		        [ValidRange(0, 100000)]
		        public double UnbalVoltageMagA
		        {
			        get
			        {
				        return Complex.Abs(mUnbalVoltage.A);
			        }
			        set
			        {
				        if (value < 0 || value > 10000000)
					        throw new PropertyRangeException(value, "1 - 1000000");
				        // Keeps the phase's existing angle when its magnitude is above 0.001, and
				        // otherwise starts phase A at 0 rad. This setter does not call
				        // OnPropertyChanged.
				        double theta = (Complex.Abs(mUnbalVoltage.A) > 0.001) ? Complex.Arg(mUnbalVoltage.A) : 0;
				        mUnbalVoltage.A = Complex.FromModulusArgument(value, theta);
			        }
		        }
		
		        [ValidRange(-360, 360)]
		        public double UnbalVoltageAngleA
		        {
			        get
			        {
				        return Complex.Arg(mUnbalVoltage.A) * 180 / Math.PI;
			        }
			        set
			        {
				        if (value < -360 || value > 360)
					        throw new PropertyRangeException(value, "-360 - 360");
				        // A phase that is at or near zero gets magnitude 0.1 so the angle
				        // survives. Since 0.1 is not above 1.0, setting only angles leaves
				        // SupplyVoltage on the balanced set.
				        double mag = (Complex.Abs(mUnbalVoltage.A) > 0.001) ? Complex.Abs(mUnbalVoltage.A) : 0.1;
				        mUnbalVoltage.A = Complex.FromModulusArgument(mag, value * degToRad);
			        }
		        }
		
		        [ValidRange(0, 100000)]
		        public double UnbalVoltageMagB
		        {
			        get
			        {
				        return Complex.Abs(mUnbalVoltage.B);
			        }
			        set
			        {
				        if (value < 0 || value > 10000000)
					        throw new PropertyRangeException(value, "1 - 1000000");
				        // When phase B has no usable angle it starts at -2π/3, 120 degrees behind
				        // A's default of 0.
				        double theta = (Complex.Abs(mUnbalVoltage.B) > 0.001) ? Complex.Arg(mUnbalVoltage.B) : (-2 * Math.PI / 3);
				        mUnbalVoltage.B = Complex.FromModulusArgument(value, theta);
			        }
		        }
		
		        [ValidRange(-360, 360)]
		        public double UnbalVoltageAngleB
		        {
			        get
			        {
				        return Complex.Arg(mUnbalVoltage.B) * 180 / Math.PI;
			        }
			        set
			        {
				        if (value < -360 || value > 360)
					        throw new PropertyRangeException(value, "-360 - 360");
				        double mag = (Complex.Abs(mUnbalVoltage.B) > 0.001) ? Complex.Abs(mUnbalVoltage.B) : 0.1;
				        mUnbalVoltage.B = Complex.FromModulusArgument(mag, value * degToRad);
			        }
		        }
		
		        [ValidRange(0, 100000)]
		        public double UnbalVoltageMagC
		        {
			        get
			        {
				        return Complex.Abs(mUnbalVoltage.C);
			        }
			        set
			        {
				        if (value < 0 || value > 10000000)
					        throw new PropertyRangeException(value, "1 - 1000000");
				        // When phase C has no usable angle it starts at 2π/3, 120 degrees ahead of
				        // A's default of 0.
				        double theta = (Complex.Abs(mUnbalVoltage.C) > 0.001) ? Complex.Arg(mUnbalVoltage.C) : (2 * Math.PI / 3);
				        mUnbalVoltage.C = Complex.FromModulusArgument(value, theta);
			        }
		        }
		
		        [ValidRange(-360, 360)]
		        public double UnbalVoltageAngleC
		        {
			        get
			        {
				        return Complex.Arg(mUnbalVoltage.C) * 180 / Math.PI;
			        }
			        set
			        {
				        if (value < -360 || value > 360)
					        throw new PropertyRangeException(value, "-360 - 360");
				        double mag = (Complex.Abs(mUnbalVoltage.C) > 0.001) ? Complex.Abs(mUnbalVoltage.C) : 0.1;
				        mUnbalVoltage.C = Complex.FromModulusArgument(mag, value * degToRad);
			        }
		        }
		
		        /// <summary>
		        /// Accepts a whole set only if every real and imaginary part is at least 0, with a
		        /// ceiling of 1e10 for index 0 and 100 for indices 1 and 2. The set is rejected as
		        /// a whole when any one part fails.
		        /// </summary>
		        [ComVisible(false)]
		        public ComplexSet MaxImpedance
		        {
			        get
			        {
				        return mMaxImpedance;
			        }

			        set
			        {
				        if (value[0].Re < 0 || value[1].Re < 0 || value[2].Re < 0 ||
					        value[0].Re > 10000000000 || value[1].Re > 100 || value[2].Re > 100 ||
					        value[0].Im < 0 || value[1].Im < 0 || value[2].Im < 0 ||
					        value[0].Im > 10000000000 || value[1].Im > 100 || value[2].Im > 100)
					        throw new PropertyRangeException(value, "0 - 100");
				        mMaxImpedance = value;
                        OnPropertyChanged();
			        }
		        }

		        /// <summary>
		        /// Each single-part setter builds a new Complex for its index and keeps the other
		        /// part, so setting R leaves X unchanged.
		        /// </summary>
		        [ValidRange(0, 10000000000)]
        		public double MaxZeroImpR
		        {
			        get
			        {
				        return mMaxImpedance[0].Re;
			        }
			        set
			        {
				        if (value < 0 || value > 10000000000)
					        throw new PropertyRangeException(value, "0 - 1.0e10");
				        mMaxImpedance[0] = new Complex(value, mMaxImpedance[0].Im);
                        OnPropertyChanged();
			        }
		        }

		        [ValidRange(0, 10000000000)]
		        public double MaxZeroImpX
		        {
			        get
			        {
				        return mMaxImpedance[0].Im;
			        }
			        set
			        {
				        if (value < 0 || value > 10000000000)
					        throw new PropertyRangeException(value, "0 - 1.0e10");
				        mMaxImpedance[0] = new Complex(mMaxImpedance[0].Re, value);
                        OnPropertyChanged();
			        }
		        }

		        /// <summary>
		        /// Indices 1 and 2 share the tighter 0 to 100 bound that the whole-set setter also
		        /// uses for them.
		        /// </summary>
		        [ValidRange(0, 100)]
		        public double MaxPositiveImpR
		        {
			        get
			        {
				        return mMaxImpedance[1].Re;
			        }
			        set
			        {
				        if (value < 0 || value > 100)
					        throw new PropertyRangeException(value, "0 - 100");
				        mMaxImpedance[1] = new Complex(value, mMaxImpedance[1].Im);
                        OnPropertyChanged();
			        }
		        }
		
		        [ValidRange(0, 100)]
		        public double MaxPositiveImpX
		        {
			        get
			        {
				        return mMaxImpedance[1].Im;
			        }
			        set
			        {
				        if (value < 0 || value > 100)
					        throw new PropertyRangeException(value, "0 - 100");
				        mMaxImpedance[1] = new Complex(mMaxImpedance[1].Re, value);
                        OnPropertyChanged();
			        }
		        }

		        [ValidRange(0, 100)]
		        public double MaxNegativeImpR
		        {
			        get
			        {
				        return mMaxImpedance[2].Re;
			        }
			        set
			        {
				        if (value < 0 || value > 100)
					        throw new PropertyRangeException(value, "0 - 100");
				        mMaxImpedance[2] = new Complex(value, mMaxImpedance[2].Im);
                        OnPropertyChanged();
			        }
		        }
		
		        [ValidRange(0, 100)]
		        public double MaxNegativeImpX
		        {
			        get
			        {
				        return mMaxImpedance[2].Im;
			        }
			        set
			        {
				        if (value < 0 || value > 100)
					        throw new PropertyRangeException(value, "0 - 100");
				        mMaxImpedance[2] = new Complex(mMaxImpedance[2].Re, value);
                        OnPropertyChanged();
			        }
		        }

		        /// <summary>
		        /// Uses the same per-index bounds as MaxImpedance. Neither set is checked against
		        /// the other, so a minimum set may exceed the maximum set.
		        /// </summary>
		        [ComVisible(false)]
		        public ComplexSet MinImpedance
		        {
			        get
			        {
				        return mMinImpedance;
			        }

			        set
			        {
				        if (value[0].Re < 0 || value[1].Re < 0 || value[2].Re < 0 ||
					        value[0].Re > 10000000000 || value[1].Re > 100 || value[2].Re > 100 ||
					        value[0].Im < 0 || value[1].Im < 0 || value[2].Im < 0 ||
					        value[0].Im > 10000000000 || value[1].Im > 100 || value[2].Im > 100)
					        throw new PropertyRangeException(value, "0 - 100");
				        mMinImpedance = value;
                        OnPropertyChanged();
			        }
		        }

		        /// <summary>
		        /// The minimum index 0 allows up to 1e10, the same as the maximum index 0.
		        /// </summary>
		        [ValidRange(0, 10000000000)]
		        public double MinZeroImpR
		        {
			        get
			        {
				        return mMinImpedance[0].Re;
			        }
			        set
			        {
				        if (value < 0 || value > 10000000000)
					        throw new PropertyRangeException(value, "0 - 1.0e10");
				        mMinImpedance[0] = new Complex(value, mMinImpedance[0].Im);
                        OnPropertyChanged();
			        }
		        }

		        [ValidRange(0, 10000000000)]
		        public double MinZeroImpX
		        {
			        get
			        {
				        return mMinImpedance[0].Im;
			        }
			        set
			        {
				        if (value < 0 || value > 10000000000)
					        throw new PropertyRangeException(value, "0 - 1.0e10");
				        mMinImpedance[0] = new Complex(mMinImpedance[0].Re, value);
                        OnPropertyChanged();
			        }
		        }

		        [ValidRange(0, 100)]
		        public double MinPositiveImpR
		        {
			        get
			        {
				        return mMinImpedance[1].Re;
			        }
			        set
			        {
				        if (value < 0 || value > 100)
					        throw new PropertyRangeException(value, "0 - 100");
				        mMinImpedance[1] = new Complex(value, mMinImpedance[1].Im);
                        OnPropertyChanged();
			        }
		        }
		
		        [ValidRange(0, 100)]
		        public double MinPositiveImpX
		        {
			        get
			        {
				        return mMinImpedance[1].Im;
			        }
			        set
			        {
				        if (value < 0 || value > 100)
					        throw new PropertyRangeException(value, "0 - 100");
				        mMinImpedance[1] = new Complex(mMinImpedance[1].Re, value);
                        OnPropertyChanged();
			        }
		        }

		        [ValidRange(0, 100)]
		        public double MinNegativeImpR
		        {
			        get
			        {
				        return mMinImpedance[2].Re;
			        }
			        set
			        {
				        if (value < 0 || value > 100)
					        throw new PropertyRangeException(value, "0 - 100");
				        mMinImpedance[2] = new Complex(value, mMinImpedance[2].Im);
                        OnPropertyChanged();
			        }
		        }
		
		        [ValidRange(0, 100)]
		        public double MinNegativeImpX
		        {
			        get
			        {
				        return mMinImpedance[2].Im;
			        }
			        set
			        {
				        if (value < 0 || value > 100)
					        throw new PropertyRangeException(value, "0 - 100");
				        mMinImpedance[2] = new Complex(mMinImpedance[2].Re, value);
                        OnPropertyChanged();
			        }
		        }

		        /// <summary>
		        /// Returns null without copying any fields when the base clone gives null.
		        /// </summary>
		        public override DessObject Clone(PowerSystem destSystem)
		        {
			        Source cloned = (Source)base.Clone(destSystem);
			
			        if (cloned == null) 
				        return null;

			        // The fields are copied directly, so none of the property range checks or
			        // change notifications run on the clone.
			        cloned.mBalVoltage		= mBalVoltage;
			        cloned.mBalAngle		= mBalAngle;
			        cloned.mUnbalVoltage	= mUnbalVoltage;
			        cloned.mMaxImpedance	= mMaxImpedance;
			        cloned.mMinImpedance	= mMinImpedance;
                    cloned.mName            = mName;

			        return cloned;
		        }
		
		    #endregion
	}
}
