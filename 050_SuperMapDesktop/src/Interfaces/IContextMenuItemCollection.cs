using System;
using System.Collections.Generic;
using System.Windows.Forms;
using SuperMap.Data;

namespace SuperMap.Desktop
{
    public interface IContextMenuItemCollection
    {
        int Count { get; }
        int Add(global::SuperMap.Desktop.IContextMenuItem item);
        void RemoveAt(int index);
    }
}
