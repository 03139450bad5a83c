using System;
using System.Globalization;

namespace RENVAREN
{
    /// <summary>
    /// A complex number (impedance, voltage, current or power phasor). A value type, so
    /// default(Complex) is zero and every copy stands alone.
    /// </summary>
    [Serializable]
    public struct Complex
    {
        private double mRe;
        private double mIm;

        public Complex(double re, double im)
        {
            mRe = re;
            mIm = im;
        }

        public Complex(Complex value)
        {
            mRe = value.mRe;
            mIm = value.mIm;
        }

        public double Re
        {
            get { return mRe; }
            set { mRe = value; }
        }

        public double Im
        {
            get { return mIm; }
            set { mIm = value; }
        }

        public static readonly Complex Zero = new Complex(0, 0);

        /// <summary>The modulus |z|.</summary>
        public static double Abs(Complex z)
        {
            return Math.Sqrt(z.mRe * z.mRe + z.mIm * z.mIm);
        }

        /// <summary>|z| squared, without the square root.</summary>
        public static double AbsSq(Complex z)
        {
            return z.mRe * z.mRe + z.mIm * z.mIm;
        }

        /// <summary>The argument of z in radians, -π to π.</summary>
        public static double Arg(Complex z)
        {
            return Math.Atan2(z.mIm, z.mRe);
        }

        public static Complex Conj(Complex z)
        {
            return new Complex(z.mRe, -z.mIm);
        }

        /// <summary>The phasor of the given modulus at the given angle in radians.</summary>
        public static Complex FromModulusArgument(double modulus, double argument)
        {
            return new Complex(modulus * Math.Cos(argument), modulus * Math.Sin(argument));
        }

        /// <summary>z turned by the given angle in degrees (positive is anticlockwise).</summary>
        public static Complex Rotate(Complex z, int degrees)
        {
            return z * FromModulusArgument(1, degrees * Math.PI / 180);
        }

        public static Complex operator +(Complex a, Complex b)
        {
            return new Complex(a.mRe + b.mRe, a.mIm + b.mIm);
        }

        public static Complex operator -(Complex a, Complex b)
        {
            return new Complex(a.mRe - b.mRe, a.mIm - b.mIm);
        }

        public static Complex operator -(Complex a)
        {
            return new Complex(-a.mRe, -a.mIm);
        }

        public static Complex operator *(Complex a, Complex b)
        {
            return new Complex(a.mRe * b.mRe - a.mIm * b.mIm, a.mRe * b.mIm + a.mIm * b.mRe);
        }

        public static Complex operator *(Complex a, double k)
        {
            return new Complex(a.mRe * k, a.mIm * k);
        }

        public static Complex operator *(double k, Complex a)
        {
            return new Complex(a.mRe * k, a.mIm * k);
        }

        /// <summary>Division by zero gives infinite or NaN parts, as double division does.</summary>
        public static Complex operator /(Complex a, Complex b)
        {
            double d = b.mRe * b.mRe + b.mIm * b.mIm;
            return new Complex((a.mRe * b.mRe + a.mIm * b.mIm) / d, (a.mIm * b.mRe - a.mRe * b.mIm) / d);
        }

        public static Complex operator /(Complex a, double k)
        {
            return new Complex(a.mRe / k, a.mIm / k);
        }

        public static Complex operator /(double k, Complex a)
        {
            return new Complex(k, 0) / a;
        }

        public static bool operator ==(Complex a, Complex b)
        {
            return a.mRe == b.mRe && a.mIm == b.mIm;
        }

        public static bool operator !=(Complex a, Complex b)
        {
            return !(a == b);
        }

        public override bool Equals(object obj)
        {
            return obj is Complex && this == (Complex)obj;
        }

        public override int GetHashCode()
        {
            return mRe.GetHashCode() ^ (mIm.GetHashCode() * 31);
        }

        public override string ToString()
        {
            return ToString(6, false);
        }

        /// <summary>
        /// Text with the given significant digits: "re+jim", or "mod∠deg°" when polar.
        /// </summary>
        public string ToString(int digits, bool polar)
        {
            string f = "G" + digits;
            if (polar)
                return Abs(this).ToString(f, CultureInfo.InvariantCulture) + "∠" +
                    (Arg(this) * 180 / Math.PI).ToString(f, CultureInfo.InvariantCulture) + "°";
            return mRe.ToString(f, CultureInfo.InvariantCulture) + (mIm < 0 ? "-j" : "+j") +
                Math.Abs(mIm).ToString(f, CultureInfo.InvariantCulture);
        }
    }

