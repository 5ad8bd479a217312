using System;
using System.Collections.Generic;
using System.Windows.Forms;
using SuperMap.Data;

namespace SuperMap.Desktop
{
    public interface IRecentFileManager
    {
        int Count { get; }
        IRecentFileGroup this[string groupTitle] { get; }
        IRecentFileGroup this[int index] { get; }
    }
}
