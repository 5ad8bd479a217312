/*
 * Wraps a SuperGrid to show and edit one recordset's attribute table, and maps between zero-based
 * record or field positions and grid positions that include fixed header rows and columns.
 * Sorting, filtering and jumping each build a new QueryParameter from the current one, query the
 * dataset again and rebind through ReplaceRecordset, which saves the selected and hidden columns
 * by field name and the scroll position, then restores them. Selection, edit and recordset-change
 * notifications from the grid are re-raised as this control's own events. Most operations swallow
 * exceptions, so a failed query or bad index leaves the table unchanged rather than throwing.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using SuperMap.Data;
using SourceGrid;
using SortOrder = System.Data.SqlClient.SortOrder;
namespace SuperMap.Desktop.UI
{
    /// <summary>
    /// <para type="description">
    /// 超级属性表控件。类似于其他应用平台控件的DataGridView,TableCraft等，SuperTabular是一个
    /// 专门针对SuperMap数据集系统属性表访问显示的专业控件。SuperTabular中的Recordset属性用于设置所访问的记录集，
    /// 当给Recordset赋值时，就完成了与数据集属性表的关联。
    /// </para>
    /// </summary>    
    public class SuperTabular : UIUserControl, ISuperTabular
    {
        #region 字段

        /// <summary>
        /// Designer container released in Dispose; only InitializeComponent creates it.
        /// </summary>
        private IContainer components;
        /// <summary>
        /// The grid that does the drawing, editing and selection; almost every member here
        /// delegates to it, and the info collections below read from it.
        /// </summary>
        private SuperGrid m_superGrid;
        /// <summary>
        /// Field names, not indexes, of the columns allowed to filter, so the list stays valid
        /// across requeries that may reorder columns.
        /// </summary>
        private List<string> m_columnFilter;

        /// <summary>
        /// Grid column indexes as returned by Columns.IndexOf, kept in step with each column's
        /// Visible flag by the hide and show methods.
        /// </summary>
        private List<int> m_hiddenColumns;
        //需要用的当前查询参数

        private QueryParameter m_queryParameter;

        //各个集合
        private FullColumnInfoCollection m_fullColumnInfoCollection;
        /// <summary>
        /// Like the other info collections, this is built over m_superGrid in the constructor and
        /// handed out by a property getter.
        /// </summary>
        private FullRowInfoCollection m_fullRowInfoCollection;
        /// <summary>
        /// Returned by SelectedColumns; the full-column collection above is returned by
        /// SelectedFullColumns.
        /// </summary>
        private ColumnInfoCollection m_columnInfoCollection;
        /// <summary>
        /// Returned by SelectedRows; CurrentRow takes element 0 of it.
        /// </summary>
        private RowInfoCollection m_rowInfoCollection;
        /// <summary>
        /// Returned by SelectedCells.
        /// </summary>
        private SelectedCellInfoCollection m_selectedCellInfoCollection;
        /// <summary>
        /// 当前记录集已更换事件
        /// </summary>
        private EventHandler m_recordsetChanged;
        /// <summary>
        /// 当前记录集已发生选择改变事件
        /// </summary>
        private EventHandler m_selectionChanged;
        /// <summary>
        /// 当前记录集已发生内容改变事件
        /// </summary>
        private RecordsetFieldValueChangedEventHandler m_recordsetFieldValueChanged;

        /// <summary>
        /// 行被删除事件
        /// </summary>
        private EventHandler<EventArgs> m_rowDeleted;

        //获取或设置该SuperTabularDockPanel所绑定的图层
        private object m_layerObject;
        //是否是锁定的
        private bool m_readOnly;



        #endregion

        /// <summary>
        /// Releases the designer container when disposing, then lets the base control dispose its
        /// child controls, including the grid.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates only the component container and sets font-based scaling; the grid is created in
        /// the constructor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;

        }

        /// <summary>
        /// 右键菜单。
        /// </summary>
        internal _ContextMenu SuperTabularContextMenu
        {
            // Exposes the grid's own context menu so callers can add items without reaching into
            // the grid.
            get
            {
                return this.m_superGrid.ContextMenu;
            }
        }
        /// <summary>
        /// Undo and redo state lives in the grid; CanUndo and CanRedo read it through this same
        /// object.
        /// </summary>
        internal TabularEditHistory TabularEditHistory
        {
            get
            {
                return this.m_superGrid.EditHistory;
            }
        }

        /// <summary>
        /// The parameter saved when Recordset was set or ReplaceRecordset ran; ReQueryRecordset and
        /// the FilteredColumns setter query again from it.
        /// </summary>
        internal QueryParameter QueryParameter
        {
            get
            {
                return m_queryParameter;
            }
        }

        /// <summary>
        /// Grid row indexes as the grid reports them, without the fixed-row offset removed.
        /// </summary>
        internal int[] SelectedRowsIndex
        {
            get
            {
                return m_superGrid.SelectedRows;
            }
        }

        /// <summary>
        /// Grid columns including fixed ones; use ColumnCount for the number of field columns.
        /// </summary>
        internal SuperGridColumns Columns
        {
            get
            {
                return m_superGrid.Columns;
            }
        }

        /// <summary>
        /// 获取或设置所绑定的图层对象，设置为null时保持原值
        /// </summary>
        internal object LayerObject
        {
            // Returns whatever was last stored; stays null until a non-null value is assigned.
            get
            {
                return m_layerObject;
            }
            // A null assignment is ignored, so the bound layer cannot be cleared through this
            // setter.
            set
            {
                if (value != null)
                {
                    m_layerObject = value;
                }
            }
        }

        #region 构造函数

        /// <summary>
        /// Builds the grid and subscribes to its selection and field-value events before the info
        /// collections are created over it, then docks it to fill the control.
        /// </summary>
        public SuperTabular()
        {
            InitializeComponent();
            this.m_superGrid = new SuperGrid(this);
            // Grid selection changes reach SelectionChanged subscribers through
            // Selection_SelectionChanged, which drops them while no recordset is bound.
            this.m_superGrid.Selection.SelectionChanged += new RangeRegionChangedEventHandler(Selection_SelectionChanged);
            this.m_superGrid.RecordsetFieldValueChanged += new RecordsetFieldValueChangedEventHandler(m_superGrid_RecordsetFieldValueChanged);
            this.m_superGrid.Dock = DockStyle.Fill;
            this.m_hiddenColumns = new List<int>();
            this.m_columnFilter = new List<string>();

            #region 分配存储内存

            // Each collection keeps a reference to the grid, so it reads the live selection when
            // it is queried rather than a copy taken here.
            this.m_fullColumnInfoCollection = new FullColumnInfoCollection(m_superGrid);
            this.m_fullRowInfoCollection = new FullRowInfoCollection(m_superGrid);
            this.m_columnInfoCollection = new ColumnInfoCollection(m_superGrid);
            this.m_rowInfoCollection = new RowInfoCollection(m_superGrid);
            this.m_selectedCellInfoCollection = new SelectedCellInfoCollection(m_superGrid);
            #endregion

            this.Name = "SuperTabular";
            this.Controls.Add(this.m_superGrid);
        }

        #endregion

        #region 公共方法

        /// <summary>
        /// 从当前位置移动 count 个位置。
        /// </summary>
        /// <param name="count">移动的位置数。</param>
        public void Move(int count)
        {
            // Any exception, for example an index past the last row, is swallowed, so an invalid
            // move does nothing.
            try
            {
                IRowInfo rowInfo = CurrentRow;
                // With no current row, count is used as an absolute index: Move(3) goes to record
                // 3. With record 4 current, Move(-2) calls MoveTo(2).
                if (CurrentRow == null)
                {
                    this.MoveTo(count);
                }
                else
                {
                    this.MoveTo(rowInfo.RowIndex + count);
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// 移动到记录集的某个位置。
        /// </summary>
        /// <param name="rowIndex">记录集的位置，从 0 开始。</param>
        public void MoveTo(int rowIndex)
        {
            // Record positions start at 0 but grid rows include the fixed header rows; with one
            // fixed row, record 0 is grid row 1.
            int position = rowIndex + m_superGrid.FixedRows;
            // The row is selected before the grid moves to it, so the target row is both selected
            // and brought into view.
            m_superGrid.SelectedFullRows = new int[] { position };
            m_superGrid.MoveTo(position);
        }

        /// <summary>
        /// 属性表跳转
        /// </summary>
        /// <param name="filter">过滤字段,多字段之间用【AND】连接起、字段名之间不加空格</param>
        public void MoveTo(string filter)
        {
            // Any failure, such as an invalid filter expression, is swallowed and the selection is
            // left as it was.
            try
            {
                // Copies the current parameter so the extra condition does not change the bound
                // recordset's own query.
                QueryParameter newParam = new QueryParameter(m_superGrid.Recordset.GetQueryParameter());
                // An existing filter is kept and joined with the new one, e.g. "A > 1" and "B = 2"
                // give "A > 1 AND B = 2", so the jump only finds records already shown.
                if (newParam.AttributeFilter.Length != 0)
                {
                    newParam.AttributeFilter += string.Format(" AND {0}", filter);
                }
                else
                {
                    newParam.AttributeFilter = filter;
                }
                // This second recordset is used only to find matching IDs; the table stays bound
                // to the current recordset.
                Recordset newParamRecordset = m_superGrid.Recordset.Dataset.Query(newParam);

                this.FindRow(m_superGrid.Recordset, newParamRecordset);
                newParamRecordset.Dispose();
            }
            catch
            {
               
            }
        }

        /// <summary>
        /// 使 SuperTabular 控件重绘。
        /// </summary>
        public void InvalidateGrid()
        {
            m_superGrid.InvalidateGrid();
        }

        /// <summary>
        /// 拷贝当前选中的单元格。
        /// </summary>
        public void DoCopy()
        {
            m_superGrid.DoCopy();
        }

        /// <summary>
        /// 粘贴复制的单元格。
        /// </summary>
        public void DoPaste()
        {
            m_superGrid.DoPaste();
        }

        #endregion

        #region 私有方法

        /// <summary>
        /// 切换记录集后，选中相应数据内容对应的行
        /// </summary>
        /// <param name="currentRecordset">当前记录集</param>
        /// <param name="recordset">经过选择切换后数据集打开的记录集</param>
        private void FindRow(Recordset currentRecordset, Recordset recordset)
        {
            // Finds the grid position of the first matching record by scanning, then selects every
            // matching ID that the current recordset also holds.
            try
            {
                List<int> ids = new List<int>();
                recordset.MoveFirst();
                // Only the first record of the filtered recordset decides where the table scrolls.
                int id = recordset.GetID();

                currentRecordset.MoveFirst();
                bool isHas = false;
                // Counts records passed while scanning; when the loop breaks it is the zero-based
                // position that MoveTo expects.
                int self = 0;
                // Linear scan from the first record; if the ID is never found, isHas stays false
                // and nothing is moved or selected.
                while (!currentRecordset.IsEOF)
                {
                    if (currentRecordset.GetID() == id)
                    {
                        ids.Add(id);
                        isHas = true;
                        break;
                    }
                    self++;
                    currentRecordset.MoveNext();
                }
                if (isHas)
                {
                    recordset.MoveFirst();
                    while (!recordset.IsEOF)
                    {
                        int findid = recordset.GetID();
                        // SeekID checks membership in the currently shown recordset, so IDs that
                        // the filtered query returns but the table does not show are skipped.
                        if (currentRecordset.SeekID(findid))
                        {
                            ids.Add(findid);
                        }
                        recordset.MoveNext();
                    }
                    // The move selects one row, and the SelectedIDs assignment after it replaces
                    // that with all matches, so this order matters.
                    this.MoveTo(self);
                    this.SelectedIDs = ids.ToArray();
                }
            }
            catch
            {
            }
            finally
            {
                // The filtered recordset is disposed here in every case, including when the scan
                // throws.
                recordset.Dispose();
            }
        }

        /// <summary>
        /// 将记录集加载到 SuperTabular 中
        /// </summary>
        /// <param name="recordset"></param>
        internal void SetRecordset(Recordset recordset)
        {
            try
            {
                // Detaches the closing handler from the old dataset only when a different
                // recordset arrives, before the grid swaps to the new one.
                if (m_superGrid.Recordset != null && m_superGrid.Recordset != recordset)
                {
                    m_superGrid.Recordset.Dataset.Closing -= new DatasetClosingEventHandler(this.Dataset_Closing);
                }
                m_superGrid.Recordset = recordset;

                // Subscribing to the new dataset's Closing event lets Dataset_Closing close the
                // hosting form when the dataset closes.
                m_superGrid.Recordset.Dataset.Closing += new DatasetClosingEventHandler(Dataset_Closing);

                // Raised after the grid has switched, so handlers read the new Recordset; on the
                // ReplaceRecordset path m_queryParameter is updated only after this event.
                EventManager.Raise(m_recordsetChanged, this, new EventArgs());
            }
            catch
            {
            }
        }

        /// <summary>
        /// 排序记录
        /// </summary>
        /// <param name="filedNames">字段名</param>
        /// <param name="sortOrder">依据字段属性值排序的顺序</param>
        internal void SortFields(string[] filedNames, SortOrder sortOrder)
        {
            // Exceptions from the query are swallowed, leaving the current order in place.
            try
            {
                // Keeps the current filter and result fields so sorting only changes the order of
                // the rows shown.
                QueryParameter Param = new QueryParameter(this.m_superGrid.Recordset.GetQueryParameter());
                string[] resultField = Param.ResultFields;

                // An Unspecified order or an empty name list returns without querying.
                if (sortOrder != SortOrder.Unspecified && filedNames.Length > 0)
                {
                    string filter = sortOrder == SortOrder.Ascending ? "asc" : "desc";
                    for (int i = 0; i < filedNames.Length; i++)
                    {

                        if (resultField != null && resultField.Length > 0)
                        {
                            for (int j = 0; j < resultField.Length; j++)
                            {

                                // Match is by substring: a result field such as "A+B as C" for the
                                // name "C" replaces "C" with "A+B", so sorting uses the underlying
                                // expression rather than the alias.
                                if (resultField[j].Contains(filedNames[i]))
                                {
                                    int index = resultField[j].IndexOf(" as ");
                                    if (index > 0)
                                    {
                                        filedNames[i] = resultField[j].Substring(0, index);
                                        filedNames[i] = filedNames[i].Trim();
                                        break;
                                    }
                                }

                            }

                        }
                        // Each entry becomes "name asc" or "name desc"; this rewrites the caller's
                        // array in place.
                        filedNames[i] = string.Format("{0} {1}", filedNames[i], filter);

                    }
                    Param.OrderBy = filedNames;
                    Recordset newRecordset = this.m_superGrid.Recordset.Dataset.Query(Param);
                    ReplaceRecordset(newRecordset);
                }
            }
            catch
            {
            }
        }
        /// <summary>
        /// Sorts by the fields of the selected columns, showing a wait cursor that the finally
        /// block resets even when sorting fails.
        /// </summary>
        internal void SortFields(SortOrder sortOrder)
        {
            this.Cursor = Cursors.WaitCursor;
            try
            {
                SortFields(this.SelectedFieldNames, sortOrder);
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// 将属性表的状态信息存储下来
        /// </summary>
        /// <param name="hideFieldNames"></param>
        internal void SaveDataGridViewState(ref int[] selectedFullColumnIndexs, ref string[] hideFieldNames)
        {
            // Stores positions: selected full-column indexes plus one, and names of hidden
            // non-fixed columns. The name-based overload below is the one ReplaceRecordset uses.
            try
            {
                selectedFullColumnIndexs = new int[SelectedFullColumns.Count];
                for (int i = 0; i < SelectedFullColumns.Count; i++)
                {
                    // ColumnInfo indexes do not count the fixed column; adding 1 turns index 0
                    // into grid column 1.
                    selectedFullColumnIndexs[i] = SelectedFullColumns[i].ColumnIndex + 1;
                }
                List<string> hideFieldNamesList = new List<string>();
                // Starts after the fixed columns so only field columns are recorded as hidden.
                for (int i = m_superGrid.FixedColumns; i < m_superGrid.Columns.Count; i++)
                {
                    if (!m_superGrid.Columns[i].Visible)
                    {
                        hideFieldNamesList.Add(m_superGrid.Columns[i].FieldInfo.Name);
                    }
                }
                hideFieldNames = hideFieldNamesList.ToArray();
            }
            catch
            {
            }
        }

        /// <summary>
        /// Saves the same state by field name, so it can be restored after a requery that changes
        /// column order or content.
        /// </summary>
        internal void SaveDataGridViewState(ref string[] selectedFullCoumnNames, ref string[] hideFieldNames)
        {
            try
            {
                List<string> selectColumnNamesList = new List<string>();
                for (int i = 0; i < SelectedFullColumns.Count; i++)
                {
                    // Turns the collection's field-based index into a grid index by adding 1 for
                    // the fixed column.
                    int index = SelectedFullColumns[i].ColumnIndex + 1;
                    SuperGridColumn column = m_superGrid.Columns[index];
                    selectColumnNamesList.Add(column.FieldInfo.Name);
                }
                selectedFullCoumnNames = selectColumnNamesList.ToArray();
                List<string> hideFieldNamesList = new List<string>();
                for (int i = m_superGrid.FixedColumns; i < m_superGrid.Columns.Count; i++)
                {
                    if (!m_superGrid.Columns[i].Visible)
                    {
                        hideFieldNamesList.Add(m_superGrid.Columns[i].FieldInfo.Name);
                    }
                }
                hideFieldNames = hideFieldNamesList.ToArray();
            }
            catch (Exception ex)
            {
                // Unlike the other state methods, failures here go to the application output
                // instead of being silently dropped.
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 恢复属性表的状态
        /// </summary>
        /// <param name="selectedFullColumnIndexs"></param>
        /// <param name="hideFieldNames"></param>
        internal void RevertDataGridViewState(int[] selectedFullColumnIndexs, string[] hideFieldNames)
        {
            // Restores hiding first, then assigns the saved grid indexes directly as the
            // full-column selection.
            try
            {
                if (hideFieldNames != null && hideFieldNames.Length > 0)
                {
                    //需先隐藏
                    HideFields(hideFieldNames);
                }

                // Assigned after HideFields because HideFields cancels selection on the columns it
                // hides and may select a neighbour or clear the selection.
                m_superGrid.SelectedFullColumns = selectedFullColumnIndexs;
            }
            catch
            {
            }
        }

        /// <summary>
        /// Restores by name: names that are no longer present give -1 from IndexOf and are skipped,
        /// so stale entries are dropped.
        /// </summary>
        internal void RevertDataGridViewState(string[] selectedFullColumnNames, string[] hideFieldNames)
        {
            try
            {
                // A null or empty hide list skips hiding; a null selection list makes the loop
                // below throw and the exception is swallowed.
                if (hideFieldNames != null && hideFieldNames.Length > 0)
                {
                    //需先隐藏
                    HideFields(hideFieldNames);
                }
                List<int> indexList = new List<int>();
                for (int i = 0; i < selectedFullColumnNames.Length; i++)
                {
                    int index = m_superGrid.Columns.IndexOf(selectedFullColumnNames[i]);
                    if (index > -1)
                    {
                        indexList.Add(index);
                    }
                }
                m_superGrid.SelectedFullColumns = indexList.ToArray();
            }
            catch
            {
            }
        }

        /// <summary>
        /// 向表格添加一行空数据
        /// </summary>
        /// <param name="geometry">根据属性表的类型，可能geometry为null</param>
        /// <returns></returns>
        internal bool AddRow(Geometry geometry)
        {
            // Delegates to the grid, which decides whether a geometry is needed and returns
            // whether a row was added.
            return m_superGrid.AddRow(geometry);
        }

        /// <summary>
        /// Delegates to the grid and returns its success flag.
        /// </summary>
        internal bool RemoveSelectedRows()
        {
            return m_superGrid.RemoveSelectedRows();
        }

        /// <summary>
        /// The flag is passed to the grid's CommitEdit to decide whether the edit in progress is
        /// kept or cancelled.
        /// </summary>
        internal void Commit(bool isCancelEdit)
        {
            this.m_superGrid.CommitEdit(isCancelEdit);
        }

        /// <summary>
        /// 相同数据集下，重新关联
        /// </summary>
        internal void ReQueryRecordset()
        {
            // Runs the saved query again against the same dataset and rebinds, restoring column
            // state; failures are swallowed.
            try
            {
                DatasetVector datasetVector = this.Recordset.Dataset;
                Recordset recordset = datasetVector.Query(this.m_queryParameter);
                ReplaceRecordset(recordset);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Clears the cell range selection and the grid's full row and column selected state; both
        /// are reset so neither is left behind.
        /// </summary>
        internal void ClearSelection()
        {
            this.m_superGrid.Selection.ResetSelection(false);
            this.m_superGrid.ClearFullSelectedState();
        }

        internal Rectangle PositionToRectangle(Position position)
        {
            // Adds 1 to row and column, so a record and field position (0,0) maps to grid cell
            // (1,1) past the headers.
            return m_superGrid.PositionToRectangle(new Position(position.Row + 1, position.Column + 1));
        }

        #endregion

        #region 事件

        /// <summary>
        /// Re-raises the grid's edit notification with this control as sender, so subscribers see
        /// the SuperTabular rather than the inner grid.
        /// </summary>
        private void m_superGrid_RecordsetFieldValueChanged(object sender, RecordsetFieldValueChangedEventArgs e)
        {
            this.OnRecordsetFieldValueChanged(this, e);
        }

        /// <summary>
        /// Selection changes that occur while no recordset is bound are not forwarded.
        /// </summary>
        private void Selection_SelectionChanged(object sender, RangeRegionChangedEventArgs e)
        {
            if (m_superGrid.Recordset != null)
            {
                OnSelectionChanged(this, new EventArgs());
            }
        }

        #region on事件

        /// <summary>
        /// <para type="description">
        /// 记录删除完成后发生。
        /// </para>
        /// </summary>
        /// <param name="sender">事件触发者。</param>
        /// <param name="e">包含该事件的相关消息。</param>
        protected virtual void OnRowDeleted(object sender, EventArgs e)
        {
            // EventManager.Raise takes the stored delegate, so handlers added through the event
            // accessors below are the ones called.
            EventManager.Raise(m_rowDeleted, sender, e);
        }

        /// <summary>
        /// <para type="description">
        /// 当前超级属性表中关联的记录集已更换。
        /// </para>
        /// </summary>
        /// <param name="sender">事件触发者。</param>
        /// <param name="e">包含该事件的相关消息。</param>
        protected virtual void OnRecordsetChanged(object sender, EventArgs e)
        {
            EventManager.Raise(m_recordsetChanged, sender, e);
        }

        /// <summary>
        /// <para type="description">
        /// 当前超级属性表中关联的记录集已发生选择改变事件。
        /// </para>
        /// </summary>
        /// <param name="sender">事件触发者。</param>
        /// <param name="e">包含该事件的相关消息。</param>
        protected virtual void OnSelectionChanged(object sender, EventArgs e)
        {
            EventManager.Raise(m_selectionChanged, sender, e);
        }


        /// <summary>
        /// Empty hook left for subclasses to override.
        /// </summary>
        protected virtual void OnKeyDown(object sender, KeyEventArgs e)
        {

        }

        /// <summary>
        /// <para type="description">
        /// 当前Recordset已发生内容改变事件。
        /// </para>
        /// </summary>
        /// <param name="sender">事件触发者。</param>
        /// <param name="e">包含该事件的相关消息。</param>
        protected virtual void OnRecordsetFieldValueChanged(object sender, RecordsetFieldValueChangedEventArgs e)
        {
            EventManager.Raise(m_recordsetFieldValueChanged, sender, e);
        }

        #endregion

        /// <summary>
        /// Closes the hosting form when the bound dataset closes; if the parent is not a Form, the
        /// null from the cast makes Close throw, which is swallowed.
        /// </summary>
        private void Dataset_Closing(object sender, DatasetClosingEventArgs e)
        {
            try
            {
                (this.Parent as Form).Close();
            }
            catch
            {
            }
        }
        #endregion

        #region 属性


        #region 可编辑属性
        /// <summary>
        /// Each event is backed by its own private delegate field instead of a field-like event,
        /// and raised through EventManager in the On methods.
        /// </summary>
        public event EventHandler<EventArgs> RowDeleted
        {
            add
            {
                m_rowDeleted += value;
            }
            remove
            {
                m_rowDeleted -= value;
            }
        }
        /// <summary>
        /// 当前记录集已更换事件
        /// </summary>
        public event EventHandler RecordsetChanged
        {
            add
            {
                m_recordsetChanged += value;
            }
            remove
            {
                m_recordsetChanged -= value;
            }
        }
        /// <summary>
        /// 当前记录集已发生选择改变事件
        /// </summary>
        public event EventHandler SelectionChanged
        {
            add
            {
                m_selectionChanged += value;
            }

            remove
            {
                m_selectionChanged -= value;
            }
        }
        /// <summary>
        /// 当前记录集已发生内容改变事件。
        /// </summary>
        public event RecordsetFieldValueChangedEventHandler RecordsetFieldValueChanged
        {
            add
            {
                m_recordsetFieldValueChanged += value;
            }

            remove
            {
                m_recordsetFieldValueChanged -= value;
            }
        }

        /// <summary>
        /// <para type="description">
        /// 当前在超级属性表中关联的记录集(Recordset)对象。
        /// </para>
        /// </summary>
        public Recordset Recordset
        {
            // Reads the grid's recordset, which SetRecordset assigns.
            get
            {
                return m_superGrid.Recordset;
            }

            // Setting binds without saving or restoring column state, unlike ReplaceRecordset, and
            // saves a copy of the new recordset's query for later requeries.
            set
            {
                SetRecordset(value);
                m_queryParameter = new QueryParameter(value.GetQueryParameter());
            }
        }

        /// <summary>
        /// <para type="description">
        /// 该超级属性表是否被锁定。
        /// </para>
        /// </summary>
        internal bool ReadOnly
        {
            // Returns the stored flag, which may differ from individual columns changed after it
            // was set.
            get
            {
                return this.m_readOnly;
            }
            // Pushes the flag to each column that has field info; columns without field info keep
            // their own setting.
            set
            {
                m_readOnly = value;
                //修改所有列的readOnly
                foreach (SuperGridColumn column in m_superGrid.Columns)
                {
                    if (column.FieldInfo != null)
                    {
                        if (column.ReadOnly != m_readOnly)
                        {
                            column.ReadOnly = m_readOnly;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// <para type="description">
        /// 是否自动释放资源。
        /// </para>
        /// </summary>
        public bool AutoRelease
        {
            // Passes straight through to the grid's own flag.
            get
            {
                return m_superGrid.AutoRelease;
            }
            set
            {
                m_superGrid.AutoRelease = value;
            }
        }
        #endregion

        #region 增加的属性

        /// <summary>
        /// 隐藏掉的属性字段
        /// </summary>
        public int[] HiddenColumns
        {
            // Returns a copy, so callers cannot change the hidden-column list through it.
            get
            {
                return m_hiddenColumns.ToArray();
            }
        }

        /// <summary>
        /// 获取当前选中的记录集
        /// </summary>
        public ICollectionBase<IRowInfo> SelectedFullRows
        {
            // Backed by the full-row collection; SelectedRows below returns a different collection
            // over the same grid.
            get
            {
                return m_fullRowInfoCollection;
            }
        }

        /// <summary>
        /// 获取当前选中的列
        /// </summary>
        public ICollectionBase<IColumnInfo> SelectedFullColumns
        {
            get
            {
                return m_fullColumnInfoCollection;
            }
        }

        /// <summary>
        /// 获取当前选中的记录集
        /// </summary>
        public ICollectionBase<IRowInfo> SelectedRows
        {
            get
            {
                return m_rowInfoCollection;
            }
        }

        /// <summary>
        /// 获取当前选中的列
        /// </summary>
        public ICollectionBase<IColumnInfo> SelectedColumns
        {
            get
            {
                return m_columnInfoCollection;
            }
        }

        /// <summary>
        /// 获取当前选中的单元格集合
        /// </summary>
        public ICollectionBase<ICellInfo> SelectedCells
        {
            get
            {
                return m_selectedCellInfoCollection;
            }
        }

        /// <summary>
        /// 获取当前记录集的ID
        /// </summary>
        public int[] SelectedIDs
        {
            get
            {
                // IDs come from the grid's selected rows; assigning selects the rows with those
                // IDs.
                return m_superGrid.SelectedIDs;
            }
            set
            {
                m_superGrid.SelectedIDs = value;
            }
        }

        /// <summary>
        /// 获取当前列选中的数量
        /// </summary>
        public int SelectedFullColumnsCount
        {
            get
            {
                // Counts the grid's full-column selection, not the SelectedFullColumns collection
                // exposed above.
                return m_superGrid.SelectedFullColumns.Length;
            }
        }

        public string[] SelectedFieldNames
        {
            get
            {
                // The grid's field names for the selected columns; SortFields(SortOrder) sorts by
                // these.
                return m_superGrid.SelectedFieldNames;
            }
        }

        #endregion

        #region 撤销恢复部分的属性
        /// <summary>
        /// An edit-history limit that is turned on with a value of zero or less makes undo
        /// unavailable whatever the history holds.
        /// </summary>
        public bool CanUndo
        {
            get
            {
                if (this.m_superGrid.EditHistory.UseMaxHistoryCount && this.m_superGrid.EditHistory.MaxHistoryCount <= 0)
                {
                    return false;
                }
                if (this.m_superGrid.EditHistory.UseMaxRecordCountOneTime
                    && this.m_superGrid.EditHistory.MaxRecordCountOneTime <= 0)
                {
                    return false;
                }
                return this.m_superGrid.EditHistory.CanUndo;
            }
        }

        /// <summary>
        /// Uses the same two limits as CanUndo before asking the history whether a redo is
        /// possible.
        /// </summary>
        public bool CanRedo
        {
            get
            {
                if (this.m_superGrid.EditHistory.UseMaxHistoryCount && this.m_superGrid.EditHistory.MaxHistoryCount <= 0)
                {
                    return false;
                }
                if (this.m_superGrid.EditHistory.UseMaxRecordCountOneTime
                    && this.m_superGrid.EditHistory.MaxRecordCountOneTime <= 0)
                {
                    return false;
                }
                return this.m_superGrid.EditHistory.CanRedo;
            }
        }
        #endregion
        /// <summary>
        /// First entry of SelectedRows, or null when no row is selected; Move uses this to know
        /// where it is.
        /// </summary>
        public IRowInfo CurrentRow
        {
            get
            {
                if (SelectedRows.Count >= 1)
                {
                    return SelectedRows[0];
                }
                else
                {
                    return null;
                }
            }
        }

        /// <summary>
        /// Builds the active cell's info only when the active position lies inside the data area:
        /// past fixed rows and columns and within the counts.
        /// </summary>
        public ICellInfo CurrentCell
        {
            get
            {
                if (m_superGrid.SelectedCells.Length < 1)
                {
                    return null;
                }
                if (m_superGrid.Selection.ActivePosition != Position.Empty)
                {
                    if (m_superGrid.Selection.ActivePosition.Row >= m_superGrid.FixedRows)
                    {
                        if (m_superGrid.Selection.ActivePosition.Row < m_superGrid.Rows.Count)
                        {
                            if (m_superGrid.Selection.ActivePosition.Column >= m_superGrid.FixedColumns)
                            {
                                if (m_superGrid.Selection.ActivePosition.Column < m_superGrid.Columns.Count)
                                {
                                    // Moves the recordset cursor to the active row as a side
                                    // effect, so any caller relying on the cursor position sees it
                                    // changed.
                                    m_superGrid.Recordset.MoveTo(m_superGrid.Selection.ActivePosition.Row - 1);
                                    string fieldName = m_superGrid.Columns[m_superGrid.Selection.ActivePosition.Column].FieldInfo.Name;
                                    object value = null;
                                    try
                                    {
                                        value = m_superGrid.Recordset.GetFieldValue(fieldName);
                                    }
                                    catch (ArgumentException)
                                    {
                                        // A field the recordset cannot read gives null instead of
                                        // an exception.
                                        return null;
                                    }
                                    // Row and column are given without the one-row and one-column
                                    // header offset, e.g. grid cell (3,2) becomes (2,1).
                                    return new SuperTabularCellInfo(m_superGrid.Selection.ActivePosition.Row - 1, m_superGrid.Selection.ActivePosition.Column - 1, value);
                                }
                            }
                        }
                    }
                }

                return null;
            }
        }

        /// <summary>
        /// 获取表中记录条数。
        /// </summary>
        public int RowCount
        {
            // Data rows only; the clamp returns 0 when the grid has fewer rows than fixed rows.
            get
            {
                int count = m_superGrid.Rows.Count - m_superGrid.FixedRows;
                if (count >= 0)
                {
                    return count;
                }
                else
                {
                    return 0;
                }
            }
        }

        /// <summary>
        /// 获取表中列的个数。
        /// </summary>
        public int ColumnCount
        {
            // Field columns only, clamped to 0 the same way as RowCount.
            get
            {
                int count = m_superGrid.Columns.Count - m_superGrid.FixedColumns;
                if (count >= 0)
                {
                    return count;
                }
                else
                {
                    return 0;
                }
            }
        }
        #endregion

        #region 二次开发增加的方法
        /// <summary>
        /// Converts record positions to grid rows by adding 1; null clears the full-row selection.
        /// </summary>
        public void SelectRows(int[] rows)
        {
            if (rows != null)
            {
                int[] currentRows = new int[rows.Length];
                for (int i = 0; i < rows.Length; i++)
                {
                    currentRows[i] = rows[i] + 1;
                }
                m_superGrid.SelectedFullRows = currentRows;
            }
            else
            {
                m_superGrid.SelectedFullRows = null;
            }
        }
        /// <summary>
        /// Adds 1 to each field position for the fixed column; null clears the full-column
        /// selection.
        /// </summary>
        public void SelectColumns(int[] columns)
        {
            if (columns != null)
            {
                int[] currentCoumns = new int[columns.Length];
                for (int i = 0; i < columns.Length; i++)
                {
                    currentCoumns[i] = columns[i] + 1;
                }
                m_superGrid.SelectedFullColumns = currentCoumns;
            }
            else
            {
                m_superGrid.SelectedFullColumns = null;
            }
        }
        /// <summary>
        /// Maps each location to a grid position one row and one column further; null is ignored,
        /// so the current cell selection stays.
        /// </summary>
        public void SelectCells(Location[] cells)
        {
            if (cells != null)
            {
                Position[] currentCells = new Position[cells.Length];
                for (int i = 0; i < cells.Length; i++)
                {
                    currentCells[i] = new Position(cells[i].RowPosition + 1, cells[i].ColumnPosition + 1);
                }
                m_superGrid.SelectedCells = currentCells;
            }
        }

        /// <summary>
        /// Unknown names give -1 from IndexOf and are skipped; null clears the column selection.
        /// </summary>
        public void SelectFields(string[] fieldNames)
        {
            if (fieldNames != null)
            {
                List<int> indexList = new List<int>();
                for (int i = 0; i < fieldNames.Length; i++)
                {
                    int index = m_superGrid.Columns.IndexOf(fieldNames[i]);
                    if (index > -1)
                    {
                        // As in RevertDataGridViewState, IndexOf already gives grid indexes.
                        indexList.Add(index);
                    }
                }
                m_superGrid.SelectedFullColumns = indexList.ToArray();
            }
            else
            {
                m_superGrid.SelectedFullColumns = null;
            }
        }

        #endregion

        #region 过滤

        /// <summary>
        /// 属性表中可显示的列
        /// </summary>
        internal int[] FilteredColumns
        {
            // Converts stored names back to field positions; a name no longer in the grid gives -1
            // minus FixedColumns.
            get
            {
                List<int> showColumns = new List<int>();

                foreach (string name in this.m_columnFilter)
                {
                    showColumns.Add(this.m_superGrid.Columns.IndexOf(name) - this.m_superGrid.FixedColumns);
                }
                return showColumns.ToArray();
            }
            // Stores the columns as names, then rebuilds the attribute filter keeping only
            // conditions on those columns and rebinds the table.
            set
            {

                // Cleared before the try, so an exception later still leaves the filter list empty
                // or partly filled.
                this.m_columnFilter.Clear();
                try
                {
                    if (value != null)
                    {
                        foreach (var item in value)
                        {
                            // Field positions are shifted by FixedColumns to reach the grid column
                            // whose field name is kept.
                            this.m_columnFilter.Add(this.m_superGrid.Columns[item + this.m_superGrid.FixedColumns].FieldInfo.Name);
                        }
                    }
                    {
                        // This block runs even when value is null; the list is then empty, every
                        // condition is dropped and the query runs unfiltered.
                        QueryParameter queryParameter = new QueryParameter(m_queryParameter);
                        string newFilter = "";
                        // Splits the saved filter at " AND ": "(A > 1) AND (B < 2)" with only A
                        // allowed keeps "(A > 1)". Conditions joined by OR stay in one piece and
                        // are judged by their first field.
                        string[] strAtt = m_queryParameter.AttributeFilter.Split(new string[] { " AND " }, StringSplitOptions.RemoveEmptyEntries);
                        string strAttTemp;
                        foreach (string attTemp in strAtt)
                        {
                            strAttTemp = attTemp.Trim();
                            if (IsContainColomn(strAttTemp))
                            {
                                if (newFilter == string.Empty)
                                {
                                    // The untrimmed condition is appended although the trimmed one
                                    // was tested, so surrounding spaces are kept in the new
                                    // filter.
                                    newFilter += attTemp;
                                }
                                else
                                {
                                    newFilter += " AND " + attTemp;
                                }
                            }
                        }
                        queryParameter.AttributeFilter = newFilter;
                        Recordset recordset = this.Recordset.Dataset.Query(queryParameter);
                        ReplaceRecordset(recordset);

                    }
                }
                catch
                {
                }

            }
        }

        /// <summary>
        /// Turns filtering off on each column, then back on for the named columns that still exist.
        /// </summary>
        internal void ApplyFilterColumns()
        {
            foreach (SuperGridColumn item in this.m_superGrid.Columns)
            {
                item.CanFilter = false;
            }
            foreach (string name in this.m_columnFilter)
            {
                SuperGridColumn column = this.m_superGrid.Columns[name];
                if (column != null)
                {
                    column.CanFilter = true;
                }
            }
        }
        /// <summary>
        ///  重新绑定记录集
        /// </summary>
        /// <param name="recordset"></param>
        internal void ReplaceRecordset(Recordset recordset)
        {
            //保存当前状态
            Point scrollPostition = this.m_superGrid.CustomScrollPosition;
            // Column state is saved by name so it can be matched against the new recordset's
            // columns.
            string[] selectedFullCoumnNames; string[] hideFieldNames;
            selectedFullCoumnNames = null; hideFieldNames = null;
            this.SaveDataGridViewState(ref selectedFullCoumnNames, ref hideFieldNames);

            if (CurrentCell != null)
            {
                int currentRow = CurrentCell.RowIndex;
                int currentColumn = CurrentCell.ColumnIndex;
            }

            //重新绑定后恢复状态
            this.SetRecordset(recordset);
            // Takes the new recordset's own parameter rather than copying it, as the Recordset
            // setter does.
            m_queryParameter = recordset.GetQueryParameter();
            // Restoring after binding re-hides columns and reselects them by name in the new grid.
            this.RevertDataGridViewState(selectedFullCoumnNames, hideFieldNames);
            // Scroll position is put back last so hiding and selection do not move the view
            // afterwards.
            this.m_superGrid.CustomScrollPosition = scrollPostition;

            //过滤列
            this.ApplyFilterColumns();
        }

        /// <summary>
        /// Pulls the field name from a condition and checks it against m_columnFilter; any failure,
        /// such as no space in the condition, returns false.
        /// </summary>
        private bool IsContainColomn(string attributeFilterTemp)
        {
            bool result = false;
            try
            {
                // Conditions starting with "(ABS" skip five characters before the field name;
                // others skip one, so "(Name = 1)" gives "Name".
                if (attributeFilterTemp.StartsWith("(ABS"))
                {
                    result = this.m_columnFilter.Contains(attributeFilterTemp.Substring(5, attributeFilterTemp.IndexOf(" ") - 5));
                }
                else
                {
                    result = this.m_columnFilter.Contains(attributeFilterTemp.Substring(1, attributeFilterTemp.IndexOf(" ") - 1));
                }
            }
            catch
            {
            }

            return result;
        }

        #endregion

        #region 隐藏掉某些属性的相关操作

        /// <summary>
        /// 隐藏掉属性表中至少一个字段
        /// </summary>
        public void HideFields(string[] filedNames)
        {
            // Failures for single names are caught inside the loop, so unknown names are skipped
            // and the rest are still hidden.
            try
            {
                List<int> indexList = new List<int>();
                int minIndex = 0;
                // Remembers whether anything was selected before hiding, since hiding cancels
                // selection on the hidden columns.
                bool isEmptySelect = m_superGrid.SelectedFullColumns.Length == 0 ? true : false;
                //找到需要隐藏属性的列的索引值
                for (int i = 0; i < filedNames.Length; i++)
                {
                    try
                    {
                        m_superGrid.Columns[filedNames[i]].Visible = false;
                        m_superGrid.CancelColumnSelect(filedNames[i]);
                        int index = m_superGrid.Columns.IndexOf(filedNames[i]);
                        if (!m_hiddenColumns.Contains(index))
                        {
                            m_hiddenColumns.Add(index);
                        }
                        indexList.Add(index);
                        // Tracks the smallest hidden index; if hiding leaves no column selected,
                        // the nearest visible column to it is selected.
                        if (indexList.Count == 1)
                        {
                            minIndex = index;
                        }
                        else if (indexList.Count > 1)
                        {
                            if (minIndex > index)
                            {
                                minIndex = index;
                            }
                        }
                    }
                    catch
                    {
                    }
                }
                if (!isEmptySelect)
                {
                    try
                    {
                        if (indexList.Count > 0 && m_superGrid.SelectedFullColumns.Length == 0)
                        {
                            // Searches left from the leftmost hidden column first; with columns 2
                            // and 4 hidden and column 1 visible, column 1 is selected.
                            for (int i = minIndex - 1; i >= 0; i--)
                            {
                                if (m_superGrid.Columns[i].Visible)
                                {
                                    m_superGrid.SelectedFullColumns = new int[] { i };
                                    break;
                                }
                            }
                        }
                        // Only if nothing to the left could be selected does the search go right
                        // from the leftmost hidden column.
                        if(indexList.Count > 0 && m_superGrid.SelectedFullColumns.Length == 0)
                        {
                            for (int i = minIndex + 1; i < m_superGrid.Columns.Count; i++)
                            {
                                if (m_superGrid.Columns[i].Visible)
                                {
                                    m_superGrid.SelectedFullColumns = new int[] { i };
                                    break;
                                }
                            }
                        }
                    }
                    catch
                    {
                    }
                }
                else
                {
                    // With no prior selection, both the full-column state and the cell selection
                    // are cleared.
                    m_superGrid.ClearFullSelectedState();
                    m_superGrid.Selection.ResetSelection(false);
                }
                // Repaints the selection after the visibility and selection changes.
                m_superGrid.Selection.Invalidate();
            }
            catch
            {
            }
        }

        /// <summary>
        /// 展示被隐藏掉的属性,若传入null表示全部取消隐藏
        /// </summary>
        /// <param name="filedNames"></param>
        public void ShowHiddenFields(string[] filedNames)
        {
            try
            {
                // Null shows all field columns; otherwise only the named ones, and an unknown name
                // makes the Columns lookup throw so later names are not handled.
                if (filedNames == null)
                {
                    CancelHideFieldsAfterOneField();
                }
                else
                {
                    for (int i = 0; i < filedNames.Length; i++)
                    {
                        int index = m_superGrid.Columns.IndexOf(filedNames[i]);
                        if (!m_superGrid.Columns[index].Visible)
                        {
                            m_superGrid.Columns[index].Visible = true;
                            if (m_hiddenColumns.Contains(index))
                            {
                                m_hiddenColumns.Remove(index);
                            }
                        }
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// 展示之间的属性
        /// </summary>
        /// <param name="fieldIndexs">选中属性</param>
        private void CancelHideFieldsBetweenFields(List<int> fieldIndexs, int index)
        {
            try
            {
                // Shows each column in the inclusive range between the two neighbouring entries at
                // index and index+1; one bad column does not stop the rest.
                for (int k = fieldIndexs[index]; k <= fieldIndexs[index + 1]; k++)
                {
                    try
                    {
                        m_superGrid.Columns[k].Visible = true;
                        if (m_hiddenColumns.Contains(k))
                        {
                            m_hiddenColumns.Remove(k);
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
        /// 从第一个起取消隐藏属性
        /// </summary>
        private void CancelHideFieldsAfterOneField()
        {
            try
            {
                // Starts after the fixed columns and clears their indexes from m_hiddenColumns as
                // each becomes visible.
                for (int i = m_superGrid.FixedColumns; i < m_superGrid.Columns.Count; i++)
                {
                    try
                    {
                        m_superGrid.Columns[i].Visible = true;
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
        /// 显示当前属性表的所有列
        /// </summary>
        public void ShowHiddenFields()
        {
            try
            {
                // Shows every hidden field through the null path of the overload.
                ShowHiddenFields(null);
            }
            catch
            {
            }
        }
        #endregion

        #region 撤销重做相关
        public bool Redo()
        {
            // Returns the grid's result, reporting whether a step was redone.
            return this.m_superGrid.Redo();
        }

        public bool Undo()
        {
            // Returns the grid's result, reporting whether a step was undone.
            return this.m_superGrid.Undo();
        }
        #endregion
        #region 调整行宽列宽相关方法

        /// <summary>
        /// 设置单个列的宽度
        /// </summary>
        /// <param name="columnID"></param>
        /// <param name="width"></param>
        public void SetColumnWidth(int columnID, int width)
        {
            // Sets the width, then records the width type as None so the column keeps an explicit
            // width instead of auto-sizing.
            m_superGrid.Columns.SetWidth(columnID, width);
            m_superGrid.Columns[columnID].ColumnWidthType = SourceGrid.ColumnWidthType.None;
        }

        /// <summary>
        /// 自动设置单列宽度
        /// </summary>
        /// <param name="columnID"></param>
        public void SetAutoColumnWidth(int columnID)
        {
            // Auto-sizes the column once and marks its width type AutoSize to match.
            m_superGrid.Columns.SetAutoSizeColumn(columnID);
            m_superGrid.Columns[columnID].ColumnWidthType = SourceGrid.ColumnWidthType.AutoSize;
        }

        /// <summary>
        /// 获取列宽
        /// </summary>
        /// <param name="columnID"></param>
        /// <returns></returns>
        public int GetColumnWidth(int columnID)
        {
            int result = 0;
            // columnID is a grid column index, the same index SetColumnWidth and
            // SetAutoColumnWidth take.
            result = m_superGrid.Columns.GetWidth(columnID);
            return result;
        }
        #endregion

        #region 改变属性表颜色显示
        /// <summary>
        /// 设置属性表的颜色显示
        /// </summary>
        public void ChangeTabularStyle()
        {
            // Hands the color change to the grid, which does the actual restyling.
            m_superGrid.ChangeTabularColor();
        }
        #endregion
        /// <summary>
        /// Implements the interface event by forwarding subscriptions to this control's own MouseUp
        /// event.
        /// </summary>
        event MouseEventHandler ISuperTabular.MouseUp
        {
            add
            {
                this.MouseUp += value;
            }
            remove
            {
                this.MouseUp -= value;
            }
        }
    }
}
