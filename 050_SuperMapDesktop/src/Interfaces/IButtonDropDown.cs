using System;
using System.Collections.Generic;
using System.Windows.Forms;
using SuperMap.Data;

namespace SuperMap.Desktop
{
    public interface IButtonDropDown : IBaseItem
    {
        global::SuperMap.Desktop.ICtrlAction CtrlAction { get; set; }
        string ID { get; set; }
        global::SuperMap.Desktop.DropDownButtonStyle DropDownStyle { get; set; }
        global::SuperMap.Desktop.IButtonDropdownItemCollection Items { get; }
        global::System.Windows.Forms.CheckState CheckState { get; set; }
        event global::System.EventHandler DropDown;
        global::System.Drawing.Bitmap Image { get; set; }
    }
}
