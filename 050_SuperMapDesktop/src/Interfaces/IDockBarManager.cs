using System;
using System.Collections.Generic;
using System.Windows.Forms;
using SuperMap.Data;

namespace SuperMap.Desktop
{
    public interface IDockBarManager
    {
        int Count { get; set; }
        IDockBar this[int index] { get; }
    }
}
