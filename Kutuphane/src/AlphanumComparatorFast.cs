/*
 * Orders two strings through SafeNativeMethods.StrCmpLogicalW; if either argument is not a string,
 * Compare returns 0, so they count as equal.
 */
using System.Collections;

namespace Kutuphane
{
    public class AlphanumComparatorFast : IComparer
    {
        public int Compare(object x, object y)
        {
            if (!(x is string s))
            { 
                return 0;
            }
            if (!(y is string t))
            {
                return 0;
            }
            return SafeNativeMethods.StrCmpLogicalW(s, t);
        }
    }
}
