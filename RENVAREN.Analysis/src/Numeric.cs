using System;

namespace RENVAREN.Analysis
{
    /// <summary>
    /// Provides additional numerical features for double and complex variables.  At the moment,
    /// just used with Complex.
    /// </summary>
    internal class Numeric
    {
        /// <summary>
        /// This is the square root of three.
        /// </summary>
        public const double ROOT3 = 1.732050807568877;

        /// <summary>
        /// Determines the relative sign of two complex vectors.
        /// </summary>
        /// <param name="vector1">The first vector.</param>
        /// <param name="vector2">The second vector.</param>
        /// <returns>+1 for the same sign; -1 for opposite sign.</returns>
        public static int RelativeSign( Complex vector1, Complex vector2 )
        {
            // Cope with vectors that are (0, 0).  Assume they have the same sign.
            if ( ( vector1.Re == 0 && vector1.Im == 0 ) || ( vector2.Re == 0 && vector2.Im == 0 ) )
                return 1;

            // The absolute angle difference lies in 0..2π. Differences near 2π are really small
            // angles, which is why both ends count as the same sign. For example, π/4 gives 1 and
            // π gives -1.
            double angle = Math.Abs( Math.Atan2( vector2.Im, vector2.Re ) - Math.Atan2( vector1.Im, vector1.Re ) );
            return ( ( angle <= Math.PI/2 ) || ( angle >= 3*Math.PI/2 ) ) ? 1 : -1;
        }

        /// <summary>
        /// Determines the sign of the complex vector.
        /// </summary>
        /// <param name="vector">The vector.</param>
        /// <returns>+1 if positive; -1 if negative.</returns>
        public static int Sign( Complex vector )
        {
            // The result is 1 only when both parts are non-negative. For example, (1, -1) gives
            // -1.
            return ( vector.Re >= 0 && vector.Im >= 0 ) ? 1 : -1;
        }
    }
}
