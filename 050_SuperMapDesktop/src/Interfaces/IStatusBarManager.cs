using System;
using System.Collections.Generic;
using System.Windows.Forms;
using SuperMap.Data;

namespace SuperMap.Desktop
{
    public interface IStatusBarManager
    {
        IStatusBar this[int index] { get; }
        IStatusBar this[string formClassName] { get; }
    }
}
