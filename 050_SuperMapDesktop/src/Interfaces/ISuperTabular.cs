using System;

namespace SuperMap.Desktop.UI
{
    public interface ISuperTabular
    {
        global::SuperMap.Data.Recordset Recordset { get; set; }
        int[] SelectedIDs { get; set; }
        event global::System.EventHandler SelectionChanged;
        event global::SuperMap.Desktop.RecordsetFieldValueChangedEventHandler RecordsetFieldValueChanged;
        event global::System.EventHandler RecordsetChanged;
        event global::System.Windows.Forms.MouseEventHandler MouseUp;
        ICollectionBase<IColumnInfo> SelectedFullColumns { get; }
        ICollectionBase<IRowInfo> SelectedFullRows { get; }
        ICollectionBase<ICellInfo> SelectedCells { get; }
    }
}
