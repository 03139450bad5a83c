using System;
using System.Runtime.InteropServices;

namespace RENVAREN.Analysis
{
    /// <summary>
    /// An object to encapsulate the properties of a transmission line.
    /// </summary>
    [Guid("15F2C1B5-06A0-441c-B339-60FA92175C76")]
    [ComVisible(true)]
    public class LineProperties
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="T:LineProperties"/> class.
        /// </summary>
        public LineProperties()
        {
            // A 1x1 placeholder matrix is used rather than null. Zabcn is not set here and stays
            // null.
            Zabc = new ComplexMatrix(1, 1);
            ZSelf = Complex.Zero;
            ZMutual = Complex.Zero;
            ZPositive = Complex.Zero;
            ZZero = Complex.Zero;

            Cabc = new DoubleMatrix(1, 1);
            SelfCapacitance = 0;
            MutualCapacitance = 0;
            ShuntPower = 0;
        }

        /// <summary>
        /// The 3x3 Zabcn impedance matrix of the line.
        /// </summary>
        [ComVisible(false)] 
        public ComplexMatrix Zabcn;

        /// <summary>
        /// The 3x3 Zabc impedance matrix of the line.
        /// </summary>
        [ComVisible(false)]
        public ComplexMatrix Zabc;

        /// <summary>
        /// The self impedance value.
        /// </summary>
        [ComVisible(false)]
        public Complex ZSelf;

        /// <summary>
        /// The mutual impedance value.
        /// </summary>
        [ComVisible(false)]
        public Complex ZMutual;

        /// <summary>
        /// The positive sequence impedance value.
        /// </summary>
        [ComVisible(false)]
        public Complex ZPositive;

        /// <summary>
        /// The zero sequence impedance value.
        /// </summary>
        [ComVisible(false)]
        public Complex ZZero;

        /// <summary>
        /// The 3x3 Cabc capacitance matrix of the line.
        /// </summary>
        [ComVisible(false)]
        public DoubleMatrix Cabc;

        /// <summary>
        /// The self capacitance value.
        /// </summary>
        public double SelfCapacitance;

        /// <summary>
        /// The mutual capacitance value.
        /// </summary>
        public double MutualCapacitance;

        /// <summary>
        /// The shunt power value.
        /// </summary>
        public double ShuntPower;

        /// <summary>
        /// Gets the positive sequence resistance.
        /// </summary>
        /// <value>The R1 value.</value>
        public double R1
        {
            // R1 and X1 are read from ZPositive, so they change whenever ZPositive is reassigned.
            get { return ZPositive.Re; }
        }

        /// <summary>
        /// Gets the positive sequence reactance.
        /// </summary>
        /// <value>The X1 value.</value>
        public double X1
        {
            get { return ZPositive.Im; }
        }

        /// <summary>
        /// Gets the zero sequence resistance.
        /// </summary>
        /// <value>The R0 value.</value>
        public double R0
        {
            // R0 and X0 are read from ZZero.
            get { return ZZero.Re; }
        }

        /// <summary>
        /// Gets the zero sequence reactance.
        /// </summary>
        /// <value>The X0 value.</value>
        public double X0
        {
            get { return ZZero.Im; }
        }
    }
}
