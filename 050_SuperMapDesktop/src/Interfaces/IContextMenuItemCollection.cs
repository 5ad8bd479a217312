using System;
using System.Collections.Generic;
using System.Windows.Forms;
using SuperMap.Data;

namespace SuperMap.Desktop
{
    public interface IContextMenuItemCollection : System.Collections.IEnumerable, System.Collections.IEnumerator
    {
        int Count { get; }
        int Add(global::SuperMap.Desktop.IContextMenuItem item);
        void RemoveAt(int index);
    }
}
