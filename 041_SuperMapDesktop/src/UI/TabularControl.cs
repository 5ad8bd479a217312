/*
 * Shows a Recordset in a virtual-mode DataGridView and edits it in place. CellValueNeeded moves
 * the shared recordset cursor to a row and reads the field. Pushes, pastes, cell clears and
 * drag-fills write back through Edit, SetFieldValue and Update, and log old and new values in
 * TabularEditHistory. SetRecordset releases the old recordset, hooks the dataset's Closing event
 * and rebuilds one column per field, so column and field indexes match. Filters, sorting and
 * Undo/Redo re-query the dataset. Full rows are tracked beside the grid selection, and the grid's
 * SelectionChanged handler is detached while many cells change, so m_selectionIDs is rebuilt once.
 */
namespace SuperMap.Desktop.UI
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Drawing;
    using System.Drawing.Drawing2D;
    using System.Text;
    using System.Threading;
    using System.Windows.Forms;
    using SuperMap.Data;
    using SuperMap.Desktop;
    using static SuperMap.Desktop.CommonToolkit;
    using SuperMap.Desktop.Properties;

    /// <summary>
    /// 属性表控件
    /// </summary>
    [System.Drawing.ToolboxBitmap(typeof(TabularControl), "Resources.Toolbox.TabularControl.png")]
    public class TabularControl : UIUserControl, ITabularControl
    {
        /// <summary>
        /// 记录集数据改变触发事件
        /// </summary>
        public event EventHandler RecordsetChanged;

        /// <summary>
        /// 选中改变触发事件
        /// </summary>
        public event EventHandler SelectionChanged;

        /// <summary>
        /// 鼠标释放事件
        /// </summary>
        public new event MouseEventHandler MouseUp;

        /// <summary>
        /// 记录集数据修改触发事件
        /// </summary>
        public event RecordsetFieldValueChangedEventHandler RecordsetFieldValueChanged;

        /// <summary>
        /// 行删除后触发事件
        /// </summary>
        internal event EventHandler<EventArgs> RowDeleted;

        #region 字段和事件

        /// <summary>
        /// 系统内部字段名称SmID
        /// </summary>
        private string m_idFieldName;

        /// <summary>
        /// 过滤的属性字段名称值的集合
        /// </summary>
        private List<string> m_columnFilter;

        /// <summary>
        /// true:显示空值；false:不显示空值
        /// </summary>
        private bool m_displayNullValue;

        /// <summary>
        /// 属性表查询条件中的字段名
        /// </summary>
        private string m_currentFilterFiledName;

        /// <summary>
        /// 属性表查询条件
        /// </summary>
        private QueryParameter m_queryParameter;

        /// <summary>
        /// 防止死循环变量
        /// </summary>
        private bool m_inNeed;

        /// <summary>
        /// 编辑前单元格集合
        /// </summary>
        private List<DataGridViewCell> m_dataGridViewCellBeforeCross;

        /// <summary>
        /// 当前编辑的列索引
        /// </summary>
        private int m_indexColumn;

        /// <summary>
        /// 需要刷新的区域
        /// </summary>
        private Rectangle m_rectangleInvalidate;

        /// <summary>
        /// 属性表显示的记录集
        /// </summary>
        private Recordset m_recordset;

        /// <summary>
        /// 是否自动释放记录集
        /// </summary>
        private bool m_autoRelease;

        /// <summary>
        /// 鼠标点击单元格信息
        /// </summary>
        private MouseClickCellInfo m_clickCellInfo;

        /// <summary>
        /// 过滤的ID集合
        /// </summary>
        private List<int> m_filterIDs;

        /// <summary>
        /// 隐藏的列序号集合
        /// </summary>
        private List<int> m_hiddenColumns;

        /// <summary>
        /// 选中的整行集合
        /// </summary>
        private List<DataGridViewRow> m_selectedFullRows;

        /// <summary>
        /// 选中的ID集合
        /// </summary>
        private List<int> m_selectionIDs;

        /// <summary>
        /// 选中的列序号集合
        /// </summary>
        private List<int> m_selectionColumnIndexs = new List<int>();

        /// <summary>
        /// 所在图层
        /// </summary>
        private object m_layerObject;

        /// <summary>
        /// 编辑历史
        /// </summary>
        private TabularEditHistory m_tabularEditHistory;

        /// <summary>
        /// 隐藏列标记的宽度
        /// </summary>
        private static int g_columnHideFlagWidth = 4;

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.DataGridView m_dataGridView;
        /// <summary>
        /// FillRecordset clears every column and adds one per recordset field, so these six
        /// designer columns exist only until a recordset is first shown.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn Column1;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column2;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column3;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column4;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column5;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column6;

        #endregion

        /// <summary>
        /// 属性表控件构造函数
        /// </summary>
        public TabularControl()
        {
            // InitializeComponent must run first because it creates m_dataGridView, which every
            // following line configures. It also sets VirtualMode, so the grid asks
            // CellValueNeeded for each value instead of storing it.
            InitializeComponent();
            // Default ID column name. SetRecordset replaces it with the name of the field that
            // carries FieldSign.ID. Paste, selection and fill code read each row's record ID from
            // the column with this name.
            this.m_idFieldName = "SmID";
            // With AutoRelease true, ReleaseRecordset disposes the recordset whenever SetRecordset
            // or ReQueryRecordset replaces it, and when the control is disposed.
            this.m_autoRelease = true;
            this.m_recordset = null;
            m_hiddenColumns = new List<int>();

            this.m_dataGridView.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            this.m_dataGridView.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;

            // The Disposed handler releases the shown recordset, subject to AutoRelease.
            Disposed += new EventHandler(TabularControl_Disposed);
            // CellValueNeeded and CellValuePushed are the grid's virtual-mode path for reading and
            // writing cell values. MouseMove, CellStateChanged and DataError are attached in
            // InitializeComponent instead.
            m_dataGridView.CellValueNeeded += new DataGridViewCellValueEventHandler(m_dataGridView_CellValueNeeded);
            m_dataGridView.CellValuePushed += new DataGridViewCellValueEventHandler(m_dataGridView_CellValuePushed);
            m_dataGridView.MouseClick += new MouseEventHandler(m_dataGridView_MouseClick);
            m_dataGridView.ColumnHeaderMouseClick += new DataGridViewCellMouseEventHandler(m_dataGridView_ColumnHeaderMouseClick);
            m_dataGridView.SelectionChanged += new EventHandler(m_dataGridView_SelectionChanged);
            m_dataGridView.MouseDown += new MouseEventHandler(m_dataGridView_MouseDown);
            m_dataGridView.Paint += new PaintEventHandler(m_dataGridView_Paint);
            m_dataGridView.MouseUp += new MouseEventHandler(m_dataGridView_MouseUp);
            m_dataGridView.RowPrePaint += new DataGridViewRowPrePaintEventHandler(m_dataGridView_RowPrePaint);
            m_dataGridView.KeyUp += new KeyEventHandler(m_dataGridView_KeyUp);
            // UserDeletingRow routes the grid's own row deletion through DeleteSelectedRows, which
            // deletes from the dataset and can cancel the grid's action.
            m_dataGridView.UserDeletingRow += new DataGridViewRowCancelEventHandler(m_dataGridView_UserDeletingRow);

            this.m_dataGridView.EnableHeadersVisualStyles = true;
            this.m_dataGridView.AllowUserToDeleteRows = true;
            m_columnFilter = new List<string>();
            m_queryParameter = null;
            this.m_currentFilterFiledName = string.Empty;
            this.m_displayNullValue = true;
            m_filterIDs = new List<int>();
            m_selectionIDs = new List<int>();
            m_selectedFullRows = new List<DataGridViewRow>();
            m_dataGridViewCellBeforeCross = new List<DataGridViewCell>();
            m_tabularEditHistory = new TabularEditHistory();

            this.m_dataGridView.TopLeftHeaderCell.Value = CoreResources.String_Number; //设置表头标题
            // 60 px is the base width. FillRecordset widens the row header when there are more
            // than 9999 rows so the longer row numbers fit.
            this.m_dataGridView.RowHeadersWidth = 60;  //序号列宽默认60

            this.m_dataGridView.RowHeadersDefaultCellStyle.WrapMode = DataGridViewTriState.False; //序号列不折行

        }

        private void m_dataGridView_UserDeletingRow(object sender, DataGridViewRowCancelEventArgs e)
        {
            // When DeleteSelectedRows returns false (nothing selected, the user answered No, or
            // the delete failed), the grid's deletion is cancelled. When it returns true, e.Cancel
            // stays false and the grid goes on with its own removal.
            try
            {
                bool isDelete = DeleteSelectedRows();
                if (!isDelete)
                {
                    e.Cancel = true;
                }
            }
            catch
            {
            }
        }

        private void m_dataGridView_RowPrePaint(object sender, DataGridViewRowPrePaintEventArgs e)
        {
            // Row headers show a 1-based number: grid row 0 shows "1" and row 41 shows "42". The
            // header is written only when its text differs, which avoids resetting it on every
            // paint.
            DataGridViewRow dgvr = this.m_dataGridView.Rows[e.RowIndex];
            int index = this.m_dataGridView.Rows.IndexOf(dgvr);
            if (null == dgvr.HeaderCell.Value || dgvr.HeaderCell.Value.ToString() != (index + 1).ToString())
            {
                dgvr.HeaderCell.Value = (index + 1).ToString();
            }
        }

        private void m_dataGridView_KeyUp(object sender, KeyEventArgs e)
        {
            try
            {
                // Ctrl+V pastes tab-separated clipboard text into the recordset, starting at the
                // top-left selected cell. Delete clears rows, columns or cells, and Escape clears
                // the selection. Any exception is swallowed, and cells already written stay
                // written.
                if ((Control.ModifierKeys & Keys.Control) == Keys.Control && e.KeyCode == Keys.V)
                {
                    // 设置值
                    SuperMap.Data.Recordset recordset = this.Recordset;
                    DataGridViewCell currentCell = this.CurrentCell;
                    int beginRowIndex = 0;
                    int beginColumnIndex = 0;
                    // The paste origin is the smallest row and the smallest column over all
                    // selected cells, taken independently. Cells at (row 5, column 2) and (row 3,
                    // column 4) give origin row 3, column 2. With nothing selected the origin
                    // stays at row 0, column 0.
                    if (this.SelectedCells.Count > 0)
                    {
                        beginRowIndex = this.SelectedCells[0].RowIndex;
                        beginColumnIndex = this.SelectedCells[0].ColumnIndex;
                        foreach (DataGridViewCell cell in this.SelectedCells)
                        {
                            if (beginRowIndex > cell.RowIndex)
                            {
                                beginRowIndex = cell.RowIndex;
                            }

                            if (beginColumnIndex > cell.ColumnIndex)
                            {
                                beginColumnIndex = cell.ColumnIndex;
                            }
                        }
                    }
                    // Index of the ID column, used to read the record ID shown in each target row.
                    // A missing column makes Columns[name] null, which throws and ends the paste.
                    int indexID = this.m_dataGridView.Columns[this.m_idFieldName].Index;

                    // Deselects everything except the current cell, so after the paste the
                    // selection marks the cells that were written.
                    this.ClearSelectionCells();
                    string clipText = System.Windows.Forms.Clipboard.GetText();
                    // Rows are split on '\n' and, below, columns on '\t', with '\r' removed. This
                    // matches the text the grid itself copies with ClipboardCopyMode
                    // EnableWithoutHeaderText. "1\t2\r\n3\t4\r\n" gives the rows "1\t2", "3\t4"
                    // and a trailing empty one.
                    string[] rowTexts = clipText.Split('\n');
                    List<TabularEditHistory.SetFieldValueStruct> listSetFieldValueStruct = new List<TabularEditHistory.SetFieldValueStruct>();
                    foreach (string rowText in rowTexts)
                    {
                        // Clipboard rows beyond the last grid row are dropped.
                        if (beginRowIndex >= this.m_dataGridView.RowCount)
                        {
                            break;
                        }
                        string rowT = rowText.Replace("\r", "");
                        // An empty line writes nothing but still moves down one row at the end of
                        // the loop, so a blank clipboard line leaves one grid row untouched.
                        if (rowT != string.Empty)
                        {
                            // The ID is read from the grid, and the recordset is positioned by
                            // that ID, so the record written is the one shown in the row.
                            int id = Convert.ToInt32(this.m_dataGridView.Rows[beginRowIndex].Cells[indexID].Value);

                            // Each tab-separated piece goes to the next column to the right of the
                            // origin column. Pieces past the last column are dropped.
                            string[] columnText = rowT.Split('\t');
                            // SeekID places the shared recordset cursor on the record shown in the
                            // target row before any of its fields is read or written.
                            recordset.SeekID(id);

                            int columnIndex = beginColumnIndex;
                            foreach (string cellText in columnText)
                            {
                                if (columnIndex >= this.m_dataGridView.ColumnCount)
                                {
                                    break;
                                }
                                // The grid column index is used directly as the field index. This
                                // holds because FillRecordset creates one column per field, in
                                // field order.
                                FieldInfo fieldInfo = recordset.GetFieldInfos()[columnIndex];
                                FieldType fieldType = fieldInfo.Type;
                                object oldValue = recordset.GetFieldValue(columnIndex);
                                // FormatValue converts the clipboard text to the field's type and
                                // yields null when that fails, e.g. "abc" for an Int32 field. A
                                // null value skips the write, the history entry and the
                                // reselection.
                                object value = FormatValue(fieldType, cellText);
                                // For Char, Text and WText fields, the converted value is replaced
                                // by the raw text passed through StringWrap.SubString with the
                                // field's MaxLength.
                                if (fieldType == FieldType.Char || fieldType == FieldType.Text || fieldType == FieldType.WText)
                                {
                                    value = StringWrap.SubString(cellText, fieldInfo.MaxLength);
                                }

                                bool result = false;
                                if (null != value)
                                {
                                    // Each cell is written in its own Edit, SetFieldValue, Update
                                    // cycle. The old value is read before the write so the history
                                    // can restore it.
                                    recordset.Edit();
                                    result = recordset.SetFieldValue(columnIndex, value);
                                    recordset.Update();
                                }
                                // Only writes that SetFieldValue accepts are logged, repainted and
                                // selected. A rejected cell keeps its value and stays deselected.
                                if (result)
                                {
                                    SuperMap.Desktop.TabularEditHistory.SetFieldValueStruct struSetFieldValue = new TabularEditHistory.SetFieldValueStruct(id, columnIndex, oldValue, value);
                                    listSetFieldValueStruct.Add(struSetFieldValue);
                                    this.m_dataGridView.InvalidateCell(columnIndex, beginRowIndex);
                                    this.m_dataGridView.Rows[beginRowIndex].Cells[columnIndex].Selected = true;
                                }
                                columnIndex++;
                            }
                        }

                        beginRowIndex++;
                    }

                    // All cells written by one paste go into a single SetFieldValueStructList
                    // history entry rather than one entry per cell. Nothing is logged when no cell
                    // changed.
                    if (listSetFieldValueStruct.Count > 0)
                    {
                        TabularEditHistory.SetFieldValueStructList strucListSetFieldValue = new TabularEditHistory.SetFieldValueStructList(listSetFieldValueStruct.ToArray());
                        this.m_tabularEditHistory.AddHistory(strucListSetFieldValue);
                    }
                }
                else if (e.KeyCode == Keys.Delete)
                {
                    // Delete checks full-row selection first, then whole selected columns, then
                    // single cells, so only one kind of clearing runs per key press.
                    if (this.m_selectedFullRows.Count > 0)
                    {
                        this.DeleteSelectedRows();
                    }
                    else if (this.m_dataGridView.SelectedColumns.Count > 0)
                    {
                        ClearSelectedColumnsValue();
                    }
                    else if (this.m_dataGridView.SelectedCells.Count > 0)
                    {
                        ClearSelectedCellsValue();
                    }
                }
                else if (e.KeyCode == Keys.Escape)
                {
                    // Assigning null runs the SelectionIDs setter with an empty list. It clears
                    // the grid selection, m_selectedFullRows and m_selectionIDs, then raises
                    // SelectionChanged.
                    this.SelectionIDs = null;
                }
            }
            catch
            {
            }
        }

        private void m_dataGridView_MouseUp(object sender, MouseEventArgs e)
        {
            // ChangeCursor sets the cross cursor when the fill handle is grabbed. Releasing the
            // button applies the fill to the cells selected by the drag and erases the drag
            // outline.
            if (this.Cursor == Cursors.Cross)
            {
                UpdataFieldValue();
                InvalidateBound();
            }

            // Forwards the grid's mouse-up to handlers of this control's MouseUp event, with the
            // control, not the grid, as sender. The event is declared new, so it is separate from
            // the base Control.MouseUp.
            if (this.MouseUp != null)
            {
                this.MouseUp(this, e);
            }
        }

        private void m_dataGridView_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                // Only the left button changes full-row selection here. The grid's
                // SelectionChanged handler is detached for the whole step, so the many per-cell
                // selection changes below do not each rebuild m_selectionIDs.
                if (e.Button == MouseButtons.Left)
                {
                    m_dataGridView.SelectionChanged -= m_dataGridView_SelectionChanged;
                    bool resumeSelectionChanged = true;
                    bool raiseSelectionChanged = false;
                    DataGridView.HitTestInfo hitTestInfo = m_dataGridView.HitTest(e.X, e.Y);
                    // A click on a real column header (ColumnIndex not -1) is left to the grid,
                    // and m_selectedFullRows is kept as it was.
                    if (hitTestInfo.Type != DataGridViewHitTestType.ColumnHeader || hitTestInfo.ColumnIndex == -1)
                    {
                        // Row-header clicks build a full-row selection. Shift extends a range,
                        // Ctrl adds a row, and a plain click starts over with only the clicked
                        // row. A click anywhere else drops full-row mode.
                        if (hitTestInfo.Type == DataGridViewHitTestType.RowHeader && hitTestInfo.RowIndex != -1)
                        {
                            if ((Control.ModifierKeys & Keys.Shift) == Keys.Shift)
                            {
                                // The current cell moves to the first visible column of the
                                // clicked row, because the grid throws when a hidden column is
                                // made current.
                                for (int i = 0; i < m_dataGridView.Columns.Count; i++)
                                {
                                    if (m_dataGridView.Columns[i].Visible)
                                    {
                                        m_dataGridView.CurrentCell = m_dataGridView[i, hitTestInfo.RowIndex];
                                        break;
                                    }
                                }

                                // The range runs from the smallest to the largest of the first
                                // stored row, the last stored row and the clicked row. Stored rows
                                // [4, 6] and a click on row 2 give lowerIndex 2, beginIndex 2,
                                // upperIndex 6 and endIndex 6, so rows 2 to 6. With no stored rows
                                // the range is row 0 to the clicked row.
                                int lowerIndex = 0;
                                int upperIndex = hitTestInfo.RowIndex;
                                int beginIndex = 0;
                                int endIndex = hitTestInfo.RowIndex;
                                if (m_selectedFullRows.Count > 0)
                                {
                                    lowerIndex = Math.Min(SelectedFullRows[SelectedFullRows.Length - 1].Index, hitTestInfo.RowIndex);
                                    beginIndex = Math.Min(SelectedFullRows[0].Index, lowerIndex);
                                    upperIndex = Math.Max(SelectedFullRows[SelectedFullRows.Length - 1].Index, hitTestInfo.RowIndex);
                                    endIndex = Math.Max(SelectedFullRows[0].Index, upperIndex);
                                }
                                // The list is rebuilt from the computed range rather than
                                // extended, so rows outside the range are dropped.
                                m_selectedFullRows.Clear();
                                for (int rowIndex = beginIndex; rowIndex <= endIndex; rowIndex++)
                                {
                                    SelectRow(rowIndex);
                                }
                                // SetSelectedRowsCheckState detaches and then reattaches the
                                // grid's SelectionChanged handler, so the handler is attached
                                // again when it returns. resumeSelectionChanged is set false so
                                // the handler is not attached a second time below.
                                SetSelectedRowsCheckState();
                                resumeSelectionChanged = false;
                                raiseSelectionChanged = true;
                            }
                            else if ((Control.ModifierKeys & Keys.Control) == Keys.Control)
                            {
                                // Ctrl adds the clicked row to the existing full rows without
                                // clearing the grid selection.
                                for (int i = 0; i < m_dataGridView.Columns.Count; i++)
                                {
                                    if (m_dataGridView.Columns[i].Visible)
                                    {
                                        m_dataGridView.CurrentCell = m_dataGridView[i, hitTestInfo.RowIndex];
                                        break;
                                    }
                                }
                                SelectRow(hitTestInfo.RowIndex);
                                SetSelectedRowsCheckState();
                                resumeSelectionChanged = false;
                                raiseSelectionChanged = true;
                            }
                            else
                            {
                                // A plain click clears both the grid selection and the stored rows
                                // before selecting the clicked row alone.
                                m_dataGridView.ClearSelection();
                                m_selectedFullRows.Clear();
                                for (int i = 0; i < m_dataGridView.Columns.Count; i++)
                                {
                                    if (m_dataGridView.Columns[i].Visible)
                                    {
                                        m_dataGridView.CurrentCell = m_dataGridView[i, hitTestInfo.RowIndex];
                                        break;
                                    }
                                }
                                SelectRow(hitTestInfo.RowIndex);
                                SetSelectedRowsCheckState();
                                resumeSelectionChanged = false;
                                raiseSelectionChanged = true;
                            }
                        }
                        else
                        {
                            // Clicks on cells or empty space end full-row mode, and the grid's
                            // ordinary cell selection takes over.
                            m_selectedFullRows.Clear();
                        }
                    }

                    // The handler is reattached here only on paths where SetSelectedRowsCheckState
                    // has not already done it, so it stays attached exactly once.
                    if (resumeSelectionChanged)
                    {
                        m_dataGridView.SelectionChanged += m_dataGridView_SelectionChanged;
                    }
                    if (raiseSelectionChanged)
                    {
                        // The handler is called directly, once, after all changes. This rebuilds
                        // m_selectionIDs from the final selection and raises the public
                        // SelectionChanged.
                        m_dataGridView_SelectionChanged(m_dataGridView, new EventArgs());
                    }
                }
            }
            catch
            {
            }
        }

        private void m_dataGridView_MouseMove(object sender, MouseEventArgs e)
        {
            // Attached in InitializeComponent to both the grid and this control. On the control,
            // e.X and e.Y are relative to the control, which the docked grid fills from (0, 0).
            try
            {
                // During a Ctrl drag with the cross cursor, the pointer's row is selected in the
                // column where the drag began; x is fixed at the outline's left edge. This extends
                // the selection vertically, and CellStateChanged deselects anything outside that
                // column.
                if (this.Cursor == Cursors.Cross && e.Button == MouseButtons.Left && (Control.ModifierKeys & Keys.Control) == Keys.Control)
                {
                    DataGridView.HitTestInfo hitTestInfo = m_dataGridView.HitTest(m_rectangleInvalidate.Left, e.Y);
                    DataGridViewCell dataGridViewCell = m_dataGridView.Rows[hitTestInfo.RowIndex].Cells[hitTestInfo.ColumnIndex];
                    dataGridViewCell.Selected = true;
                    // Within 5 px of the bottom edge, or of the column header's lower edge, the
                    // grid scrolls one row, so a drag can extend past the visible rows.
                    if (e.Y >= m_dataGridView.Height - 5)
                    {
                        m_dataGridView.FirstDisplayedScrollingRowIndex = m_dataGridView.FirstDisplayedScrollingRowIndex + 1;
                    }
                    else if (e.Y < m_dataGridView.ColumnHeadersHeight + 5)
                    {
                        m_dataGridView.FirstDisplayedScrollingRowIndex = m_dataGridView.FirstDisplayedScrollingRowIndex - 1;
                    }
                }

                // While a button is held, the recorded fill source cells are reselected so the
                // drag cannot deselect them.
                if (e.Button == MouseButtons.Left || e.Button == MouseButtons.Right)
                {
                    SetSelection();
                }
                else if (m_dataGridView.SelectedColumns.Count == 0 && SelectedFullRows.Length == 0)
                {
                    ChangeCursor(e);
                }

                // While the cross cursor is shown, the drag outline is redrawn to follow the
                // current selection.
                if (this.Cursor == Cursors.Cross)
                {
                    UpdataBounds();
                }
            }
            catch
            {
            }
        }

        private void m_dataGridView_Paint(object sender, PaintEventArgs e)
        {
            try
            {
                // These run after the grid has painted, so the filter buttons and hidden-column
                // marks sit on top of the headers. GetColumnFilterButtonBounds already moves a
                // button left to leave room for the mark.
                DrawComboBoxButton(e.Graphics);
                DrawColumnHideFlag(e.Graphics);
            }
            catch
            {
            }
        }

        private void m_dataGridView_SelectionChanged(object sender, EventArgs e)
        {
            try
            {
                // Both lists are rebuilt from scratch on every change of the grid selection.
                m_selectionIDs.Clear();
                m_selectionColumnIndexs.Clear();
                int indexID = m_dataGridView.Columns[m_idFieldName].Index;
                // With whole columns selected, every record counts as selected. The whole
                // recordset is walked in cursor order, so the cost grows with the record count.
                // The shared cursor is left at the end, and CellValueNeeded repositions it for
                // each cell anyway.
                if (m_dataGridView.SelectedColumns.Count > 0)
                {
                    m_recordset.MoveFirst();
                    while (!m_recordset.IsEOF)
                    {
                        m_selectionIDs.Add(m_recordset.GetID());
                        m_recordset.MoveNext();
                    }
                    // Column indexes are taken in the order the SelectedColumns collection returns
                    // them.
                    foreach (DataGridViewColumn column in m_dataGridView.SelectedColumns)
                    {
                        m_selectionColumnIndexs.Add(m_dataGridView.Columns.IndexOf(column));
                    }
                }
                else
                {
                    // Otherwise each row is collected once and the rows are sorted, so IDs come
                    // out in row order. Column indexes keep the order in which they were first
                    // met.
                    List<int> rowIndexs = new List<int>();
                    foreach (DataGridViewCell cell in m_dataGridView.SelectedCells)
                    {
                        if (!rowIndexs.Contains(cell.RowIndex))
                        {
                            rowIndexs.Add(cell.RowIndex);
                        }
                        if (!m_selectionColumnIndexs.Contains(cell.ColumnIndex))
                        {
                            m_selectionColumnIndexs.Add(cell.ColumnIndex);
                        }
                    }
                    rowIndexs.Sort();
                    for (int i = 0; i < rowIndexs.Count; i++)
                    {
                        // The ID is read through the cell's Value, which in virtual mode raises
                        // CellValueNeeded to load it from the recordset.
                        int id = Convert.ToInt32(m_dataGridView.Rows[rowIndexs[i]].Cells[indexID].Value);
                        if (!m_selectionIDs.Contains(id))
                        {
                            m_selectionIDs.Add(id);
                        }
                    }
                }

                if (this.SelectionChanged != null)
                {
                    this.SelectionChanged(this, e);
                }
            }
            catch
            {
            }
        }

        private void m_dataGridView_MouseClick(object sender, MouseEventArgs e)
        {
            try
            {
                // Stores the click's button, cell indexes, grid-relative location and hit type for
                // later reading through ClickCellInfo. A failure is written with its stack trace
                // to the application's output.
                DataGridView.HitTestInfo hitTestInfo = m_dataGridView.HitTest(e.X, e.Y);
                if (hitTestInfo != null)
                {
                    m_clickCellInfo = new MouseClickCellInfo(e, hitTestInfo.ColumnIndex, hitTestInfo.RowIndex, GetClickCellType(hitTestInfo.Type));
                }
            }
            catch (Exception ex)
            {
                SuperMap.Desktop.Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        private void m_dataGridView_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            try
            {
                if (e.Button == MouseButtons.Left && e.ColumnIndex != -1)
                {
                    // EndEdit commits any open cell edit before the filter drop-down can re-query
                    // the recordset.
                    m_dataGridView.EndEdit();
                    Rectangle buttonBounds = GetColumnFilterButtonBounds(e.ColumnIndex);
                    Rectangle headerBounds = m_dataGridView.GetCellDisplayRectangle(e.ColumnIndex, -1, false);
                    // e.Location is relative to the header cell, while the button bounds are in
                    // grid coordinates, so the header's origin is added first. A click at (5, 3)
                    // in a header whose left edge is at x 200 becomes (205, header top + 3).
                    Point point = new Point();
                    point.X = headerBounds.Left + e.Location.X;
                    point.Y = headerBounds.Top + e.Location.Y;
                    // Only columns listed in m_columnFilter have a non-empty button rectangle, so
                    // other header clicks do nothing here.
                    if (!buttonBounds.IsEmpty && buttonBounds.Contains(point))
                    {
                        OnClickFilterComboBoxButton(e);
                    }
                }
            }
            catch
            {
            }
        }

        private void m_dataGridView_CellValuePushed(object sender, DataGridViewCellValueEventArgs e)
        {
            // m_inNeed is shared with CellValueNeeded because both move the one recordset cursor.
            // While it is set, a nested call is ignored instead of moving the cursor under the
            // running one.
            if (!m_inNeed)
            {
                m_inNeed = true;
                try
                {
                    int fieldIndex = e.ColumnIndex;
                    FieldInfo fieldInfo = m_recordset.GetFieldInfos()[fieldIndex];
                    // Only Char fields are length-checked here. With MaxLength 4, "abcde" (5
                    // characters) shows a warning and nothing is written. Text and WText values go
                    // through StringWrap.SubString below instead.
                    if (fieldInfo.Type == FieldType.Char && fieldInfo.MaxLength < e.Value.ToString().Length)
                    {
                        // The guard is released before the modal warning, so cells repainted while
                        // the dialog is open can still load their values.
                        m_inNeed = false;
                        MessageBox.Show(CoreResources.String_FormTabularUpdataColumn_DataLengthError, CoreResources.String_FormTabularUpdataColumn_DataErrorTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                    else
                    {
                        string fieldName = m_dataGridView.Columns[e.ColumnIndex].Name;
                        // With filter IDs set, grid row i shows the record whose ID is
                        // m_filterIDs[i]. Otherwise row i is recordset position i.
                        if (m_filterIDs.Count > 0)
                        {
                            m_recordset.SeekID(m_filterIDs[e.RowIndex]);
                        }
                        else
                        {
                            m_recordset.MoveTo(e.RowIndex);
                        }
                        m_recordset.Edit();
                        // The old value is read before the write so it can go into the undo entry.
                        object oldValue = m_recordset.GetFieldValue(e.ColumnIndex);
                        object newValue = FormatValue(fieldInfo.Type, e.Value);
                        try
                        {
                            if (fieldInfo.Type == FieldType.Text || fieldInfo.Type == FieldType.WText || fieldInfo.Type == FieldType.Char)
                            {
                                if (newValue != null)
                                {
                                    newValue = StringWrap.SubString(newValue.ToString(), fieldInfo.MaxLength);
                                }
                            }
                            // Update runs after SetFieldValue whatever its result. The
                            // RecordsetFieldValueChanged event and the history entry follow only
                            // when the value was accepted. The ID comes from the record the cursor
                            // is on.
                            bool result = m_recordset.SetFieldValue(e.ColumnIndex, newValue);
                            m_recordset.Update();
                            if (result)
                            {
                                int id = m_recordset.GetID();
                                if (this.RecordsetFieldValueChanged != null)
                                {
                                    RecordsetFieldValueChangedEventArgs args = new RecordsetFieldValueChangedEventArgs(id, fieldName);
                                    this.RecordsetFieldValueChanged(this, args);
                                }
                                // A single cell edit is logged as one entry holding the record ID,
                                // field index, old value and new value.
                                m_tabularEditHistory.AddHistory(id, fieldIndex, oldValue, newValue);
                            }
                        }
                        catch
                        {
                        }
                    }
                }
                catch
                {
                }
                // Reset after both branches so later pushes and value requests run again.
                m_inNeed = false;
            }
        }

        private void m_dataGridView_CellValueNeeded(object sender, DataGridViewCellValueEventArgs e)
        {
            // Nothing is supplied when there is no recordset or during a nested call, so the grid
            // shows the cell empty for that request.
            if (m_recordset != null && !m_inNeed)
            {
                m_inNeed = true;
                try
                {
                    DataGridViewCell cell = m_dataGridView[e.ColumnIndex, e.RowIndex];
                    // Reading cell.Value here raises CellValueNeeded again in virtual mode. That
                    // nested call meets m_inNeed and returns no value, so this test sees null and
                    // the value is loaded below.
                    if (cell.Value == null)
                    {
                        // The cursor is placed on the row's record: by ID from m_filterIDs when
                        // filtering, otherwise by position.
                        if (m_filterIDs.Count > 0)
                        {
                            int id = m_filterIDs[e.RowIndex];
                            m_recordset.SeekID(id);
                        }
                        else
                        {
                            m_recordset.MoveTo(e.RowIndex);
                        }

                        FieldInfos fieldInfos = m_recordset.GetFieldInfos();
                        // Double values keep full precision while the cell is selected, using the
                        // round-trip "R" format, and are rounded to GlobalParameters.DecimalPlaces
                        // otherwise. With 2 places, 3.14159265 shows 3.14, but "3.14159265" once
                        // selected, so an edit starts from the stored value.
                        if (fieldInfos[e.ColumnIndex].Type == FieldType.Double)
                        {
                            object value = m_recordset.GetFieldValue(e.ColumnIndex);
                            if (value != null)
                            {
                                double doubleValue = Convert.ToDouble(value);
                                if (cell.Selected)
                                {
                                    e.Value = string.Format("{0:R}", doubleValue);
                                }
                                else
                                {
                                    e.Value = Math.Round(doubleValue, GlobalParameters.DecimalPlaces);
                                }
                            }
                            else
                            {
                                e.Value = value;
                            }
                        }
                        else if (fieldInfos[e.ColumnIndex].Type == FieldType.Single)
                        {
                            object value = m_recordset.GetFieldValue(e.ColumnIndex);
                            float singleValue = Convert.ToSingle(value);
                            if (value != null)
                            {
                                if (cell.Selected)
                                {
                                    e.Value = string.Format("{0:R}", singleValue);
                                }
                                else
                                {
                                    e.Value = (float)Math.Round((double)singleValue, GlobalParameters.DecimalPlaces);
                                }
                            }
                            else
                            {
                                e.Value = value;
                            }
                        }
                        else
                        {
                            // Other field types are passed to the grid as the recordset returns
                            // them.
                            e.Value = m_recordset.GetFieldValue(e.ColumnIndex);
                        }
                    }
                }
                catch
                {
                }
                m_inNeed = false;
            }
        }

        private void m_dataGridView_CellStateChanged(object sender, DataGridViewCellStateChangedEventArgs e)
        {
            try
            {
                // During a fill drag, any cell selected outside the column recorded by
                // ChangeCursor (m_indexColumn) is deselected at once, which keeps the fill in one
                // column.
                if (this.Cursor == Cursors.Cross && e.Cell.ColumnIndex != m_indexColumn)
                {
                    e.Cell.Selected = false;
                }
            }
            catch
            {
            }
        }

        private void m_dataGridView_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            try
            {
                // Cancelling both the error and the edit keeps the stored value. The exception
                // message appears in a tooltip at the cell's top-right corner for 1500 ms instead
                // of the grid's error dialog.
                e.Cancel = true;
                m_dataGridView.CancelEdit();
                Rectangle rectangle = m_dataGridView.GetCellDisplayRectangle(e.ColumnIndex, e.RowIndex, true);
                Point point = new Point();
                point.X = rectangle.Right;
                point.Y = rectangle.Top;
                ToolTip toolTip = new ToolTip();
                toolTip.Show(e.Exception.Message, this, point.X, point.Y, 1500);
            }
            catch
            {
            }
        }

        private void tabularFiledsFilter_CancelSelection(object sender, EventArgs e)
        {
            try
            {
                // OnClickFilterComboBoxButton put the hosting drop-down in the filter control's
                // Tag. Disposing it closes the list without changing the query.
                TabularValuesFilter tabularFiledsFilter = sender as TabularValuesFilter;
                ToolStripDropDown toolStripDropDown = tabularFiledsFilter.Tag as ToolStripDropDown;
                toolStripDropDown.Dispose();
            }
            catch
            {
            }
        }

        private void tabularFiledsFilter_ApplySelection(object sender, EventArgs e)
        {
            try
            {
                TabularValuesFilter tabularFiledsFilter = sender as TabularValuesFilter;
                ToolStripDropDown toolStripDropDown = tabularFiledsFilter.Tag as ToolStripDropDown;
                // The drop-down is closed before the re-query.
                toolStripDropDown.Dispose();

                List<string> displayValues = new List<string>();
                // DisplayValues are the values left checked; GetAttributeFilter turns them into
                // the field's condition.
                displayValues.AddRange(tabularFiledsFilter.DisplayValues);
                // The filter is built on a copy, and m_queryParameter is replaced only after the
                // new recordset exists.
                QueryParameter queryParameter = new QueryParameter(m_queryParameter);
                queryParameter.AttributeFilter = GetAttributeFilter(displayValues, tabularFiledsFilter);

                int[] selectedFullColumnIndexs = null;
                string[] hideFieldNames = null;
                // SetRecordset rebuilds every column through FillRecordset, so hidden and selected
                // columns are saved here and restored afterwards. The horizontal scroll position
                // and the current cell are remembered for the same reason.
                SaveDataGridViewState(ref selectedFullColumnIndexs, ref hideFieldNames);
                int firstColumnIndex = m_dataGridView.FirstDisplayedScrollingColumnIndex;
                int currentRowIndex = 0;
                int currentColumnIndex = 0;
                if (m_dataGridView.CurrentCell != null)
                {
                    currentRowIndex = m_dataGridView.CurrentCell.RowIndex;
                    currentColumnIndex = m_dataGridView.CurrentCell.ColumnIndex;
                }

                // The dataset is reached through the old recordset before SetRecordset releases
                // it.
                Recordset recordset = m_recordset.Dataset.Query(queryParameter);
                SetRecordset(recordset);
                // The stored parameter is taken from the new recordset, so the next filter click
                // starts from the condition just applied.
                m_queryParameter = recordset.GetQueryParameter();
                RevertDataGridViewState(selectedFullColumnIndexs, hideFieldNames);
                // The current cell is restored by index. When the filtered result has fewer rows
                // than the old current row index, the lookup throws and the scroll restore after
                // it is skipped.
                m_dataGridView.CurrentCell = m_dataGridView.Rows[currentRowIndex].Cells[currentColumnIndex];
                m_dataGridView.FirstDisplayedScrollingColumnIndex = firstColumnIndex;
            }
            catch
            {
            }
        }

        private void Dataset_Closing(object sender, DatasetClosingEventArgs e)
        {
            // Closing the dataset closes the form that hosts the control. When the parent is not a
            // Form, the cast yields null, the call throws and nothing happens.
            try
            {
                (this.Parent as Form).Close();
            }
            catch
            {
            }
        }

        private void TabularControl_Disposed(object sender, EventArgs e)
        {
            ReleaseRecordset();
        }

        /// <summary>
        /// 属性表查询得到的记录集
        /// </summary>
        public Recordset Recordset
        {
            get
            {
                return m_recordset;
            }
            set
            {
                // The stored query is cleared first. Assigning null only clears it and leaves the
                // current recordset shown.
                m_queryParameter = null;
                if (value != null)
                {
                    // ClearSelection runs after SetRecordset, which selected the first cell while
                    // filling, so a newly assigned recordset appears with no cell selected in the
                    // grid.
                    SetRecordset(value);
                    m_dataGridView.ClearSelection();
                    // A copy of the recordset's query parameter becomes the base that column
                    // filters and ReQueryRecordset build on.
                    m_queryParameter = new QueryParameter(value.GetQueryParameter());
                    m_tabularEditHistory.Recordset = value;
                }
            }
        }

        /// <summary>
        /// 是否自动释放，如果释放给属性表赋值的记录集，default:true
        /// </summary>
        [DefaultValue(true)]
        public bool AutoRelease
        {
            get
            {
                return m_autoRelease;
            }
            set
            {
                // With false the caller keeps ownership: ReleaseRecordset neither disposes the
                // recordset nor unhooks its dataset's Closing event.
                m_autoRelease = value;
            }
        }

        /// <summary>
        /// 鼠标点击单元格信息
        /// </summary>
        internal MouseClickCellInfo ClickCellInfo
        {
            get
            {
                return this.m_clickCellInfo;
            }
            set
            {
                this.m_clickCellInfo = value;
            }
        }

        #region ITabularControl属性

        /// <summary>
        /// 数据选择模式
        /// </summary>
        public DataGridViewSelectionMode SelectionMode
        {
            get
            {
                // FillRecordset switches this to ColumnHeaderSelect when there are rows and to
                // RowHeaderSelect when the recordset is empty.
                return m_dataGridView.SelectionMode;
            }
        }

        /// <summary>
        /// 过滤ID属性
        /// </summary>
        [System.Obsolete]
        public int[] FilterIDs
        {
            get
            {
                return m_filterIDs.ToArray();
            }
            set
            {
                // The setter only stores the IDs; they take effect at the next FillRecordset,
                // which uses their count as the row count. From then on, CellValueNeeded and
                // CellValuePushed map grid row i to ID FilterIDs[i].
                m_filterIDs.Clear();
                if (value != null)
                {
                    m_filterIDs.AddRange(value);
                }
            }
        }

        /// <summary>
        /// 已隐藏的列字段名
        /// </summary>
        public int[] HiddenColumns
        {
            get
            {
                // Returns a copy of the index list that HideFields and the show methods maintain.
                return m_hiddenColumns.ToArray();
            }
        }

        /// <summary>
        /// 选中的行
        /// </summary>
        public DataGridViewRow[] SelectedFullRows
        {
            get
            {
                // Each read copies the list, so code that reads it several times, as MouseDown
                // does, works on separate arrays.
                return m_selectedFullRows.ToArray();
            }
        }

        /// <summary>
        /// 选中的ID
        /// </summary>
        public int[] SelectionIDs
        {
            get
            {
                return m_selectionIDs.ToArray();
            }
            set
            {
                try
                {
                    // The IDs are copied so that null can stand for an empty selection.
                    List<int> ids = new List<int>();
                    if (value != null)
                    {
                        ids.AddRange(value);
                    }
                    int idCount = ids.Count;
                    List<int> rowIndexs = new List<int>();
                    // The recordset is walked from the start, and the position of each record
                    // whose ID is wanted is recorded. That position is the grid row when
                    // m_filterIDs is empty.
                    m_recordset.MoveFirst();
                    int index = 0;
                    while (!m_recordset.IsEOF)
                    {
                        int id = m_recordset.GetID();
                        if (ids.Contains(id))
                        {
                            rowIndexs.Add(index);
                        }
                        // The walk stops once as many rows were found as IDs were given. With {7,
                        // 9} it ends at the second match; with an empty list it ends at the first
                        // record.
                        if (rowIndexs.Count == idCount)
                        {
                            break;
                        }
                        index++;
                        m_recordset.MoveNext();
                    }
                    // ClearSelection runs with the handler detached, so it does not rebuild
                    // m_selectionIDs midway.
                    m_dataGridView.SelectionChanged -= m_dataGridView_SelectionChanged;
                    m_dataGridView.ClearSelection();
                    m_dataGridView.SelectionChanged += m_dataGridView_SelectionChanged;
                    m_selectedFullRows.Clear();
                    foreach (int rowIndex in rowIndexs)
                    {
                        SelectRow(rowIndex);
                    }
                    // Every cell of each matched row is selected. When at least one row matched,
                    // m_selectionIDs is set to the IDs as passed in and the first matched row is
                    // scrolled to the top.
                    SetSelectedRowsCheckState();
                    m_selectionIDs.Clear();
                    if (rowIndexs.Count > 0)
                    {
                        m_selectionIDs.AddRange(ids);
                        this.m_dataGridView.FirstDisplayedScrollingRowIndex = rowIndexs[0];
                    }
                    // The public event is raised once, after the whole selection was replaced.
                    if (this.SelectionChanged != null)
                    {
                        SelectionChanged(this, EventArgs.Empty);
                    }
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// 选中列的集合
        /// </summary>
        public DataGridViewSelectedColumnCollection SelectedFullColumns
        {
            get
            {
                return m_dataGridView.SelectedColumns;
            }
        }

        /// <summary>
        /// 选中的列序数
        /// </summary>
        public int[] SelectionColumnIndexs
        {
            get
            {
                return this.m_selectionColumnIndexs.ToArray();
            }
        }

        /// <summary>
        /// 选中的字段名
        /// </summary>
        public string[] SelectionFieldNames
        {
            get
            {
                List<string> legendFieldNames = new List<string>();
                try
                {
                    // A stale column index throws and stops the loop, returning the names
                    // collected so far.
                    foreach (int index in SelectionColumnIndexs)
                    {
                        legendFieldNames.Add(m_dataGridView.Columns[index].Name);
                    }
                }
                catch
                {
                }
                return legendFieldNames.ToArray();
            }
        }

        /// <summary>
        /// 选中的单元格
        /// </summary>
        public DataGridViewSelectedCellCollection SelectedCells
        {
            get
            {
                return m_dataGridView.SelectedCells;
            }
        }

        /// <summary>
        /// 是否可以进行撤销
        /// </summary>
        public bool CanUndo
        {
            get
            {
                return m_tabularEditHistory.CanUndo;
            }
        }

        /// <summary>
        /// 是否可以进行重做
        /// </summary>
        public bool CanRedo
        {
            get
            {
                return m_tabularEditHistory.CanRedo;
            }
        }

        /// <summary>
        /// 当前记录集游标
        /// </summary>
        public int CurrentRowIndex
        {
            get
            {
                int index = -1;
                try
                {
                    // CurrentRow is null when there is no current cell, and the resulting
                    // exception leaves -1.
                    index = m_dataGridView.CurrentRow.Index;
                }
                catch
                {
                }
                return index;
            }
            set
            {
                this.MoveTo(value);
            }
        }

        /// <summary>
        /// 当前单元格
        /// </summary>
        public DataGridViewCell CurrentCell
        {
            get
            {
                return m_dataGridView.CurrentCell;
            }
        }

        /// <summary>
        /// 当前记录集游标的数量
        /// </summary>
        public int RowCount
        {
            get
            {
                return m_dataGridView.Rows.Count;
            }
            set
            {
                // Sets the virtual row count only; the recordset is not touched.
                // DeleteSelectedRows uses it to shrink the grid by the number of deleted records.
                this.m_dataGridView.RowCount = value;
            }
        }

        /// <summary>
        /// 列数
        /// </summary>
        public int ColumnCount
        {
            get
            {
                return this.m_dataGridView.Columns.Count;
            }
        }

        #endregion

        #region 内部属性（ClientDevelop）

        /// <summary>
        /// 设置了筛选的列
        /// </summary>
        internal int[] FilteredColumns
        {
            get
            {
                List<int> filteredColumns = new List<int>();
                // Filtered column names are turned back into the columns' current indexes.
                foreach (string key in m_columnFilter)
                {
                    filteredColumns.Add(m_dataGridView.Columns[key].Index);
                }
                return filteredColumns.ToArray();
            }
            set
            {
                // The column list is replaced by the names of the given columns; null leaves no
                // filtered columns.
                m_columnFilter.Clear();
                try
                {
                    if (value != null)
                    {
                        foreach (int index in value)
                        {
                            m_columnFilter.Add(m_dataGridView.Columns[index].Name);
                        }
                    }
                    int firstColumnIndex = m_dataGridView.FirstDisplayedScrollingColumnIndex;
                    int[] selectedFullColumnIndexs = null;
                    string[] hideFieldNames = null;
                    SaveDataGridViewState(ref selectedFullColumnIndexs, ref hideFieldNames);
                    QueryParameter queryParameter = new QueryParameter(m_queryParameter);
                    string newAttributeFilter = "";
                    // The current filter is split at " AND ", and each condition is kept only if
                    // IsContainColomn finds its field among the filtered columns. Removing a
                    // column from the list therefore drops its condition. With only Name listed,
                    // "(Name IN ('a')) AND (Pop IN (1))" becomes "(Name IN ('a'))".
                    string[] attributeFilters = m_queryParameter.AttributeFilter.Split(new string[] { " AND " }, StringSplitOptions.RemoveEmptyEntries);
                    foreach (string attributeFiltr in attributeFilters)
                    {
                        string attributeFilterTemp = attributeFiltr.Trim();
                        if (IsContainColomn(attributeFilterTemp))
                        {
                            if (newAttributeFilter == string.Empty)
                            {
                                newAttributeFilter += attributeFiltr;
                            }
                            else
                            {
                                newAttributeFilter += " AND " + attributeFiltr;
                            }
                        }
                    }
                    queryParameter.AttributeFilter = newAttributeFilter;
                    // The dataset is queried again, and the column state and horizontal scroll are
                    // restored around the rebuild.
                    Recordset recordset = m_recordset.Dataset.Query(queryParameter);
                    SetRecordset(recordset);
                    m_queryParameter = recordset.GetQueryParameter();
                    RevertDataGridViewState(selectedFullColumnIndexs, hideFieldNames);
                    m_dataGridView.FirstDisplayedScrollingColumnIndex = firstColumnIndex;
                }
                catch
                {
                }

                // Refresh runs even when the re-query failed, so the filter buttons match the new
                // column list.
                m_dataGridView.Refresh();
            }
        }

        /// <summary>
        /// 所在图层
        /// </summary>
        internal object LayerObject
        {
            get
            {
                return this.m_layerObject;
            }
            set
            {
                // null is ignored, so once a layer is set this property cannot clear it.
                if (value != null)
                {
                    this.m_layerObject = value;
                }
            }
        }

        /// <summary>
        /// 当前是否存在被选中的单元格
        /// </summary>
        internal bool HasCellSelected
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// TabularEditHistory属性
        /// </summary>
        internal TabularEditHistory TabularEditHistory
        {
            get
            {
                return m_tabularEditHistory;
            }
        }
        #endregion       

        #region 公共方法

        /// <summary>
        /// 隐藏字段
        /// </summary>
        /// <param name="filedNames"></param>
        public void HideFields(string[] filedNames)
        {
            try
            {
                // Each name is handled in its own try. An unknown name makes Columns[name] null,
                // which throws and skips only that name.
                List<int> hideIndexs = new List<int>();
                int minIndex = 0;
                foreach (string filedName in filedNames)
                {
                    try
                    {
                        m_dataGridView.Columns[filedName].Visible = false;
                        m_dataGridView.Columns[filedName].Selected = false;
                        int index = m_dataGridView.Columns[filedName].Index;
                        // A column already recorded is not added twice to m_hiddenColumns.
                        if (!m_hiddenColumns.Contains(index))
                        {
                            m_hiddenColumns.Add(index);
                        }
                        hideIndexs.Add(index);
                        // minIndex ends as the smallest column index hidden by this call.
                        if (hideIndexs.Count == 1)
                        {
                            minIndex = index;
                        }
                        else if (hideIndexs.Count > 1 && minIndex > index)
                        {
                            minIndex = index;
                        }
                    }
                    catch
                    {
                    }
                }

                // When hiding leaves no whole column selected, the nearest visible column left of
                // the leftmost hidden one is selected; failing that, the nearest visible one to
                // its right. Hiding columns 3 and 5 with nothing selected selects column 2 if
                // visible, else 1 or 0, else 4.
                if (hideIndexs.Count > 0 && m_dataGridView.SelectedColumns.Count == 0)
                {
                    for (int i = minIndex - 1; i >= 0; i--)
                    {
                        if (m_dataGridView.Columns[i].Visible)
                        {
                            m_dataGridView.Columns[i].Selected = true;
                            break;
                        }
                    }
                }

                if (hideIndexs.Count > 0 && m_dataGridView.SelectedColumns.Count == 0)
                {
                    for (int i = minIndex + 1; i < m_dataGridView.Columns.Count; i++)
                    {
                        if (m_dataGridView.Columns[i].Visible)
                        {
                            m_dataGridView.Columns[i].Selected = true;
                            break;
                        }
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// 取消隐藏字段
        /// </summary>
        /// <param name="filedNames"></param>
        public void ShowHiddenFields(string[] filedNames)
        {
            try
            {
                // Names that are not columns are skipped, and the number that remain decides which
                // columns are shown.
                List<int> fieldIndexs = new List<int>();
                foreach (string filedName in filedNames)
                {
                    try
                    {
                        fieldIndexs.Add(m_dataGridView.Columns[filedName].Index);
                    }
                    catch
                    {
                    }
                }

                // One name shows every column and removes each from m_hiddenColumns. No names
                // shows every column and empties the list.
                if (fieldIndexs.Count == 1)
                {
                    CancelHideFieldsAfterOneField();
                }
                else if (fieldIndexs.Count == 0)
                {
                    for (int i = 0; i < m_dataGridView.Columns.Count; i++)
                    {
                        try
                        {
                            m_dataGridView.Columns[i].Visible = true;
                        }
                        catch
                        {
                        }
                    }
                    m_hiddenColumns.Clear();
                }
                else
                {
                    // With several names, each consecutive pair in the given order shows every
                    // column from the first index to the second, both included. Indexes [2, 6, 4]
                    // show columns 2 to 6 for the first pair and nothing for (6, 4), whose range
                    // is empty.
                    for (int i = 0; i < fieldIndexs.Count - 1; i++)
                    {
                        CancelHideFieldsBetweenFields(fieldIndexs, i);
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// 取消隐藏选中的字段
        /// </summary>
        public void ShowHiddenFields()
        {
            try
            {
                // Uses the selected columns' names. Selecting the two visible columns on either
                // side of a hidden block and calling this shows the columns between them.
                ShowHiddenFields(SelectionFieldNames);
            }
            catch
            {
            }
        }

        /// <summary>
        /// 保存属性表的选中列和隐藏列状态
        /// </summary>
        /// <param name="selectedFullColumnIndexs"></param>
        /// <param name="hideFieldNames"></param>
        internal void SaveDataGridViewState(ref int[] selectedFullColumnIndexs, ref string[] hideFieldNames)
        {
            try
            {
                // Selected columns are kept by index and hidden ones by name. FillRecordset
                // recreates columns under their field names and in field order, so both still
                // match if the field set is unchanged.
                selectedFullColumnIndexs = new int[SelectedFullColumns.Count];
                for (int i = 0; i < SelectedFullColumns.Count; i++)
                {
                    selectedFullColumnIndexs[i] = SelectedFullColumns[i].Index;
                }

                List<string> hideNames = new List<string>();
                for (int i = 0; i < m_dataGridView.Columns.Count; i++)
                {
                    if (!m_dataGridView.Columns[i].Visible)
                    {
                        hideNames.Add(m_dataGridView.Columns[i].Name);
                    }
                }
                hideFieldNames = hideNames.ToArray();
            }
            catch
            {
            }
        }

        /// <summary>
        /// 恢复属性表的选中列和隐藏列状态
        /// </summary>
        /// <param name="selectedFullColumnIndexs"></param>
        /// <param name="hideFieldNames"></param>
        internal void RevertDataGridViewState(int[] selectedFullColumnIndexs, string[] hideFieldNames)
        {
            try
            {
                if (hideFieldNames != null && hideFieldNames.Length > 0)
                {
                    // Columns are hidden first so the selection step below can tell which columns
                    // are visible.
                    HideFields(hideFieldNames);
                }

                // The current cell is cleared, then set to row 0 of the first visible restored
                // column, because a hidden column cannot be current. With no rows, Rows[0] throws
                // and the rest of the restore is skipped.
                m_dataGridView.CurrentCell = null;
                if (selectedFullColumnIndexs != null && selectedFullColumnIndexs.Length > 0)
                {
                    List<int> columnIndexs = new List<int>();
                    columnIndexs.AddRange(selectedFullColumnIndexs);
                    for (int i = 0; i < m_dataGridView.ColumnCount; i++)
                    {
                        if (columnIndexs.Contains(i))
                        {
                            if (m_dataGridView.Columns[i].Visible && m_dataGridView.CurrentCell == null)
                            {
                                m_dataGridView.CurrentCell = m_dataGridView.Rows[0].Cells[i];
                            }
                            m_dataGridView.Columns[i].Selected = true;
                        }
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// 从当前行移动指定的行数
        /// </summary>
        /// <param name="count"></param>
        public void Move(int count)
        {
            try
            {
                // Moves relative to the current row. With no current row, or a target out of
                // range, nothing changes.
                DataGridViewRow currentRow = m_dataGridView.CurrentRow;
                MoveTo(currentRow.Index + count);
            }
            catch
            {
            }
        }

        /// <summary>
        /// 移动到指定行
        /// </summary>
        /// <param name="rowIndex"></param>
        public void MoveTo(int rowIndex)
        {
            try
            {
                // An out-of-range index throws here, before any selection is touched.
                DataGridViewRow row = m_dataGridView.Rows[rowIndex];
                m_dataGridView.ClearSelection();
                m_dataGridView.CurrentCell = row.Cells[0];
                // The grid scrolls only when the row is off-screen, and then puts it at the top.
                if (!row.Displayed)
                {
                    m_dataGridView.FirstDisplayedScrollingRowIndex = row.Index;
                }
                // The target row replaces the whole full-row selection.
                m_selectedFullRows.Clear();
                SelectRow(rowIndex);
                SetSelectedRowsCheckState();
            }
            catch
            {
            }
        }

        /// <summary>
        /// 移动到满足条件的行
        /// </summary>
        /// <param name="filter"></param>
        public void MoveTo(string filter)
        {
            try
            {
                // The filter is added to the current recordset's own condition: "Pop > 10" and
                // "Name = 'a'" give "Pop > 10 AND Name = 'a'". With no condition the filter is
                // used alone.
                QueryParameter queryParameter = new QueryParameter(m_recordset.GetQueryParameter());
                if (queryParameter.AttributeFilter.Length != 0)
                {
                    queryParameter.AttributeFilter += string.Format(" AND {0}", filter);
                }
                else
                {
                    queryParameter.AttributeFilter = filter;
                }
                // FindRow locates the matching records in the shown recordset by ID, moves to the
                // first and selects the others as full rows.
                Recordset recordset = m_recordset.Dataset.Query(queryParameter);
                FindRow(m_recordset, recordset);
                recordset.Dispose();
            }
            catch
            {
            }
        }

        /// <summary>
        /// 重做
        /// </summary>
        /// <returns></returns>
        public bool Redo()
        {
            bool result = false;
            try
            {
                // On success the recordset is queried again with m_queryParameter so the grid
                // reads the restored values. The cells named in OperatedSetFieldValueObject, read
                // before the requery, are then repainted and selected.
                result = m_tabularEditHistory.Redo();
                if (result)
                {
                    object operatedSetFieldValueObject = m_tabularEditHistory.OperatedSetFieldValueObject;
                    ReQueryRecordset();
                    InvalidateTabular(operatedSetFieldValueObject);
                }
            }
            catch
            {
            }
            return result;
        }

        /// <summary>
        /// 撤销
        /// </summary>
        /// <returns></returns>
        public bool Undo()
        {
            bool result = false;
            try
            {
                // Undo follows the same steps as Redo: requery, then repaint and select the
                // affected cells.
                result = m_tabularEditHistory.Undo();
                if (result)
                {
                    object operatedSetFieldValueObject = m_tabularEditHistory.OperatedSetFieldValueObject;
                    ReQueryRecordset();
                    InvalidateTabular(operatedSetFieldValueObject);
                }
            }
            catch
            {
            }
            return result;
        }

        /// <summary>
        /// 释放记录集
        /// </summary>
        public void ReleaseRecordset()
        {
            try
            {
                // Only an owned, present recordset is released. The Closing handler is removed
                // before disposing, so closing that dataset later no longer closes the host form.
                // The field is set to null, so repeated calls do nothing and CellValueNeeded stops
                // reading.
                if (m_autoRelease && m_recordset != null)
                {
                    m_recordset.Dataset.Closing -= new DatasetClosingEventHandler(Dataset_Closing);
                    m_recordset.Dispose();
                    m_recordset = null;
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// 按字段排序
        /// </summary>
        /// <param name="filedNames"></param>
        /// <param name="sortOrder"></param>
        internal void SortFields(string[] filedNames, System.Data.SqlClient.SortOrder sortOrder)
        {
            try
            {
                // Works on a copy of the shown recordset's query, keeping its filter and result
                // fields.
                QueryParameter queryParameter = new QueryParameter(m_recordset.GetQueryParameter());
                string[] resultFields = queryParameter.ResultFields;
                // SortOrder.Unspecified or an empty name list leaves the order unchanged.
                if (sortOrder != System.Data.SqlClient.SortOrder.Unspecified && filedNames.Length > 0)
                {
                    string order = sortOrder == System.Data.SqlClient.SortOrder.Ascending ? "asc" : "desc";
                    for (int i = 0; i < filedNames.Length; i++)
                    {
                        // When a result field is an alias "expression as name" that contains the
                        // field name, the sort uses the expression before " as ". "Pop*2 as Dbl"
                        // with the name "Dbl" sorts by "Pop*2 asc".
                        if (resultFields != null && resultFields.Length > 0)
                        {
                            for (int j = 0; j < resultFields.Length; j++)
                            {
                                if (resultFields[j].Contains(filedNames[i]))
                                {
                                    int asIndex = resultFields[j].IndexOf(" as ");
                                    if (asIndex > 0)
                                    {
                                        filedNames[i] = resultFields[j].Substring(0, asIndex);
                                        filedNames[i] = filedNames[i].Trim();
                                        break;
                                    }
                                }
                            }
                        }
                        // The caller's array is rewritten in place, and every entry gains " asc"
                        // or " desc".
                        filedNames[i] = string.Format("{0} {1}", filedNames[i], order);
                    }
                    queryParameter.OrderBy = filedNames;
                    Recordset recordset = m_recordset.Dataset.Query(queryParameter);
                    SetRecordset(recordset);
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// 按选中的字段排序
        /// </summary>
        /// <param name="sortOrder"></param>
        internal void SortFields(System.Data.SqlClient.SortOrder sortOrder)
        {
            try
            {
                // Hidden and selected columns are saved and restored around SortFields, because
                // its SetRecordset call rebuilds every column.
                int[] selectedFullColumnIndexs = null;
                string[] hideFieldNames = null;
                SaveDataGridViewState(ref selectedFullColumnIndexs, ref hideFieldNames);
                SortFields(SelectionFieldNames, sortOrder);
                RevertDataGridViewState(selectedFullColumnIndexs, hideFieldNames);
            }
            catch
            {
            }
        }

        /// <summary>
        /// 重新查询记录集
        /// </summary>
        internal void ReQueryRecordset()
        {
            try
            {
                // The dataset is taken before ReleaseRecordset can dispose the recordset it
                // belongs to.
                DatasetVector dataset = m_recordset.Dataset;
                ReleaseRecordset();
                // The stored query runs again and only the row count is updated. Unlike
                // SetRecordset, this leaves columns, hidden state and widths as they are.
                m_recordset = dataset.Query(m_queryParameter);
                m_dataGridView.RowCount = m_recordset.RecordCount;
                // The history's recordset field is pointed at the new recordset, and the dataset's
                // Closing event is hooked for it.
                m_tabularEditHistory.m_recordset = m_recordset;
                m_recordset.Dataset.Closing += new DatasetClosingEventHandler(Dataset_Closing);
            }
            catch
            {
            }
        }

        /// <summary>
        /// 刷新列
        /// </summary>
        /// <param name="columnIndex"></param>
        internal void InvalidateColumn(int columnIndex)
        {
            try
            {
                m_dataGridView.InvalidateColumn(columnIndex);
            }
            catch
            {
            }
        }

        /// <summary>
        /// 刷新选中区域
        /// </summary>
        internal void InvalidateSelection()
        {
            try
            {
                // Invalidates only the bounding rectangle of the visible selected rows, columns or
                // cells.
                m_dataGridView.Invalidate(GetSelctionCellBounds());
            }
            catch
            {
            }
        }

        /// <summary>
        /// 刷新单元格
        /// </summary>
        /// <param name="columnIndex"></param>
        /// <param name="rowIndex"></param>
        internal void InvalidateCell(int columnIndex, int rowIndex)
        {
            try
            {
                m_dataGridView.Invalidate(m_dataGridView.GetCellDisplayRectangle(columnIndex, rowIndex, false));
            }
            catch
            {
            }
        }

        /// <summary>
        /// 设置选中的单元格
        /// </summary>
        /// <param name="columnIndex"></param>
        /// <param name="rowIndex"></param>
        internal void SetSelectedCell(int columnIndex, int rowIndex)
        {
            try
            {
                m_dataGridView.ClearSelection();
                m_dataGridView.Rows[rowIndex].Cells[columnIndex].Selected = true;
                m_dataGridView.CurrentCell = m_dataGridView.Rows[rowIndex].Cells[columnIndex];
            }
            catch
            {
            }
        }

        /// <summary>
        /// 使单元格可见
        /// </summary>
        /// <param name="columnIndex"></param>
        /// <param name="rowIndex"></param>
        internal void SetCellVisible(int columnIndex, int rowIndex)
        {
            try
            {
                // Scrolls vertically first. If the cell is still off-screen because its column is
                // scrolled out horizontally, FirstDisplayedCell brings it into view.
                if (!m_dataGridView.Rows[rowIndex].Cells[columnIndex].Displayed)
                {
                    m_dataGridView.FirstDisplayedScrollingRowIndex = rowIndex;
                    if (!m_dataGridView.Rows[rowIndex].Cells[columnIndex].Displayed)
                    {
                        m_dataGridView.FirstDisplayedCell = m_dataGridView.Rows[rowIndex].Cells[columnIndex];
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// 根据SmID获取行号
        /// </summary>
        /// <param name="smid"></param>
        /// <returns></returns>
        internal int GetRowIndexBySmID(int smid)
        {
            int rowIndex = -1;
            try
            {
                // Linear scan over all rows, reading each ID through the virtual-mode Value, so
                // the cost grows with the row count. Returns -1 when no row shows the ID.
                int indexID = m_dataGridView.Columns[m_idFieldName].Index;
                foreach (DataGridViewRow row in m_dataGridView.Rows)
                {
                    if (Convert.ToInt32(row.Cells[indexID].Value) == smid)
                    {
                        rowIndex = row.Index;
                        break;
                    }
                }
            }
            catch
            {
            }
            return rowIndex;
        }

        /// <summary>
        /// 根据行号获取SmID
        /// </summary>
        /// <param name="rowIndex"></param>
        /// <returns></returns>
        internal int GetSmIDByRowIndex(int rowIndex)
        {
            int smid = -1;
            try
            {
                int indexID = m_dataGridView.Columns[m_idFieldName].Index;
                // Returns -1 when the row index or the ID column is missing.
                smid = Convert.ToInt32(m_dataGridView.Rows[rowIndex].Cells[indexID].Value);
            }
            catch
            {
            }
            return smid;
        }

        /// <summary>
        /// 删除选中的行
        /// </summary>
        /// <returns></returns>
        internal bool DeleteSelectedRows()
        {
            bool result = false;
            try
            {
                // Nothing happens without a selected cell and a Yes to the warning.
                if (m_dataGridView.SelectedCells.Count > 0
                    && MessageBox.Show(CoreResources.String_TabularRemoveRow_Warning, CoreResources.String_TabularRemoveRow_WarningTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
                {
                    SuperMap.Desktop.Application.ActiveApplication.UserInfoManage.FunctionStart(FunctionID.TabularRemoveRow);
                    // The deletion runs on a second, dynamic-cursor recordset over the selected
                    // IDs, so the shown recordset changes only at Refresh below.
                    Recordset recordset = this.Recordset.Dataset.Query(this.SelectionIDs, CursorType.Dynamic);
                    // The current row is remembered so a row at the same place can be reselected
                    // afterwards. With no current cell this throws and false is returned.
                    int currentRowIndex = m_dataGridView.CurrentCell.RowIndex;
                    if (recordset != null)
                    {
                        m_dataGridView.ClearSelection();
                        // The grid shrinks by the number of records about to be deleted: 100
                        // records with 3 selected leave 97 rows.
                        this.RowCount = this.Recordset.RecordCount - recordset.RecordCount;
                        recordset.DeleteAll();
                        recordset.Dispose();
                    }
                    // Refresh makes the shown recordset drop the deleted records before the grid
                    // repaints.
                    this.Recordset.Refresh();
                    this.Refresh();
                    if (this.RowDeleted != null)
                    {
                        // RowDeleted is raised with null event arguments.
                        this.RowDeleted(this, null);
                    }
                    result = true;

                    // Reselects the row now at the old current position, or the last row if that
                    // position is past the end. Deleting rows 8 and 9 of 10 with row 9 current
                    // leaves 8 rows and selects row 7.
                    if (m_dataGridView.Rows.Count > 0)
                    {
                        if (currentRowIndex > m_dataGridView.Rows.Count - 1)
                        {
                            SelectRow(m_dataGridView.Rows.Count - 1);
                            m_dataGridView.Rows[m_dataGridView.Rows.Count - 1].Cells[0].Selected = true;
                        }
                        else
                        {
                            SelectRow(currentRowIndex);
                            m_dataGridView.Rows[currentRowIndex].Cells[0].Selected = true;
                        }
                    }
                }
            }
            catch
            {
            }
            return result;
        }

        /// <summary>
        /// 填充记录集
        /// </summary>
        internal void FillRecordset()
        {
            try
            {
                // Rows and columns are cleared first, the designer's placeholder columns included,
                // because the grid is rebuilt from the recordset's fields.
                m_dataGridView.Rows.Clear();
                m_dataGridView.Columns.Clear();
                FieldInfo fieldInfo = null;
                FieldInfos fieldInfos = m_recordset.GetFieldInfos();
                // Columns are added in field order, with the field name as column name. So column
                // index equals field index and Columns[fieldName] works, and the edit, paste and
                // fill code rely on both.
                for (int i = 0; i < fieldInfos.Count; i++)
                {
                    fieldInfo = fieldInfos[i];
                    DataGridViewTextBoxColumn column = new DataGridViewTextBoxColumn();
                    column.Name = fieldInfo.Name;
                    // The header shows the caption, or the name when the caption is empty.
                    column.HeaderText = fieldInfo.Caption.Length == 0 ? fieldInfo.Name : fieldInfo.Caption;
                    // Grid sorting is turned off; ordering goes through SortFields, which
                    // re-queries the dataset.
                    column.SortMode = DataGridViewColumnSortMode.NotSortable;
                    column.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                    m_dataGridView.Columns.Add(column);
                    // ValueType lets the grid parse edited text into the field's type before
                    // CellValuePushed. Parse failures reach the DataError handler.
                    m_dataGridView.Columns[i].ValueType = GetValueType(fieldInfo);
                    if (m_dataGridView.Columns[i].ValueType == typeof(double) || m_dataGridView.Columns[i].ValueType == typeof(float))
                    {
                        // Floating-point values use the general "G" format. DateTime values also
                        // use the current thread culture's date and time format.
                        m_dataGridView.Columns[i].DefaultCellStyle.Format = "G";
                    }
                    else if (m_dataGridView.Columns[i].ValueType == typeof(DateTime))
                    {
                        m_dataGridView.Columns[i].DefaultCellStyle.FormatProvider = Thread.CurrentThread.CurrentCulture.DateTimeFormat;
                        m_dataGridView.Columns[i].DefaultCellStyle.Format = "G";
                    }

                    // Columns are read-only for a read-only recordset, for system fields and for
                    // LongBinary fields, and such columns are shaded gray.
                    m_dataGridView.Columns[i].ReadOnly = m_recordset.IsReadOnly || fieldInfo.IsSystemField || fieldInfo.Type == FieldType.LongBinary;
                    if (m_dataGridView.Columns[i].ReadOnly)
                    {
                        m_dataGridView.Columns[i].DefaultCellStyle.BackColor = Color.WhiteSmoke;
                        m_dataGridView.Columns[i].DefaultCellStyle.ForeColor = SystemColors.GrayText;
                    }
                }

                // The row count comes from the filter IDs when there are any, otherwise from the
                // record count.
                if (m_filterIDs.Count > 0)
                {
                    m_dataGridView.RowCount = m_filterIDs.Count;
                }
                else
                {
                    m_dataGridView.RowCount = m_recordset.RecordCount;
                }

                if (m_dataGridView.RowCount > 0)
                {
                    // With rows, header clicks select whole columns; with none, the grid falls
                    // back to row-header selection.
                    m_dataGridView.SelectionMode = DataGridViewSelectionMode.ColumnHeaderSelect;
                    // The width is adjusted only when it has not been set below 60. Above 9999
                    // rows the header grows by the measured width of the digits after the fourth:
                    // 123456 rows add the width of "56".
                    if (m_dataGridView.RowHeadersWidth >= 60)
                    {
                        if (m_dataGridView.RowCount > 9999)
                        {
                            string extraText = m_dataGridView.RowCount.ToString().Substring(4);
                            Graphics graphics = m_dataGridView.CreateGraphics();
                            double extraWidth = graphics.MeasureString(extraText, m_dataGridView.RowHeadersDefaultCellStyle.Font).Width;
                            m_dataGridView.RowHeadersWidth = 60 + (int)extraWidth;
                        }
                        else
                        {
                            m_dataGridView.RowHeadersWidth = 60;
                        }
                    }
                    // Row 0 becomes the stored full row and its first cell is selected, so a
                    // freshly filled table starts with a selection.
                    SelectRow(0);
                    m_dataGridView.Rows[0].Cells[0].Selected = true;
                }
                else
                {
                    m_dataGridView.SelectionMode = DataGridViewSelectionMode.RowHeaderSelect;
                }
            }
            catch (Exception ex)
            {
                SuperMap.Desktop.Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 提交当前单元格的编辑
        /// </summary>
        internal void TabularCurrentDirtyCommit()
        {
            // Only a dirty cell is committed. CommitEdit pushes the value through CellValuePushed,
            // UpdateCellValue refreshes the displayed value, and EndEdit leaves edit mode.
            if (m_dataGridView.IsCurrentCellDirty)
            {
                m_dataGridView.CommitEdit(DataGridViewDataErrorContexts.Commit);
                m_dataGridView.UpdateCellValue(m_dataGridView.CurrentCell.ColumnIndex, m_dataGridView.CurrentCell.RowIndex);
                m_dataGridView.EndEdit();
            }
        }

        #endregion

        #region 内部方法

        /// <summary>
        /// 是否是Cell选中
        /// </summary>
        /// <param name="attributeFilterTemp"></param>
        /// <returns></returns>
        private bool IsContainColomn(string attributeFilterTemp)
        {
            bool contains = false;
            try
            {
                // Reads the field name between the opening part and the first space. "(ABS(Area -
                // (2)) < 0.00001)" yields "Area" (starting at index 5), and "(Name IN ('a'))"
                // yields "Name" (starting at index 1). A condition with no space throws and counts
                // as not contained.
                if (attributeFilterTemp.StartsWith("(ABS"))
                {
                    contains = m_columnFilter.Contains(attributeFilterTemp.Substring(5, attributeFilterTemp.IndexOf(" ") - 5));
                }
                else
                {
                    contains = m_columnFilter.Contains(attributeFilterTemp.Substring(1, attributeFilterTemp.IndexOf(" ") - 1));
                }
            }
            catch
            {
            }
            return contains;
        }

        /// <summary>
        /// 清空选中单元格的值
        /// </summary>
        private void ClearSelectedCellsValue()
        {
            try
            {
                // iSetField counts the writes that succeeded and is the next free slot in the
                // history array, which is sized for every selected cell.
                int iSetField = 0;
                //结构体数组
                TabularEditHistory.SetFieldValueStruct[] structSetFieldValues = new TabularEditHistory.SetFieldValueStruct[this.SelectedCells.Count];
                foreach (DataGridViewCell dg in this.m_dataGridView.SelectedCells)
                {
                    int fieldIndex = dg.ColumnIndex;
                    FieldInfo fieldInfo = this.m_recordset.GetFieldInfos()[fieldIndex];
                    object value = null;
                    // Only editable cells of fields that are not required are cleared; the others
                    // are left as they are.
                    if (!dg.ReadOnly && !fieldInfo.IsRequired)
                    {
                        value = null;

                        if (fieldInfo.Type == FieldType.Char && (value != null && fieldInfo.MaxLength < value.ToString().Length))
                        {
                            this.m_inNeed = false;
                            MessageBox.Show(CoreResources.String_FormTabularUpdataColumn_DataLengthError, CoreResources.String_FormTabularUpdataColumn_DataErrorTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            continue;
                        }
                        // The record is found through the ID shown in the cell's row, so the
                        // cursor matches the row even when rows are filtered.
                        int id = GetSmIDByRowIndex(dg.RowIndex);
                        this.m_recordset.SeekID(id);
                        this.m_recordset.Edit();
                        object oldValue = this.m_recordset.GetFieldValue(dg.ColumnIndex);
                        // FormatValue turns the null into 0 for numeric fields and false for
                        // Boolean fields. Text, Char and DateTime fields receive null.
                        object newValue = FormatValue(fieldInfo.Type, value);
                        try
                        {
                            if (value != null && (fieldInfo.Type == FieldType.Text || fieldInfo.Type == FieldType.WText || fieldInfo.Type == FieldType.Char))
                            {
                                newValue = StringWrap.SubString(value.ToString(), fieldInfo.MaxLength);
                            }
                            bool result = this.m_recordset.SetFieldValue(dg.ColumnIndex, newValue);
                            this.m_recordset.Update();
                            if (result)
                            {
                                id = this.m_recordset.GetID();
                                string fieldName = this.m_dataGridView.Columns[dg.ColumnIndex].Name;
                                if (this.RecordsetFieldValueChanged != null)
                                {
                                    RecordsetFieldValueChangedEventArgs args = new RecordsetFieldValueChangedEventArgs(id, fieldName);
                                    // RecordsetFieldValueChanged is raised for each cleared cell.
                                    this.RecordsetFieldValueChanged(this, args);
                                }

                                structSetFieldValues[iSetField++] = new TabularEditHistory.SetFieldValueStruct(id, dg.ColumnIndex, oldValue, value);
                            }
                        }
                        catch
                        {
                        }
                    }
                }

                // All cleared cells form one history entry, and a full repaint follows.
                TabularEditHistory.SetFieldValueStructList structSetFieldValueLists = new TabularEditHistory.SetFieldValueStructList(structSetFieldValues);
                this.TabularEditHistory.AddHistory(structSetFieldValueLists);
                this.m_dataGridView.Refresh();
            }
            catch
            {
            }
        }

        /// <summary>
        /// 清空字段值
        /// </summary>
        private void ClearSelectedColumnsValue()
        {
            try
            {
                string message = CoreResources.String_TabularUpdataColumn_Message;
                // Clearing whole columns asks for confirmation first.
                if (MessageBox.Show(message, CoreResources.String_Prompt, System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Warning) == System.Windows.Forms.DialogResult.Yes)
                {
                    foreach (DataGridViewColumn col in this.m_dataGridView.SelectedColumns)
                    {
                        object value = null;
                        int fieldIndex = col.Index;
                        FieldInfo fieldInfo = this.m_recordset.GetFieldInfos()[fieldIndex];

                        // Editable, non-required columns are cleared by calling
                        // Dataset.UpdateField with the column index, null and an empty filter
                        // string. The change goes to the dataset, not through the shown recordset,
                        // and no history entry is added.
                        if (!col.ReadOnly && !fieldInfo.IsRequired)
                        {
                            value = null;
                            m_recordset.Dataset.UpdateField(col.Index, value, "");
                            this.m_dataGridView.Refresh();
                        }
                    }
                    // The recordset is queried again once at the end so the grid reads the cleared
                    // values.
                    ReQueryRecordset();
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// 清除多单元格选中状态
        /// </summary>
        private void ClearSelectionCells()
        {
            try
            {
                // Deselects every cell except the current one.
                foreach (DataGridViewCell dataGridViewCell in this.m_dataGridView.SelectedCells)
                {
                    if (dataGridViewCell != this.m_dataGridView.CurrentCell)
                    {
                        dataGridViewCell.Selected = false;
                    }
                }
            }
            catch
            {
            }
        }

        #region 鼠标拖动事件

        /// <summary>
        /// 更新字段值
        /// </summary>
        private void UpdataFieldValue()
        {
            try
            {
                // Picks the fill from the number of source cells recorded by ChangeCursor and the
                // keys held at release. One source is copied down, or with Ctrl increased by one
                // per row. Two sources extend an arithmetic progression; Shift makes it geometric
                // and Ctrl repeats the pair. Any other count repeats the sources in order.
                if (m_dataGridViewCellBeforeCross.Count == 1)
                {
                    if ((Control.ModifierKeys & Keys.Control) == Keys.Control)
                    {
                        AddOneDataGridViewCell();
                    }
                    else
                    {
                        CopyOneDataGridViewCell();
                    }
                }
                else if (m_dataGridViewCellBeforeCross.Count == 2)
                {
                    if ((Control.ModifierKeys & Keys.Control) == Keys.Control)
                    {
                        CopyDataGridViewCell();
                    }
                    else if ((Control.ModifierKeys & Keys.Shift) == Keys.Shift)
                    {
                        Geometricproportion();
                    }
                    else
                    {
                        Arithmeticalprogression();
                    }
                }
                else
                {
                    CopyDataGridViewCell();
                }
            }
            catch
            {
            }
        }

        #region 等差

        /// <summary>
        /// 等差赋值
        /// </summary>
        private void Arithmeticalprogression()
        {
            try
            {
                // ChangeCursor sorted the two sources by row. minRowIndex is the upper source's
                // row, the base from which row offsets are counted.
                DataGridViewCell dataGridViewCell1 = m_dataGridViewCellBeforeCross[0];
                DataGridViewCell dataGridViewCell2 = m_dataGridViewCellBeforeCross[1];
                int minRowIndex = (dataGridViewCell1.RowIndex < dataGridViewCell2.RowIndex) ? dataGridViewCell1.RowIndex : dataGridViewCell2.RowIndex;
                // DateTime columns step by a TimeSpan; all others step by a double difference.
                if (dataGridViewCell1.ValueType == typeof(System.DateTime))
                {
                    DateTimeArithmeticalprogression(dataGridViewCell1, dataGridViewCell2, minRowIndex);
                }
                else
                {
                    DoubleArithmeticalprogression(dataGridViewCell1, dataGridViewCell2, minRowIndex);
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Double类型的等差算法
        /// </summary>
        /// <param name="dataGridViewCell1"></param>
        /// <param name="dataGridViewCell2"></param>
        /// <param name="minRowIndex"></param>
        private void DoubleArithmeticalprogression(DataGridViewCell dataGridViewCell1, DataGridViewCell dataGridViewCell2, int minRowIndex)
        {
            try
            {
                // value1 is taken from the upper source and value2 from the lower, whatever order
                // the list holds.
                double value1 = Convert.ToDouble((dataGridViewCell1.RowIndex < dataGridViewCell2.RowIndex) ? dataGridViewCell1.Value : dataGridViewCell2.Value);
                double value2 = Convert.ToDouble((dataGridViewCell1.RowIndex > dataGridViewCell2.RowIndex) ? dataGridViewCell1.Value : dataGridViewCell2.Value);
                double interval = value2 - value1;
                int index;
                int indexID = this.m_dataGridView.Columns[this.m_idFieldName].Index;
                TabularEditHistory.SetFieldValueStruct[] structSetFieldValue = new TabularEditHistory.SetFieldValueStruct[this.m_dataGridView.SelectedCells.Count];
                FieldType fieldType = this.m_recordset.GetFieldInfos()[dataGridViewCell1.ColumnIndex].Type;
                for (index = 0; index < this.m_dataGridView.SelectedCells.Count; index++)
                {
                    int rowIndex = this.m_dataGridView.SelectedCells[index].RowIndex;

                    int id = Convert.ToInt32(this.m_dataGridView.Rows[rowIndex].Cells[indexID].Value);
                    this.m_recordset.SeekID(id);
                    this.m_recordset.Edit();
                    object oldValue = m_recordset.GetFieldValue(dataGridViewCell1.ColumnIndex);
                    // Each selected row gets value1 plus its row offset times the step. Sources 10
                    // at row 3 and 15 at row 4 give a step of 5, so row 7 gets 30 and row 2 gets
                    // 5. The source rows are rewritten too, with their own values.
                    object setValue = value1 + (rowIndex - minRowIndex) * interval;
                    // FormatValue converts to the field type. An Int32 field goes through
                    // Convert.ToInt32, which rounds halves to the nearest even integer, so 2.5
                    // becomes 2.
                    setValue = FormatValue(fieldType, setValue);
                    m_recordset.SetFieldValue(dataGridViewCell1.ColumnIndex, setValue);
                    m_recordset.Update();

                    // Every selected cell gets its own struct, and the whole array is logged as
                    // one entry.
                    structSetFieldValue[index] = new TabularEditHistory.SetFieldValueStruct(id, dataGridViewCell1.ColumnIndex, oldValue, setValue);
                }

                TabularEditHistory.SetFieldValueStructList structSetFieldValueLists = new TabularEditHistory.SetFieldValueStructList(structSetFieldValue);
                this.m_tabularEditHistory.AddHistory(structSetFieldValueLists);
            }
            catch
            {
            }
        }

        /// <summary>
        /// DateTime类型的等差算法
        /// </summary>
        /// <param name="dataGridViewCell1"></param>
        /// <param name="dataGridViewCell2"></param>
        /// <param name="minRowIndex"></param>
        private void DateTimeArithmeticalprogression(DataGridViewCell dataGridViewCell1, DataGridViewCell dataGridViewCell2, int minRowIndex)
        {
            try
            {
                // Same layout as the double version, with a TimeSpan step. Sources one day apart
                // in consecutive rows give a one-day step, so the row three below the upper source
                // gets value1 plus three days.
                DateTime value1 = (DateTime)((dataGridViewCell1.RowIndex < dataGridViewCell2.RowIndex) ? dataGridViewCell1.Value : dataGridViewCell2.Value);
                DateTime value2 = (DateTime)((dataGridViewCell1.RowIndex > dataGridViewCell2.RowIndex) ? dataGridViewCell1.Value : dataGridViewCell2.Value);
                TimeSpan interval = value2 - value1;
                int index;
                int indexID = this.m_dataGridView.Columns[this.m_idFieldName].Index;
                TabularEditHistory.SetFieldValueStruct[] structSetFieldValue = new TabularEditHistory.SetFieldValueStruct[this.m_dataGridView.SelectedCells.Count];
                for (index = 0; index < this.m_dataGridView.SelectedCells.Count; index++)
                {
                    int rowIndex = this.m_dataGridView.SelectedCells[index].RowIndex;

                    int id = Convert.ToInt32(this.m_dataGridView.Rows[rowIndex].Cells[indexID].Value);
                    this.m_recordset.SeekID(id);
                    this.m_recordset.Edit();
                    object oldValue = m_recordset.GetFieldValue(dataGridViewCell1.ColumnIndex);
                    // GetMultipleTimeSpan returns zero for a negative offset, so rows above the
                    // upper source receive value1.
                    object setValue = value1 + GetMultipleTimeSpan(interval, rowIndex - minRowIndex);
                    m_recordset.SetFieldValue(dataGridViewCell1.ColumnIndex, setValue);
                    m_recordset.Update();
                    structSetFieldValue[index] = new TabularEditHistory.SetFieldValueStruct(id, dataGridViewCell1.ColumnIndex, oldValue, setValue);
                }

                TabularEditHistory.SetFieldValueStructList structSetFieldValueLists = new TabularEditHistory.SetFieldValueStructList(structSetFieldValue);
                this.m_tabularEditHistory.AddHistory(structSetFieldValueLists);
            }
            catch
            {
            }
        }

        /// <summary>
        /// 返回时间间隔的N倍的时间间隔
        /// </summary>
        /// <param name="timeSpan">时间间隔</param>
        /// <param name="multiple">倍数</param>
        /// <returns></returns>
        private TimeSpan GetMultipleTimeSpan(TimeSpan timeSpan, int multiple)
        {
            // Multiplies by repeated addition, so a multiple of 0 or less gives TimeSpan.Zero. If
            // the sum passes TimeSpan.MaxValue, the addition throws and the sum reached so far is
            // returned.
            TimeSpan result = TimeSpan.Zero;
            try
            {
                for (int i = 0; i < multiple; i++)
                {
                    result = result + timeSpan;
                }
            }
            catch
            {
            }
            return result;
        }

        #endregion

        #region 等比

        /// <summary>
        /// 等比赋值
        /// </summary>
        private void Geometricproportion()
        {
            try
            {
                // Uses the same sources as the arithmetic fill, but each row step multiplies by
                // value2 / value1.
                DataGridViewCell dataGridViewCell1 = m_dataGridViewCellBeforeCross[0];
                DataGridViewCell dataGridViewCell2 = m_dataGridViewCellBeforeCross[1];
                int minRowIndex = (dataGridViewCell1.RowIndex < dataGridViewCell2.RowIndex) ? dataGridViewCell1.RowIndex : dataGridViewCell2.RowIndex;
                double value1 = Convert.ToDouble((dataGridViewCell1.RowIndex < dataGridViewCell2.RowIndex) ? dataGridViewCell1.Value : dataGridViewCell2.Value);
                double value2 = Convert.ToDouble((dataGridViewCell1.RowIndex > dataGridViewCell2.RowIndex) ? dataGridViewCell1.Value : dataGridViewCell2.Value);
                double ratio = value2 / value1;
                int index;
                int indexID = this.m_dataGridView.Columns[this.m_idFieldName].Index;
                TabularEditHistory.SetFieldValueStruct[] structSetFieldValue = new TabularEditHistory.SetFieldValueStruct[this.m_dataGridView.SelectedCells.Count];
                FieldType fieldType = this.m_recordset.GetFieldInfos()[dataGridViewCell1.ColumnIndex].Type;
                for (index = 0; index < this.m_dataGridView.SelectedCells.Count; index++)
                {
                    int rowIndex = this.m_dataGridView.SelectedCells[index].RowIndex;

                    int id = Convert.ToInt32(this.m_dataGridView.Rows[rowIndex].Cells[indexID].Value);
                    this.m_recordset.SeekID(id);
                    this.m_recordset.Edit();
                    object oldValue = m_recordset.GetFieldValue(dataGridViewCell1.ColumnIndex);
                    // Rows at or below the upper source get value1 * ratio^offset; rows above get
                    // value1 * (1 / ratio)^distance. Sources 2 and 6 give ratio 3, so offset 3
                    // gives 54 and the row above gives 2/3. An upper value of 0 gives an infinite
                    // or NaN ratio, and for integer fields converting a NaN result throws, so
                    // FormatValue returns null.
                    object setValue = (rowIndex - minRowIndex >= 0) ? value1 * Math.Pow(ratio, (rowIndex - minRowIndex)) : value1 * Math.Pow(1.0 / ratio, (minRowIndex - rowIndex));
                    setValue = FormatValue(fieldType, setValue);
                    m_recordset.SetFieldValue(dataGridViewCell1.ColumnIndex, setValue);
                    m_recordset.Update();
                    structSetFieldValue[index] = new TabularEditHistory.SetFieldValueStruct(id, dataGridViewCell1.ColumnIndex, oldValue, setValue);
                }

                TabularEditHistory.SetFieldValueStructList structSetFieldValueLists = new TabularEditHistory.SetFieldValueStructList(structSetFieldValue);
                this.m_tabularEditHistory.AddHistory(structSetFieldValueLists);
            }
            catch
            {
            }
        }

        #endregion

        /// <summary>
        /// 复制单选值
        /// </summary>
        private void CopyOneDataGridViewCell()
        {
            try
            {
                // Writes the source cell's current Value, unconverted, into every record in
                // SelectionIDs, the source row included.
                DataGridViewCell dataGridViewCell = m_dataGridViewCellBeforeCross[0];
                object value = dataGridViewCell.Value;
                TabularEditHistory.SetFieldValueStruct[] structSetFieldValue = new TabularEditHistory.SetFieldValueStruct[this.SelectionIDs.Length];
                int index = 0;
                foreach (int id in this.SelectionIDs)
                {
                    this.m_recordset.SeekID(id);
                    this.m_recordset.Edit();
                    object oldValue = m_recordset.GetFieldValue(dataGridViewCell.ColumnIndex);
                    m_recordset.SetFieldValue(dataGridViewCell.ColumnIndex, value);
                    m_recordset.Update();
                    structSetFieldValue[index++] = new TabularEditHistory.SetFieldValueStruct(id, dataGridViewCell.ColumnIndex, oldValue, value);
                }

                TabularEditHistory.SetFieldValueStructList structSetFieldValueLists = new TabularEditHistory.SetFieldValueStructList(structSetFieldValue);
                this.m_tabularEditHistory.AddHistory(structSetFieldValueLists);
            }
            catch
            {
            }
        }

        /// <summary>
        /// 添加单选值
        /// </summary>
        private void AddOneDataGridViewCell()
        {
            try
            {
                // Each selected row gets the source value plus its row distance: 5 at row 2 gives
                // 9 at row 6 and 3 at row 0. FormatValue then converts the result to the field
                // type.
                DataGridViewCell dataGridViewCell = m_dataGridViewCellBeforeCross[0];
                int originRowIndex = dataGridViewCell.RowIndex;
                double originValue = Convert.ToDouble(dataGridViewCell.Value);
                int indexID = this.m_dataGridView.Columns[this.m_idFieldName].Index;
                TabularEditHistory.SetFieldValueStruct[] structSetFieldValue = new TabularEditHistory.SetFieldValueStruct[this.m_dataGridView.SelectedCells.Count];
                FieldType fieldType = this.m_recordset.GetFieldInfos()[dataGridViewCell.ColumnIndex].Type;
                for (int index = 0; index < this.m_dataGridView.SelectedCells.Count; index++)
                {
                    int rowIndex = this.m_dataGridView.SelectedCells[index].RowIndex;
                    int id = Convert.ToInt32(this.m_dataGridView.Rows[rowIndex].Cells[indexID].Value);
                    this.m_recordset.SeekID(id);
                    this.m_recordset.Edit();
                    object oldValue = m_recordset.GetFieldValue(dataGridViewCell.ColumnIndex);
                    object value = originValue + (rowIndex - originRowIndex);
                    value = FormatValue(fieldType, value);
                    m_recordset.SetFieldValue(dataGridViewCell.ColumnIndex, value);
                    m_recordset.Update();

                    structSetFieldValue[index] = new TabularEditHistory.SetFieldValueStruct(id, dataGridViewCell.ColumnIndex, oldValue, value);
                }

                TabularEditHistory.SetFieldValueStructList structSetFieldValueLists = new TabularEditHistory.SetFieldValueStructList(structSetFieldValue);
                this.m_tabularEditHistory.AddHistory(structSetFieldValueLists);
            }
            catch
            {
            }
        }

        /// <summary>
        /// 复制值
        /// </summary>
        private void CopyDataGridViewCell()
        {
            try
            {
                // columnCount holds the number of source cells, the length of the repeating
                // pattern. firstRowIndex is the row of the first source.
                int firstRowIndex = m_dataGridViewCellBeforeCross[0].RowIndex;
                int columnIndex = m_dataGridViewCellBeforeCross[0].ColumnIndex;
                int columnCount = m_dataGridViewCellBeforeCross.Count;
                int index;
                int indexID = this.m_dataGridView.Columns[this.m_idFieldName].Index;

                TabularEditHistory.SetFieldValueStruct[] structSetFieldValue = new TabularEditHistory.SetFieldValueStruct[this.m_dataGridView.SelectedCells.Count];
                for (index = 0; index < this.m_dataGridView.SelectedCells.Count; index++)
                {
                    int rowIndex = this.m_dataGridView.SelectedCells[index].RowIndex;
                    object newValue = null;
                    // Rows below take source (offset mod count); rows above add enough whole
                    // periods to make the offset non-negative. With sources a, b, c at rows 4 to
                    // 6, row 8 takes 4 % 3 = 1 (b). Row 2 takes (2 + (2 / 3 + 1) * 3 - 4) % 3 = 1
                    // (b), continuing c, b upward.
                    if (rowIndex - firstRowIndex < 0)
                    {
                        newValue = m_dataGridViewCellBeforeCross[(rowIndex + ((firstRowIndex - rowIndex) / columnCount + 1) * columnCount - firstRowIndex) % columnCount].Value;
                    }
                    else
                    {
                        newValue = m_dataGridViewCellBeforeCross[(rowIndex - firstRowIndex) % columnCount].Value;
                    }
                    int id = Convert.ToInt32(this.m_dataGridView.Rows[rowIndex].Cells[indexID].Value);
                    this.m_recordset.SeekID(id);
                    this.m_recordset.Edit();
                    object oldValue = m_recordset.GetFieldValue(columnIndex);
                    m_recordset.SetFieldValue(columnIndex, newValue);
                    m_recordset.Update();

                    structSetFieldValue[index] = new TabularEditHistory.SetFieldValueStruct(id, columnIndex, oldValue, newValue);
                }

                TabularEditHistory.SetFieldValueStructList structSetFieldValueLists = new TabularEditHistory.SetFieldValueStructList(structSetFieldValue);
                this.m_tabularEditHistory.AddHistory(structSetFieldValueLists);
            }
            catch
            {
            }
        }

        #endregion

        /// <summary>
        /// 选择整行
        /// </summary>
        /// <param name="rowIndex"></param>
        private void SelectRow(int rowIndex)
        {
            try
            {
                // Only appends to m_selectedFullRows; SetSelectedRowsCheckState selects the grid
                // cells later. An index out of range is ignored.
                this.m_selectedFullRows.Add(this.m_dataGridView.Rows[rowIndex]);
            }
            catch
            {
            }
        }

        /// <summary>
        /// 设置整行按照整行选中
        /// </summary>
        private void SetSelectedRowsCheckState()
        {
            try
            {
                // Selects every cell of each stored row, hidden columns included, with the grid's
                // SelectionChanged handler detached so the event does not fire per cell. The
                // handler is attached again at the end, so callers need not reattach it.
                m_dataGridView.SelectionChanged -= m_dataGridView_SelectionChanged;
                for (int index = 0; index < SelectedFullRows.Length; index++)
                {
                    DataGridViewRow dataGridViewRow = SelectedFullRows[index];
                    for (int j = 0; j < m_dataGridView.ColumnCount; j++)
                    {
                        m_dataGridView[j, dataGridViewRow.Index].Selected = true;
                    }
                }
                m_dataGridView.SelectionChanged += m_dataGridView_SelectionChanged;
            }
            catch
            {
            }
        }

        /// <summary>
        /// 获取列的筛选按钮所在的区域
        /// </summary>
        /// <param name="columnIndex"></param>
        /// <returns></returns>
        private Rectangle GetColumnFilterButtonBounds(int columnIndex)
        {
            Rectangle bounds = Rectangle.Empty;

            try
            {
                DataGridViewColumn column = this.m_dataGridView.Columns[columnIndex];

                // Only visible columns with a value filter get a button; other columns return
                // Rectangle.Empty.
                if (column.Visible && m_columnFilter.Contains(column.Name))
                {
                    Rectangle columnHeaderBounds = m_dataGridView.GetCellDisplayRectangle(columnIndex, -1, false);
                    bounds = new Rectangle();

                    bool hasHideFlag = false;
                    if (columnIndex + 1 < m_dataGridView.Columns.Count)
                    {
                        hasHideFlag = !m_dataGridView.Columns[columnIndex + 1].Visible;
                    }

                    // The button is a square as tall as the header, at its right edge. It moves
                    // left by the 4 px hide mark when the next column is hidden. A header ending
                    // at x 300 and 22 px high gives a button at x 278, or at x 274 next to a
                    // hidden column.
                    bounds.X = columnHeaderBounds.Right - columnHeaderBounds.Height;

                    if (hasHideFlag)
                    {
                        bounds.X -= g_columnHideFlagWidth;
                    }

                    bounds.Y = columnHeaderBounds.Top;
                    bounds.Width = columnHeaderBounds.Height;
                    bounds.Height = columnHeaderBounds.Height;
                }
            }
            catch
            {
            }

            return bounds;
        }

        /// <summary>
        /// 绘制筛选按钮
        /// </summary>
        /// <param name="graphics"></param>
        private void DrawComboBoxButton(Graphics graphics)
        {
            try
            {
                // The mouse position is converted to grid coordinates so the button can be drawn
                // pressed while the left button is held over it.
                Point point = Control.MousePosition;
                point = this.m_dataGridView.PointToClient(point);

                foreach (string key in m_columnFilter)
                {
                    Rectangle bounds = GetColumnFilterButtonBounds(m_dataGridView.Columns[key].Index);

                    if (!bounds.IsEmpty)
                    {
                        ButtonState buttonState = ButtonState.Flat;
                        if (Control.MouseButtons == MouseButtons.Left && bounds.Contains(point))
                        {
                            buttonState = ButtonState.Pushed;
                        }

                        // Uses the themed drop-down button when visual styles are available,
                        // otherwise the classic combo button.
                        if (ComboBoxRenderer.IsSupported)
                        {
                            ComboBoxRenderer.DrawDropDownButton(graphics, bounds,
                                buttonState == ButtonState.Flat ? System.Windows.Forms.VisualStyles.ComboBoxState.Normal : System.Windows.Forms.VisualStyles.ComboBoxState.Pressed);
                        }
                        else
                        {
                            ControlPaint.DrawComboButton(graphics, bounds, buttonState);
                        }
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// 绘制隐藏列标记
        /// </summary>
        /// <param name="graphics"></param>
        private void DrawColumnHideFlag(Graphics graphics)
        {
            try
            {
                // A mark is drawn for each hidden column whose left neighbour is visible, as a 4
                // px strip at the right edge of that neighbour's header. A run of hidden columns
                // therefore gets one mark. A hidden column 0 uses index -1, the top-left header
                // cell.
                for (int i = m_dataGridView.Columns.Count - 1; i >= 0; i--)
                {
                    DataGridViewColumn column = m_dataGridView.Columns[i];
                    if (!column.Visible)
                    {
                        bool visible = false;
                        int k = -1;

                        if (i == 0)
                        {
                            visible = true;
                            k = -1;
                        }
                        else
                        {
                            k = i - 1;
                            visible = m_dataGridView.Columns[i - 1].Visible;
                        }

                        if (visible)
                        {
                            Rectangle rectangle = m_dataGridView.GetCellDisplayRectangle(k, -1, false);
                            Rectangle rectangleFlag = new Rectangle();
                            rectangleFlag.X = rectangle.Right - g_columnHideFlagWidth;
                            rectangleFlag.Y = rectangle.Top;
                            rectangleFlag.Width = g_columnHideFlagWidth;
                            rectangleFlag.Height = rectangle.Height;

                            graphics.FillRectangle(new SolidBrush(SystemColors.HotTrack), rectangleFlag);
                        }
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// 获取字段的不重复值
        /// </summary>
        /// <param name="fieldName"></param>
        /// <param name="attributeFilter"></param>
        /// <param name="containsNullValue">true:字段中有空值；false:字段中无空值</param>
        /// <returns></returns>
        private List<string> Distinct(string fieldName, string attributeFilter, ref bool containsNullValue)
        {
            List<string> result = new List<string>();
            containsNullValue = false;

            try
            {
                // One grouped and ordered query on the field, without geometry, yields its
                // distinct values in order. A non-empty attribute filter narrows them.
                QueryParameter queryParameter = new QueryParameter();
                queryParameter.ResultFields = new string[] { fieldName };
                queryParameter.GroupBy = new string[] { fieldName };
                queryParameter.OrderBy = new string[] { fieldName };
                queryParameter.AttributeFilter = attributeFilter;
                queryParameter.CursorType = CursorType.Static;
                queryParameter.HasGeometry = false;
                Recordset recordset = m_recordset.Dataset.Query(queryParameter);

                recordset.MoveFirst();
                while (!recordset.IsEOF)
                {
                    // A null value only sets the flag. Doubles use the round-trip "R" format, so
                    // the text converts back to the same number.
                    object fieldValue = recordset.GetFieldValue(fieldName);
                    if (fieldValue != null)
                    {
                        string fieldVal = fieldValue.ToString();
                        if (fieldValue is double)
                        {
                            fieldVal = ((double)fieldValue).ToString("R");
                        }
                        result.Add(fieldVal);
                    }
                    else
                    {
                        containsNullValue = true;
                    }

                    recordset.MoveNext();
                }
                recordset.Dispose();
            }
            catch
            {
            }

            return result;
        }

        /// <summary>
        /// 点击筛选按钮
        /// </summary>
        /// <param name="e"></param>
        private void OnClickFilterComboBoxButton(DataGridViewCellMouseEventArgs e)
        {
            try
            {
                bool containsNullValue = false;
                // The header rectangle places the drop-down under the column.
                Rectangle bounds = m_dataGridView.GetCellDisplayRectangle(e.ColumnIndex, -1, false);

                // The field name is kept in a field because ApplySelection, GetAttributeFilter and
                // IsCurrentFiledName read it after the drop-down closes.
                m_currentFilterFiledName = this.m_dataGridView.Columns[e.ColumnIndex].Name;
                // All distinct values of the field, ignoring every filter, fill the list.
                List<string> allvalues = Distinct(m_currentFilterFiledName, "", ref containsNullValue);
                string attributeFilter = "";

                // The first condition of the current filter that belongs to this field is picked
                // out; the values it lets through become the checked items.
                string[] attributeFilters = m_queryParameter.AttributeFilter.Split(new string[]{" AND "}, StringSplitOptions.RemoveEmptyEntries);
                foreach (string att in attributeFilters)
                {
                    string attributeFilterTemp = att.Trim();
                    if (IsCurrentFiledName(attributeFilterTemp))
                    {
                        if (attributeFilter == string.Empty)
                        {
                            attributeFilter += att;
                            break;
                        }
                        else
                        {
                            attributeFilter += " AND " + att;
                            break;
                        }
                    }
                }

                if (attributeFilter.Contains(" IS NOT "))
                {
                    m_displayNullValue = false;
                }
                else if (attributeFilter.Contains(" IS "))
                {
                    m_displayNullValue = true;
                }
                else
                {
                    m_displayNullValue = false;
                }
                // Distinct resets m_displayNullValue and sets it when a null passes the field's
                // condition, so the null item is checked exactly when nulls are currently shown.
                List<string> selectedValues = Distinct(m_currentFilterFiledName, attributeFilter, ref m_displayNullValue);

                TabularValuesFilter tabularFiledsFilter = new TabularValuesFilter();
                tabularFiledsFilter.SetValues(allvalues.ToArray(), selectedValues.ToArray(), containsNullValue, m_displayNullValue);
                tabularFiledsFilter.ApplySelection += new EventHandler(tabularFiledsFilter_ApplySelection);
                tabularFiledsFilter.CancelSelection += new EventHandler(tabularFiledsFilter_CancelSelection);

                ToolStripControlHost controlHost = new ToolStripControlHost(tabularFiledsFilter);
                tabularFiledsFilter.Dock = DockStyle.Fill;
                controlHost.Font = ThemeStyleWrap.GetRibbonFont();

                ToolStripDropDown toolStripDropDown = new ToolStripDropDown();
                // The drop-down is stored in the filter control's Tag so the apply and cancel
                // handlers can close it.
                tabularFiledsFilter.Tag = toolStripDropDown;
                toolStripDropDown.Items.Add(controlHost);
                toolStripDropDown.Show(this, new Point(bounds.Left, bounds.Bottom));
            }
            catch
            {
            }
        }

        /// <summary>
        /// 获取查询条件
        /// </summary>
        /// <param name="displayValues"></param>
        /// <param name="tabularFiledsFilter"></param>
        /// <returns></returns>
        private string GetAttributeFilter(List<string> displayValues, TabularValuesFilter tabularFiledsFilter)
        {
            string attributeFilter = string.Empty;

            try
            {
                string singleFieldAttributeFilter = string.Empty;

                // No value condition is built when every value is checked; the null option alone
                // then decides what is added below.
                if (tabularFiledsFilter.AllValues.Length != displayValues.Count)
                {
                    FieldInfo fieldInfo = m_recordset.Dataset.FieldInfos[m_currentFilterFiledName];
                    // Floating-point fields match with a tolerance. Values 1.5 and 2 of Area give
                    // "ABS(Area - (1.5)) < 0.00001 OR ABS(Area - (2)) < 0.00001", and removing the
                    // last four characters drops the trailing " OR ". With nothing checked, the
                    // condition is "Area in ()".
                    if (fieldInfo.Type == FieldType.Double || fieldInfo.Type == FieldType.Single)
                    {
                        //当为double型时，需要转换，避免其精度显示的问题
                        foreach (string fieldName in displayValues)
                        {
                            singleFieldAttributeFilter += string.Format("ABS({0} - ({1})) < 0.00001 OR ", fieldInfo.Name, fieldName, fieldInfo.Name, fieldName);
                        }
                        if (singleFieldAttributeFilter != string.Empty)
                        {
                            singleFieldAttributeFilter = singleFieldAttributeFilter.Remove(singleFieldAttributeFilter.Length - 4, 4);
                        }
                        else
                        {
                            singleFieldAttributeFilter = string.Format("{0} in ()", fieldInfo.Name);
                        }
                    }
                    else if (fieldInfo.Type == FieldType.Text || fieldInfo.Type == FieldType.WText || fieldInfo.Type == FieldType.Char)
                    {
                        // Text values are quoted, with each single quote doubled: it's becomes
                        // 'it''s', and the list becomes "Name IN ('a','it''s')".
                        StringBuilder stringSelctedValues = new StringBuilder();
                        foreach (string displayVal in displayValues)
                        {
                            stringSelctedValues.Append("'");
                            stringSelctedValues.Append(displayVal == null ? displayVal : displayVal.Replace("'", "''"));
                            stringSelctedValues.Append("'");
                            stringSelctedValues.Append(",");
                        }

                        singleFieldAttributeFilter = stringSelctedValues.ToString().TrimEnd(',');
                        singleFieldAttributeFilter = string.Format("{0} IN ({1})", m_currentFilterFiledName, singleFieldAttributeFilter);
                    }
                    else
                    {
                        // Other types are listed unquoted, as displayed: "Pop IN (1,2,3)".
                        foreach (string displayValue in displayValues)
                        {
                            singleFieldAttributeFilter += displayValue;
                            singleFieldAttributeFilter += ",";
                        }
                        singleFieldAttributeFilter = singleFieldAttributeFilter.TrimEnd(',');
                        singleFieldAttributeFilter = string.Format("{0} IN ({1})", m_currentFilterFiledName, singleFieldAttributeFilter);
                    }
                }

                // Conditions on other fields are kept; the previous condition on this field is
                // dropped and replaced below.
                string[] attributeFilters = m_queryParameter.AttributeFilter.Split(new string[]{" AND "}, StringSplitOptions.RemoveEmptyEntries);
                for (int i = 0, count = attributeFilters.Length; i < count; i++)
                {
                    string attributeFilterTemp = attributeFilters[i].Trim();

                    if (!IsCurrentFiledName(attributeFilterTemp))
                    {
                        if (attributeFilter != string.Empty)
                        {
                            attributeFilter += " AND " + attributeFilterTemp;
                        }
                        else
                        {
                            attributeFilter = attributeFilterTemp;
                        }
                    }
                }

                // The field's condition is wrapped in parentheses and ANDed to the rest. When the
                // field has nulls and the null item is checked, "OR field IS NULL" goes inside:
                // "(Name IN ('a')) AND (Pop IN (1,2) OR Pop IS NULL)". IsCurrentFiledName and
                // IsContainColomn skip that leading parenthesis when reading the field name back.
                if (singleFieldAttributeFilter != string.Empty)
                {
                    if (attributeFilter != string.Empty)
                    {
                        if (tabularFiledsFilter.ContainsNullValue && tabularFiledsFilter.DisplyNullValue)
                        {
                            attributeFilter = string.Format("{0} AND ({1} OR {2} IS NULL)", attributeFilter, singleFieldAttributeFilter, m_currentFilterFiledName);
                        }
                        else
                        {
                            attributeFilter = string.Format("{0} AND ({1})", attributeFilter, singleFieldAttributeFilter);
                        }
                    }
                    else
                    {
                        if (tabularFiledsFilter.ContainsNullValue && tabularFiledsFilter.DisplyNullValue)
                        {
                            attributeFilter = string.Format("({0} OR {1} IS NULL)", singleFieldAttributeFilter, m_currentFilterFiledName);
                        }
                        else
                        {
                            attributeFilter = string.Format("({0})", singleFieldAttributeFilter);
                        }
                    }
                }
                else
                {
                    // With every value checked but the null item cleared, only "(field IS NOT
                    // NULL)" is added. With everything checked, the field gets no condition.
                    if (tabularFiledsFilter.ContainsNullValue && !tabularFiledsFilter.DisplyNullValue)
                    {
                        if (attributeFilter != string.Empty)
                        {
                            attributeFilter = string.Format("{0} AND ({1} IS NOT NULL)", attributeFilter, m_currentFilterFiledName);
                        }
                        else
                        {
                            attributeFilter = string.Format("({0} IS NOT NULL)", m_currentFilterFiledName);
                        }
                    }
                }
            }
            catch
            {
            }

            return attributeFilter;
        }

        /// <summary>
        /// 是否是当前的筛选列
        /// </summary>
        /// <param name="attributeFilterTemp"></param>
        /// <returns></returns>
        private bool IsCurrentFiledName(string attributeFilterTemp)
        {
            bool isCurrent = false;
            try
            {
                // Compares the characters after "(" or "(ABS(" with the current field name. A
                // condition too short for that throws and counts as not current.
                if (attributeFilterTemp.StartsWith("(ABS"))
                {
                    isCurrent = attributeFilterTemp.Substring(5, m_currentFilterFiledName.Length) == m_currentFilterFiledName;
                }
                else
                {
                    isCurrent = attributeFilterTemp.Substring(1, m_currentFilterFiledName.Length) == m_currentFilterFiledName;
                }
            }
            catch
            {
            }
            return isCurrent;
        }

        /// <summary>
        /// 获取查询条件中的值
        /// </summary>
        /// <param name="fieldType"></param>
        /// <param name="value"></param>
        /// <returns></returns>
        private object GetDesValue(FieldType fieldType, object value)
        {
            object desValue = null;

            try
            {
                // Converts a value to the CLR type for the field type through Convert. Unlisted
                // types and failed conversions give null, and LongBinary expects Base64 text.
                switch (fieldType)
                {
                    case FieldType.Boolean:
                        desValue = Convert.ToBoolean(value);
                        break;
                    case FieldType.Byte:
                        desValue = Convert.ToByte(value);
                        break;
                    case FieldType.Int16:
                        desValue = Convert.ToInt16(value);
                        break;
                    case FieldType.Int32:
                        desValue = Convert.ToInt32(value);
                        break;
                    case FieldType.Int64:
                        desValue = Convert.ToInt64(value);
                        break;
                    case FieldType.Single:
                        desValue = Convert.ToSingle(value);
                        break;
                    case FieldType.Double:
                        desValue = Convert.ToDouble(value);
                        break;
                    case FieldType.Text:
                        desValue = value.ToString();
                        break;
                    case FieldType.Char:
                        desValue = Convert.ToChar(value);
                        break;
                    case FieldType.DateTime:
                        desValue = Convert.ToDateTime(value);
                        break;
                    case FieldType.LongBinary:
                        desValue = Convert.FromBase64String(value.ToString());
                        break;
                    default:
                        break;
                }
            }
            catch
            {
            }

            return desValue;
        }

        /// <summary>
        /// 获取值类型
        /// </summary>
        /// <param name="fieldInfo"></param>
        /// <returns></returns>
        private Type GetValueType(FieldInfo fieldInfo)
        {
            Type type = typeof(string);
            try
            {
                // Maps field types to column value types; unlisted types, WText among them, stay
                // string.
                switch (fieldInfo.Type)
                {
                    case FieldType.Boolean:
                        type = typeof(bool);
                        break;
                    case FieldType.Byte:
                        type = typeof(byte);
                        break;
                    case FieldType.Int16:
                        type = typeof(short);
                        break;
                    case FieldType.Int32:
                        type = typeof(int);
                        break;
                    case FieldType.Int64:
                        type = typeof(long);
                        break;
                    case FieldType.Single:
                        type = typeof(float);
                        break;
                    case FieldType.Double:
                        type = typeof(double);
                        break;
                    case FieldType.Text:
                        type = typeof(string);
                        break;
                    case FieldType.Char:
                        type = typeof(string);
                        break;
                    case FieldType.DateTime:
                        type = typeof(DateTime);
                        break;
                    case FieldType.LongBinary:
                        type = typeof(byte[]);
                        break;
                    default:
                        break;
                }
            }
            catch
            {
            }
            return type;
        }

        /// <summary>
        /// 设置记录集
        /// </summary>
        /// <param name="recordset"></param>
        private void SetRecordset(Recordset recordset)
        {
            try
            {
                // The previous recordset is released first, when AutoRelease is set. The ID field
                // name is then taken from the field marked FieldSign.ID.
                this.ReleaseRecordset();
                //记录ID字段名
                m_idFieldName = recordset.GetFieldInfos().GetFieldNameBySign(FieldSign.ID);

                // m_recordset must be assigned before FillRecordset, which reads its fields and
                // record count.
                m_recordset = recordset;
                m_tabularEditHistory.Recordset = m_recordset;

                m_recordset.Dataset.Closing += new DatasetClosingEventHandler(Dataset_Closing);
                this.FillRecordset();

                if (this.RecordsetChanged != null)
                {
                    // RecordsetChanged is raised after the grid is rebuilt.
                    this.RecordsetChanged(this, new EventArgs());
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// 取消隐藏只有一个字段的字段名
        /// </summary>
        private void CancelHideFieldsAfterOneField()
        {
            try
            {
                // Shows every column and removes each from m_hiddenColumns.
                for (int i = 0; i < m_dataGridView.Columns.Count; i++)
                {
                    try
                    {
                        m_dataGridView.Columns[i].Visible = true;
                        if (m_hiddenColumns.Contains(i))
                        {
                            m_hiddenColumns.Remove(i);
                        }
                    }
                    catch
                    {
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// 取消两个字段间间隔字段的隐藏
        /// </summary>
        /// <param name="fieldIndexs"></param>
        /// <param name="index"></param>
        private void CancelHideFieldsBetweenFields(List<int> fieldIndexs, int index)
        {
            try
            {
                // Shows the columns from fieldIndexs[index] to fieldIndexs[index + 1], both ends
                // included.
                for (int i = fieldIndexs[index]; i <= fieldIndexs[index + 1]; i++)
                {
                    try
                    {
                        m_dataGridView.Columns[i].Visible = true;
                        if (m_hiddenColumns.Contains(i))
                        {
                            m_hiddenColumns.Remove(i);
                        }
                    }
                    catch
                    {
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// 找到选中的行
        /// </summary>
        /// <param name="currentRecordset"></param>
        /// <param name="recordset"></param>
        private void FindRow(Recordset currentRecordset, Recordset recordset)
        {
            try
            {
                // The position of the first matching record in the shown recordset is found by a
                // linear scan, and MoveTo makes that row current.
                recordset.MoveFirst();
                int id = recordset.GetID();
                currentRecordset.MoveFirst();
                bool found = false;
                int index = 0;
                while (!currentRecordset.IsEOF)
                {
                    if (currentRecordset.GetID() == id)
                    {
                        found = true;
                        break;
                    }
                    index++;
                    currentRecordset.MoveNext();
                }
                if (found)
                {
                    MoveTo(index);
                }

                // Each further match is found by scanning the shown recordset from the start and
                // is added as a full row, so the cost is matches times records. The grid handler
                // is called once at the end.
                m_dataGridView.SelectionChanged -= m_dataGridView_SelectionChanged;
                recordset.MoveNext();
                while (!recordset.IsEOF)
                {
                    currentRecordset.MoveFirst();
                    index = 0;
                    while (!currentRecordset.IsEOF)
                    {
                        if (currentRecordset.GetID() == recordset.GetID())
                        {
                            SelectRow(index);
                            SetSelectedRowsCheckState();
                            break;
                        }
                        index++;
                        currentRecordset.MoveNext();
                    }
                    recordset.MoveNext();
                }
                m_dataGridView.SelectionChanged += m_dataGridView_SelectionChanged;
                m_dataGridView_SelectionChanged(m_dataGridView, new EventArgs());
            }
            catch
            {
            }
            recordset.Dispose();
        }

        #region 拖动控件并改变值的效果，处理鼠标边框改变

        /// <summary>
        /// 鼠标手势更改
        /// </summary>
        /// <param name="e"></param>
        private void ChangeCursor(MouseEventArgs e)
        {
            try
            {
                // Called while the pointer moves with no button held. It decides whether the
                // pointer is on the fill handle at the bottom-right corner of a one-column
                // selection, and records the selected cells as fill sources.
                int indexID = this.m_dataGridView.Columns[this.m_idFieldName].Index;
                // The sources are rebuilt on every move.
                this.m_dataGridViewCellBeforeCross.Clear();
                DataGridView.HitTestInfo hitTestInfo = this.m_dataGridView.HitTest(e.X, e.Y);
                DataGridViewCell dataGridViewCell = this.m_dataGridView.Rows[hitTestInfo.RowIndex].Cells[hitTestInfo.ColumnIndex];

                // Only a cell selection whose first cell is editable can be filled; whole-column
                // selections cannot.
                if (this.m_dataGridView.SelectedColumns.Count == 0 && this.m_dataGridView.SelectedCells.Count > 0 && !this.m_dataGridView.SelectedCells[0].ReadOnly)
                {
                    Rectangle rectangle = GetSelctionCellBounds();
                    bool sameColumn = true;
                    // Every selected cell must be in the pointer's column. Each cell's stored
                    // field value is kept in its Tag and the cell is added as a source.
                    foreach (DataGridViewCell cell in this.m_dataGridView.SelectedCells)
                    {
                        if (cell.ColumnIndex != hitTestInfo.ColumnIndex)
                        {
                            sameColumn = false;
                            this.m_dataGridViewCellBeforeCross.Clear();
                            break;
                        }
                        this.m_recordset.SeekID(Convert.ToInt32(this.m_dataGridView.Rows[cell.RowIndex].Cells[indexID].Value));
                        object attribute = this.m_recordset.GetFieldValue(cell.ColumnIndex);
                        cell.Tag = attribute;
                        this.m_dataGridViewCellBeforeCross.Add(cell);
                    }
                    // Sorted by row with _Compare, the sources must be consecutive rows. Rows 3,
                    // 4, 5 pass because 3 + 3 - 1 = 5; rows 3 and 5 fail because 3 + 2 - 1 = 4.
                    this.m_dataGridViewCellBeforeCross.Sort(new _Compare());
                    int selectRowCount = this.m_dataGridViewCellBeforeCross.Count;
                    bool selectVertical = true;
                    if (!sameColumn || (selectRowCount > 1 && ((this.m_dataGridViewCellBeforeCross[0].RowIndex + selectRowCount - 1) != this.m_dataGridViewCellBeforeCross[selectRowCount - 1].RowIndex)))
                    {
                        selectVertical = false;
                        this.m_dataGridViewCellBeforeCross.Clear();
                    }
                    // Within 4 px of the selection's bottom-right corner, on a selected cell, the
                    // cursor becomes a cross. The column and the outline rectangle are recorded
                    // for the drag.
                    if (dataGridViewCell.Selected && (Math.Abs(rectangle.Bottom - e.Y) <= 4) && (Math.Abs(rectangle.Right - e.X) <= 4) && selectVertical != false)
                    {
                        m_indexColumn = hitTestInfo.ColumnIndex;
                        this.Cursor = Cursors.Cross;
                        m_rectangleInvalidate = rectangle;
                    }
                    else if (sameColumn)
                    {
                        if (this.Cursor == Cursors.Cross)
                        {
                            this.Cursor = Cursors.Default;
                            InvalidateBound();
                        }
                        this.m_dataGridViewCellBeforeCross.Clear();
                        Graphics graphics = this.m_dataGridView.CreateGraphics();
                        Rectangle rectSmall = Rectangle.FromLTRB(rectangle.Right - 5, rectangle.Bottom - 5, rectangle.Right - 1, rectangle.Bottom - 1);
                        graphics.DrawRectangle(new Pen(new HatchBrush(HatchStyle.Percent90, Color.White)), rectSmall);
                        Rectangle rectWhite = Rectangle.FromLTRB(rectangle.Right - 4, rectangle.Bottom - 4, rectangle.Right - 1, rectangle.Bottom - 1);
                        graphics.DrawRectangle(new Pen(new HatchBrush(HatchStyle.Percent05, Color.White)), rectWhite);
                        m_rectangleInvalidate = rectSmall;
                        graphics.Dispose();
                    }
                    else if (this.Cursor == Cursors.Cross)
                    {
                        this.Cursor = Cursors.Default;
                        InvalidateBound();
                    }
                }
                else
                {
                    // Any other selection shows the default cursor and erases the outline.
                    this.Cursor = Cursors.Default;
                    InvalidateBound();
                }
            }
            catch
            {
                // A pointer outside any cell, e.g. over a header where the row index is -1, throws
                // here and resets the cursor.
                this.Cursor = Cursors.Default;
                InvalidateBound();
            }
        }

        /// <summary>
        /// 模糊选中区域
        /// </summary>
        private void InvalidateBound()
        {
            try
            {
                // Invalidates the recorded rectangle with a 2 px margin, which covers the half of
                // the 4 px outline pen lying outside it, then forgets the rectangle.
                if (m_rectangleInvalidate != Rectangle.Empty)
                {
                    m_dataGridView.Invalidate(Rectangle.FromLTRB(m_rectangleInvalidate.Left - 2, m_rectangleInvalidate.Top - 2,
                        m_rectangleInvalidate.Right + 2, m_rectangleInvalidate.Bottom + 2));
                    m_rectangleInvalidate = Rectangle.Empty;
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// 刷新拖动时的边框线
        /// </summary>
        private void UpdataBounds()
        {
            try
            {
                Graphics graphics = this.m_dataGridView.CreateGraphics();
                Rectangle rectCurrent = GetSelctionCellBounds();
                // When the selection bounds changed, only the strip along the edge that moved is
                // invalidated. Growing downward repaints the old bottom edge band; shrinking
                // repaints from the new bottom to the old one.
                if (m_rectangleInvalidate != rectCurrent)
                {
                    if (m_rectangleInvalidate.Bottom < rectCurrent.Bottom)
                    {
                        m_dataGridView.Invalidate(Rectangle.FromLTRB(m_rectangleInvalidate.Left + 2, m_rectangleInvalidate.Bottom - 2,
                            m_rectangleInvalidate.Right - 2, m_rectangleInvalidate.Bottom + 2));
                    }
                    else if (m_rectangleInvalidate.Bottom > rectCurrent.Bottom)
                    {
                        m_dataGridView.Invalidate(Rectangle.FromLTRB(rectCurrent.Left - 2, rectCurrent.Bottom, rectCurrent.Right + 2, m_rectangleInvalidate.Bottom + 2));
                    }
                    else if (m_rectangleInvalidate.Top > rectCurrent.Top)
                    {
                        m_dataGridView.Invalidate(Rectangle.FromLTRB(m_rectangleInvalidate.Left + 2, m_rectangleInvalidate.Top - 2, m_rectangleInvalidate.Right - 2, m_rectangleInvalidate.Top + 2));
                    }
                    else if (m_rectangleInvalidate.Top < rectCurrent.Top)
                    {
                        m_dataGridView.Invalidate(Rectangle.FromLTRB(rectCurrent.Left - 2, m_rectangleInvalidate.Top - 2, rectCurrent.Right + 2, rectCurrent.Top));
                    }
                }
                graphics.DrawRectangle(new Pen(new HatchBrush(HatchStyle.Percent50, Color.White), 4), m_rectangleInvalidate);
                // The current bounds are kept for the next comparison.
                m_rectangleInvalidate = rectCurrent;
                graphics.Dispose();
            }
            catch
            {
            }
        }

        /// <summary>
        /// 获取选中单元格区域
        /// </summary>
        /// <returns></returns>
        private Rectangle GetSelctionCellBounds()
        {
            // Unions the on-screen rectangles of full rows, else of whole columns, else of single
            // cells. Off-screen ones come back empty and are skipped, and with nothing visible the
            // result is Rectangle.Empty.
            Rectangle retangle = Rectangle.Empty;
            try
            {
                if (this.SelectedFullRows.Length > 0)
                {
                    foreach (var dataGridViewRow in this.SelectedFullRows)
                    {
                        Rectangle rectangle = this.m_dataGridView.GetRowDisplayRectangle(dataGridViewRow.Index, false);
                        if (retangle == Rectangle.Empty && !rectangle.IsEmpty)
                        {
                            retangle = rectangle;
                        }
                        else if (!rectangle.IsEmpty)
                        {
                            retangle = Rectangle.Union(retangle, rectangle);
                        }
                    }
                }
                else if (this.SelectedFullColumns.Count > 0)
                {
                    foreach (DataGridViewColumn column in this.SelectedFullColumns)
                    {
                        Rectangle rectangle = this.m_dataGridView.GetColumnDisplayRectangle(column.Index, false);
                        if (retangle == Rectangle.Empty && !rectangle.IsEmpty)
                        {
                            retangle = rectangle;
                        }
                        else if (!rectangle.IsEmpty)
                        {
                            retangle = Rectangle.Union(retangle, rectangle);
                        }
                    }
                }
                else
                {
                    foreach (DataGridViewCell cell in this.m_dataGridView.SelectedCells)
                    {
                        Rectangle rectangle = this.m_dataGridView.GetCellDisplayRectangle(cell.ColumnIndex, cell.RowIndex, false);
                        if (retangle == Rectangle.Empty && !rectangle.IsEmpty)
                        {
                            retangle = rectangle;
                        }
                        else if (!rectangle.IsEmpty)
                        {
                            retangle = Rectangle.Union(retangle, rectangle);
                        }
                    }
                }
            }
            catch
            {
            }
            return retangle;
        }

        /// <summary>
        /// 设置选中的单元格为选中状态
        /// </summary>
        private void SetSelection()
        {
            try
            {
                // Reselects the fill sources so a drag cannot drop them from the selection.
                foreach (DataGridViewCell cell in m_dataGridViewCellBeforeCross)
                {
                    cell.Selected = true;
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// 刷新属性表
        /// </summary>
        /// <param name="operatedSetFieldValueObject">执行的对象</param>
        private void InvalidateTabular(object operatedSetFieldValueObject)
        {
            try
            {
                // Single changes and lists of changes are handled alike. An m_id of -1 selects and
                // repaints the whole column; any other ID is located by row, and that cell is
                // repainted and selected. A single change is also scrolled into view.
                if (operatedSetFieldValueObject is TabularEditHistory.SetFieldValueStruct)
                {
                    TabularEditHistory.SetFieldValueStruct setFieldValueStruct = (TabularEditHistory.SetFieldValueStruct)operatedSetFieldValueObject;
                    if (setFieldValueStruct.m_id == -1)
                    {
                        this.m_dataGridView.Columns[setFieldValueStruct.m_fieldIndex].Selected = true;
                        this.m_dataGridView.InvalidateColumn(setFieldValueStruct.m_fieldIndex);
                    }
                    else
                    {
                        // columnIndex here receives the row index found for the ID.
                        int columnIndex = GetRowIndexBySmID(setFieldValueStruct.m_id);
                        InvalidateCell(setFieldValueStruct.m_fieldIndex, columnIndex);
                        SetCellVisible(setFieldValueStruct.m_fieldIndex, columnIndex);
                        SetSelectedCell(setFieldValueStruct.m_fieldIndex, columnIndex);
                    }
                }
                else if (operatedSetFieldValueObject is TabularEditHistory.SetFieldValueStructList)
                {
                    TabularEditHistory.SetFieldValueStructList setFieldValueStructList = (TabularEditHistory.SetFieldValueStructList)operatedSetFieldValueObject;
                    // For a list the old selection is cleared first, so only the changed cells end
                    // up selected.
                    this.m_dataGridView.ClearSelection();
                    foreach (TabularEditHistory.SetFieldValueStruct setFieldValueStruct in setFieldValueStructList.m_listSetFieldValueStruct)
                    {
                        if (setFieldValueStruct.m_id == -1)
                        {
                            this.m_dataGridView.Columns[setFieldValueStruct.m_fieldIndex].Selected = true;
                            this.m_dataGridView.InvalidateColumn(setFieldValueStruct.m_fieldIndex);
                        }
                        else
                        {
                            int columnIndex = GetRowIndexBySmID(setFieldValueStruct.m_id);
                            InvalidateCell(setFieldValueStruct.m_fieldIndex, columnIndex);
                            this.m_dataGridView.Rows[columnIndex].Cells[setFieldValueStruct.m_fieldIndex].Selected = true;
                        }
                    }
                }
            }
            catch
            {
            }
        }

        #endregion

        /// <summary>
        /// 格式化值
        /// </summary>
        /// <param name="fieldType"></param>
        /// <param name="value"></param>
        /// <returns></returns>
        private object FormatValue(FieldType fieldType, object value)
        {
            try
            {
                // DBNull becomes null. A null value gives 0 in the numeric branches and false in
                // the Boolean one, since Convert.ToXxx(null) returns the default. Char and
                // DateTime throw on ToString and end as null, and unlisted types, Text and WText
                // among them, pass through. Failed conversions, e.g. "abc" for Int32, also give
                // null.
                if (value != null && value.GetType() == typeof(DBNull))
                {
                    value = null;
                }
                else
                {
                    if (fieldType == FieldType.Byte)
                    {
                        value = Convert.ToByte(value);
                    }
                    else if (fieldType == FieldType.Single)
                    {
                        value = (float)Convert.ToSingle(value);
                    }
                    else if (fieldType == FieldType.Int16)
                    {
                        value = Convert.ToInt16(value);
                    }
                    else if (fieldType == FieldType.Int32)
                    {
                        value = Convert.ToInt32(value);
                    }
                    else if (fieldType == FieldType.Int64)
                    {
                        value = Convert.ToInt64(value);
                    }
                    else if (fieldType == FieldType.Double)
                    {
                        value = Convert.ToDouble(value);
                    }
                    else if (fieldType == FieldType.Boolean)
                    {
                        value = Convert.ToBoolean(value);
                    }
                    else if (fieldType == FieldType.Char)
                    {
                        // An empty Char or DateTime value becomes null rather than an empty string
                        // or a parse error.
                        if (value.ToString() == string.Empty)
                        {
                            value = null;
                        }
                        else
                        {
                            value = value.ToString();
                        }
                    }
                    else if (fieldType == FieldType.DateTime)
                    {
                        if (value.ToString() == string.Empty)
                        {
                            value = null;
                        }
                        else
                        {
                            value = Convert.ToDateTime(value);
                        }
                    }
                }
            }
            catch
            {
                value = null;
            }

            return value;
        }

        /// <summary>
        /// 获取单击的区域的类型
        /// </summary>
        /// <param name="hitTestType"></param>
        /// <returns></returns>
        private ClickCellType GetClickCellType(DataGridViewHitTestType hitTestType)
        {
            ClickCellType type = ClickCellType.None;
            // Hit types other than the four listed, such as the top-left header, map to None.
            switch (hitTestType)
            {
                case DataGridViewHitTestType.Cell:
                    type = ClickCellType.Cell;
                    break;
                case DataGridViewHitTestType.ColumnHeader:
                    type = ClickCellType.ColumnHeader;
                    break;
                case DataGridViewHitTestType.None:
                    type = ClickCellType.None;
                    break;
                case DataGridViewHitTestType.RowHeader:
                    type = ClickCellType.RowHeader;
                    break;
            }

            return type;
        }

        #endregion

        #region 组件设计器生成的代码

        /// <summary>
        /// 清理所有正在使用的资源
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer setup. VirtualMode makes the grid request and push each value through
        /// CellValueNeeded and CellValuePushed. AllowUserToAddRows false keeps the row count equal
        /// to the record count. MouseMove is hooked on both the grid and the control.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            this.m_dataGridView = new System.Windows.Forms.DataGridView();
            this.Column1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.m_dataGridView)).BeginInit();
            this.SuspendLayout();
            // 
            // m_dataGridView
            // 
            this.m_dataGridView.AllowUserToAddRows = false;
            this.m_dataGridView.AllowUserToResizeRows = false;
            this.m_dataGridView.BackgroundColor = System.Drawing.SystemColors.Window;
            this.m_dataGridView.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.m_dataGridView.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.EnableWithoutHeaderText;
            this.m_dataGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column1,
            this.Column2,
            this.Column3,
            this.Column4,
            this.Column5,
            this.Column6});
            this.m_dataGridView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_dataGridView.Location = new System.Drawing.Point(0, 0);
            this.m_dataGridView.Name = "m_dataGridView";
            this.m_dataGridView.RowHeadersWidth = 60;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.m_dataGridView.RowsDefaultCellStyle = dataGridViewCellStyle1;
            this.m_dataGridView.RowTemplate.Height = 23;
            this.m_dataGridView.ShowCellErrors = false;
            this.m_dataGridView.ShowRowErrors = false;
            this.m_dataGridView.Size = new System.Drawing.Size(645, 352);
            this.m_dataGridView.TabIndex = 0;
            this.m_dataGridView.VirtualMode = true;
            this.m_dataGridView.MouseMove += new System.Windows.Forms.MouseEventHandler(this.m_dataGridView_MouseMove);
            this.m_dataGridView.CellStateChanged += new System.Windows.Forms.DataGridViewCellStateChangedEventHandler(this.m_dataGridView_CellStateChanged);
            this.m_dataGridView.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.m_dataGridView_DataError);
            // 
            // Column1
            // 
            this.Column1.HeaderText = "Column1";
            this.Column1.Name = "Column1";
            this.Column1.Width = 73;
            // 
            // Column2
            // 
            this.Column2.HeaderText = "Column2";
            this.Column2.Name = "Column2";
            this.Column2.Width = 73;
            // 
            // Column3
            // 
            this.Column3.HeaderText = "Column3";
            this.Column3.Name = "Column3";
            this.Column3.Width = 73;
            // 
            // Column4
            // 
            this.Column4.HeaderText = "Column4";
            this.Column4.Name = "Column4";
            this.Column4.Width = 73;
            // 
            // Column5
            // 
            this.Column5.HeaderText = "Column5";
            this.Column5.Name = "Column5";
            this.Column5.Width = 73;
            // 
            // Column6
            // 
            this.Column6.HeaderText = "Column6";
            this.Column6.Name = "Column6";
            this.Column6.Width = 73;
            // 
            // TabularControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.m_dataGridView);
            this.Name = "TabularControl";
            this.Size = new System.Drawing.Size(645, 352);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.m_dataGridView_MouseMove);
            ((System.ComponentModel.ISupportInitialize)(this.m_dataGridView)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        #region 鼠标单击点对象

        /// <summary>
        /// 属性表控件中鼠标单击区域类型的枚举
        /// </summary>
        internal enum ClickCellType
        {
            /// <summary>
            /// 无
            /// </summary>
            None = 0,

            /// <summary>
            /// 单元格
            /// </summary>
            Cell = 1,

            /// <summary>
            /// 列
            /// </summary>
            ColumnHeader = 2,

            /// <summary>
            /// 行
            /// </summary>
            RowHeader = 4
        }

        /// <summary>
        /// 鼠标单击属性表控件的对象
        /// </summary>
        internal class MouseClickCellInfo
        {
            /// <summary>
            /// 构造函数
            /// </summary>
            /// <param name="info"></param>
            /// <param name="cellType"></param>
            public MouseClickCellInfo(DataGridViewCellMouseEventArgs info, ClickCellType cellType)
            {
                // Type is set even when info is null, and the other members then keep their
                // defaults. Location here is the cell-relative location from the cell event
                // arguments.
                this.Type = cellType;

                if (info != null)
                {
                    this.Button = info.Button;

                    this.ColumnIndex = info.ColumnIndex;

                    this.RowIndex = info.RowIndex;

                    this.Location = new Point(info.Location.X, info.Location.Y);
                }
            }

            /// <summary>
            /// 构造函数
            /// </summary>
            /// <param name="info"></param>
            /// <param name="columnIndex"></param>
            /// <param name="rowIndex"></param>
            /// <param name="cellType"></param>
            public MouseClickCellInfo(MouseEventArgs info, int columnIndex, int rowIndex, ClickCellType cellType)
            {
                // Takes the cell indexes from a hit test and the location from grid mouse
                // coordinates.
                this.Type = cellType;

                if (info != null)
                {
                    this.Button = info.Button;

                    this.ColumnIndex = columnIndex;

                    this.RowIndex = rowIndex;

                    this.Location = new Point(info.Location.X, info.Location.Y);
                }
            }

            #region 属性

            /// <summary>
            /// 鼠标按下的键
            /// </summary>
            internal MouseButtons Button { get; set; }

            /// <summary>
            /// 列序号
            /// </summary>
            internal int ColumnIndex { get; set; }

            /// <summary>
            /// 行序号
            /// </summary>
            internal int RowIndex { get; set; }

            /// <summary>
            /// 鼠标当前的坐标，不会随着列的向右拉伸而变化
            /// </summary>
            internal Point Location { get; set; }

            /// <summary>
            /// 鼠标单击属性表控件的类型
            /// </summary>
            internal ClickCellType Type { get; set; }

            #endregion
        }

        #endregion

        /// <summary>
        /// 按行序号比较单元格
        /// </summary>
        internal class _Compare : IComparer<DataGridViewCell>
        {
            /// <summary>
            /// 比较值
            /// </summary>
            /// <param name="x"></param>
            /// <param name="y"></param>
            /// <returns></returns>
            public int Compare(DataGridViewCell x, DataGridViewCell y)
            {
                // Orders cells by ascending row index; a null cell throws and compares as equal.
                int valueResult = 0;

                try
                {
                    valueResult = x.RowIndex - y.RowIndex;
                }
                catch
                {
                }

                return valueResult;
            }
        }
    }
}
