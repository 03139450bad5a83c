/*
 * Holds the editable settings of a three-phase motor or generator element: rating, machine kind,
 * sequence impedances, grounding, scheduled power, reactive limits, regulator setting and starting
 * data. The constructor sets defaults, and each checked setter throws PropertyRangeException on an
 * out-of-range value and leaves the field unchanged; otherwise it stores the value and calls
 * OnPropertyChanged. Each complex quantity can be set whole or by its real and imaginary parts,
 * with the same limits either way. Clone copies every field onto the object produced by the base
 * Clone.
 */
using System;

namespace RENVAREN
{
    /// <summary>
    /// Exposed to COM under a fixed Guid; the Complex-typed properties are marked not COM-visible,
    /// so COM clients reach those values through the separate double-valued part properties.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(true)]
    [System.Runtime.InteropServices.Guid("A1E56E52-157A-448b-8200-CFE7671BE8EF")]
    public class MotorGenerator : Element
    {
        private float mRatedSize;       // kVA
        /// <summary>
        /// Together with mIsSynchronous, picks the words shown by Description.
        /// </summary>
        private bool mIsMotor;
        private bool mIsSynchronous;
        /// <summary>
        /// Sequence impedances keep resistance in 0–100 and reactance in 0.00001–100, so reactance
        /// is never zero.
        /// </summary>
        private Complex mSubTransientImp;
        private Complex mNegativeImp;
        private Complex mZeroImp;
        /// <summary>
        /// Stored independently of mGroundImp; changing either one does not alter the other.
        /// </summary>
        private bool mIsGrounded;
        private Complex mGroundImp;
        /// <summary>
        /// Real part is kept non-negative by the setters, while the imaginary part may be negative.
        /// </summary>
        private Complex mPower;
        /// <summary>
        /// Each reactive limit is range-checked on its own; no setter compares the minimum with the
        /// maximum.
        /// </summary>
        private float mMinkVAr;
        private float mMaxkVAr;
        private float mRegulatorSetting;
        private float mStartingCurrentFactor;
        private float mStartingPowerFactor;

        /// <summary>
        /// Defaults describe a 1000 kVA induction motor, grounded through zero impedance, with a
        /// power of 500 + j0 and all three sequence impedances equal to 0.02 + j0.2.
        /// </summary>
        internal protected MotorGenerator()
        {
            mRatedSize = 1000;
            mIsMotor = true;
            mIsSynchronous = false;
            mSubTransientImp = new Complex(0.02, 0.2);
            mNegativeImp = new Complex(0.02, 0.2);
            mZeroImp = new Complex(0.02, 0.2);
            mIsGrounded = true;
            mGroundImp = Complex.Zero;
            mPower = new Complex(500, 0);
            mMinkVAr = -300;
            mMaxkVAr = 800;
            mRegulatorSetting = 1;
            mStartingCurrentFactor = 6;
            // The cast is required because 0.35 is a double literal and C# does not convert double
            // to float implicitly.
            mStartingPowerFactor = (float)0.35;
        }

        /// <summary>
        /// Returns the constant 7 for every instance.
        /// </summary>
        public override int SubType
        {
            get { return (7); }
        }

        public override string Description
        {
            // With the defaults this yields "Induction Motor, 1000 kVA": mIsSynchronous false
            // gives "Induction", mIsMotor true gives "Motor", then the rating.
            get { return (string.Format("{0} {1}, {2} kVA", mIsSynchronous ? "Synchronous" : "Induction", mIsMotor ? "Motor" : "Generator", mRatedSize)); }
        }

        [System.Runtime.InteropServices.ComVisible(false)]
        public override Phasing PhElement
        {
            get { return (base.PhElement); }
            // The assigned value is ignored; the base phasing is always set to ABC, so the element
            // stays three-phase whatever a caller passes.
            set 
            { 
                base.PhElement = (Phasing)PhaseType.ABC;
            }
        }

        [ValidRange(0, 200000)]
        public float RatedSize
        {
            get { return (mRatedSize); }
            set
            {
                // Both bounds are inclusive, so a rating of 0 is accepted.
                if (value < 0 || value > 200000)
                    throw new PropertyRangeException(value, "0 - 200000");
                mRatedSize = value;
                OnPropertyChanged();
            }
        }

        public bool IsMotor
        {
            get { return (mIsMotor); }
            set
            {
                // Unchecked flag; any value is stored and a change notification is always raised.
                mIsMotor = value;
                OnPropertyChanged();
            }
        }

        public bool IsSynchronous
        {
            get { return (mIsSynchronous); }
            set
            {
                mIsSynchronous = value;
                OnPropertyChanged();
            }
        }

