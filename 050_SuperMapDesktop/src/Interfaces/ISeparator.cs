using System;
using System.Collections.Generic;
using System.Windows.Forms;
using SuperMap.Data;

namespace SuperMap.Desktop
{
    public interface ISeparator
    {
        string ID { get; set; }
        int Index { get; set; }
        global::SuperMap.Desktop.IBaseItem RibbonContainer { get; }
        string Text { get; set; }
    }
}
