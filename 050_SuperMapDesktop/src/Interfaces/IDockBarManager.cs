using System;
using System.Collections.Generic;
using System.Windows.Forms;
using SuperMap.Data;

namespace SuperMap.Desktop
{
    public interface IDockBarManager
    {
        int Count { get; }
        IDockBar this[int index] { get; }
        event global::System.EventHandler<global::System.ComponentModel.CancelEventArgs> DockBarClosingEvent;
        IDockBar this[Type controlType] { get; }
    }
}
