using System;

namespace SuperMap.Desktop.UI
{
    public interface ICellInfo
    {
        int RowIndex { get; }
        int ColumnIndex { get; }
        object Value { get; }
    }
}
