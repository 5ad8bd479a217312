/*
 * Shows a bound recordset in a virtual SourceGrid grid, with one fixed header row and one fixed
 * row-header column, so grid row r is record r-1 and grid column c is field c-1. Cells are not
 * stored per position: GetCell hands back each column's shared header cell or data cell. Beside
 * SourceGrid's own Selection, the grid keeps its own lists of fully selected rows and columns,
 * which copy, delete, arrow-key navigation and SelectedIDs read. Copy writes tab- and
 * CRLF-separated text to the system clipboard. Paste parses such text back, writes it inside
 * recordset batches of up to 5000 cells, and records every change in TabularEditHistory so Undo
 * and Redo can replay it and reselect the cells. Binding a new recordset unbinds the old one
 * first, and disposes it when AutoRelease is true.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Design;
using System.ComponentModel;
using SuperMap.Desktop.Properties;

using SourceGrid;
namespace SuperMap.Desktop.UI
{
    /// <summary>
    /// Visual Recordset Component used for visual display of the Recordset. 
    /// </summary>
    class SuperGrid : SourceGrid.GridVirtual
    {
        /// <summary>
        /// The bound recordset. Its cursor is moved by many members (SelectedIDs, GetIDs, copy,
        /// paste, row removal), so no method can rely on the cursor position another one left
        /// behind.
        /// </summary>
        private SuperMap.Data.Recordset m_recordset;
        /// <summary>
        /// Name of the field that carries the ID sign in the bound recordset's field infos; Unbind
        /// resets it to an empty string.
        /// </summary>
        private string m_IDField;
        private bool m_deleteKeyEnabled;
        private bool m_escapeKeyEnabled;
        private SuperMap.Data.FieldInfos m_fieldInfos;
        /// <summary>
        /// When true, ReleaseRecordset disposes the bound recordset during Unbind, so the grid then
        /// owns the recordset it was given.
        /// </summary>
        private bool m_isAutoReleaseData;

        /// <summary>
        /// Grid column positions, header offset included, that count as selected in full.
        /// SourceGrid's Selection does not track this, so every path that resets Selection also
        /// calls ClearFullSelectedState to keep the two in step.
        /// </summary>
        private List<int> m_fullSelectedColumns;
        /// <summary>
        /// Grid row positions (record index + 1) that count as selected in full; the same pairing
        /// rule with Selection applies as for the column list.
        /// </summary>
        private List<int> m_fullSelectedRows;
        private EventHandler m_RowDeleted;
        /// <summary>
        /// Set only by the constructor that takes a SuperTabular. The cell-copy branch of DoCopy
        /// and the whole paste path read their anchor cell and selection from this container, not
        /// from this grid.
        /// </summary>
        private SuperTabular m_container = null;
        private TabularEditHistory m_tabularEditHistory;
        private RecordsetFieldValueChangedEventHandler m_recordsetFieldValueChanged;
        /// <summary>
        /// Collects the ranges that SelectRows and SelectColumns build, so they can go to Selection
        /// in one SelectRange call instead of one call per row or column.
        /// </summary>
        private SourceGrid.RangeRegion m_fullSelectRegion;
        private _ContextMenu m_contextMenu;
        /// <summary>
        /// Grid row whose row-header cell was last repainted for the active position. A value of 0
        /// or below means no row header needs repainting.
        /// </summary>
        private int m_preActiveRow = -1;

        /// <summary>
        /// Parsed clipboard cells, keyed by zero-based row and column inside the pasted block.
        /// PasteCell writes them and clears the dictionary after each flush, so it never holds more
        /// than 5000 entries.
        /// </summary>
        private Dictionary<CellPosition, string> m_contextCollection = null;
        /// <summary>
        /// Undo entries gathered across every flush of a single paste. DoPasteObject turns them
        /// into one history item, so one Undo reverts the whole paste.
        /// </summary>
        private List<TabularEditHistory.SetFieldValueStruct> m_arraySetFieldValueStruct = null;
        /// <summary>
        /// Widest row in the last pasted text and that text's row count; SelectedPasteRange uses
        /// both to size the selection it draws after a paste.
        /// </summary>
        private int m_pasteColumnCount = 0;
        private int m_pasteRowCount;

        /// <summary>
        /// Looked up in InitializeGrid from the main form's context menu manager. It stays null
        /// when the grid is created in the designer.
        /// </summary>
        internal _ContextMenu ContextMenu
        {
            get { return this.m_contextMenu; }
        }

        public string IDField
        {
            get { return this.m_IDField; }
        }

        public bool DeleteKeyEnabled
        {
            get
            {
                return this.m_deleteKeyEnabled;
            }
            set
            {
                this.m_deleteKeyEnabled = value;
            }
        }

        public bool EscapeKeyEnabled
        {
            get
            {
                return this.m_escapeKeyEnabled;
            }
            set
            {
                this.m_escapeKeyEnabled = value;
            }
        }

        public SuperMap.Data.Recordset Recordset
        {
            get
            {
                return this.m_recordset;
            }
            // Unbinds whenever something is bound, even when value is the current recordset or
            // null. Bind then ignores null and closed recordsets, so assigning null leaves an
            // empty grid. Assigning the current recordset again with AutoRelease on disposes it in
            // Unbind before Bind sees it.
            set
            {
                if (this.m_recordset != null)
                {
                    this.Unbind();
                }

                this.Bind(value);
            }
        }

        public SuperMap.Data.FieldInfos FieldInfos
        {
            get
            {
                return this.m_fieldInfos;
            }
        }

        public bool AutoRelease
        {
            get
            {
                return this.m_isAutoReleaseData;
            }
            set
            {
                this.m_isAutoReleaseData = value;
            }
        }

        public SuperTabular Container
        {
            get { return m_container; }
        }

        public TabularEditHistory EditHistory
        {
            get { return this.m_tabularEditHistory; }
        }

        /// <summary>
        /// The cast succeeds because CreateRowsObject always creates a SuperGridRows for this grid.
        /// </summary>
        public new SuperGridRows Rows
        {
            get
            {
                return base.Rows as SuperGridRows;
            }
        }

        public new SuperGridColumns Columns
        {
            // Every read also reapplies the tabular background colour, so any code that only
            // touches Columns also refreshes BackColor.
            get
            {
                this.BackColor = TabularColorManager.BackGroupColor;
                return base.Columns as SuperGridColumns;
            }
        }

        /// <summary>
        /// 获取选中的字段的名称
        /// </summary>
        public string[] SelectedFieldNames
        {
            // Walks the columns of the current SourceGrid selection in the order GetColumnsIndex
            // gives them. Position 0, the row-header column, is skipped; FixedRows and
            // FixedColumns are both 1 here. Every other position is turned into its field name
            // through the column's FieldInfo, so a partly selected column counts as well.
            get
            {
                List<string> names = new List<string>();

                foreach (int columnPosition in this.SelectedColumns)
                {
                    if (columnPosition < this.FixedRows)
                    {
                        continue;
                    }
                    SuperGridColumn column = this.Columns[columnPosition];
                    names.Add(column.FieldInfo.Name);
                }
                return names.ToArray();
            }
        }

        public int[] SelectedFullRows
        {
            // The getter returns a new array, so changing it does not touch the tracked list. The
            // setter goes through SelectRows, which throws on null and replaces any earlier
            // selection.
            get { return this.m_fullSelectedRows.ToArray(); }
            set { this.SelectRows(value); }
        }

        public int[] SelectedFullColumns
        {
            get { return this.m_fullSelectedColumns.ToArray(); }
            set { this.SelectColumns(value); }
        }

        public int[] SelectedRows
        {
            // Holds every row touched by any selected range, not only fully selected rows, and can
            // include header row 0 when header cells are selected.
            get { return this.Selection.GetSelectionRegion().GetRowsIndex(); }
        }

        public int[] SelectedColumns
        {
            get { return this.Selection.GetSelectionRegion().GetColumnsIndex(); }
        }

        public SourceGrid.Position[] SelectedCells
        {
            get { return this.Selection.GetSelectionRegion().GetCellsPositions().ToArray(); }

            // Clears both SourceGrid's selection and the full-row and full-column lists, then
            // selects the cells one by one. Null leaves nothing selected. Cells set this way never
            // count as full rows or columns, even if they cover whole rows.
            set
            {
                this.Selection.ResetSelection(false);
                this.ClearFullSelectedState();
                if (value != null)
                {
                    for (int i = 0; i < value.Length; i++)
                    {
                        this.Selection.SelectCell(value[i], true);
                    }
                }
            }
        }

        public int[] SelectedIDs
        {
            // With any full column selected this returns every record's ID, because a full column
            // spans all records. Otherwise it returns the IDs of the records under SelectedRows.
            get
            {
                return GetIDs();
            }

            set
            {
                // Null is ignored and the current selection is left as it is.
                if (value != null)
                {
                    List<int> allSelectedIDs = new List<int>(value);
                    List<int> containedRow = new List<int>();

                    // Scans the recordset from its first record and keeps the grid row number
                    // (record index + 1) next to the cursor. The scan stops once as many rows have
                    // matched as IDs were given. Example: IDs {7, 9} over records with IDs 5, 7, 9
                    // give rows {2, 3}, and the scan stops on the third record. An empty array
                    // matches at once and clears the selection. Repeated IDs can never all be
                    // matched, so the scan then runs to the end.
                    int rowNumber = 1;                    
                    this.Recordset.MoveFirst();
                    while (!this.Recordset.IsEOF)
                    {
                        int id = this.Recordset.GetID();
                        if (allSelectedIDs.Contains(id))
                        {
                            containedRow.Add(rowNumber);
                        }
                        if (containedRow.Count >= allSelectedIDs.Count)
                        {
                            break;
                        }
                        rowNumber++;
                        this.Recordset.MoveNext();
                    }

                    // Selects the matched rows in full and scrolls to the first one. The cursor
                    // stays wherever the scan stopped.
                    this.SelectedFullRows = containedRow.ToArray();
                    if (containedRow != null && containedRow.Count > 0)
                    {
                        this.MoveTo(containedRow[0]);
                    }
                }
            }
        }

        /// <summary>
        /// 重写了该属性，因为需要禁用表格控件的排序功能
        /// </summary>
        public override bool EnableSort
        {
            // Sorting is always reported as off, and assignments to the setter are dropped, so a
            // caller cannot turn it back on.
            get
            {
                return false;
            }
            set
            {                
            }
        }

        public SuperGrid()
            : base()
        {
            this.InitializeGrid();
        }

        /// <summary>
        /// Binds right away, so the grid is filled on construction. No SuperTabular container is
        /// set on this path.
        /// </summary>
        public SuperGrid(SuperMap.Data.Recordset bindingData)
        {
            this.InitializeGrid();

            this.Bind(bindingData);
        }

        /// <summary>
        /// Keeps the owning SuperTabular, which copy and paste use for their selection, but binds
        /// nothing. A recordset has to be assigned through Recordset afterwards.
        /// </summary>
        public SuperGrid(SuperTabular tabular) 
        {
            this.InitializeGrid();
            this.m_container = tabular;
        }

        /// <summary>
        /// 重绘并触发必要的事件
        /// </summary>
        public void InvalidateGrid()
        {
            // Raising OnValidating with Cancel false runs this grid's override: any active cell
            // edit is ended with cancel, and Rows.RowsChanged re-reads the row count. After the
            // recordset gains or loses records, this keeps the grid's row count in step with it.
            this.Invalidate();

            this.OnValidating(new System.ComponentModel.CancelEventArgs(false));
        }

        /// <summary>
        /// 将可视区域移动到指定的记录处
        /// </summary>
        public void MoveTo(int toLocateRow)
        {
            int visibleRowsCount = this.GetVisibleRowsCount(true);
            List<int> rows = this.GetVisibleRows(true);
            if (!rows.Contains(toLocateRow))
            {
                if ((toLocateRow + visibleRowsCount) < this.Rows.Count + 1)
                {
                    this.CustomScrollPageToLine(toLocateRow - this.FixedRows);
                }
                else
                {
                    this.CustomScrollPageToLine(this.Rows.Count - visibleRowsCount + 1);
                }
            }
        }

        /// <summary>
        /// p_iRow only chooses between the header and the data cell. Every data row of a column
        /// gets the same cell object, so per-row display has to come from that cell, not from
        /// separate cell instances.
        /// </summary>
        public override SourceGrid.Cells.ICellVirtual GetCell(int p_iRow, int p_iCol)
        {
            SuperGridUtlities.ValidateGrid(this, true);

            if (p_iRow < this.FixedRows)
            {
                return this.Columns[p_iCol].GetHeaderCell();
            }
            else
            {
                return this.Columns[p_iCol].GetDataCell();
            }
        }

        /// <summary>
        /// Only acts when the active position has a cell that is being edited. isCancel true drops
        /// the editor's value instead of writing it.
        /// </summary>
        public void CommitEdit(bool isCancel)
        {
            SourceGrid.CellContext activeCell = new SourceGrid.CellContext(this, this.Selection.ActivePosition);
            if (activeCell.Cell != null && activeCell.IsEditing())
            {
                activeCell.EndEdit(isCancel);
            }
        }

        /// <summary>
        /// Add a new record to the recordset.
        /// </summary>
        /// <param name="geometry">The geometry of the new record, can be null</param>
        /// <returns>Whether the operation of adding record succeed or failed</returns>
        public bool AddRow(SuperMap.Data.Geometry geometry)
        {
            bool isSuccessful = false;

            SuperGridUtlities.ValidateGrid(this, false);

            // Update runs whether or not AddNew succeeded, but the grid is refreshed and its rows
            // resynced only on success.
            isSuccessful = this.Recordset.AddNew(geometry);

            this.Recordset.Update();

            if (isSuccessful)
            {
                this.InvalidateGrid();
            }

            return isSuccessful;
        }

        /// <summary>
        /// Delete the selected rows
        /// </summary>
        /// <returns>If the rows are deleted, return true, otherwise return false.</returns>
        public bool RemoveSelectedRows()
        {
            // Only fully selected rows are removed; cells that are merely selected do not count.
            return this.RemoveRows(this.SelectedFullRows);
        }

        /// <summary>
        /// Turns the rows into IDs, asks for confirmation, then deletes through a separate dynamic
        /// recordset queried by those IDs and disposes it. Afterwards it refreshes the bound
        /// recordset, resyncs the rows and reselects one row. Any exception is swallowed and the
        /// result is false. Header positions in rows are ignored, and when no IDs remain nothing is
        /// shown or deleted.
        /// </summary>
        internal bool RemoveRows(int[] rows)
        {
            bool isSuccessful = false;

            SuperGridUtlities.ValidateGrid(this, false);

            try
            {
                int[] ids = GetIDs(rows);
                if (ids.Length > 0)
                {
                    DialogResult dResult = MessageBox.Show(CoreResources.String_TabularRemoveRow_Warning, CoreResources.String_TabularRemoveRow_WarningTitle,
                            MessageBoxButtons.YesNo, MessageBoxIcon.Warning);

                    if (dResult == DialogResult.Yes)
                    {
                        Application.ActiveApplication.UserInfoManage.FunctionStart(FunctionID.TabularRemoveRow);
                        SuperMap.Data.Recordset rst = this.Recordset.Dataset.Query(ids, SuperMap.Data.CursorType.Dynamic);
                        // The row to reselect is read from the current SourceGrid selection, not
                        // from the rows argument, and is taken before the selection is reset.
                        int selecedRowIndex = this.SelectedRows[0];
                        if (rst != null)
                        {                            
                            // The selection is cleared before the records go away, so no selected
                            // range still points at a deleted row.
                            this.Selection.ResetSelection(false);
                            try
                            {
                                rst.DeleteAll();
                            }
                            finally
                            {
                                // The temporary recordset is disposed even if DeleteAll throws,
                                // and the bound recordset is never the one disposed here.
                                rst.Dispose();
                            }
                        }
                        // Refresh makes the bound recordset drop the deleted records. OnValidating
                        // then calls Rows.RowsChanged so the grid's row count shrinks to match.
                        this.Recordset.Refresh();

                        this.OnValidating(new System.ComponentModel.CancelEventArgs(false));
                        isSuccessful = true;
                        // Reselects the first previously selected row, or the new last row when
                        // that position now lies past the end. Example: with 10 records, deleting
                        // rows 8 to 10 leaves Rows.Count 8, so index 8 > 7 and row 7 is selected.
                        // Deleting rows 5 to 7 reselects row 5. When no data rows remain nothing
                        // is selected.
                        if (this.Rows.Count > this.FixedRows)
                        {
                            if (selecedRowIndex > this.Rows.Count - 1)
                            {
                                this.SelectedFullRows = new int[] { this.Rows.Count - 1 };
                            }
                            else
                            {
                                this.SelectedFullRows = new int[] { selecedRowIndex };
                            }

                        }
                    }
                }
            }
            catch
            {

            }

            return isSuccessful;
        }

        #region private member functions

        private void InitializeGrid()
        {
            // One fixed header row and one fixed row-header column. The +1 / -1 conversions
            // between grid positions and record or field indexes throughout this class rely on
            // both being 1.
            this.FixedRows = 1;
            this.FixedColumns = 1;

            this.Selection.FocusStyle = FocusStyle.None;
            this.BackColor = TabularColorManager.BackGroupColor;

            this.m_IDField = string.Empty;

            this.m_fullSelectedColumns = new List<int>();
            this.m_fullSelectedRows = new List<int>();
            this.m_tabularEditHistory = new TabularEditHistory();
            this.m_fullSelectRegion = new SourceGrid.RangeRegion();

            // The DragUpdateModel is registered before the SelectionChanged handler is attached;
            // that handler looks it up by type and refreshes it on every selection change.
            this.Model.AddModel(new DragUpdateModel(this));
            this.Controller.AddController(new DragUpdateController());
            this.Controller.AddController(new ColumnWidthController());
            this.Decorators.Add(new SourceGrid.Decorators.DecoratorDragUpdate(this));
            // In the designer the main form's context menu manager is not consulted, so
            // m_contextMenu stays null there.
            if (!_Toolkit.IsDesignTime())
            {
                _ContextMenuManager contextMenuManager = Application.ActiveApplication.MainForm.ContextMenuManager as _ContextMenuManager;
                this.m_contextMenu = contextMenuManager["SuperMap.Desktop.FormSuperTabular.FormSuperTabularContextMenu"] as _ContextMenu;
            }
            
            this.Selection.SelectionChanged += new RangeRegionChangedEventHandler(Selection_SelectionChanged);
        }

        /// <summary>
        /// Reapplies the colour scheme. Data cells of system fields, and every field when the
        /// recordset is read-only, get SystemFieldView; the rest get NormalView. Columns are looked
        /// up by field name, so each field needs a matching column, which CreateColumns provides.
        /// </summary>
        public void ChangeTabularColor()
        {
            this.BackColor = TabularColorManager.BackGroupColor;

            if (m_recordset != null)
            {
                SuperMap.Data.FieldInfos fieldInfos = m_recordset.GetFieldInfos();
                SourceGrid.Cells.ICellVirtual cell;
                foreach (SuperMap.Data.FieldInfo info in fieldInfos)
                {
                    cell = this.Columns[info.Name].GetDataCell();
                    if (info.IsSystemField || m_recordset.IsReadOnly)
                    {
                        cell.View = SuperGridDefault.SystemFieldView;
                    }
                    else
                    {
                        cell.View = SuperGridDefault.NormalView;
                    }
                }
            }

            // 选中背景色
            if (Selection != null)
            {
                // The selection colour is built from the configured opacity as the alpha channel
                // and the configured colour.
                Selection.BackColor = Color.FromArgb(TabularColorManager.SelectedCellOpacity, TabularColorManager.SelectedCellColor);
            }
        }

        /// <summary>
        /// 选择形体发生改变的时候刷新对应行头位置，防止显示错误
        /// </summary>
        private void Selection_SelectionChanged(object sender, RangeRegionChangedEventArgs e)
        {
            // Repaints the row header of the previously active row and then of the new one, so the
            // header's active-row mark moves with the selection. When the active position is on
            // the header row or missing, the first fully selected row stands in for it. The
            // drag-update model is then told to reload its data.
            if (m_preActiveRow > 0)
            {
                this.InvalidateCell(new Position(m_preActiveRow, 0));
            }
            m_preActiveRow = this.Selection.ActivePosition.Row;
            if (m_preActiveRow <= 0 && m_fullSelectedRows.Count > 0)
            {
                m_preActiveRow = m_fullSelectedRows[0];
            }
            if (m_preActiveRow > 0)
            {
                this.InvalidateCell(new Position(m_preActiveRow, 0));
            }
            DragUpdateModel model = this.Model.FindModel(typeof(DragUpdateModel)) as DragUpdateModel;
            if (model != null)
            {
                model.RefreshData();
            }
        }

        /// <summary>
        /// Defaults for the key and release flags: Delete handling off, Escape handling on, and the
        /// bound recordset owned and disposed on unbind.
        /// </summary>
        private void InitializeInnerFileds()
        {
            this.m_deleteKeyEnabled = false;
            this.m_escapeKeyEnabled = true;
            this.m_isAutoReleaseData = true;
        }

        private void Bind(SuperMap.Data.Recordset bindingData)
        {
            // Does nothing for null, for a closed recordset or for the recordset already bound.
            if (this.m_recordset != bindingData && bindingData != null && !bindingData.IsClosed)
            {
                // The order matters: the old recordset is released first, the edit history is
                // pointed at the same recordset as the grid, and field infos and the ID field are
                // cached before CreateColumns, which throws unless m_recordset is already set.
                // RowsChanged then sizes the rows to the new record count.
                this.Unbind();

                this.m_recordset = bindingData;
                this.m_tabularEditHistory.Recordset = this.m_recordset;

                this.m_fieldInfos = this.m_recordset.GetFieldInfos();
                this.m_IDField = this.m_fieldInfos.GetFieldNameBySign(SuperMap.Data.FieldSign.ID);
                this.CreateColumns();

                this.Rows.RowsChanged();
            }
        }

        private void Unbind()
        {
            // Has to run before m_recordset is cleared, because ReleaseRecordset disposes through
            // that field.
            this.ReleaseRecordset();

            this.m_recordset = null;
            if (this.Columns != null)
            {
                this.Columns.Clear();
            }
            this.m_IDField = string.Empty;
            this.m_fieldInfos = null;

            this.m_tabularEditHistory.Recordset = null;
        }

        /// <summary>
        /// Inserts FixedColumns row-header columns at the front and then one column per field, in
        /// field order, so grid column c shows field c-1. Each field column starts 100 pixels wide
        /// with ColumnWidthType None, so RefreshColumnWidth does not autosize it.
        /// </summary>
        private void CreateColumns()
        {
            if (this.m_recordset != null)
            {
                for (int columnIndex = 0; columnIndex < this.FixedColumns; columnIndex++)
                {
                    this.Columns.Insert(columnIndex, SuperGridColumn.CreateRowHeaderColumn(this));
                }

                SuperMap.Data.FieldInfos fieldInfos = this.m_recordset.GetFieldInfos();
                for (int columnIndex = 0; columnIndex < fieldInfos.Count; columnIndex++)
                {
                    SuperMap.Data.FieldInfo fieldInfo = fieldInfos[columnIndex];
                    SuperGridColumn column = new SuperGridColumn(this, fieldInfo);
                    column.Width = 100;
                    column.ColumnWidthType = ColumnWidthType.None;
                    this.Columns.Add(column);
                }
            }
            else
            {
                throw new System.ApplicationException("Binding Recordset is null.");
            }
        }

        private void SelectRows(int[] rowPositions)
        {
            // The selection is cleared before the argument is checked, so a call that throws still
            // leaves nothing selected.
            this.Selection.ResetSelection(false);
            this.ClearFullSelectedState();

            if (rowPositions == null)
            {
                throw new System.ArgumentException("RowPositions can not be null.");
            }

            // The count check includes header positions: with 10 records an 11-element array
            // throws even if one entry is 0.
            if (rowPositions.Length > this.Rows.Count - this.FixedRows)
            {
                throw new ArgumentOutOfRangeException();
            }

            // Header positions are skipped. Each remaining row becomes a range from column 0 to
            // the last column, so the row header is included. Example: with 10 records, {0, 3, 5}
            // selects grid rows 3 and 5 in full. Repeated positions are added to the tracked list
            // more than once.
            for (int rowIndex = 0; rowIndex < rowPositions.Length; rowIndex++)
            {
                int row = rowPositions[rowIndex];

                if (row < this.FixedRows)
                {
                    continue;
                }

                if (row > this.Rows.Count)
                {
                    throw new ArgumentException(string.Format("Row {0} is out of index.", row), rowIndex.ToString());
                }

                this.m_fullSelectRegion.PerformanceAdd(new SourceGrid.Range(row, 0, row, this.Columns.Count - 1));
                this.m_fullSelectedRows.Add(row);
            }
            (this.Selection as SourceGrid.Selection.FreeSelection).SelectRange(m_fullSelectRegion, true);
        }

        /// <summary>
        /// Works like SelectRows for columns: the selection is cleared first, null and too-long
        /// arrays throw, header columns are skipped, and each column's range runs from the header
        /// row to the last row.
        /// </summary>
        private void SelectColumns(int[] columnPositions)
        {
            this.Selection.ResetSelection(false);
            ClearFullSelectedState();

            if (columnPositions == null)
            {
                throw new System.ArgumentException("RowPositions can not be null.");
            }

            if (columnPositions.Length > this.Columns.Count - this.FixedColumns)
            {
                throw new ArgumentOutOfRangeException();
            }

            for (int columnIndex = 0; columnIndex < columnPositions.Length; columnIndex++)
            {
                int column = columnPositions[columnIndex];

                if (column < this.FixedColumns)
                {
                    continue;
                }

                if (column > this.Columns.Count)
                {
                    throw new ArgumentException(string.Format("Column {0} is out of index.", column), columnIndex.ToString());
                }

                this.m_fullSelectRegion.PerformanceAdd(new SourceGrid.Range(0, column, this.Rows.Count - 1, column));
                this.m_fullSelectedColumns.Add(column);
            }
            (this.Selection as SourceGrid.Selection.FreeSelection).SelectRange(m_fullSelectRegion, true);
        }

        /// <summary>
        /// Clears only the grid's own tracking; SourceGrid's Selection is left as it is, so callers
        /// reset it separately.
        /// </summary>
        internal void ClearFullSelectedState()
        {
            this.m_fullSelectedColumns.Clear();
            this.m_fullSelectedRows.Clear();
            this.m_fullSelectRegion.PerformanceClear();
        }

        /// <summary>
        /// Adds only when the position is absent, so the list stays free of duplicates; the
        /// matching Remove methods do nothing for an absent position.
        /// </summary>
        internal void AddFullSelectedColumn(int columnIndex)
        {
            if (!this.m_fullSelectedColumns.Contains(columnIndex))
            {
                this.m_fullSelectedColumns.Add(columnIndex);
            }
        }

        internal void RemoveFullSelectedColumn(int columnIndex)
        {
            if (this.m_fullSelectedColumns.Contains(columnIndex))
            {
                this.m_fullSelectedColumns.Remove(columnIndex);
            }
        }

        internal void AddFullSelectedRow(int rowIndex)
        {
            if (!this.m_fullSelectedRows.Contains(rowIndex))
            {
                this.m_fullSelectedRows.Add(rowIndex);
            }
        }

        internal void RemoveFullSelectedRow(int rowIndex)
        {
            if (this.m_fullSelectedRows.Contains(rowIndex))
            {
                this.m_fullSelectedRows.Remove(rowIndex);
            }
        }

        private int[] GetIDs()
        {
            // Any full column selection covers every record, so all IDs are collected by walking
            // the whole recordset from the first record.
            if (this.m_fullSelectedColumns.Count > 0)
            {
                List<int> ids = new List<int>();
                this.m_recordset.MoveFirst();
                while (!this.m_recordset.IsEOF)
                {
                    ids.Add(this.m_recordset.GetID());
                    this.m_recordset.MoveNext();
                }
                return ids.ToArray();
            }
            else
            {
                return GetIDsFromSlectedRows(SelectedRows);
            }
        }

        /// <summary>
        /// Makes one forward pass, matching the record index against rows[snum] - 1, so rows must
        /// be ascending. Example: rows {2, 4} take the IDs of records 1 and 3, then the pass stops
        /// because snum reaches the end of rows. The cursor is left after the last matched record.
        /// </summary>
        private int[] GetIDsFromSlectedRows(int[] rows)
        {
            int count = 0;
            int snum = 0;
            List<int> ids = new List<int>();
            this.Recordset.MoveFirst();
            while (!this.Recordset.IsEOF)
            {
                if (snum >= rows.Length)
                {
                    break;
                }

                if (rows[snum] < this.FixedRows)
                {
                    this.Recordset.MoveNext();
                    continue;
                }

                if (count == rows[snum] - 1)
                {
                    ids.Add(this.Recordset.GetID());
                    snum++;
                }
                count++;
                this.Recordset.MoveNext();
            }
            return ids.ToArray();
        }

        /// <summary>
        /// Jumps to record rowPosition - 1 for each row, so rows can come in any order and the IDs
        /// keep that order. Header positions are skipped, and the cursor is left on the last row
        /// looked up.
        /// </summary>
        private int[] GetIDs(int[] rows)
        {
            List<int> ids = new List<int>();
            for (int i = 0; i < rows.Length; i++)
            {
                int rowPosition = rows[i];
                if (rowPosition < FixedRows)
                {
                    continue;
                }

                this.Recordset.MoveTo(rowPosition - 1);
                ids.Add(this.Recordset.GetID());
            }
            return ids.ToArray();
        }

        /// <summary>
        /// You can override this method to return an instance of 
        /// an extended RowsBase class.
        /// </summary>
        protected override SourceGrid.RowsBase CreateRowsObject()
        {
            // The typed Rows property casts base.Rows to SuperGridRows, which only works because
            // this factory creates one.
            return new SuperGridRows(this);
        }

        /// <summary>
        /// You can override this method to return an instance of 
        /// an extended ColumnsBase class.
        /// </summary>
        protected override SourceGrid.ColumnsBase CreateColumnsObject()
        {
            // The typed Columns property relies on this factory in the same way for
            // SuperGridColumns.
            return new SuperGridColumns(this);
        }

        #endregion

        #region Method concerning with DataMemberTable

        ///<summary>
        /// Move the recordset to the given position.
        ///</summary>
        internal void FindRecord(int id)
        {
            // Does nothing when no recordset is bound.
            if (this.Recordset != null)
            {
                this.Recordset.MoveTo(id);
            }
        }

        #endregion

        #region Release recordset
        /// <summary>
        /// Release the all recordset, whether to release the recordset depend on AutoRelease.
        /// </summary>
        internal void ReleaseRecordset()
        {
            // Disposes without clearing m_recordset; Unbind clears it right after this call.
            if (this.m_isAutoReleaseData)
            {
                if (this.m_recordset != null)
                {
                    this.m_recordset.Dispose();
                }
            }
        }
        #endregion

        internal void SelectedFullColumnsRange(SourceGrid.Range range)
        {
            // The tracked lists are cleared and the selection reset before the range is selected,
            // so earlier full rows or columns do not carry over. Every non-header column in the
            // range is recorded as a full column without checking how many rows the range covers.
            this.ClearFullSelectedState();
            this.Selection.ResetSelection(false);
            this.Selection.SelectRange(range, true);

            for (int columnIndex = range.Start.Column; columnIndex <= range.End.Column; columnIndex++)
            {
                if (columnIndex < this.FixedColumns)
                {
                    continue;
                }
                this.m_fullSelectedColumns.Add(columnIndex);
            }
        }

        internal void SelectedFullColumnsRange(int from, int to)
        {
            // The range starts on the header row, so the header cells of those columns are
            // selected as well.
            this.SelectedFullColumnsRange(new SourceGrid.Range(0, from, this.Rows.Count, to));
        }

        internal void SelectedFullRowsRange(SourceGrid.Range range)
        {
            // Counterpart of SelectedFullColumnsRange for rows: it clears, selects the range and
            // records every non-header row in it as a full row.
            this.ClearFullSelectedState();
            this.Selection.ResetSelection(false);
            this.Selection.SelectRange(range, true);

            for (int rowIndex = range.Start.Row; rowIndex <= range.End.Row; rowIndex++)
            {
                if (rowIndex < this.FixedRows)
                {
                    continue;
                }
                this.m_fullSelectedRows.Add(rowIndex);
            }
        }

        internal void SelectedFullRowsRange(int from, int to)
        {
            // The range starts at column 0, so the row headers of those rows are selected as well.
            this.SelectedFullRowsRange(new SourceGrid.Range(from, 0, to, this.Columns.Count));
        }

        /// <summary>
        /// Rebuilds the full-row list from SourceGrid's current selection rather than the tracked
        /// list. A row counts when the selection holds its whole width, row header included. Rows
        /// selected by dragging therefore count, and the arrow-key handlers use this.
        /// </summary>
        private int[] GetSelectedFullRows()
        {
            List<int> fullSelectedRows = new List<int>();

            SourceGrid.RangeRegion selectedRegion = this.Selection.GetSelectionRegion();
            int[] selectedRows = this.SelectedRows;
            for (int r = 0; r < selectedRows.Length; r++)
            {
                int row = selectedRows[r];
                if (row < this.FixedRows)
                {
                    continue;
                }

                SourceGrid.Range selectionRowRange = new SourceGrid.Range(row, 0, row, this.Columns.Count - 1);
                if (selectedRegion.Contains(selectionRowRange))
                {
                    fullSelectedRows.Add(row);
                }
            }

            return fullSelectedRows.ToArray();
        }

        /// <summary>
        /// Does the same for columns: a column counts only when the selection holds it from the
        /// header row down to the last row.
        /// </summary>
        private int[] GetSelectedFullColumns()
        {
            List<int> fullSelectedColumns = new List<int>();

            SourceGrid.RangeRegion selectedRegion = this.Selection.GetSelectionRegion();
            int[] selectedColumns = selectedRegion.GetColumnsIndex();
            for (int c = 0; c < selectedColumns.Length; c++)
            {
                int column = selectedColumns[c];
                if (column < this.FixedColumns)
                {
                    continue;
                }

                SourceGrid.Range selectionRowRange = new SourceGrid.Range(0, column, this.Rows.Count - 1, column);
                if (selectedRegion.Contains(selectionRowRange))
                {
                    fullSelectedColumns.Add(column);
                }
            }
            return fullSelectedColumns.ToArray();
        }

        /// <summary>
        /// 取消当前表格控件中column指向的列，不会影响到行的选中状态
        /// </summary>
        internal void CancelColumnSelect(string fieldName)
        {
            // Unknown field names give -1 and are ignored, so nothing is deselected for them.
            int columnIndex = this.Columns.IndexOf(fieldName);
            if (columnIndex > -1)
            {
                this.CancelColumnSelect(columnIndex);
            }
        }

        /// <summary>
        /// Removes the column from SourceGrid's selection and from the tracked full-column list;
        /// rows selected in full stay listed.
        /// </summary>
        internal void CancelColumnSelect(int columnPosition)
        {
            if (columnPosition < 0 || columnPosition > this.Columns.Count)
            {
                throw new ArgumentOutOfRangeException();
            }
            this.Selection.SelectColumn(columnPosition, false);
            if (this.m_fullSelectedColumns.Contains(columnPosition))
            {
                this.m_fullSelectedColumns.Remove(columnPosition);
            }
        }

        /// <summary>
        /// 重做上一次撤销的操作，如果没有与操作返回false，否则返回true
        /// </summary>
        internal bool Redo()
        {
            // On success the history's OperatedSetFieldValueObject describes the cells just
            // changed, and InvalidateResult selects them and repaints.
            this.Cursor = Cursors.WaitCursor;
            bool result = this.m_tabularEditHistory.Redo();
            if (result)
            {
                object operatedSetFieldValueObject = this.m_tabularEditHistory.OperatedSetFieldValueObject;
                this.InvalidateResult(operatedSetFieldValueObject);
            }
            this.Cursor = Cursors.Default;
            return result;
        }

        /// <summary>
        /// 刷新选中的结果
        /// </summary>
        private void InvalidateResult(object operatedSetFieldValueObject)
        {
            // Errors while reselecting are swallowed, so a failed reselect does not turn an
            // applied Undo or Redo into a failure.
            try
            {
                this.Selection.ResetSelection(false);
                if (operatedSetFieldValueObject is TabularEditHistory.SetFieldValueStruct)
                {
                    // A single-value operation is handed to FocusCell, which selects either one
                    // cell or a whole column.
                    TabularEditHistory.SetFieldValueStruct thisOperation = (TabularEditHistory.SetFieldValueStruct)operatedSetFieldValueObject;
                    this.FocusCell(thisOperation);
                    this.InvalidateGrid();
                }
                else if (operatedSetFieldValueObject is TabularEditHistory.SetFieldValueStructList)
                {
                    TabularEditHistory.SetFieldValueStructList thisOperation = (TabularEditHistory.SetFieldValueStructList)operatedSetFieldValueObject;
                    int count = thisOperation.m_listSetFieldValueStruct.Count;
                    // The first and last entries are taken as the opposite corners of the changed
                    // block, so the list has to be in top-left to bottom-right order. Example:
                    // entries from record 3 field 1 to record 5 field 2 select grid range (4, 2)
                    // to (6, 3).
                    TabularEditHistory.SetFieldValueStruct firstLocation = thisOperation.m_listSetFieldValueStruct[0];
                    TabularEditHistory.SetFieldValueStruct lastLocation = thisOperation.m_listSetFieldValueStruct[count - 1];
                    // 获取这个范围内的位置
                    // 第一个是起始位置，第二个是末尾位置
                    // 由于是左上角和右下角的坐标差别时+1
                    int firstRow = firstLocation.m_recordIndex + 1;
                    int firstColumn = firstLocation.m_fieldIndex + 1;
                    int lastRow = lastLocation.m_recordIndex + 1;
                    int lastColumn = lastLocation.m_fieldIndex + 1;
                    SourceGrid.Range selectedRange = new SourceGrid.Range(firstRow, firstColumn, lastRow, lastColumn);
                    this.Selection.SelectRange(selectedRange, true);
                    //修改选中区域的过程中会触发Selection的SelectionChanged事件，该事件有个行为
                    //就是会根据ActivePosition设置当前单元格，如果选中区域记录最多的一行不是最前
                    //的一行的话，会出现选中区域的第一个单元格和当前单元格不一致的情况。
                    //因此在选中区域后再次根据开始单元格修改当前单元格以修正上述问题。
                    //tabular再次选中区域后会发生SelectionChanged事件，会触发SelectionChanged事件
                    //的刷新当前单元格的逻辑，估未下面单独增加focus代码。
                    this.Selection.Focus(new SourceGrid.Position(firstRow, firstColumn), false);
                    this.InvalidateGrid();
                    // Repaints the selection itself as well as the grid, so the new range is drawn
                    // at once.
                    this.Selection.Invalidate();
                }
            }
            catch 
            {
            }
        }
        /// <summary>
        /// 撤销上一次的操作，没有操作则返回false，操作成功则返回true
        /// </summary>
        internal bool Undo()
        {
            bool result = false;
            this.Cursor = Cursors.WaitCursor;
            try {
                // Unlike Redo, failures here are logged to the application output, and the cursor
                // is put back in finally.
                result = this.m_tabularEditHistory.Undo();
                if (result)
                {
                    object operatedSetFieldValueObject = this.m_tabularEditHistory.OperatedSetFieldValueObject;
                    this.InvalidateResult(operatedSetFieldValueObject);
                }
            } catch (Exception e) {
                Application.ActiveApplication.Output.Output(e.StackTrace, InfoType.Exception);
            } finally {
                this.Cursor = Cursors.Default;
            }
            return result;
        }

        /// <summary>
        /// m_id of -1 marks an edit that covered a whole field: that column is selected and focus
        /// goes to its first data row. Otherwise the single changed cell is selected and focused
        /// when its record index is not negative. A negative record index with a real ID selects
        /// nothing.
        /// </summary>
        private void FocusCell(TabularEditHistory.SetFieldValueStruct setFieldValue)
        {
            if (setFieldValue.m_id == -1)
            {
                SourceGrid.Position position = new Position(this.FixedRows, setFieldValue.m_fieldIndex + this.FixedColumns);
                this.Selection.SelectColumn(setFieldValue.m_fieldIndex + FixedColumns, true);
                this.Selection.Focus(position, false);
            }
            else if (setFieldValue.m_recordIndex > -1)
            {
                SourceGrid.Position position = new Position(setFieldValue.m_recordIndex + this.FixedRows, setFieldValue.m_fieldIndex + this.FixedColumns);
                this.Selection.SelectCell(position, true);
                this.Selection.Focus(position, false);
            }
        }
        #region 复制选择的数据
        public void DoCopy()
        {
            // Chooses the first kind of selection that applies: full columns, then full rows, then
            // the container's selected cells. Each writes tab-separated text to the system
            // clipboard. Errors are logged, and the wait cursor is always reset.
            try
            {
                this.Cursor = Cursors.WaitCursor;
                if (this.SelectedFullColumns != null && this.SelectedFullColumns.Length > 0)
                {
                    string[] arrFieldNames = this.SelectedFieldNames;
                    List<int> selectedColumns = new List<int>();
                    // Uses every selected column position, header column included when present;
                    // SetDataObjectFromFullColumns subtracts one from each to get the field index.
                    selectedColumns.AddRange(this.SelectedColumns);
                    this.SetDataObjectFromFullColumns(this.Recordset, selectedColumns);

                    //由于列复制不支持tabular间的操作，这里需要把toolkit中的属性设置为null
                    SuperTabularClipboard.SetDataObject(null);
                }
                else if (this.SelectedFullRows != null && this.SelectedFullRows.Length > 0)
                {
                    // Full rows pass all selected rows with SelectedFieldNames, so every field of
                    // those records is copied. SetDataObjectFromFullRows also puts the row data on
                    // SuperTabularClipboard.
                    int[] selectRows = this.SelectedRows;
                    this.SetDataObjectFromFullRows(this.Recordset, this.SelectedFieldNames, selectRows);
                }
                else if (m_container.SelectedCells != null && m_container.SelectedCells.Count > 0)
                {
                    // Copies the selected cells as a text rectangle. A single cell also puts its
                    // raw value on SuperTabularClipboard, and more than one cell clears it.
                    List<ICellInfo> listSelectedCells = new List<ICellInfo>();
                    listSelectedCells.AddRange(m_container.SelectedCells);
                    this.SetDataObjectFormCells(listSelectedCells);
                    if (m_container.SelectedCells.Count == 1)
                    {
                        string fieldName = m_container.SelectedFieldNames[0];
                        SuperMap.Data.FieldInfo fieldInfo = this.Recordset.Dataset.FieldInfos[fieldName];
                        SuperTabularClipboard.SetDataObject(m_container.SelectedCells[0].Value);
                    }
                    else
                    {
                        SuperTabularClipboard.SetDataObject(null);
                    }
                }
            }
            catch (Exception e)
            {
                Application.ActiveApplication.Output.Output(e.StackTrace, InfoType.Exception);
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }
        /// <summary>
        /// 行、列、单元格是否可以复制
        /// </summary>
        private bool IsCanCopy()
        {
            // Decides for the active form's SuperTabular, not for this grid. Full columns allow
            // copying when at least one of them is not LongBinary, and full rows always do. For
            // plain cells, only the first cell after sorting decides. When the active form is not
            // an IFormSuperTabular, the member access throws and the catch returns false.
            bool isCanCopy = false;
            try
            {
                IFormSuperTabular iFormSuperTabular = Application.ActiveForm as IFormSuperTabular;
                if (iFormSuperTabular.SuperTabular.Recordset != null)
                {
                    if (iFormSuperTabular.SuperTabular.SelectedFullColumns.Count > 0)
                    {
                        foreach (IColumnInfo columnInfo in iFormSuperTabular.SuperTabular.SelectedFullColumns)
                        {
                            // The column info's ColumnIndex indexes the field infos directly, so
                            // the container reports field indexes here, not grid columns.
                            SuperMap.Data.FieldInfo fieldInfo = iFormSuperTabular.SuperTabular.Recordset.GetFieldInfos()[columnInfo.ColumnIndex];
                            if (fieldInfo.Type != SuperMap.Data.FieldType.LongBinary)
                            {
                                isCanCopy = true;
                                break;
                            }
                        }
                    }
                    else if (iFormSuperTabular.SuperTabular.SelectedFullRows.Count > 0)
                    {
                        isCanCopy = true;
                    }
                    else if (iFormSuperTabular.SuperTabular.SelectedCells.Count > 0)
                    {
                        List<ICellInfo> selectObj = new List<ICellInfo>();
                        selectObj.AddRange(iFormSuperTabular.SuperTabular.SelectedCells);
                        selectObj.Sort(new _SuperCellsComparer());

                        int columnIndex = selectObj[0].ColumnIndex;
                        SuperMap.Data.FieldInfo fieldInfo = iFormSuperTabular.SuperTabular.Recordset.GetFieldInfos()[columnIndex];
                        if (fieldInfo.Type != SuperMap.Data.FieldType.LongBinary)
                        {
                            isCanCopy = true;
                        }
                    }
                }
            }
            catch
            {
                isCanCopy = false;
            }
            return isCanCopy;
        }
        #endregion
        #region 粘贴选择的数据
        /// <summary>
        /// Reads the clipboard as text, reduces the selection to one anchor cell, then parses and
        /// writes the text. A clipboard with no text makes ToString throw, which is logged, and
        /// nothing is pasted. The wait cursor is reset in finally.
        /// </summary>
        public void DoPaste()
        {
            this.Cursor = Cursors.WaitCursor;
            try
            {
                //clipboard
                System.Windows.Forms.IDataObject idata = System.Windows.Forms.Clipboard.GetDataObject();
                string data = idata.GetData("System.String").ToString();
                if (data != null)
                {
                    // Must run before DoPasteObject: PasteCell and SelectedPasteRange read the
                    // anchor as the container's first selected cell.
                    this.PositionFocusCell();
                    this.DoPasteObject(data);
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }
        /// <summary>
        /// 是否可以进行粘贴
        /// </summary>
        private bool IsCanPaste()
        {
            // Pasting needs text on the clipboard and a writable recordset in the active
            // SuperTabular. Full rows always allow it. Full columns allow it when at least one
            // column is neither LongBinary nor a system field. Plain cells depend only on the
            // first cell after sorting. Any exception, such as an active form that is not a
            // tabular, gives false.
            bool isCanPaste = false;
            try
            {
                IDataObject iDataObject = Clipboard.GetDataObject();
                string[] formats = Clipboard.GetDataObject().GetFormats();
                if (formats.Length > 0)
                {
                    string result = iDataObject.GetData("System.String").ToString();
                    if (result != null)
                    {
                        IFormSuperTabular iFormSuperTabular = Application.ActiveForm as IFormSuperTabular;
                        if (!iFormSuperTabular.SuperTabular.Recordset.IsReadOnly)
                        {
                            if (iFormSuperTabular.SuperTabular.SelectedFullColumns.Count > 0 || iFormSuperTabular.SuperTabular.SelectedFullRows.Count > 0)
                            {
                                isCanPaste = true;
                                ICollectionBase<IColumnInfo> selectedObject = iFormSuperTabular.SuperTabular.SelectedFullColumns;
                                if (selectedObject.Count > 0)
                                {
                                    isCanPaste = false;
                                    foreach (IColumnInfo columnInfo in selectedObject)
                                    {
                                        //判断是否有不可以编辑的字段
                                        SuperMap.Data.FieldInfo fieldInfo = iFormSuperTabular.SuperTabular.Recordset.GetFieldInfos()[columnInfo.ColumnIndex];
                                        if (fieldInfo.Type != SuperMap.Data.FieldType.LongBinary && !fieldInfo.IsSystemField)
                                        {
                                            isCanPaste = true;
                                        }
                                    }
                                }
                            }
                            else if (iFormSuperTabular.SuperTabular.SelectedCells.Count > 0)
                            {
                                List<ICellInfo> selectObj = new List<ICellInfo>();
                                selectObj.AddRange(iFormSuperTabular.SuperTabular.SelectedCells);
                                selectObj.Sort(new _SuperCellsComparer());

                                int columnIndex = selectObj[0].ColumnIndex;
                                SuperMap.Data.FieldInfo fieldInfo = iFormSuperTabular.SuperTabular.Recordset.GetFieldInfos()[columnIndex];
                                if (fieldInfo.Type != SuperMap.Data.FieldType.LongBinary && !fieldInfo.IsSystemField)
                                {
                                    isCanPaste = true;
                                }
                            }
                        }
                    }
                }
            }
            catch
            {
                isCanPaste = false;
            }
            return isCanPaste;
        }
        /// <summary>
        /// 粘贴数据到内存中
        /// </summary>
        private void DoPasteObject(string data)
        {
            // Splits the text into rows on CRLF and cells on tab, and stores each cell under its
            // zero-based row and column. Example: "a\tb\r\nc" gives (0,0) a, (0,1) b, (1,0) c, two
            // rows, two columns. A lone CR or LF does not end a row, so it stays inside the cell
            // text.
            try
            {
                m_pasteColumnCount = 0;
                m_contextCollection = new Dictionary<CellPosition, string>();
                m_arraySetFieldValueStruct = new List<TabularEditHistory.SetFieldValueStruct>();
                System.Text.RegularExpressions.Regex regexColumn = new System.Text.RegularExpressions.Regex("\t");
                System.Text.RegularExpressions.Regex regexRow = new System.Text.RegularExpressions.Regex("\r\n");
                System.Text.RegularExpressions.MatchCollection matchRow = regexRow.Matches(data);
                CellPosition cellPosition = null;
                //分解复制区域的数据
                int count = matchRow.Count;
                // Text that ends in CRLF has one row per separator, and text without it has one
                // more. So "a\r\n" is one row and "a\r\nb" is two.
                if (!data.EndsWith("\r\n", StringComparison.Ordinal))
                {
                    count += 1;
                }
                for (int r = 0; r < count; r++)
                {//第R行
                    int startIndex = 0;
                    if (r > 0)
                    {
                        // Each row starts two characters after the previous CRLF, which skips both
                        // characters of the separator.
                        startIndex = matchRow[r - 1].Index + 2;
                    }
                    int endIndex;
                    if (r == matchRow.Count)
                    {//是最后一行 没有\r\n结束符
                        endIndex = data.Length;
                    }
                    else
                    {//不是最后一行 有\r\n作为结束符
                        endIndex = matchRow[r].Index;
                    }
                    string rowString = data.Substring(startIndex, endIndex - startIndex);
                    int columnCharCount = 0;//每一行的列数
                    System.Text.RegularExpressions.MatchCollection matchColumn = regexColumn.Matches(rowString);
                    for (int c = 0; c <= matchColumn.Count; c++)
                    {
                        columnCharCount += 1;
                        cellPosition = new CellPosition(r, c);
                        int columnStartIndex = 0;
                        int columnEndIndex = 0;
                        if (c > 0)
                        {
                            columnStartIndex = matchColumn[c - 1].Index + 1;
                        }
                        if (c == matchColumn.Count)
                        {
                            columnEndIndex = rowString.Length;
                        }
                        else
                        {
                            columnEndIndex = matchColumn[c].Index;
                        }
                        string rowString2 = rowString.Substring(columnStartIndex, columnEndIndex - columnStartIndex);//R行C个 位置的值
                        m_contextCollection.Add(cellPosition, rowString2);//复制到内存中
                        // Writes a block as soon as 5000 cells have been collected. PasteCell
                        // clears the dictionary afterwards, so memory and the recordset batch stay
                        // bounded for large pastes.
                        if (m_contextCollection.Count == 5000)
                        {
                            this.PasteCell();
                        }
                    }
                    //取各行中最大的列数作为复制到内存中的列数
                    if (m_pasteColumnCount < columnCharCount)
                    {
                        m_pasteColumnCount = columnCharCount;
                    }
                }
                // The row count is that of the whole text, not of the current block, so
                // SelectedPasteRange covers everything pasted.
                m_pasteRowCount = count;
                if (m_contextCollection.Count < 5000)
                {
                    this.PasteCell();
                }
                // All changes from every block become one history item, pushed onto the
                // container's edit history, so a single Undo reverts the whole paste.
                if (m_arraySetFieldValueStruct.Count > 0)
                {
                    TabularEditHistory.SetFieldValueStructList setFieldVS = new TabularEditHistory.SetFieldValueStructList(m_arraySetFieldValueStruct.ToArray());
                    m_container.TabularEditHistory.AddHistory(setFieldVS);
                }
                //选中粘贴的区域
                this.SelectedPasteRange();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }
        /// <summary>
        /// 定位焦点单元格
        /// </summary>
        private void PositionFocusCell()
        {
            // Finds the paste anchor. Without full columns, it takes the first selected cell after
            // sorting with _SuperCellsComparer. Otherwise it takes the second entry of
            // SelectedCells. It then clears the container's selection and selects only that cell,
            // so the later paste steps can read SelectedCells[0] as the anchor.
            try
            {
                int rowIndex = 0;
                int columnIndex = 0;
                if (m_container.SelectedFullColumnsCount == 0 && m_container.SelectedFullColumnsCount == 0)
                {
                    List<ICellInfo> sortedCells = new List<ICellInfo>();
                    sortedCells.AddRange(m_container.SelectedCells);
                    sortedCells.Sort(new _SuperCellsComparer());
                    rowIndex = sortedCells[0].RowIndex;
                    columnIndex = sortedCells[0].ColumnIndex;
                    sortedCells.Clear();
                }
                else if (m_container.SelectedFullColumnsCount > 0 || m_container.SelectedFullColumnsCount > 0)
                {
                    rowIndex = m_container.SelectedCells[1].RowIndex;
                    columnIndex = m_container.SelectedCells[1].ColumnIndex;
                }
                m_container.ClearSelection();
                List<SuperMap.Desktop.Location> locationArray = new List<Location>();
                locationArray.Add(new SuperMap.Desktop.Location(rowIndex, columnIndex));
                m_container.SelectCells(locationArray.ToArray());
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }
        /// <summary>
        /// 选中粘贴的区域
        /// </summary>
        private void SelectedPasteRange()
        {
            // The container's row and column indexes are zero-based record and field indexes, so
            // adding one turns them into grid positions. They are read before ClearSelection
            // empties the list.
            int startRow = m_container.SelectedCells[0].RowIndex + 1;
            int startColumn = m_container.SelectedCells[0].ColumnIndex + 1;
            m_container.ClearSelection();
            // The pasted block is cut off at the last grid row and column. Example: anchor at
            // record 2 field 3 is grid (3, 4). A paste of 5 rows and 2 columns into a grid with
            // Rows.Count 6 ends at row min(7, 5) = 5 and column min(5, Columns.Count - 1).
            int endRow = startRow + m_pasteRowCount - 1 < this.Rows.Count - 1 ? startRow + m_pasteRowCount - 1 : this.Rows.Count - 1;
            int endColumn = startColumn + m_pasteColumnCount - 1 < this.Columns.Count - 1 ? startColumn + m_pasteColumnCount - 1 : this.Columns.Count - 1;

            SourceGrid.Range selectedRange = new SourceGrid.Range(startRow, startColumn, endRow, endColumn);
            Selection.SelectRange(selectedRange, true);
            SourceGrid.Position position = new Position(m_container.SelectedCells[0].RowIndex + 1, m_container.SelectedCells[0].ColumnIndex + 1);
            Selection.Focus(position, false);
        }
        /// <summary>
        /// 把数据粘贴到指定的单元格上
        /// </summary>
        private void PasteCell()
        {
            // Writes the buffered cells inside one recordset batch, offset by the container's
            // first selected cell, and always clears the buffer at the end, even after a failure.
            // Changes that succeed are added to m_arraySetFieldValueStruct with old and new values
            // for undo. Nothing is written when the container has no selected cell.
            try
            {
                if (m_container.SelectedCells.Count > 0)
                {
                    this.Cursor = Cursors.WaitCursor;
                    TabularEditHistory.SetFieldValueStruct setFieldValue;
                    int fieldOffset = m_container.SelectedCells[0].ColumnIndex;//表格中的列坐标
                    int rowOffset = m_container.SelectedCells[0].RowIndex;//表格中的行坐标
                    int id = 0;
                    m_recordset.Batch.MaxRecordCount = 5000;
                    m_recordset.Batch.Begin();
                    List<SuperMap.Desktop.Location> locationArray = new List<SuperMap.Desktop.Location>();
                    // The cursor is placed on the record under the first buffered cell. Later
                    // cells only ever move it with MoveNext, so the buffered rows must come in
                    // increasing order without gaps.
                    CellPosition cellPosition = System.Linq.Enumerable.First(m_contextCollection.Keys);
                    int offset = cellPosition.RowIndex + rowOffset;
                    m_recordset.MoveTo(offset);//粘贴的 起点 单元格重合到  选中单元格上
                    SuperMap.Data.FieldInfo fieldInfo = null;
                    object oldObj = null;
                    object newObj = null;
                    bool result = false;
                    foreach (CellPosition key in m_contextCollection.Keys)
                    {
                        int column = key.ColumnIndex + fieldOffset;
                        int row = key.RowIndex + rowOffset;
                        // Here column is a field index. Columns.Count - 1 equals the number of
                        // fields because of the single row-header column, so cells to the right of
                        // the last field are dropped.
                        if (column < this.Columns.Count - 1)//重合到选中的单元格之后还是在表格范围内时
                        {
                            fieldInfo = this.FieldInfos[column];
                            // Once a row lies past the last record, the rest of the block is
                            // dropped, because rows only increase from here on.
                            if (row >= this.Rows.Count - 1)//重合到选中的单元格之后已经没有行可以容纳了
                                break;
                            if (row != offset)
                            {
                                m_recordset.MoveNext();
                                offset = row;
                            }
                            id = this.Recordset.GetID();
                            oldObj = m_recordset.GetFieldValue(column);
                            newObj = CommonToolkit.ConversionWarp.ConvertTo(m_contextCollection[key], fieldInfo.Type);
                            // Text that is not empty but cannot be converted to the field type is
                            // skipped, and the old value stays. Empty text converts to null and
                            // may clear the field.
                            if (m_contextCollection[key] != string.Empty && m_contextCollection[key] != null && newObj == null)
                            {
                                continue;
                            }
                            // System fields and LongBinary fields are never written. A required
                            // field given null is left unchanged and produces no undo entry.
                            if (fieldInfo.IsSystemField || fieldInfo.Type == SuperMap.Data.FieldType.LongBinary)
                            {
                                continue;
                            }
                            else if (fieldInfo.IsRequired && newObj == null)
                            {
                                result = false;
                            }
                            else
                            {
                                result = this.m_recordset.SetFieldValue(column, newObj);

                            }
                            if (result)
                            {
                                // Each undo entry records the record ID, the field index, the
                                // record index, and the old and new values, for the edit history
                                // to replay.
                                setFieldValue = new TabularEditHistory.SetFieldValueStruct(id, column, row, oldObj, newObj);
                                m_arraySetFieldValueStruct.Add(setFieldValue);
                            }
                        }
                    }
                    // Commits the batch before the container repaints, so the grid shows the
                    // written values.
                    m_recordset.Batch.Update();

                    m_container.InvalidateGrid();
                    
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);                
            }
            m_contextCollection.Clear();
        }
        /// <summary>
        /// 把数据粘贴到指定的单元格上
        /// </summary>
        private void PasteToCell()
        {
            // Converts the single value on SuperTabularClipboard to the type of the selected field
            // and writes it to the record at the container's first selected row, using Edit and
            // Update. The change is pushed as a one-entry history item.
            try
            {
                this.Cursor = Cursors.WaitCursor;
                int id = m_container.SelectedIDs[0];
                string fieldName = m_container.SelectedFieldNames[0];
                int columnIndex = m_container.SelectedColumns[0].ColumnIndex;
                int rowIndex = m_container.SelectedRows[0].RowIndex;
                SuperMap.Data.FieldInfo fieldInfo = this.m_recordset.GetFieldInfos()[fieldName];
                TabularEditHistory.SetFieldValueStruct[] setFieldValueArray = new TabularEditHistory.SetFieldValueStruct[1];
                //返回需要撤销的信息
                m_recordset.MoveTo(rowIndex);
                object oldValue = m_recordset.GetFieldValue(fieldName);
                object newValue = CommonToolkit.ConversionWarp.ConvertTo(SuperTabularClipboard.GetDataObject(), fieldInfo.Type);
                m_recordset.Edit();
                m_recordset.SetFieldValue(fieldName, newValue);
                m_recordset.Update();
                setFieldValueArray[0] = new TabularEditHistory.SetFieldValueStruct(id, columnIndex, rowIndex, oldValue, newValue);
                TabularEditHistory.SetFieldValueStructList setFieldValueStructList = new TabularEditHistory.SetFieldValueStructList(setFieldValueArray);
                m_container.TabularEditHistory.AddHistory(setFieldValueStructList);
                m_container.InvalidateGrid();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }
        /// <summary>
        /// 粘贴整行数
        /// </summary>
        /// <param name="context"></param>
        private void PasteToFullRows(List<Dictionary<string, object>> context)
        {
            // Applies copied rows to the selected rows in order: the i-th copied row goes to the
            // i-th selected row. The walk runs forward from the first selected record. Example:
            // selected rows {3, 6} with two copied rows write context[0] to record 2 and
            // context[1] to record 5. It stops when either list runs out. One history item per row
            // is added before its values are set.
            try
            {
                this.Cursor = Cursors.WaitCursor;
                int[] rows = this.SelectedRows;
                int index = rows[0] - 1;
                int i = 0;
                this.m_recordset.Batch.Begin();
                this.m_recordset.MoveTo(index);
                SuperMap.Data.FieldInfos fieldInfos = this.m_recordset.GetFieldInfos();
                while (!m_recordset.IsEOF)
                {
                    if (index == rows[i] - 1)
                    {
                        Dictionary<string, object> copiedRow = context[i];
                        TabularEditHistory.SetFieldValueStruct[] setFieldValueList = new TabularEditHistory.SetFieldValueStruct[copiedRow.Count];
                        int id = m_recordset.GetID();
                        int c = 0;
                        foreach (string fieldName in copiedRow.Keys)
                        {
                            object oldValue = m_recordset.GetFieldValue(fieldName);
                            object newValue = copiedRow[fieldName];
                            int columnIndex = fieldInfos.IndexOf(fieldName);
                            setFieldValueList[c] = new TabularEditHistory.SetFieldValueStruct(id, columnIndex, index, oldValue, newValue);
                            c++;
                        }
                        if (setFieldValueList != null && setFieldValueList.Length > 0)
                        {
                            TabularEditHistory.SetFieldValueStructList setFieldValueStructList = new TabularEditHistory.SetFieldValueStructList(setFieldValueList);
                            m_tabularEditHistory.AddHistory(setFieldValueStructList);
                        }
                        m_recordset.SetValues(context[i]);
                        if (i >= rows.Length - 1 || i >= context.Count - 1)
                        {
                            break;
                        }
                        i++;
                    }
                    index++;
                    m_recordset.MoveNext();
                }
                this.m_recordset.Batch.Update();
                m_container.InvalidateGrid();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }
        /// <summary>
        /// 复制整行数
        /// </summary>
        /// <param name="recordset"></param>
        /// <param name="selectedFieldNames"></param>
        private void SetDataObjectFromFullRows(SuperMap.Data.Recordset recordset, string[] selectedFieldNames, int[] selectRows)
        {
            // Walks the recordset from the first record and writes one tab-separated line per
            // selected row, with CRLF after every line including the last. selectRows must be
            // ascending with data rows only, because each entry is matched against the running
            // record index plus one. The text goes to the system clipboard, and the collected row
            // data goes to SuperTabularClipboard.
            try
            {
                List<Dictionary<string, object>> dics = new List<Dictionary<string, object>>();
                StringBuilder result = new StringBuilder();
                int snum = 0;
                int count = 0;
                recordset.GetFieldInfos();
                recordset.MoveFirst();
                while (!recordset.IsEOF)
                {
                    int rowPosition = selectRows[snum];
                    if (rowPosition - 1 == count)
                    {
                        Dictionary<string, object> dic = new Dictionary<string, object>();
                        for (int i = 0; i < selectedFieldNames.Length - 1; i++)
                        {
                            string fieldName = selectedFieldNames[i];
                            object fieldValue = recordset.GetFieldValue(fieldName);
                            switch (FieldInfos[fieldName].Type)
                            {
                                case SuperMap.Data.FieldType.Double:
                                    // Double and Single values use the "R" round-trip format, so
                                    // the text parses back to the same number when pasted. A null
                                    // value appends only the separator.
                                    result.Append((fieldValue == null ? fieldValue : ((double)fieldValue).ToString("R")) + "\t");
                                    break;
                                case SuperMap.Data.FieldType.Single:
                                    result.Append((fieldValue == null ? fieldValue : ((float)fieldValue).ToString("R")) + "\t");
                                    break;
                                case SuperMap.Data.FieldType.LongBinary:
                                    result.Append(string.Empty + "\t");
                                    break;
                                default:
                                    result.Append(fieldValue + "\t");
                                    break;
                            }
                        }
                        string tmpFileldName = selectedFieldNames[selectedFieldNames.Length - 1];
                        object tmpValue = recordset.GetFieldValue(tmpFileldName);
                        switch (FieldInfos[tmpFileldName].Type)
                        {
                            case SuperMap.Data.FieldType.Double:
                                result.Append(tmpValue == null ? tmpValue : ((double)tmpValue).ToString("R"));
                                break;
                            case SuperMap.Data.FieldType.Single:
                                result.Append(tmpValue == null ? tmpValue : ((float)tmpValue).ToString("R"));
                                break;
                            case SuperMap.Data.FieldType.LongBinary:
                                result.Append(string.Empty);
                                break;
                            default:
                                result.Append(tmpValue);
                                break;
                        }

                        dic.Add(tmpFileldName, tmpValue);
                        dics.Add(dic);
                        if (snum > selectRows.Length - 1)
                        {
                            break;
                        }
                        if (snum == selectRows.Length - 1)
                        {
                            result.Append("\r\n");
                            break;
                        }
                        else
                        {
                            result.Append("\r\n");
                            snum++;
                        }
                    }
                    count++;
                    recordset.MoveNext();
                }
                // Passing false to SetDataObject does not keep the text on the clipboard after the
                // application exits.
                Clipboard.SetDataObject(result.ToString(), false);
                ClipFullRowContext clip = new ClipFullRowContext(this.m_container, dics);
                SuperTabularClipboard.SetDataObject(clip);
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }
        /// <summary>
        /// 复制整列数
        /// </summary>
        /// <param name="recordset"></param>
        /// <param name="selectedFieldColumns"></param>
        private void SetDataObjectFromFullColumns(SuperMap.Data.Recordset recordset, List<int> selectedFieldColumns)
        {
            // Writes every record as one line with the selected fields in the order
            // _SuperFieldIndexComparer sorts them. Each column position minus one is the field
            // index, because of the row-header column. Example: positions {2, 3} copy fields 1 and
            // 2 as "value1\tvalue2\r\n" per record.
            try
            {
                selectedFieldColumns.Sort(new _SuperFieldIndexComparer());
                StringBuilder result = new StringBuilder();
                recordset.MoveFirst();
                while (!recordset.IsEOF)
                {
                    for (int i = 0; i < selectedFieldColumns.Count - 1; i++)
                    {
                        // Every position is taken as a data column. A row-header position here
                        // would give field index -1.
                        int columnIndex = selectedFieldColumns[i] - 1;
                        object fieldValue = recordset.GetFieldValue(columnIndex);
                        switch (FieldInfos[columnIndex].Type)
                        {
                            case SuperMap.Data.FieldType.Double:
                                result.Append((fieldValue == null ? fieldValue : ((double)fieldValue).ToString("R")) + "\t");
                                break;
                            case SuperMap.Data.FieldType.Single:
                                result.Append((fieldValue == null ? fieldValue : ((float)fieldValue).ToString("R")) + "\t");
                                break;
                            case SuperMap.Data.FieldType.LongBinary:
                                result.Append(string.Empty + "\t");
                                break;
                            default:
                                result.Append(fieldValue + "\t");
                                break;
                        }
                    }
                    int selectedColumnIndex = selectedFieldColumns[selectedFieldColumns.Count - 1] - 1;
                    object tmpObj = recordset.GetFieldValue(selectedColumnIndex);
                    // The last field ends the line with CRLF instead of a tab, using the same
                    // per-type formatting as the other fields.
                    switch (FieldInfos[selectedColumnIndex].Type)
                    {
                        case SuperMap.Data.FieldType.Double:
                            result.Append((tmpObj == null ? tmpObj : ((double)tmpObj).ToString("R")) + "\r\n");
                            break;
                        case SuperMap.Data.FieldType.Single:
                            result.Append((tmpObj == null ? tmpObj : ((float)tmpObj).ToString("R")) + "\r\n");
                            break;
                        case SuperMap.Data.FieldType.LongBinary:
                            result.Append(string.Empty + "\r\n");
                            break;
                        default:
                            result.Append(tmpObj + "\r\n");
                            break;
                    }
                    recordset.MoveNext();
                }
                Clipboard.SetDataObject(result.ToString(), false);
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }
        /// <summary>
        /// 复制几个不连续的单元格的数值
        /// </summary>
        /// <param name="selectedCells"></param>
        private void SetDataObjectFormCells(List<ICellInfo> selectedCells)
        {
            // Copies the smallest rectangle around the selected cells. Positions inside it that
            // are not selected become empty strings, so the gaps survive the copy. Example: cells
            // (1,1) = a and (2,3) = b give "a\t\t\r\n\t\tb\r\n".
            try
            {
                // The loops below take selectedCells in list order, so the comparer has to put
                // them in the same row-by-row, left-to-right order that the loops walk.
                selectedCells.Sort(new _SuperCellsComparer());
                System.Collections.Generic.Dictionary<string, int> minAndMax = GetMinAndMaxRowAndColumnIndex(selectedCells);

                int minRow = minAndMax["MinRowIndex"];
                int maxRow = minAndMax["MaxRowIndex"];
                int minColumn = minAndMax["MinColumnIndex"];
                int macColumn = minAndMax["MaxColumnIndex"];

                //从选中的矩形区域(含不选中行)中读取数据,如果是非选中区域(非空表),数值为空
                StringBuilder result = new StringBuilder();
                result.Capacity = 20;
                int snum = 0;
                ICellInfo cellInfo = selectedCells[snum];
                for (int rowIndex = minRow; rowIndex <= maxRow; rowIndex++)
                {
                    for (int columnIndex = minColumn; columnIndex <= macColumn; columnIndex++)
                    {
                        if (cellInfo.RowIndex == rowIndex && cellInfo.ColumnIndex == columnIndex)//是选中的单元格
                        {
                            object cellValue = cellInfo.Value;
                            //处理已知类型的空值
                            if (cellValue != null && cellValue.GetType().Equals(typeof(double)))
                            {
                                result.Append(((double)cellValue).ToString("R"));
                            }
                            else if (cellValue != null && cellValue.GetType().Equals(typeof(float)))
                            {
                                result.Append(((float)cellValue).ToString("R"));
                            }
                            else if (cellValue == null || cellValue.GetType().Equals(typeof(byte[])))
                            {
                                result.Append(string.Empty);
                            }
                            else
                            {
                                result.Append(cellValue);
                            }
                            if (columnIndex != macColumn)
                            {
                                result.Append("\t");
                            }
                            snum++;
                            if (snum < selectedCells.Count)
                            {
                                cellInfo = selectedCells[snum];
                            }
                        }
                        else
                        {
                            if (columnIndex != macColumn)
                            {
                                result.Append("\t");
                            }
                        }
                    }
                    // Every row of the rectangle, including the last, ends with CRLF, which
                    // DoPasteObject reads as a trailing separator rather than an extra empty row.
                    if (rowIndex <= maxRow)
                    {
                        result.Append("\r\n");
                    }
                }
                System.Windows.Forms.Clipboard.SetDataObject(result.ToString(), false);
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }
        
        /// <summary>
        /// Returns the bounding row and column indexes under fixed string keys. An empty list
        /// leaves the starting values, so MinRowIndex is int.MaxValue and MaxRowIndex is
        /// int.MinValue. If an error is logged partway, the dictionary can come back without all
        /// four keys.
        /// </summary>
        private Dictionary<string, int> GetMinAndMaxRowAndColumnIndex(List<ICellInfo> cells)
        {
            Dictionary<string, int> result = new Dictionary<string, int>();
            try
            {
                int minRow = int.MaxValue;
                int maxRow = int.MinValue;
                int minColumn = int.MaxValue;
                int macColumn = int.MinValue;
                for (int cellIndex = 0; cellIndex < cells.Count; cellIndex++)
                {
                    ICellInfo cell = cells[cellIndex];
                    minRow = Math.Min(minRow, cell.RowIndex);
                    maxRow = Math.Max(maxRow, cell.RowIndex);
                    minColumn = Math.Min(minColumn, cell.ColumnIndex);
                    macColumn = Math.Max(macColumn, cell.ColumnIndex);
                }
                result.Add("MinRowIndex", minRow);
                result.Add("MaxRowIndex", maxRow);
                result.Add("MinColumnIndex", minColumn);
                result.Add("MaxColumnIndex", macColumn);
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            return result;
        }
        #endregion

        #region 消息事件处理方法
        /// <summary>
        /// 按键消息处理
        /// </summary>
        /// <param name="e"></param>
        protected override void OnKeyDown(KeyEventArgs e)
        {
            // The base handler runs first, and each shortcut below acts only when it has not
            // already marked the key as handled.
            base.OnKeyDown(e);
            if (e.Control && e.KeyCode == Keys.A && !e.Handled)
            {
                //全选，所有单元格处于选中状态
                this.SelectedFullRowsRange(new SourceGrid.Range(this.FixedRows, 0, this.Rows.Count - 1, this.Columns.Count - 1));
                e.Handled = true;
            }            
            else if (e.Control && e.KeyCode == Keys.C && !e.Handled && IsCanCopy())
            {
                this.DoCopy();
                e.Handled = true;
            }
            else if (e.Control && e.KeyCode == Keys.V && !e.Handled && IsCanPaste())
            {
                this.DoPaste();
            }
            else if (e.KeyCode == Keys.Up)
            {
                // Up moves a full-row selection to the single row above its first row and scrolls
                // there. Example: {5} becomes {4}. When the last full row is row 1, the method
                // reselects row 1 and the selection stays on the first data row. A range like {3,
                // 4, 5} collapses to {2}. The key is marked handled even when no row is fully
                // selected.
                int[] selectedFullRows = this.GetSelectedFullRows();
                if (selectedFullRows.Length > 0)
                {
                    if ((selectedFullRows[selectedFullRows.Length - 1] - 1) > 0)
                    {
                        this.SelectedFullRows = new int[] { selectedFullRows[0] - 1 };
                        this.MoveTo(selectedFullRows[0] - 1);
                    }
                    else
                    {
                        this.SelectedFullRows = new int[1]{1};
                    }
                }
                e.Handled = true;
            }
            else if (e.KeyCode == Keys.Down)
            {
                // Down moves to the row below the first full row, or to the last row when the last
                // full row is at or next to the end. Example: with Rows.Count 11, {8} becomes {9},
                // and {9} becomes {10}.
                int[] selectedFullRows = this.GetSelectedFullRows();
                int maxRowIndex = this.Rows.Count - 1;
                if (selectedFullRows.Length > 0)
                {
                    if ((selectedFullRows[selectedFullRows.Length - 1] + 1) < maxRowIndex)
                    {
                        this.SelectedFullRows = new int[] { selectedFullRows[0] + 1 };
                        this.MoveTo(selectedFullRows[0] + 1);
                    }
                    else
                    {
                        this.SelectedFullRows = new int[1] { maxRowIndex };
                    }
                }
                e.Handled = true;
            }
        }

        /// <summary>
        /// Validating消息响应     
        /// </summary>
        /// <param name="e"></param>
        protected override void OnValidating(System.ComponentModel.CancelEventArgs e)
        {
            // The base handler runs first. If validation was not cancelled, any active edit is
            // ended with cancel and the rows are resynced with the recordset. An exception sets
            // Cancel, which in Windows Forms keeps focus on the control.
            base.OnValidating(e);
            try
            {
                if (!e.Cancel)
                {
                    //提交编辑
                    this.CommitEdit(true);
                    this.Rows.RowsChanged();
                }
            }
            catch (Exception)
            {
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Scrolling changes which columns are visible, and RefreshColumnWidth only sizes visible
        /// columns, so widths are refreshed after each scroll.
        /// </summary>
        protected override void OnVScrollPositionChanged(SourceGrid.ScrollPositionChangedEventArgs e)
        {
            base.OnVScrollPositionChanged(e);
            this.RefreshColumnWidth();
        }

        protected override void OnHScrollPositionChanged(SourceGrid.ScrollPositionChangedEventArgs e)
        {
            base.OnHScrollPositionChanged(e);
            this.RefreshColumnWidth();
        }

        /// <summary>
        /// Only visible columns whose width type is AutoSize are resized. Field columns start as
        /// None in CreateColumns, so they keep their width unless that type is changed.
        /// </summary>
        protected void RefreshColumnWidth()
        {
            List<int> visibleColumns = this.GetVisibleColumns(true);
            for (int columnIndex = 0; columnIndex < visibleColumns.Count; columnIndex++)
            {
                if (this.Columns[visibleColumns[columnIndex]].ColumnWidthType == ColumnWidthType.AutoSize)
                {
                    this.Columns.SetAutoSizeColumn(visibleColumns[columnIndex]);
                }
            }
        }

        protected virtual void OnRowDeleted(object sender, EventArgs e)
        {
            // Handlers are stored in the field behind the custom RowDeleted accessors;
            // EventManager.Raise passes sender and arguments through to them.
            EventManager.Raise(this.m_RowDeleted, sender, e);
        }

        internal virtual void OnRecordsetFieldValueChanged(object sender, RecordsetFieldValueChangedEventArgs e)
        {
            // Uses the delegate that the RecordsetFieldValueChanged accessors add to and remove
            // from.
            EventManager.Raise(this.m_recordsetFieldValueChanged, sender, e);
        }
        #endregion

        #region 定义一些事件
        /// <summary>
        /// Recordset值改变的事件
        /// </summary>
        public event RecordsetFieldValueChangedEventHandler RecordsetFieldValueChanged
        {
            add
            {
                this.m_recordsetFieldValueChanged += value;
            }
            remove
            {
                this.m_recordsetFieldValueChanged -= value;
            }
        }

        /// <summary>
        /// Recordset行被删除的事件
        /// </summary>
        public event EventHandler RowDeleted
        {
            add
            {
                this.m_RowDeleted += value;
            }
            remove
            {
                this.m_RowDeleted -= value;
            }
        }
        #endregion
    }
}
