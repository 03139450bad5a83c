using System;

namespace RENVAREN
{
    /// <summary>
    /// Phases as bits: A = 1, B = 2, C = 4 (the values are stored as numbers in tables and
    /// settings, e.g. "7" for ABC).
    /// </summary>
    [Flags]
    public enum PhaseType
    {
        None = 0,
        A = 1,
        B = 2,
        AB = 3,
        C = 4,
        CA = 5,
        BC = 6,
        ABC = 7
    }

    /// <summary>
    /// A set of phases; bit i is phase i (A = 0, B = 1, C = 2). Converts implicitly from
    /// PhaseType and int, so PhaseType values and 0 can be used wherever a Phasing is expected.
    /// </summary>
    [Serializable]
    public struct Phasing
    {
        private PhaseType mPhases;

        public Phasing(PhaseType phases)
        {
            mPhases = phases & PhaseType.ABC;
        }

        public static readonly Phasing None = new Phasing(PhaseType.None);
        public static readonly Phasing A = new Phasing(PhaseType.A);
        public static readonly Phasing B = new Phasing(PhaseType.B);
        public static readonly Phasing C = new Phasing(PhaseType.C);
        public static readonly Phasing AB = new Phasing(PhaseType.AB);
        public static readonly Phasing BC = new Phasing(PhaseType.BC);
        public static readonly Phasing CA = new Phasing(PhaseType.CA);
        public static readonly Phasing ABC = new Phasing(PhaseType.ABC);
        /// <summary>All three phases (the same as ABC).</summary>
        public static readonly Phasing All = ABC;
        /// <summary>The phasing of a new load when nothing else is given: all three phases.</summary>
        public static readonly Phasing Default = ABC;

        /// <summary>True when phase index (0 = A, 1 = B, 2 = C) is in the set; setting adds or removes it.</summary>
        public bool this[int phase]
        {
            get { return phase >= 0 && phase < 3 && ((int)mPhases & (1 << phase)) != 0; }
            set
            {
                if (phase < 0 || phase > 2)
                    throw new IndexOutOfRangeException();
                mPhases = value ? mPhases | (PhaseType)(1 << phase) : mPhases & ~(PhaseType)(1 << phase);
            }
        }

        public int NumPhases()
        {
            int n = 0;
            for (int i = 0; i < 3; i++)
                if (this[i]) n++;
            return n;
        }

        /// <summary>True when every phase of other is also in this set.</summary>
        public bool Contains(Phasing other)
        {
            return (mPhases & other.mPhases) == other.mPhases;
        }

        /// <summary>The single phase with the given index.</summary>
        public static Phasing FromIndex(int index)
        {
            return new Phasing((PhaseType)(1 << index));
        }

        /// <summary>The index (0 = A, 1 = B, 2 = C) of a single phase; -1 for anything else.</summary>
        public static int ToIndex(Phasing phasing)
        {
            switch (phasing.mPhases)
            {
                case PhaseType.A: return 0;
                case PhaseType.B: return 1;
                case PhaseType.C: return 2;
                default: return -1;
            }
        }

        public static Phasing operator &(Phasing x, Phasing y)
        {
            return new Phasing(x.mPhases & y.mPhases);
        }

        public static Phasing operator |(Phasing x, Phasing y)
        {
            return new Phasing(x.mPhases | y.mPhases);
        }

        /// <summary>The phases of ABC that are not in the set.</summary>
        public static Phasing operator !(Phasing x)
        {
            return new Phasing(~x.mPhases);
        }

        public static bool operator ==(Phasing x, Phasing y)
        {
            return x.mPhases == y.mPhases;
        }

        public static bool operator !=(Phasing x, Phasing y)
        {
            return x.mPhases != y.mPhases;
        }

        public static implicit operator Phasing(PhaseType phases)
        {
            return new Phasing(phases);
        }

        public static implicit operator Phasing(int phases)
        {
            return new Phasing((PhaseType)phases);
        }

        public static explicit operator PhaseType(Phasing phasing)
        {
            return phasing.mPhases;
        }

        public static explicit operator int(Phasing phasing)
        {
            return (int)phasing.mPhases;
        }

        public override bool Equals(object obj)
        {
            return obj is Phasing && ((Phasing)obj).mPhases == mPhases;
        }

        public override int GetHashCode()
        {
            return (int)mPhases;
        }

        /// <summary>The PhaseType name: None, A, B, C, AB, BC, CA or ABC.</summary>
        public override string ToString()
        {
            return mPhases.ToString();
        }
    }

    /// <summary>
    /// Transformer winding connections. The names of both analyses are kept as they are (the short
    /// circuit and the load flow each switch on their own set).
    /// </summary>
    public enum WindingType
    {
        Undefined = 0,
        Single,
        YY,
        DY,
        YD,
        Wye_Wye,
        Delta_Wye,
        Wye_Delta,
        Delta_Delta,
        DelGrdWye,
        YgDelta,
        YyDelta,
        YgYg,
        YgDelay0,
        YgDelay180,
        Delay0,
        Delay180,
        GroundedWye_GroundedWye,
        GroundedWye_GroundedWye_2X,
        GroundedWye_GroundedWye_H,
        GroundedWye_GroundedWye_H_2X,
        GroundedWye_GroundedWye_L,
        GroundedWye_GroundedWye_LV,
        GroundedWye_GroundedWye_L_2X,
        YNyn0,
        Yn_D1,
        Auto,
        Open_Wye
    }
}
