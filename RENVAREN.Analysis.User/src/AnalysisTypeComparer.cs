/*
 * Orders analysis types by the ID in the AnalysisAttribute each type carries, for sorts that take
 * a non-generic IComparer.
 */
using System;
using System.Collections.Generic;

namespace RENVAREN.Analysis.User
{
    /// <summary>
    /// Summary description for AnalysisTypeComparer.
    /// </summary>
    public class AnalysisTypeComparer : System.Collections.IComparer
    {
        public int Compare(object x, object y)
        {
            try
            {
                AnalysisAttribute xatt = ((Type)x).GetCustomAttributes(typeof(AnalysisAttribute), false)[0] as AnalysisAttribute;
                AnalysisAttribute yatt = ((Type)y).GetCustomAttributes(typeof(AnalysisAttribute), false)[0] as AnalysisAttribute;
                return System.Collections.Comparer.Default.Compare(xatt.ID, yatt.ID);
            }
            catch (Exception)
            {
                // Any failure, such as a type without the attribute or an argument that is not a
                // Type, makes the pair compare as equal.
                return 0;
            }
        }

    }
}
