using System;
using System.Collections.Generic;
using System.Windows.Forms;
using SuperMap.Data;

namespace SuperMap.Desktop
{
    public interface IShortcut
    {
        void RegisterShortcut(global::System.Windows.Forms.Keys p0, global::SuperMap.Desktop.ICtrlAction p1);
    }
}
