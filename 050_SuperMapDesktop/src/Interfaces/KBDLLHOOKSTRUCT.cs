using System;
using System.Collections.Generic;
using System.Windows.Forms;
using SuperMap.Data;

namespace SuperMap.Desktop
{
    /// <summary>The low-level keyboard hook's key data, as the hook hands it over.</summary>
    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential)]
    public struct KBDLLHOOKSTRUCT
    {
        public int vkCode;
    }
}
