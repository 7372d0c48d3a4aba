/*
 * Exposes the shell's StrCmpLogicalW, which compares runs of digits as numbers, so "a2" sorts
 * before "a10".
 */
using System.Runtime.InteropServices;

namespace Kutuphane
{
    internal static class SafeNativeMethods
    {
        [DllImport("shlwapi.dll", CharSet = CharSet.Unicode)]
        public static extern int StrCmpLogicalW(string psz1, string psz2);
    }
}
