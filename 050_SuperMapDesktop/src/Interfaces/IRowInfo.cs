using System;
using System.Collections.Generic;

namespace SuperMap.Desktop.UI
{
    public interface IRowInfo
    {
        int RowIndex { get; }
        List<ICellInfo> Cells { get; }
    }
}
