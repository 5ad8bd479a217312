using System;
using System.Collections.Generic;
using System.Windows.Forms;
using SuperMap.Data;

namespace SuperMap.Desktop
{
    public interface IRibbonTip
    {
        string HeaderText { get; set; }
        string Text { get; set; }
        global::System.Drawing.Image Image { get; set; }
    }
}
