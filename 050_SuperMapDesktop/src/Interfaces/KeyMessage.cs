using System;
using System.Collections.Generic;
using System.Windows.Forms;
using SuperMap.Data;

namespace SuperMap.Desktop
{
    /// <summary>The window message a keyboard hook reports a key with.</summary>
    public enum KeyMessage
    {
        KeyUp = 0x0101
    }
}
