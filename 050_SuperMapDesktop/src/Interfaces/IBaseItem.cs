using System;
using System.Collections.Generic;
using System.Windows.Forms;
using SuperMap.Data;

namespace SuperMap.Desktop
{
    public interface IBaseItem
    {
        global::SuperMap.Desktop.ICtrlAction CtrlAction { get; set; }
        string ID { get; }
        int Index { get; set; }
        global::SuperMap.Desktop.IBaseItem RibbonContainer { get; }
        global::SuperMap.Desktop.IRibbonTip Tip { get; set; }
        string Text { get; set; }
        bool Enabled { get; set; }
        bool Visible { get; set; }
        global::System.Drawing.Rectangle DesktopBounds { get; }
    }
}
