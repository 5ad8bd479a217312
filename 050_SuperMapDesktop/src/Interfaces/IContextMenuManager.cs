using System;
using System.Collections.Generic;
using System.Windows.Forms;
using SuperMap.Data;

namespace SuperMap.Desktop
{
    public interface IContextMenuManager
    {
        int Count { get; }
        IContextMenu this[string id] { get; }
        IContextMenu this[int index] { get; }
    }
}
