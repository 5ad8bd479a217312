using System;
using System.Collections.Generic;
using System.Windows.Forms;
using SuperMap.Data;

namespace SuperMap.Desktop
{
    public interface IForm
    {
        bool NeedSave { get; set; }
        bool Actived { get; set; }
        bool FullScreen { get; set; }
        global::SuperMap.Desktop.IStatusBar StatusBar { get; }
    }
}