        [System.Runtime.InteropServices.ComVisible(false)]
        public Complex SubTransientImp
        {
            get { return mSubTransientImp; }
            set
            {
                // Example: 0.02 + j0 is rejected because its reactance is below 0.00001, while 0 +
                // j0.2 is accepted.
                if (value.Re < 0 || value.Im < 0.00001 || value.Re > 100 || value.Im > 100)
                    throw new PropertyRangeException(value, "0 - 100");
                mSubTransientImp = value;
                OnPropertyChanged();
            }
        }

        [ValidRange(0, 100)]
        public double SubTransientImpR
        {
            get { return (mSubTransientImp.Re); }
            set 
            {
                // Only the resistance is checked and replaced; the reactance already stored is
                // left as it is.
                if (value < 0 || value > 100)
                    throw new PropertyRangeException(value, "0 - 100");
                mSubTransientImp.Re = value;
                OnPropertyChanged();
            }
        }

        [ValidRange(0.00001, 100)]
        public double SubTransientImpX
        {
            get { return (mSubTransientImp.Im); }
            set
            {
                // Lower bound matches the whole-value setter, so the reactance cannot be driven to
                // zero through this path either.
                if (value < 0.00001 || value > 100)
                    throw new PropertyRangeException(value, "0.00001 - 100");
                mSubTransientImp.Im = value;
                OnPropertyChanged();
            }
        }

        [System.Runtime.InteropServices.ComVisible(false)]
        public Complex NegativeImp
        {
            get { return mNegativeImp; }
            set
            {
                // Same limits as the subtransient impedance, applied to the negative-sequence
                // value.
                if (value.Re < 0 || value.Im < 0.00001 || value.Re > 100 || value.Im > 100)
                    throw new PropertyRangeException(value, "0 - 100");
                mNegativeImp = value;
                OnPropertyChanged();
            }
        }

        [ValidRange(0, 100)]
        public double NegativeImpR
        {
            get { return (mNegativeImp.Re); }
            set
            {
                if (value < 0 || value > 100)
                    throw new PropertyRangeException(value, "0 - 100");
                mNegativeImp.Re = value;
                OnPropertyChanged();
            }
        }

        [ValidRange(0.00001, 100)]
        public double NegativeImpX
        {
            get { return (mNegativeImp.Im); }
            set
            {
                if (value < 0.00001 || value > 100)
                    throw new PropertyRangeException(value, "0.00001 - 100");
                mNegativeImp.Im = value;
                OnPropertyChanged();
            }
        }

        [System.Runtime.InteropServices.ComVisible(false)]
        public Complex ZeroImp
        {
            get { return mZeroImp; }
            set
            {
                // Same limits again, for the zero-sequence value.
                if (value.Re < 0 || value.Im < 0.00001 || value.Re > 100 || value.Im > 100)
                    throw new PropertyRangeException(value, "0 - 100");
                mZeroImp = value;
                OnPropertyChanged();
            }
        }

        [ValidRange(0, 100)]
        public double ZeroImpR
        {
            get { return (mZeroImp.Re); }
            set
            {
                if (value < 0 || value > 100)
                    throw new PropertyRangeException(value, "0 - 100");
                mZeroImp.Re = value;
                OnPropertyChanged();
            }
        }

        [ValidRange(0.00001, 100)]
        public double ZeroImpX
        {
            get { return (mZeroImp.Im); }
            set
            {
                if (value < 0.00001 || value > 100)
                    throw new PropertyRangeException(value, "0.00001 - 100");
                mZeroImp.Im = value;
                OnPropertyChanged();
            }
        }

        public bool IsGrounded
        {
            get { return (mIsGrounded); }
            set
            {
                mIsGrounded = value;
                OnPropertyChanged();
            }
        }

        [System.Runtime.InteropServices.ComVisible(false)]
        public Complex GroundImp
        {
            get { return mGroundImp; }
            set
            {
                // Unlike the sequence impedances, both parts may be zero and the upper limit is
                // 1000, which admits the default Complex.Zero.
                if (value.Re < 0 || value.Im < 0 || value.Re > 1000 || value.Im > 1000)
                    throw new PropertyRangeException(value, "0 - 1000");
                mGroundImp = value;
                OnPropertyChanged();
            }
        }

        [ValidRange(0, 1000)]
        public double GroundImpR
        {
            get { return (mGroundImp.Re); }
            set
            {
                // The resistance and reactance setters below share the 0–1000 limit of the
                // whole-value setter.
                if (value < 0 || value > 1000)
                    throw new PropertyRangeException(value, "0 - 1000");
                mGroundImp.Re = value;
                OnPropertyChanged();
            }
        }

        [ValidRange(0, 1000)]
        public double GroundImpX
        {
            get { return (mGroundImp.Im); }
            set
            {
                if (value < 0 || value > 1000)
                    throw new PropertyRangeException(value, "0 - 1000");
                mGroundImp.Im = value;
                OnPropertyChanged();
            }
        }

