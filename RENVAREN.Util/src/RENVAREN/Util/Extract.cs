/*
 * Pulls the first integer, float or enum value out of free text, falling back to zero or a given
 * default when nothing matches.
 */
using System;
using System.Text.RegularExpressions;

namespace RENVAREN.Util
{
    public class Extract
    {
        private Extract()
        {
        }

        public static int IntegerValue(string text)
        {
            if (text == null)
                return 0;

            // The first run of digits with an optional minus wins: "abc-42def7" gives -42. Digits
            // beyond the Int32 range make Int32.Parse throw.
            MatchCollection mc = Regex.Matches(text, @"(-?\d+)");
            if (mc.Count == 0)
                return 0;

            return Int32.Parse(mc[0].Value);
        }

        public static float FloatValue(string text)
        {
            if (text == null)
                return 0.0f;

            MatchCollection mc =
                Regex.Matches(text, @"(-?\d*\.?\d+([eE][-+]?\d+)?)");
            if (mc.Count == 0)
                return 0;

            // Invariant culture makes "." the decimal point, matching the regex: "x=-1.5e3" gives
            // -1500.
            return Single.Parse(mc[0].Value, System.Globalization.CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Get an enumeration value from the specified string.
        /// If the enumeration is not successful, set it to the given default
        /// </summary>
        public static Enum EnumValue(string text, Type enumType, Enum defVal)
        {
            Enum val = defVal;
            try
            {
                // Null or unmatched text leaves defVal. A numeric string such as "7" parses even
                // if no member has that value.
                val = (Enum)Enum.Parse(enumType, text);
            }
            catch
            {
            }
            return val;
        }

    } // Extract
} // namespace
