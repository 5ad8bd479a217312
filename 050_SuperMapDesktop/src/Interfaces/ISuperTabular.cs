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
        ICollectionBase<IColumnInfo> SelectedColumns { get; }
        string[] SelectedFieldNames { get; }
        int[] HiddenColumns { get; }
        int RowCount { get; }
        int ColumnCount { get; }
        IRowInfo CurrentRow { get; }
        ICellInfo CurrentCell { get; }
        bool CanUndo { get; }
        bool CanRedo { get; }
        bool Undo();
        bool Redo();
        void MoveTo(int rowIndex);
        void MoveTo(string filter);
        void HideFields(string[] filedNames);
        void ShowHiddenFields(string[] filedNames);
        void ShowHiddenFields();
        void SetColumnWidth(int columnID, int width);
        void SetAutoColumnWidth(int columnID);
        int GetColumnWidth(int columnID);
        void ChangeTabularStyle();
    }
}
