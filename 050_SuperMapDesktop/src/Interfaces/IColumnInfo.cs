using System;

namespace SuperMap.Desktop.UI
{
    public interface IColumnInfo
    {
        int ColumnIndex { get; }
    }
}
