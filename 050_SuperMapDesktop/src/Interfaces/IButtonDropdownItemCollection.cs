using System;
using System.Collections.Generic;
using System.Windows.Forms;
using SuperMap.Data;

namespace SuperMap.Desktop
{
    public interface IButtonDropdownItemCollection
    {
        int Count { get; }
        global::SuperMap.Desktop.IBaseItem this[string name] { get; }
        global::SuperMap.Desktop.IBaseItem this[int index] { get; }
    }
}
