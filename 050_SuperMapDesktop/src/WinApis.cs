/*
 * Exposes kernel32's SetLastError so managed code can set the thread's last Win32 error code.
 */
using System.Runtime.InteropServices;

namespace SuperMap.Desktop
{
    /// <summary>
    /// windows的系统API
    /// </summary>
    internal class WinApis
    {
        [DllImport("kernel32.dll", SetLastError = true)]
        public static extern void SetLastError(int errorCode);
    }
}
