/*
 * Declares user32 SendMessage and ReleaseCapture with the non-client left-button-down message and
 * caption hit-test codes used together to start a window drag.
 */
using System;
using System.Runtime.InteropServices;

namespace Kutuphane
{
    internal static class NativeMethods
    {
        public const int _WM_NCLBUTTONDOWN = 0xA1;
        public const int _HT_CAPTION = 0x2;

        [DllImport("user32.dll")]
        public static extern int SendMessage(IntPtr hWnd, int msg, int wParam, int lParam);

        [DllImport("user32.dll")]
        public static extern bool ReleaseCapture();
    }
}
