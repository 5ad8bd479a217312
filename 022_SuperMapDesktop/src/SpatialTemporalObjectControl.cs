/*
 * Edits a spatial-temporal object through a virtual-mode grid that holds no data of its own:
 * CellValueNeeded reads each cell from the m_itemInfos list by row index, and CellValuePushed
 * writes edits back to it. Every change to the list is therefore followed by setting RowCount and
 * invalidating the grid. The toolbar loads the whole object from XML, adds items from cache config
 * files, removes, selects and reorders them; a parallel m_itemKeys list keeps item keys unique on
 * add and rename. Handlers first commit any pending cell edit, then work on sorted selected row
 * indexes. ItemChanged is raised after adds, removes, edits and loads, but not after reordering.
 * m_itemInfos stays null until Load assigns it.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using SuperMap.Data;
using SuperMap.Data.Processing;
using SuperMap.Desktop.Properties;
using SuperMap.Desktop.UI;
using Resources = SuperMap.Desktop.Properties.Resources;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 时空立方体专属界面
    /// </summary>
    internal partial class SpatialTemporalObjectControl : UIUserControl
    {
        #region 内部变量

        /// <summary>
        /// 当前为编辑状态的时空对象
        /// </summary>
        private SpatialTemporalObject m_spatialTemporalobject = new SpatialTemporalObject();
        /// <summary>
        /// Backing list for the virtual grid: row i shows m_itemInfos[i], so its order is the
        /// displayed order and RowCount must be kept equal to its Count. It is first read from the
        /// object in Load and is replaced when an XML file is loaded.
        /// </summary>
        private List<SpatialTemporalItemInfo> m_itemInfos;
        /// <summary>
        /// Keys currently in use, kept in step with m_itemInfos on add, remove, rename and XML
        /// load, so that GetAvailableSpatialTemporalItemKey can test uniqueness without scanning
        /// the item list.
        /// </summary>
        private List<string> m_itemKeys = new List<string>();
        #endregion

        #region 公共属性

        /// <summary>
        /// Exposes the object being edited; its Name and items are set in Load, and FromXML refills
        /// it when the user opens an XML file.
        /// </summary>
        public SpatialTemporalObject SpatialTemporalobject
        {
            get
            {
                return this.m_spatialTemporalobject;
            }
        }

        #endregion

        #region 自定义事件
        /// <summary>
        /// 导入Xml文件委托
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public delegate void OpenXmlFileEventHandler(object sender, OpenXmlFileEventArgs e);

        /// <summary>
        /// itemInfos项集合改变委托
        /// </summary>

        public delegate void ItemChangedHandler(object sender, EventArgs e);
        #endregion

        #region 属性

        /// <summary>
        /// 获取用于显示时空对象信息的 DataGridView。
        /// </summary>
        public DataGridView ItemInfosDataGridView
        {
            // Gives callers direct access to the grid, for example to read its rows or attach
            // their own handlers.
            get
            {
                return this.m_dataGridViewObjectItems;
            }
        }
        #endregion
        #region 自定义事件
        /// <summary>
        /// 导入Xml文件
        /// </summary>
        public event OpenXmlFileEventHandler openXmlfile;
        /// <summary>
        /// itemInfos项集合改变事件
        /// </summary>
        public event ItemChangedHandler ItemChanged;

        #endregion

        #region 构造函数
        /// <summary>
        /// 构造时空立方体界面
        /// </summary>
        public SpatialTemporalObjectControl()
        {
            // Must run first because it creates the buttons and columns that the next two calls
            // configure and subscribe to.
            InitializeComponent();
            // Replaces the designer's placeholder images, texts and header texts with localized
            // resources.
            InitUIResources();
            this.RegisterEvent();

            //初始时只可添加项，其余按钮设置不可用
            this.m_toolStripButtonAddSpatialTemporalItemInfo.Enabled = true;
            // Until the grid has rows and a selection, only adding is offered; SelectionChanged
            // updates these states later.
            this.m_toolStripButtonRemoveSpatialTemporalItemInfo.Enabled = false;
            this.m_toolStripButtonSelectAll.Enabled = false;
            this.m_toolStripButtonSelctRev.Enabled = false;
            this.m_toolStripButtonBottom.Enabled = false;
            this.m_toolStripButtonDown.Enabled = false;
            this.m_toolStripButtonUp.Enabled = false;
            this.m_toolStripButtonTop.Enabled = false;
        }

        #endregion

        #region 界面事件处理
        /// <summary>
        /// datagridview按下delete按键，删除所选项。
        /// </summary>
        private void m_dataGridViewObjectItems_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Delete)
                {
                    // GetSelectedRowIndexes returns ascending indexes, which RemoveItemRange needs
                    // so it can delete from the end without shifting the rows still to be removed.
                    this.RemoveItemRange(this.GetSelectedRowIndexes());
                    // RowCount must shrink to match the list, or the grid would request values for
                    // rows that no longer exist.
                    this.m_dataGridViewObjectItems.RowCount = this.m_itemInfos.Count;
                    if (this.ItemChanged != null)
                    {
                        this.ItemChanged(this, new EventArgs());
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors are only written to the application output, so a failed delete leaves the
                // grid as it was rather than closing the control.
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }
        /// <summary>
        /// 底部-一次调整为多个项目
        /// </summary>
        private void m_toolStripButtonBottom_Click(object sender, EventArgs e)
        {
            // Pushes a pending cell edit into the list before it is reordered, so the edit lands
            // on the item it was made on.
            this.CommitEdit();
            List<int> selectedRowIndexes = this.GetSelectedRowIndexes();
            if (selectedRowIndexes.Count > 0)
            {
                bool lastRowSelected = false;
                for (int i = 0; i < selectedRowIndexes.Count; i++)
                {
                    // If the last item is already selected the block cannot move further down, so
                    // the whole move is skipped.
                    if (selectedRowIndexes[i] == this.m_itemInfos.Count - 1)
                    {
                        lastRowSelected = true;
                        break;
                    }
                }
                if (!lastRowSelected)
                {
                    (this.m_dataGridViewObjectItems).ClearSelection();
                    // Moves the whole selected block down by the gap between the last selected row
                    // and the end of the list. Example: 10 items with rows 3 and 5 selected gives
                    // offset = 9 - 5 = 4, so they land on rows 7 and 9 and keep their spacing.
                    int offset = this.m_itemInfos.Count - 1 - selectedRowIndexes[selectedRowIndexes.Count - 1];
                    // Walks from the last selected row to the first. Each item is removed and
                    // reinserted further down, and only rows after it are affected, so the indexes
                    // still to be processed stay valid.
                    for (int k = selectedRowIndexes.Count - 1; k >= 0; k--)
                    {
                        SpatialTemporalItemInfo spatialTemporalItemInfo = this.m_itemInfos[selectedRowIndexes[k]];
                        this.m_itemInfos.RemoveAt(selectedRowIndexes[k]);
                        this.m_itemInfos.Insert(selectedRowIndexes[k] + offset, spatialTemporalItemInfo);
                        // Each moved row is reselected at its new position, so the selection
                        // follows the moved items.
                        this.m_dataGridViewObjectItems.Rows[selectedRowIndexes[k] + offset].Selected = true;
                    }
                    // The rows themselves are unchanged; invalidating makes the grid ask
                    // CellValueNeeded again and show the new order.
                    this.m_dataGridViewObjectItems.Invalidate();
                }
            }
        }

        /// <summary>
        ///向下
        /// </summary>
        private void m_toolStripButtonDown_Click(object sender, EventArgs e)
        {
            this.CommitEdit();
            List<int> selectedRowIndexes = this.GetSelectedRowIndexes();
            if (selectedRowIndexes.Count > 0)
            {
                bool lastRowSelected = false;
                for (int i = 0; i < selectedRowIndexes.Count; i++)
                {
                    // A selected last row means the block is already at the bottom, so nothing
                    // moves.
                    if (selectedRowIndexes[i] == this.m_itemInfos.Count - 1)
                    {
                        lastRowSelected = true;
                        break;
                    }
                }
                if (!lastRowSelected)
                {
                    (this.m_dataGridViewObjectItems).ClearSelection();
                    // Each step takes the item just below a selected row and reinserts it above
                    // that row, moving the selected item down by one. Going from the bottom up
                    // keeps a contiguous block together. Example: rows 3 and 4 selected; step 1
                    // moves old row 5 to index 4, step 2 moves it on to index 3, leaving old rows
                    // 3 and 4 at 4 and 5.
                    for (int k = selectedRowIndexes.Count - 1; k >= 0; k--)
                    {
                        SpatialTemporalItemInfo spatialTemporalItemInfo = this.m_itemInfos[selectedRowIndexes[k] + 1];
                        this.m_itemInfos.RemoveAt(selectedRowIndexes[k] + 1);
                        this.m_itemInfos.Insert(selectedRowIndexes[k], spatialTemporalItemInfo);
                        this.m_dataGridViewObjectItems.Rows[selectedRowIndexes[k] + 1].Selected = true;
                    }
                    this.m_dataGridViewObjectItems.Invalidate();
                }
            }
        }
        /// <summary>
        /// 向上
        /// </summary>
        private void m_toolStripButtonUp_Click(object sender, EventArgs e)
        {
            this.CommitEdit();
            List<int> selectedRowIndexes = this.GetSelectedRowIndexes();
            if (selectedRowIndexes.Count > 0)
            {
                bool firstRowSelected = false;
                for (int i = 0; i < selectedRowIndexes.Count; i++)
                {
                    // A selected first row means the block cannot move up, so the whole move is
                    // skipped.
                    if (selectedRowIndexes[i] == 0)
                    {
                        firstRowSelected = true;
                        break;
                    }
                }
                if (!firstRowSelected)
                {
                    (this.m_dataGridViewObjectItems).ClearSelection();
                    // Mirror of the Down move. Going in ascending order, each step takes the item
                    // just above a selected row and reinserts it below that row. Example: rows 3
                    // and 4 selected; old row 2 goes to index 3, then on to index 4, leaving old
                    // rows 3 and 4 at 2 and 3.
                    for (int j = 0; j < selectedRowIndexes.Count; j++)
                    {
                        SpatialTemporalItemInfo spatialTemporalItemInfo = this.m_itemInfos[selectedRowIndexes[j] - 1];
                        this.m_itemInfos.RemoveAt(selectedRowIndexes[j] - 1);
                        this.m_itemInfos.Insert(selectedRowIndexes[j], spatialTemporalItemInfo);
                        this.m_dataGridViewObjectItems.Rows[selectedRowIndexes[j] - 1].Selected = true;
                    }
                    this.m_dataGridViewObjectItems.Invalidate();
                }
            }
        }
        /// <summary>
        /// 顶部
        /// </summary>
        private void m_toolStripButtonTop_Click(object sender, EventArgs e)
        {
            this.CommitEdit();
            List<int> indexes = this.GetSelectedRowIndexes();
            if (indexes.Count > 0)
            {
                bool firstRowSelected = false;
                for (int i = 0; i < indexes.Count; i++)
                {
                    if (indexes[i] == 0)
                    {
                        firstRowSelected = true;
                        break;
                    }
                }
                if (!firstRowSelected)
                {
                    this.m_dataGridViewObjectItems.ClearSelection();
                    // The block shifts up by the first selected index, so the first selected row
                    // lands on row 0 and the others keep their gaps. Example: rows 2 and 4
                    // selected gives offset = 2, so they land on rows 0 and 2.
                    int offset = indexes[0];
                    // Ascending order matters here: each move only changes positions at or before
                    // the current index, so the later indexes taken from the sorted list still
                    // point at the intended items.
                    for (int k = 0; k < indexes.Count; k++)
                    {
                        SpatialTemporalItemInfo spatialTemporalItemInfo = this.m_itemInfos[indexes[k]];
                        this.m_itemInfos.RemoveAt(indexes[k]);
                        this.m_itemInfos.Insert(indexes[k] - offset, spatialTemporalItemInfo);
                        this.m_dataGridViewObjectItems.Rows[indexes[k] - offset].Selected = true;
                    }
                    this.m_dataGridViewObjectItems.Invalidate();
                }
            }
        }
        /// <summary>
        /// 界面加载
        /// </summary>
        private void SpatialTemporalObjectControl_Load(object sender, EventArgs e)
        {
            // Gives the object a default localized name before any XML is loaded.
            this.m_spatialTemporalobject.Name = AssistanceResources.String_spatialTemporalobject;
            // This is where the grid's backing list first becomes non-null; the handlers that
            // index m_itemInfos rely on Load having run before them.
            this.m_itemInfos = this.m_spatialTemporalobject.GetAllItemInfos();
        }
        /// <summary>
        /// datagridview表格选择项发生变动
        /// </summary>
        private void m_dataGridViewObjectItems_SelectionChanged(object sender, EventArgs e)
        {
            //没有选中时，只可操作添加项。
            if (this.m_dataGridViewObjectItems.SelectedRows.Count == 0)
            {
                // With no selected row, only Add stays enabled, and Select All is offered only
                // when there are rows to select.
                this.m_toolStripButtonAddSpatialTemporalItemInfo.Enabled = true;
                this.m_toolStripButtonRemoveSpatialTemporalItemInfo.Enabled = false;
                this.m_toolStripButtonSelctRev.Enabled = false;
                this.m_toolStripButtonBottom.Enabled = false;
                this.m_toolStripButtonDown.Enabled = false;
                this.m_toolStripButtonUp.Enabled = false;
                this.m_toolStripButtonTop.Enabled = false;
                if (this.m_dataGridViewObjectItems.Rows.Count != 0)
                {
                    this.m_toolStripButtonSelectAll.Enabled = true;
                }
                else
                {
                    this.m_toolStripButtonSelectAll.Enabled = false;
                }
            }
            // Any selection enables every list operation. The move handlers themselves ignore
            // moves that would go past the first or last row.
            if (this.m_dataGridViewObjectItems.SelectedRows.Count > 0)
            {
                this.m_toolStripButtonAddSpatialTemporalItemInfo.Enabled = true;
                this.m_toolStripButtonRemoveSpatialTemporalItemInfo.Enabled = true;
                this.m_toolStripButtonSelectAll.Enabled = true;
                this.m_toolStripButtonSelctRev.Enabled = true;
                this.m_toolStripButtonBottom.Enabled = true;
                this.m_toolStripButtonDown.Enabled = true;
                this.m_toolStripButtonUp.Enabled = true;
                this.m_toolStripButtonTop.Enabled = true;
            }
        }

        /// <summary>
        /// Inverts the selection row by row; each change of Selected raises SelectionChanged, which
        /// updates the buttons.
        /// </summary>
        private void m_toolStripButtonSelctRev_Click(object sender, EventArgs e)
        {
            CommitEdit();
            foreach (DataGridViewRow row in m_dataGridViewObjectItems.Rows)
            {
                row.Selected = !row.Selected;
            }
        }

        private void m_toolStripButtonSelectAll_Click(object sender, EventArgs e)
        {
            CommitEdit();
            m_dataGridViewObjectItems.SelectAll();
        }

        private void m_toolStripButtonRemoveSpatialTemporalItemInfo_Click(object sender, EventArgs e)
        {
            CommitEdit();
            // Removes the selected items and their keys, then shrinks RowCount to the new list
            // size before repainting.
            this.RemoveItemRange(GetSelectedRowIndexes());
            this.m_dataGridViewObjectItems.RowCount = this.m_itemInfos.Count;
            this.m_dataGridViewObjectItems.Invalidate();
            if (this.ItemChanged != null)
            {
                this.ItemChanged(this, new EventArgs());
            }
        }

        private void m_dataGridViewObjectItems_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            try
            {
                CommitEdit();
                // HitTest reports the column under the pointer. A double click in the header, on
                // empty space or in a read-only column opens the Add dialog, while the ItemKey and
                // Time columns are left for in-place editing.
                DataGridView.HitTestInfo hitTest = this.m_dataGridViewObjectItems.HitTest(e.X, e.Y);
                //在可编辑的时间列和项名称列之外双击时添加项
                if (hitTest.ColumnIndex != this.m_dataGridViewColumnTime.Index && hitTest.ColumnIndex != this.m_dataGridViewColumnItemKey.Index)
                {
                    this.m_toolStripButtonAddSpatialTemporalItemInfo_Click(sender, e);
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        private void m_toolStripButtonAddSpatialTemporalItemInfo_Click(object sender, EventArgs e)
        {
            CommitEdit();
            // Both values stay empty unless the user confirms the dialog; cancelling adds nothing
            // and raises no event.
            string sourceXmlFileName = string.Empty;
            string dataName = string.Empty;
            OpenFileDialog dialog = new OpenFileDialog();
            dialog.Filter = AssistanceResources.String_SpatialObjectItem_Filter;
            if (dialog.ShowDialog() == DialogResult.OK)
            {
                //从配置文件中读取缓存名称
                MapCacheBuilder cache = new MapCacheBuilder();
                sourceXmlFileName = dialog.FileName;

                // The chosen file is read as a map cache config, and its cache name becomes the
                // new item's dataset name.
                cache.FromConfigFile(dialog.FileName);
                dataName = cache.CacheName;
                // Starts from "Item" and appends a numeric suffix while the key is taken, then
                // records the result so later keys avoid it.
                string instanceName = GetAvailableSpatialTemporalItemKey("Item");

                m_itemKeys.Add(instanceName);
                SpatialTemporalItemInfo newItem = new SpatialTemporalItemInfo();
                newItem.Time = DateTime.Now;
                newItem.SourceXml = sourceXmlFileName;
                newItem.DatasetName = dataName;
                newItem.ItemKey = instanceName;
                m_itemInfos.Add(newItem);
                // The item is appended at the end, so RowCount grows by one and the new last row
                // is selected.
                this.m_dataGridViewObjectItems.RowCount = m_itemInfos.Count;
                this.m_dataGridViewObjectItems.Invalidate();
                this.SelectRows(this.m_dataGridViewObjectItems.RowCount - 1, 1);
                if (this.ItemChanged != null)
                {
                    this.ItemChanged(this, new EventArgs());
                }
            }
        }

        private void m_toolStripButtonOpenObjectFromXml_Click(object sender, EventArgs e)
        {
            CommitEdit();
            OpenFileDialog ofd = new OpenFileDialog();
            ofd.Filter = AssistanceResources.String_SpatialTemporalForm_saveFilter;
            ofd.Multiselect = false;
            if (ofd.ShowDialog() == DialogResult.OK)
            {
                // FromXML refills the edited object; on failure only a message is written and the
                // current list and keys stay untouched.
                if (m_spatialTemporalobject.FromXML(ofd.FileName))
                {
                    //更新界面
                    List<SpatialTemporalItemInfo> tempSTItemList = m_spatialTemporalobject.GetAllItemInfos();
                    // The key list is rebuilt from the loaded items so that uniqueness checks
                    // match the new content.
                    this.m_itemKeys.Clear();
                    this.m_itemInfos.Clear();
                    int iNum = m_spatialTemporalobject.GetCount();
                    for (int i = 0; i < iNum; i++)
                    {
                        this.m_itemKeys.Add(tempSTItemList[i].ItemKey);
                    }
                    // The grid now reads from the newly loaded list; RowCount is set from GetCount
                    // so it matches the number of items in that list.
                    this.m_itemInfos = tempSTItemList;
                    this.m_dataGridViewObjectItems.RowCount = iNum;
                    this.m_dataGridViewObjectItems.Invalidate();

                    // Selects the last loaded row. With an empty file RowCount is 0, and
                    // SelectRows ends up selecting nothing.
                    this.SelectRows(this.m_dataGridViewObjectItems.RowCount - 1, 1);
                    if (this.openXmlfile != null)
                    {
                        // Listeners get the path of the loaded file first, then the generic
                        // ItemChanged notification.
                        this.openXmlfile(this, new OpenXmlFileEventArgs() { FilePath = ofd.FileName });
                    }
                    if (this.ItemChanged != null)
                    {
                        this.ItemChanged(this, new EventArgs());
                    }
                }
                else
                {
                    Application.ActiveApplication.Output.Output(AssistanceResources.String_toolStripButtonOpenObjectFromXml_Error);
                }
            }
        }

        private void m_dataGridViewObjectItems_CellValuePushed(object sender, DataGridViewCellValueEventArgs e)
        {
            // Called by the grid when an edited cell is committed; the value must be stored in the
            // list, because a virtual-mode grid keeps none itself.
            SpatialTemporalItemInfo itemInfo = this.m_itemInfos[e.RowIndex];
            if (e.ColumnIndex == this.m_dataGridViewColumnItemKey.Index)
            {
                // A null key is ignored and returns before ItemChanged, so the row keeps its old
                // key.
                if (e.Value == null)
                {
                    return;
                }
                string newKey = e.Value.ToString();
                if (!string.Equals(this.m_itemInfos[e.RowIndex].ItemKey, newKey, StringComparison.CurrentCulture))
                {
                    // The row's old key is released first, so it does not count as taken when the
                    // new key is checked. Renaming a row back to a name only it used is then
                    // accepted as is.
                    this.m_itemKeys.Remove(this.m_itemInfos[e.RowIndex].ItemKey);
                    if (this.m_itemKeys.Contains(newKey))
                    {
                        // If another row already holds the typed key, a suffixed variant is stored
                        // instead. Example: with "Item" and "Item_1" in use, typing "Item" on a
                        // third row stores "Item_2".
                        itemInfo.ItemKey = this.GetAvailableSpatialTemporalItemKey(newKey);
                        this.m_itemKeys.Add(itemInfo.ItemKey);
                    }
                    else
                    {
                        itemInfo.ItemKey = newKey;
                        this.m_itemKeys.Add(newKey);
                    }
                }
            }
            else if (e.ColumnIndex == this.m_dataGridViewColumnTime.Index)
            {
                // The Time column is a DataGridViewTimeColumn, and its pushed value is cast
                // directly to DateTime.
                DateTime datetime = (DateTime)e.Value;
                if (!DateTime.Equals(this.m_itemInfos[e.RowIndex].Time, datetime))
                {
                    itemInfo.Time = (DateTime)e.Value;
                }
            }
            // ItemChanged is raised for every pushed value that gets this far, even when the
            // stored key or time did not change.
            if (this.ItemChanged != null)
            {
                this.ItemChanged(this, new EventArgs());
            }
        }
        /// <summary>
        /// datagridview单元格填充值事件
        /// </summary>
        private void m_dataGridViewObjectItems_CellValueNeeded(object sender, DataGridViewCellValueEventArgs e)
        {
            try
            {
                // The Count check covers requests that arrive while the list is empty. Other
                // errors, such as an index past the end of the list, are caught and logged below.
                if (this.m_itemInfos.Count > 0)
                {
                    SpatialTemporalItemInfo itemInfo = this.m_itemInfos[e.RowIndex];
                    if (this.m_dataGridViewIndexColumn.Index == e.ColumnIndex)
                    {
                        // The index column is computed, not stored, so rows show 1-based positions
                        // that renumber themselves after moves and removals.
                        e.Value = e.RowIndex + 1;
                    }
                    else if (this.m_dataGridViewColumnItemKey.Index == e.ColumnIndex)
                    {
                        e.Value = itemInfo.ItemKey;
                    }
                    else if (this.m_dataGridViewColumnDatasetName.Index == e.ColumnIndex)
                    {
                        e.Value = itemInfo.DatasetName;
                    }

                    else if (this.m_dataGridViewColumnSourceXml.Index == e.ColumnIndex)
                    {
                        e.Value = itemInfo.SourceXml;
                    }
                    else if (this.m_dataGridViewColumnTime.Index == e.ColumnIndex)
                    {
                        e.Value = itemInfo.Time;
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }
        /// <summary>
        /// datagridview单击列表头时的响应
        /// </summary>
        private void m_dataGridViewObjectItems_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.ColumnIndex == this.m_dataGridViewColumnTime.Index)
            {
                // The list is sorted using the direction the glyph shows now, and the glyph is
                // flipped afterwards. Because RegisterEvent starts it at Ascending, the first
                // click sorts with Ascending and the next click sorts with Descending.
                this.m_itemInfos.Sort(new SortTime(this.m_dataGridViewColumnTime.HeaderCell.SortGlyphDirection));
                this.m_dataGridViewObjectItems.Invalidate();
                if (this.m_dataGridViewColumnTime.HeaderCell.SortGlyphDirection == SortOrder.Ascending)
                {
                    this.m_dataGridViewColumnTime.HeaderCell.SortGlyphDirection = SortOrder.Descending;
                }
                else
                {
                    this.m_dataGridViewColumnTime.HeaderCell.SortGlyphDirection = SortOrder.Ascending;
                }
            }
        }
        #endregion

        #region 其他方法

        /// <summary>
        /// 注册事件
        /// </summary>
        private void RegisterEvent()
        {
            // The list is read in the Load handler, so it must be subscribed here, before the
            // control is shown.
            this.Load += SpatialTemporalObjectControl_Load;
            // Overrides the designer's CellSelect. Selection handling everywhere uses
            // SelectedRows, which only fills when whole rows are selected.
            this.m_dataGridViewObjectItems.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.m_dataGridViewObjectItems.SelectionChanged += this.m_dataGridViewObjectItems_SelectionChanged;
            this.m_dataGridViewObjectItems.MouseDoubleClick += this.m_dataGridViewObjectItems_MouseDoubleClick;
            this.m_dataGridViewObjectItems.CellValueNeeded += new DataGridViewCellValueEventHandler(this.m_dataGridViewObjectItems_CellValueNeeded);
            this.m_dataGridViewObjectItems.CellValuePushed += new DataGridViewCellValueEventHandler(this.m_dataGridViewObjectItems_CellValuePushed);
            this.m_dataGridViewObjectItems.KeyDown += new KeyEventHandler(this.m_dataGridViewObjectItems_KeyDown);
            this.m_toolStripButtonOpenObjectFromXml.Click += this.m_toolStripButtonOpenObjectFromXml_Click;
            this.m_toolStripButtonAddSpatialTemporalItemInfo.Click += this.m_toolStripButtonAddSpatialTemporalItemInfo_Click;
            this.m_toolStripButtonRemoveSpatialTemporalItemInfo.Click += this.m_toolStripButtonRemoveSpatialTemporalItemInfo_Click;
            this.m_toolStripButtonTop.Click += this.m_toolStripButtonTop_Click;
            this.m_toolStripButtonUp.Click += this.m_toolStripButtonUp_Click;
            this.m_toolStripButtonDown.Click += this.m_toolStripButtonDown_Click;
            this.m_toolStripButtonBottom.Click += this.m_toolStripButtonBottom_Click;
            this.m_toolStripButtonSelectAll.Click += this.m_toolStripButtonSelectAll_Click;
            this.m_toolStripButtonSelctRev.Click += this.m_toolStripButtonSelctRev_Click;
            this.m_dataGridViewObjectItems.ColumnHeaderMouseClick += m_dataGridViewObjectItems_ColumnHeaderMouseClick;
            // Initial glyph that ColumnHeaderMouseClick reads and toggles on each click of the
            // Time header.
            this.m_dataGridViewColumnTime.HeaderCell.SortGlyphDirection = SortOrder.Ascending;
        }

        /// <summary>
        /// 获取选中的行
        /// </summary>
        /// <returns></returns>
        private List<int> GetSelectedRowIndexes()
        {
            List<int> result = new List<int>(m_dataGridViewObjectItems.SelectedRows.Count);
            foreach (DataGridViewRow row in this.m_dataGridViewObjectItems.SelectedRows)
            {
                // SelectedRows is not guaranteed to be in row order, so the indexes are sorted
                // below.
                result.Add(row.Index);
            }
            // Callers depend on ascending order: the Top and Bottom moves use the first and last
            // entries as the block's ends, and the removal and move loops rely on their iteration
            // direction.
            result.Sort();
            return result;
        }

        /// <summary>
        /// 初始化界面资源
        /// </summary>
        private void InitUIResources()
        {
            // Images and texts set here replace the ones loaded from the designer resources.
            this.m_toolStripButtonOpenObjectFromXml.Image = AssistanceResources.Open;
            this.m_toolStripButtonOpenObjectFromXml.ToolTipText = AssistanceResources.String_toolStripButtonOpenObjectFromXml_ToolTipText;

            this.m_toolStripButtonAddSpatialTemporalItemInfo.Image = AssistanceResources.Image_ToolButton_AddItem;
            this.m_toolStripButtonAddSpatialTemporalItemInfo.ToolTipText = AssistanceResources.String_toolStripButtonAddSpatialTemporalItemInfo_ToolTipText;

            this.m_toolStripButtonRemoveSpatialTemporalItemInfo.Image = AssistanceResources.Image_ToolButton_Delete;
            this.m_toolStripButtonRemoveSpatialTemporalItemInfo.ToolTipText = AssistanceResources.String_toolStripButtonRemoveSpatialTemporalItemInfo_ToolTipText;

            this.m_toolStripButtonSelectAll.Image = Resources.Image_ToolButton_SelectAll;
            this.m_toolStripButtonSelectAll.ToolTipText = AssistanceResources.String_toolStripButtonSelectAll_ToolTipText;


            this.m_toolStripButtonSelctRev.Image = Resources.Image_ToolButton_SelectInverse;
            this.m_toolStripButtonTop.Image = Resources.Image_ToolButton_MoveFirst;
            // The move buttons show only images, so their Text serves as the tooltip through the
            // ToolStrip's default tooltip behavior.
            this.m_toolStripButtonTop.Text = AssistanceResources.String_Tooltip_MoveTop;
            this.m_toolStripButtonUp.Image = Resources.Image_ToolButton_MoveUp;
            this.m_toolStripButtonUp.Text = AssistanceResources.String_Tooltip_MoveUp;
            this.m_toolStripButtonDown.Image = Resources.Image_ToolButton_MoveDown;
            this.m_toolStripButtonDown.Text = AssistanceResources.String_Tooltip_MoveDown;
            this.m_toolStripButtonBottom.Image = Resources.Image_ToolButton_MoveLast;
            this.m_toolStripButtonBottom.Text = AssistanceResources.String_Tooltip_MoveBottom;

            this.m_toolStripButtonSelctRev.ToolTipText = AssistanceResources.String_toolStripButtonSelctRev_ToolTipText;

            this.m_dataGridViewColumnDatasetName.HeaderText = AssistanceResources.String_dataGridViewColumnDatasetName_HeaderText;
            this.m_dataGridViewColumnItemKey.HeaderText = AssistanceResources.String_dataGridViewColumnItemKey_HeaderText;
            this.m_dataGridViewColumnSourceXml.HeaderText = AssistanceResources.String_dataGridViewColumnSourceXml_HeaderText;
            this.m_dataGridViewColumnTime.HeaderText = AssistanceResources.String_dataGridViewColumnTime_HeaderText;
            this.m_dataGridViewIndexColumn.HeaderText = AssistanceResources.String_TransformItem_Index;
        }

        /// <summary>
        /// 获取一个当前列表中没有的时空数据项名字。
        /// </summary>
        /// <param name="instanceName">时空数据项名</param>
        /// <returns>根据给定名字得到一个当前列表中没有的时空数据项名。 </returns>
        private string GetAvailableSpatialTemporalItemKey(string instanceName)
        {
            string key = instanceName;
            bool inUse = false;
            // The first pass only tells whether the requested name is free; if it is, the name is
            // returned unchanged.
            foreach (string current in this.m_itemKeys)
            {
                if (current.Equals(key))
                {
                    inUse = true;
                    break;
                }
            }
            if (inUse)
            {
                int suffix = 0;
                while (inUse)
                {
                    suffix++;
                    inUse = false;
                    // Builds the candidate from the base name plus the current suffix. Example:
                    // base "Item" with "Item" and "Item_1" taken; suffix 1 gives "Item_1", which
                    // is taken, so key resets to "Item"; suffix 2 gives "Item_2", which is free.
                    key = key + "_" + suffix;
                    foreach (string current in this.m_itemKeys)
                    {
                        if (current.Equals(key))
                        {
                            inUse = true;
                            // Resetting to the base name keeps suffixes from piling up, so
                            // candidates are "Item_1", "Item_2", and not "Item_1_2".
                            key = instanceName;
                            break;
                        }
                    }
                }
            }
            return key;
        }
        /// <summary>
        /// 移除项目，根据标识符列表
        /// </summary>
        /// <param name="itemIDs">项目标识符列表集合</param>
        private void RemoveItemRange(List<int> itemIDs)
        {
            try
            {
                // Deletes from the highest index down, so removing one item never shifts the
                // indexes still waiting. Example: removing rows 1 and 3 in ascending order would
                // have moved row 3 to index 2 before it was removed.
                for (int i = itemIDs.Count - 1; i >= 0; i--)
                {
                    // The key is released before the item is removed, so
                    // GetAvailableSpatialTemporalItemKey can offer it again.
                    this.m_itemKeys.Remove(this.m_itemInfos[itemIDs[i]].ItemKey);
                    this.m_itemInfos.RemoveAt(itemIDs[i]);
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }
        /// <summary>
        /// 编辑信息
        /// </summary>
        private void CommitEdit()
        {
            try
            {
                // Commits a dirty row's edit so CellValuePushed writes it into the list, and then
                // leaves edit mode before the caller changes the list or the selection.
                if (this.m_dataGridViewObjectItems.IsCurrentRowDirty)
                {
                    this.m_dataGridViewObjectItems.CommitEdit(DataGridViewDataErrorContexts.Commit);
                }
                this.m_dataGridViewObjectItems.EndEdit();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }
        /// <summary>
        /// 选中行
        /// </summary>
        private void SelectRows(int beginRowIndex, int selectRowCount)
        {
            try
            {
                // Computes the inclusive end of the range. Example: beginRowIndex 4 and count 1
                // give 4. With an empty grid, begin is -1, so this gives -1, which is clamped to
                // 0.
                int lastRowIndex = beginRowIndex + selectRowCount - 1;
                if (lastRowIndex < 0)
                {
                    lastRowIndex = 0;
                }
                this.SelectRowsInternel(beginRowIndex, lastRowIndex);
            }
            catch
            {
            }
        }

        /// <summary>
        /// 选中行
        /// </summary>
        private void SelectRowsInternel(int beginRowIndex, int lastRowIndex)
        {
            try
            {
                this.m_dataGridViewObjectItems.ClearSelection();
                // A negative start is clamped to 0. The range check then rejects anything outside
                // the current rows, so for an empty grid nothing is selected.
                if (beginRowIndex < 0)
                {
                    beginRowIndex = 0;
                }
                if (beginRowIndex >= 0 && beginRowIndex < this.m_dataGridViewObjectItems.Rows.Count && lastRowIndex >= 0 && lastRowIndex < this.m_dataGridViewObjectItems.Rows.Count)
                {
                    for (int i = beginRowIndex; i <= lastRowIndex; i++)
                    {
                        this.m_dataGridViewObjectItems.Rows[i].Selected = true;
                    }
                    // Only fully displayed rows are counted; these numbers decide whether to
                    // scroll so the selection can be seen.
                    int displayedRowCount = this.m_dataGridViewObjectItems.DisplayedRowCount(false);
                    int firstDisplayedRowIndex = this.m_dataGridViewObjectItems.FirstDisplayedCell.RowIndex;
                    int lastDisplayedRowIndex = firstDisplayedRowIndex + displayedRowCount - 1;
                    int selectedRowCount = lastRowIndex - beginRowIndex + 1;
                    // The grid scrolls only when the selection is larger than the visible area or
                    // lies partly outside it. Example: 10 visible rows starting at row 0 and row
                    // 29 selected; row 29 is past visible row 9, so the first displayed row
                    // becomes 29 - 10 = 19.
                    if (selectedRowCount > displayedRowCount)
                    {
                        firstDisplayedRowIndex = lastRowIndex - displayedRowCount;
                    }
                    else if (beginRowIndex < firstDisplayedRowIndex || lastRowIndex > lastDisplayedRowIndex)
                    {
                        if (firstDisplayedRowIndex < beginRowIndex)
                        {
                            firstDisplayedRowIndex = lastRowIndex - displayedRowCount;
                        }
                        else if (firstDisplayedRowIndex > beginRowIndex)
                        {
                            // If the selection starts above the visible area, scrolling puts its
                            // first row at the top.
                            firstDisplayedRowIndex = beginRowIndex;
                        }
                    }
                    // Scrolling is done by moving FirstDisplayedCell to the chosen row, keeping
                    // the current first displayed column so there is no horizontal jump.
                    this.m_dataGridViewObjectItems.FirstDisplayedCell = this.m_dataGridViewObjectItems.Rows[firstDisplayedRowIndex].Cells[this.m_dataGridViewObjectItems.FirstDisplayedCell.ColumnIndex];
                }
            }
            catch
            {
            }
        }

        #endregion
    }
}
