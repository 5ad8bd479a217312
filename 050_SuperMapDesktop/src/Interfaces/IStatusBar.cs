using System;
using System.Collections.Generic;
using System.Windows.Forms;
using SuperMap.Data;

namespace SuperMap.Desktop
{
    public interface IStatusBar
    {
        int Count { get; set; }
        string FormClassName { get; set; }
        bool Visible { get; set; }
        global::SuperMap.Desktop.IBaseItem this[int index] { get; }
        global::SuperMap.Desktop.IBaseItem this[Type ctrlActionType] { get; }
    }
}
