/*
 * Declares the POINT layout and the two user32 functions the overlay browser window uses to map
 * client coordinates to the screen and to move a window by handle.
 */
using System;
using System.Runtime.InteropServices; // DLL support
using System.Windows;

namespace PluginsManager
{
    /// <summary>
    /// Class encapsulating Win32 calls.
    /// </summary>
    static class Win32
    {
        /// <summary>
        /// Point structure used by ClientToScreen.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        public struct POINT
        {
            public POINT(Point pt)
            {
                // Convert.ToInt32 rounds halves to the nearest even integer, so 150.5 becomes 150
                // and 151.5 becomes 152.
                this.X = Convert.ToInt32(pt.X);
                this.Y = Convert.ToInt32(pt.Y);
            }

            public POINT(int x, int y)
            {
                X = x; Y = y;
            }
            public int X; // X coordinate
            public int Y; // Y coordinate
        }

        [DllImport("user32.dll")]
        internal static extern bool ClientToScreen(IntPtr hWnd, ref POINT lpPoint);
        [DllImport("user32.dll", EntryPoint="MoveWindow")]
        internal static extern bool MoveWindow(IntPtr hWnd, int X, int Y, int nWidth, int nHeight, bool bRepaint);
    }
}