        [System.Runtime.InteropServices.ComVisible(false)]
        public Complex Power
        {
            get { return mPower; }
            set
            {
                // Example: 500 − j300 passes because only the real part must be non-negative,
                // while −1 + j0 is rejected.
                if (value.Re < 0 || value.Im < -10000000 || value.Re > 10000000 || value.Im > 10000000)
                    throw new PropertyRangeException(value, "0 - 10000000");
                mPower = value;
                OnPropertyChanged();
            }
        }

        [ValidRange(0, 10000000)]
        public double PowerP
        {
            get { return (mPower.Re); }
            set 
            { 
                // Real power follows the same non-negative rule as the whole-value Power setter.
                if (value < 0 || value > 10000000)
                    throw new PropertyRangeException(value, "0 - 10000000");
                mPower.Re = value;
                OnPropertyChanged();
            }
        }

        [ValidRange(-10000000, 10000000)]
        public double PowerQ
        {
            get { return (mPower.Im); }
            set 
            { 
                // Reactive power may take either sign within ±10,000,000.
                if (value < -10000000 || value > 10000000)
                    throw new PropertyRangeException(value, "-10000000 - 10000000");
                mPower.Im = value;
                OnPropertyChanged();
            }
        }

        [ValidRange(-10000000, 10000000)]
        public float MinkVAr
        {
            get { return (mMinkVAr); }
            set
            {
                // The default of −300 lies inside this range; the bound is symmetric about zero.
                if (value < -10000000 || value > 10000000)
                    throw new PropertyRangeException(value, "-10000000 - 10000000");
                mMinkVAr = value;
                OnPropertyChanged();
            }
        }

        [ValidRange(-10000000, 10000000)]
        public float MaxkVAr
        {
            get { return (mMaxkVAr); }
            set
            {
                // The default of 800 is also in range; no check ties this value to MinkVAr or to
                // the reactive part of mPower.
                if (value < -10000000 || value > 10000000)
                    throw new PropertyRangeException(value, "-10000000 - 10000000");
                mMaxkVAr = value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// The attribute bounds match the check inside the setter; the default of 1 sits in the
        /// middle of the allowed 0.5–2 span.
        /// </summary>
        [ValidRange((float)0.5, 2)]
        public float RegulatorSetting
        {
            get { return (mRegulatorSetting); }
            set
            {
                if (value < 0.5 || value > 2)
                    throw new PropertyRangeException(value, "0.5 - 2");
                mRegulatorSetting = value;
                OnPropertyChanged();
            }
        }

        [ValidRange(1, 10)]
        public float StartingCurrentFactor
        {
            get { return (mStartingCurrentFactor); }
            set
            {
                // Range is 1–10 inclusive; the default of 6 lies inside it.
                if (value < 1 || value > 10)
                    throw new PropertyRangeException(value, "1 - 10");
                mStartingCurrentFactor = value;
                OnPropertyChanged();
            }
        }

        [ValidRange((float)0.1, 1)]
        public float StartingPowerFactor
        {
            get { return (mStartingPowerFactor); }
            set
            {
                // Range is 0.1–1 inclusive, so the default of 0.35 is accepted.
                if (value < 0.1 || value > 1)
                    throw new PropertyRangeException(value, "0.1 - 1");
                mStartingPowerFactor = value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// Returns null when the base Clone returns null; otherwise the cast assumes the base
        /// produced a MotorGenerator.
        /// </summary>
        public override DessObject Clone(PowerSystem destSystem)
        {
            MotorGenerator copyObj = (MotorGenerator)base.Clone(destSystem);

            if (copyObj == null)
                return (null);

            // Fields are assigned directly rather than through the properties, so the copy gets no
            // range checks and raises no OnPropertyChanged calls, and the PhElement override,
            // which forces ABC, is not involved.
            copyObj.mRatedSize = mRatedSize;
            copyObj.mIsMotor = mIsMotor;
            copyObj.mIsSynchronous = mIsSynchronous;
            copyObj.mSubTransientImp = mSubTransientImp;
            copyObj.mNegativeImp = mNegativeImp;
            copyObj.mZeroImp = mZeroImp;
            copyObj.mIsGrounded = mIsGrounded;
            copyObj.mGroundImp = mGroundImp;
            copyObj.mPower = mPower;
            copyObj.mMinkVAr = mMinkVAr;
            copyObj.mMaxkVAr = mMaxkVAr;
            copyObj.mRegulatorSetting = mRegulatorSetting;
            copyObj.mStartingCurrentFactor = mStartingCurrentFactor;
            copyObj.mStartingPowerFactor = mStartingPowerFactor;

            return (copyObj);
        }
    }
}
