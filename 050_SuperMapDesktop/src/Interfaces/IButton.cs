using System;
using System.Collections.Generic;
using System.Windows.Forms;
using SuperMap.Data;

namespace SuperMap.Desktop
{
    public interface IButton
    {
        global::System.Windows.Forms.CheckState CheckState { get; set; }
        global::SuperMap.Desktop.DisplayStyle DisplayStyle { get; set; }
        global::System.Drawing.Bitmap Image { get; set; }
        global::System.Drawing.Bitmap LargeImage { get; set; }
        global::SuperMap.Desktop.SizeStyle SizeStyle { get; set; }
        int Index { get; set; }
        string Text { get; set; }
        global::SuperMap.Desktop.IRibbonTip Tip { get; set; }
    }
}
