using System;
using System.Collections.Generic;
using System.Windows.Forms;
using SuperMap.Data;

namespace SuperMap.Desktop
{
    public interface IComboBoxItem
    {
        string Text { get; set; }
        global::System.Drawing.Bitmap Image { get; set; }
        string Name { get; set; }
        object Data { get; set; }
    }
}