    /// <summary>
    /// Three complex values, index 0..2: phases A, B, C, or for sequence impedances zero, positive
    /// and negative sequence. A value type: a copy (also of Zero) can be changed through the indexer
    /// without touching the original.
    /// </summary>
    [Serializable]
    public struct ComplexSet
    {
        private Complex mA;
        private Complex mB;
        private Complex mC;

        public ComplexSet(Complex a, Complex b, Complex c)
        {
            mA = a;
            mB = b;
            mC = c;
        }

        public static readonly ComplexSet Zero = new ComplexSet();

        public static readonly double SQRT3 = Math.Sqrt(3);

        /// <summary>The operator a = 1∠120°.</summary>
        public static readonly Complex a = Complex.FromModulusArgument(1, 2 * Math.PI / 3);

        /// <summary>a² = 1∠240°.</summary>
        public static readonly Complex a2 = Complex.FromModulusArgument(1, 4 * Math.PI / 3);

        public Complex A
        {
            get { return mA; }
            set { mA = value; }
        }

        public Complex B
        {
            get { return mB; }
            set { mB = value; }
        }

        public Complex C
        {
            get { return mC; }
            set { mC = value; }
        }

        public Complex this[int index]
        {
            get
            {
                switch (index)
                {
                    case 0: return mA;
                    case 1: return mB;
                    case 2: return mC;
                    default: throw new IndexOutOfRangeException();
                }
            }
            set
            {
                switch (index)
                {
                    case 0: mA = value; break;
                    case 1: mB = value; break;
                    case 2: mC = value; break;
                    default: throw new IndexOutOfRangeException();
                }
            }
        }

        public Complex SumPhases()
        {
            return mA + mB + mC;
        }

        /// <summary>
        /// The mean of the phases in the mask after turning B (by a) and C (by a²) back onto A, so a
        /// balanced set gives A. Zero when the mask is empty.
        /// </summary>
        public Complex InPhaseAverage(Phasing phasing)
        {
            Complex sum = Complex.Zero;
            if (phasing[0]) sum += mA;
            if (phasing[1]) sum += a * mB;
            if (phasing[2]) sum += a2 * mC;
            int n = phasing.NumPhases();
            return n == 0 ? Complex.Zero : sum / n;
        }

        /// <summary>The plain mean of the phases in the mask; zero when the mask is empty.</summary>
        public Complex SimpleAverage(Phasing phasing)
        {
            Complex sum = Complex.Zero;
            for (int i = 0; i < 3; i++)
                if (phasing[i]) sum += this[i];
            int n = phasing.NumPhases();
            return n == 0 ? Complex.Zero : sum / n;
        }

        public override string ToString()
        {
            return ToString(6, false);
        }

        public string ToString(int digits, bool polar)
        {
            return "[" + mA.ToString(digits, polar) + ", " + mB.ToString(digits, polar) + ", " + mC.ToString(digits, polar) + "]";
        }
    }

    /// <summary>A float per phase (e.g. capacitor kVAr or load per phase).</summary>
    [Serializable]
    public struct FloatSet
    {
        private float mA;
        private float mB;
        private float mC;

        public FloatSet(float a, float b, float c)
        {
            mA = a;
            mB = b;
            mC = c;
        }

        public float A
        {
            get { return mA; }
            set { mA = value; }
        }

        public float B
        {
            get { return mB; }
            set { mB = value; }
        }

        public float C
        {
            get { return mC; }
            set { mC = value; }
        }

        public float this[int index]
        {
            get
            {
                switch (index)
                {
                    case 0: return mA;
                    case 1: return mB;
                    case 2: return mC;
                    default: throw new IndexOutOfRangeException();
                }
            }
            set
            {
                switch (index)
                {
                    case 0: mA = value; break;
                    case 1: mB = value; break;
                    case 2: mC = value; break;
                    default: throw new IndexOutOfRangeException();
                }
            }
        }
    }
}
