/*
 * Lets the user edit a grid layer's color table, a ColorDictionary that maps numeric values to
 * colors, as rows of index, color and value in a DataGridView. Setting Layer takes the dictionary
 * from the layer's grid settings, snapshots its keys and colors for Reset, and fills the grid from
 * it. After that, adding, inserting, deleting, applying a gradient, sorting or accepting a value
 * edit all rebuild the dictionary from the rows through SetColorDictionary, which then refreshes
 * the active map when InstantRefresh is true. A single color-cell change goes straight into the
 * dictionary through colorCell_ColorChanged. m_isSetDataGridView is raised around bulk color
 * assignments so those per-cell updates are skipped until one rebuild runs; button texts and the
 * grid and combo box handlers are attached only on Load.
 */
using System;
using System.Windows.Forms;
using SuperMap.UI;
using SuperMap.Mapping;
using SuperMap.Data;
using SuperMap.Desktop.Properties;
using SuperMap.Desktop.UI;
using System.Collections.Generic;
using System.Drawing;

namespace SuperMap.Desktop
{
    internal partial class _ControlGridColorTable : UIUserControl
    {
        #region  属性

        /// <summary>
        /// The grid layer whose color table is being edited; null until the Layer setter has been
        /// called.
        /// </summary>
        private Mapping.Layer m_layer;
        internal Mapping.Layer Layer
        {
            // Setting a non-null layer records its color table as the state Reset returns to and
            // rebuilds every row; setting null only clears the field and leaves the rows as they
            // were.
            set
            {
                m_layer = value;
                // 如果对象不为空
                if (m_layer != null)
                {
                    // Assumes the layer's AdditionalSetting is a LayerSettingGrid; any other
                    // setting type makes this cast throw.
                    m_colorDictionary = ((LayerSettingGrid)m_layer.AdditionalSetting).ColorDictionary;
                    m_beforeColors.Clear();
                    m_beforeAltitudes.Clear();
                    // Colors() and Keys() are stored as two parallel lists, and ReturnBeforeColor
                    // pairs them back together by position, so entry i of one belongs to entry i
                    // of the other.
                    m_beforeColors.AddRange(m_colorDictionary.Colors());
                    m_beforeAltitudes.AddRange(m_colorDictionary.Keys());
                    SetColorGridView();
                }
            }
            get { return m_layer; }

        }


        /// <summary>
        /// When false, RefreshMap does nothing, so edits reach the dictionary but the map is not
        /// redrawn by this control. It starts as true in Initialize.
        /// </summary>
        private bool m_instantRefresh;
        public bool InstantRefresh
        {
            set
            {
                m_instantRefresh = value;
            }
            get
            {
                return m_instantRefresh;
            }
        }

        #endregion

        #region 私有成员
        /// <summary>
        /// Column name of the value column; SortCompare checks it to decide which comparisons it
        /// handles.
        /// </summary>
        private readonly string VALUECOLUMN = "Value";
        /// <summary>
        /// The dictionary taken from the layer; SetColorDictionary clears it and refills it from
        /// the rows after each structural change.
        /// </summary>
        private ColorDictionary m_colorDictionary;
        /// <summary>
        /// Colors of the color table as it was when Layer was last set, used by Reset.
        /// </summary>
        private List<System.Drawing.Color> m_beforeColors;
        /// <summary>
        /// Keys of the color table as it was when Layer was last set, index-aligned with
        /// m_beforeColors.
        /// </summary>
        private List<double> m_beforeAltitudes;
        /// <summary>
        /// True while code assigns many colors at once; colorCell_ColorChanged ignores changes
        /// while it is set, so a single SetColorDictionary call follows instead of one dictionary
        /// write per cell.
        /// </summary>
        private bool m_isSetDataGridView;
        /// <summary>
        /// Filled in CellMouseDown when the value header is clicked, in the row order before
        /// sorting, and read back by position in m_DataGridView_Sorted.
        /// </summary>
        private List<System.Drawing.Color> m_sortingColors;//储存排序前要排的色彩方案
        /// <summary>
        /// The index, color and value column positions are fixed to 0, 1 and 2 in Initialize,
        /// matching the order in which the columns are added there.
        /// </summary>
        private int m_columnIndexIndex;
        private int m_columnValueIndex;
        private int m_columnColorIndex;
        /// <summary>
        /// Screen point at which the hosting drop-down is shown again after the AddRange dialog
        /// closes.
        /// </summary>
        private Point m_showPoint;
        #endregion

        public _ControlGridColorTable()
        {
            try
            {
                // InitializeComponent has to run first because Initialize works on the grid and
                // combo box it creates.
                InitializeComponent();

                Initialize();

                // Resource texts, the remaining event handlers and button states are set up on
                // Load, so the SelectedIndex change made in Initialize reaches no handler.
                this.Load += new EventHandler(_ControlGridColorTable_Load);
            }
            catch(Exception ex)
            {
                // Any failure during construction is written as a stack trace to the application's
                // output and the control is left partly set up.
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 关闭CellColor的DropDown窗口
        /// </summary>
        internal void CloseColorPanel()
        {
            // Visits every row and closes its color drop-down. Each cell in the color column is
            // cast to DataGridViewColorCell, and both SetColorGridView and GetNewRow always put
            // that cell type in column 1.
            for(int i = 0; i < m_DataGridView.RowCount; i++)
            {
                DataGridViewColorCell cell = m_DataGridView[m_columnColorIndex, i] as DataGridViewColorCell;
                cell.DropDownClose();
            }
        }

        internal Point ShowPoint
        {
            get { return this.m_showPoint; }
            set { this.m_showPoint = value; }
        }

        /// <summary>
        /// 还原为调用窗体前设置
        /// </summary>
        internal void ReturnBeforeColor()
        {
            // Clears the dictionary and writes the snapshot back pair by pair. If the snapshot
            // held a key twice, the later color wins.
            m_colorDictionary.Clear();
            for(int i = 0; i < m_beforeColors.Count; i++)
            {
                m_colorDictionary[m_beforeAltitudes[i]] = m_beforeColors[i];
            }
            // Only the dictionary and the map are restored here; the rows still show the edited
            // table until SetColorGridView runs, as the Reset button does next.
            RefreshMap();
        }
        #region 初始化

        /// <summary>
        /// 初始化
        /// </summary>
        private void Initialize()
        {
            m_instantRefresh = true;

            m_beforeColors = new List<System.Drawing.Color>();
            m_beforeAltitudes = new List<double>();

            m_sortingColors = new List<System.Drawing.Color>();

            // 初始化颜色渐变ComboBox
            m_comboBoxColorGradient.InitializeColorScheme();
            // Selects the scheme found under that name. If the lookup returns a negative index,
            // Math.Max falls back to the first scheme.
            m_comboBoxColorGradient.SelectedIndex = Math.Max(SuperMap.Desktop.UI.ColorSchemeManager.Manager.GetColorSchemeIndexByName("DefaultGrid"), 0);

            // 2．DataGridView列添加对应标题
            m_DataGridView.Columns.Add("Index", Properties.MapViewResources.String_ColorTableIndex);
            // Columns.Add(name, header) creates text box columns; each row supplies its own cell
            // types, so the color and value columns still hold color and numeric cells.
            m_DataGridView.Columns.Add("Color", Properties.MapViewResources.String_ColorTableColor);
            m_DataGridView.Columns.Add(VALUECOLUMN, Properties.MapViewResources.String_ColorTableValue);
            m_DataGridView.RowHeadersVisible = false;

            // 3．DataGridView列属性进行设置：列长度、是否允许编辑、排序模式
            m_DataGridView.Columns[0].Width = 60;
            // The index column is only renumbered by code, after changes and after sorting.
            m_DataGridView.Columns[0].ReadOnly = true;
            m_DataGridView.Columns[0].SortMode = DataGridViewColumnSortMode.NotSortable;
            m_DataGridView.Columns[1].Width = 115;
            // Only the value column keeps the default sort mode, so it is the only column whose
            // header click starts a sort.
            m_DataGridView.Columns[1].SortMode = DataGridViewColumnSortMode.NotSortable;
            m_DataGridView.Columns[2].Width = 95;
            // The value column fills whatever width the fixed-width index and color columns leave.
            m_DataGridView.Columns[2].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            m_columnIndexIndex = 0;
            m_columnColorIndex = 1;
            m_columnValueIndex = 2;
        }

        /// <summary>
        /// 注册事件
        /// </summary>
        private void RegisterEvents()
        {
            // A mouse click on the control's own surface closes any open color drop-down.
            this.MouseDown += new MouseEventHandler(_ControlGridColorTable_MouseDown);

            // Attached here, after Initialize has already set SelectedIndex, so that assignment
            // does not recolor rows.
            this.m_comboBoxColorGradient.SelectedIndexChanged += new EventHandler(m_ComboBoxColorGradient_SelectedIndexChanged);

            this.m_DataGridView.CellMouseDown += new DataGridViewCellMouseEventHandler(m_DataGridView_CellMouseDown);
            this.m_DataGridView.CellEndEdit += new DataGridViewCellEventHandler(m_DataGridView_CellEndEdit);
            // SortCompare and Sorted work as a pair with CellMouseDown: values are filled in and
            // colors captured first, then compared, then the colors are put back by position.
            this.m_DataGridView.SortCompare += new DataGridViewSortCompareEventHandler(m_DataGridView_SortCompare);
            this.m_DataGridView.Sorted += new EventHandler(m_DataGridView_Sorted);
            // Keeps the Delete button enabled only while rows are selected.
            this.m_DataGridView.SelectionChanged += new EventHandler(m_DataGridView_SelectionChanged);
        }
        /// <summary>
        /// 初始化资源
        /// </summary>
        private void InitializeResources()
        {
            // 3．颜色渐变标签
            m_LabelGradientType.Text = Properties.MapViewResources.String_Label_ColorScheme;
            m_ButtonDefault.Text = Properties.MapViewResources.String_ColorTable_Default;
            // Add, Delete, Select All and Select Inverse reuse general toolbar strings; the other
            // texts come from the map view resources.
            m_ButtonAdd.Text = Properties.Resources.String_ToolBar_Add;
            m_ButtonAddRange.Text = Properties.MapViewResources.String_ColorTable_AddRange;
            m_ButtonInsert.Text = Properties.MapViewResources.String_ColorTable_Insert;
            m_ButtonDelete.Text = Properties.Resources.String_ToolBar_Delete;
            m_buttonReset.Text = Properties.MapViewResources.String_Button_Reset;
            m_ButtonSelectAll.Text = Properties.Resources.String_ToolBar_SelectAll;
            m_ButtonCounterSelect.Text = Properties.Resources.String_ToolBar_SelectInverse;
        }
        #endregion

        #region 事件
        /// <summary>
        /// 窗体Load事件
        /// </summary>
        private void _ControlGridColorTable_Load(object sender, EventArgs e)
        {
            // Texts are assigned on Load, replacing the placeholder texts set on the buttons and
            // label in InitializeComponent.
            InitializeResources();
            RegisterEvents();
            // 3．设置相关控件状态
            SetState();
        }

        /// <summary>
        ///关闭colorCell的下拉列表
        /// </summary>
        private void _ControlGridColorTable_MouseDown(object sender, MouseEventArgs e)
        {
            CloseColorPanel();
        }

        private void m_DataGridView_SelectionChanged(object sender, EventArgs e)
        {
            // Selection changes affect only whether Delete is enabled; SetState shows the rules.
            SetState();
        }
        /// <summary>
        /// DataGridView的单元格鼠标键下按下时触发
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_DataGridView_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
        {
            // Any color drop-down still open closes before the click is handled.
            CloseColorPanel();
            DataGridView.HitTestInfo info = m_DataGridView.HitTest(e.X, e.Y);
            // Only a click on the value column header prepares for a sort; clicks on cells just
            // close the color drop-downs.
            if (info.Type==DataGridViewHitTestType.ColumnHeader&& e.ColumnIndex==m_columnValueIndex)
            {
                m_sortingColors.Clear();
                foreach(DataGridViewRow row in m_DataGridView.Rows)
                {
                    // Empty value cells are set to 0 first, since SortCompare calls ToString on
                    // each value and a null value would fail there.
                    if (row.Cells[m_columnValueIndex].Value == null)
                    {
                        row.Cells[m_columnValueIndex].Value = 0.0;
                    }
                    // Captures colors in current row order; Sorted reassigns them by position, so
                    // the colors stay in their top-to-bottom order while the values are reordered.
                    m_sortingColors.Add((row.Cells[m_columnColorIndex] as DataGridViewColorCell).Color);
                }
                
            }
            
        }

        private void m_DataGridView_SortCompare(object sender, DataGridViewSortCompareEventArgs e)
        {
            try
            {
                // Only comparisons on the value column get a result here. Handled is set for every
                // column, but only the value column can be sorted.
                if (e.Column.Name.Equals(VALUECOLUMN))
                {
                    double cell1;
                    double cell2;
                    // TryParse puts 0 in its out value when parsing fails.
                    bool value2 = double.TryParse(e.CellValue2.ToString(), out cell2);
                    if (!value2)
                    {
                        // If CellValue1 does parse, this -1 is replaced below by the comparison of
                        // cell1 with the 0 left in cell2.
                        e.SortResult = -1;
                    }
                    bool value1 = double.TryParse(e.CellValue1.ToString(), out cell1);
                    if (!value1)
                    {
                        // An unparsable first value sorts after the second.
                        e.SortResult = 1;
                    }
                    else
                    {


                    // Equal values give 1, not 0. For example 5 against 5 reports the first as
                    // greater.
                    if (cell1 < cell2)
                    {
                        e.SortResult = -1;
                    }
                    else
                    {
                        e.SortResult = 1;
                    }}
                }
                e.Handled = true;
            }
            catch(Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 单击表头排序时，重新为索引列赋值
        /// </summary>
        private void m_DataGridView_Sorted(object sender, EventArgs e)
        {
            try
            {
                foreach(DataGridViewRow row in m_DataGridView.Rows)
                {
                    // Renumbers the index column from 1 in the new display order.
                    row.Cells[m_columnIndexIndex].Value = (row.Index + 1).ToString();
                }
                if (m_DataGridView.Rows.Count > 0)
                {
                    m_isSetDataGridView = true;
                    // Puts the pre-sort colors back by position. Example: values 30, 10, 20 with
                    // red, green, blue become 10, 20, 30 after an ascending sort and still show
                    // red, green, blue, so 10 now maps to red.
                    for(int i = 0; i < m_DataGridView.RowCount; i++)
                    {
                        (m_DataGridView[m_columnColorIndex, i] as DataGridViewColorCell).Color = m_sortingColors[i];
                    }
                    // The flag is cleared only after all colors are set, so none of these
                    // assignments reach the dictionary one by one.
                    m_isSetDataGridView = false;
                }
                // Rebuilds the dictionary once from the reordered rows and redraws the map.
                SetColorDictionary();
                RefreshMap();
            }
            catch
            { }
        }

        /// <summary>
        /// 编辑完成后，检查数值是否正确，并按照数据集类型进行取值
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_DataGridView_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // Only edits in the value column are handled; edits elsewhere leave the dictionary
                // unchanged.
                if (e.ColumnIndex == m_columnValueIndex)
                {
                    // 更改Value值为数据集类型相对应的值
                    DataGridViewNumbricTextBoxCell cell = m_DataGridView[e.ColumnIndex, e.RowIndex] as DataGridViewNumbricTextBoxCell;
                    double valueNumber;
                    // Without a layer there is no dataset pixel format to round against, so the
                    // edited text is left as typed.
                    if (m_layer == null)
                    {
                        return;
                    }
                    DatasetGrid datasetGrid = m_layer.Dataset as DatasetGrid;
                    object cellValue = cell.Value;
                    // An empty value cell is left as it is and does not rebuild the dictionary; a
                    // null value makes ToString throw, which the empty catch below absorbs.
                    string strNumber = cellValue.ToString().Trim();
                    if (strNumber.Length > 0)
                    {
                        bool bFloat = double.TryParse(cell.Value.ToString(), out valueNumber);
                        if (bFloat)
                        {
                            // For pixel formats other than Single and Double the value is rounded
                            // to a whole number. Math.Round rounds halves to the even neighbour,
                            // so 12.6 becomes 13 and 2.5 becomes 2.
                            if (datasetGrid.PixelFormat != PixelFormat.Single && datasetGrid.PixelFormat != PixelFormat.Double)
                            {
                                valueNumber = Math.Round(valueNumber);
                            }
                            // The cell gets a double back, which SetColorDictionary then unboxes
                            // as its key.
                            cell.Value = valueNumber;

                            SetColorDictionary();
                        }
                    }
                }
            }
            catch
            {
                
            }
        }

        /// <summary>
        /// RowsAdded事件发生时，设置相关控件状态
        /// </summary>
        private void m_DataGridView_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
        {
            // 3．设置相关控件状态
            SetState();
        }

        /// <summary>
        /// RowsRemoved事件发生时，设置相关控件状态
        /// </summary>
        private void m_DataGridView_RowsRemoved(object sender, DataGridViewRowsRemovedEventArgs e)
        {
            // 3．设置相关控件状态
            SetState();
        }

        /// <summary>
        /// DataGridView的单元格颜色值更改事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void colorCell_ColorChanged(object sender, EventArgs e)
        {
            // Skipped while bulk assignment is running or before a layer has supplied a
            // dictionary.
            if (!m_isSetDataGridView && m_colorDictionary != null)
            {
                DataGridViewColorCell cell = sender as DataGridViewColorCell;
                // Looks up the value in the same row as the color cell that raised the event; a
                // row with no value yet changes nothing.
                object valueLater = (m_DataGridView[m_columnValueIndex, cell.RowIndex] as DataGridViewNumbricTextBoxCell).Value;
                if (valueLater != null)
                {
                    // Writes only this one entry instead of rebuilding, so the color for that
                    // value is replaced or added. The cast expects the value to be stored as a
                    // double.
                    m_colorDictionary[(double)valueLater] = cell.Color;
                    RefreshMap();
                }
            }
        }

        /// <summary>
        /// 点击颜色渐变ComboBox，更改单元格颜色值
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_ComboBoxColorGradient_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Recolors only when the user changed the selection in the combo box; selections
                // made from code, such as in the Default button, call SetColorCell themselves.
                if (m_comboBoxColorGradient.Focused)
                {
                    SetColorCell();
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 默认按钮，设置颜色方案为默认颜色方案
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_ButtonDefault_Click(object sender, EventArgs e)
        {
            try
            {
                // Selects the scheme found under that name, or the first one when the lookup
                // returns a negative index, and applies it right away.
                m_comboBoxColorGradient.SelectedIndex = Math.Max(SuperMap.Desktop.UI.ColorSchemeManager.Manager.GetColorSchemeIndexByName("DefaultGrid"), 0);
                SetColorCell();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 添加按钮，添加一行到最后一行
        /// 若添加成功，需为索引赋值
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_ButtonAdd_Click(object sender, System.EventArgs e)
        {
            try
            {
                CloseColorPanel();

                // The new row is black and has no value yet. Its index text is replaced when
                // UpdateColumnIndex renumbers the rows.
                DataGridViewRow row = GetNewRow();
                int rowIndex = m_DataGridView.Rows.Add(row);
                // Scrolls the grid so the appended row is the first one shown.
                m_DataGridView.FirstDisplayedScrollingRowIndex = rowIndex;

                // Runs while the new row's value is still null. Unboxing that null throws, which
                // the catch in SetColorDictionary logs, so the dictionary keeps only the rows
                // above it and the map is not refreshed until a value is entered.
                SetColorDictionary();
                UpdateColumnIndex();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 添加多个
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_ButtonAddRange_Click(object sender, EventArgs e)
        {
            try
            {
                if (m_layer != null)
                {
                    DatasetGrid datasetGrid = m_layer.Dataset as DatasetGrid;
                    // The dialog is given the grid dataset and returns the list of values to add
                    // in Items.
                    _FormMoreColorItems fmci = new _FormMoreColorItems();
                    fmci.Dataset = datasetGrid;
                    // When the control is hosted in a ToolStripDropDown, that drop-down is closed
                    // so the modal dialog can be used, and it is reopened at ShowPoint afterwards.
                    ToolStripDropDown parent = this.Parent as ToolStripDropDown;
                    fmci.StartPosition = FormStartPosition.CenterScreen;
                    Point show = new System.Drawing.Point(Cursor.Position.X - fmci.Width, Cursor.Position.Y);
                    if (parent != null)
                    {
                        parent.Close();
                    }
                    fmci.Location = show;
                    if (fmci.ShowDialog(Application.ActiveApplication.MainForm as Form) == DialogResult.OK)
                    {
                        
                            // One gradient color per returned value, taken from the scheme now
                            // selected in the combo box; three values give three colors, assigned
                            // in order.
                            Colors colors = m_comboBoxColorGradient.SelectedColorScheme.MakeColors(fmci.Items.Length);
                            // Raised so the color assignments below do not each write to the
                            // dictionary; a single rebuild follows the loop.
                            m_isSetDataGridView = true;
                            for (int i = 0; i < fmci.Items.Length; i++)
                            {
                                DataGridViewRow row = GetNewRow();

                                DataGridViewNumbricTextBoxCell cell = row.Cells[m_columnValueIndex] as DataGridViewNumbricTextBoxCell;
                                // Single and Double grids keep the values as returned; other pixel
                                // formats get them rounded to whole numbers.
                                if (datasetGrid.PixelFormat == PixelFormat.Single || datasetGrid.PixelFormat == PixelFormat.Double)
                                {
                                    cell.Value = fmci.Items[i];
                                }
                                else
                                {
                                    cell.Value = Math.Round(fmci.Items[i], 0);
                                }
                                (row.Cells[m_columnColorIndex] as DataGridViewColorCell).Color = colors[i];
                                m_DataGridView.Rows.Add(row);
                                // Each added row is selected, so the new rows together can be
                                // recolored or deleted right away.
                                row.Selected = true;
                            }
                            m_isSetDataGridView = false;

                            SetColorDictionary();
                            UpdateColumnIndex();
                            CloseColorPanel();
                        
                    }
                    if (parent != null)
                    {
                        // Reopens the drop-down and moves the cursor to the same point whether or
                        // not the dialog was confirmed.
                        parent.Show(ShowPoint);
                        Cursor.Position = ShowPoint;
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 插入按钮，插入一行
        /// 若有选中行，则插入到第一个选中行位置
        /// 若无选 中行，则添加一行
        /// 若插入成功，需更新行索引
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_ButtonInsert_Click(object sender, EventArgs e)
        {
            try
            {
                CloseColorPanel();
                // With a selection, the new row goes at the position of the row at SelectedRows[0]
                // and pushes it down; with none, it is appended.
                if (m_DataGridView.SelectedRows.Count > 0)
                {
                    int index = m_DataGridView.SelectedRows[0].Index;
                    DataGridViewRow row = GetNewRow();
                    m_DataGridView.Rows.Insert(index, row);
                }
                else
                {
                    DataGridViewRow row = GetNewRow();
                    m_DataGridView.Rows.Add(row);
                }

                // As with Add, the inserted row has no value yet, so the rebuild stops at that row
                // until a value is entered.
                SetColorDictionary();
                UpdateColumnIndex();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 删除按钮，删除选中行
        /// 若删除成功，需更新行索引
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_ButtonDelete_Click(object sender, EventArgs e)
        {
            try
            {
                CloseColorPanel();
                // Removes from the last selected entry back to the first, because SelectedRows
                // shrinks with each removal. With 3 selected rows, entries 2, 1 and 0 are removed
                // in that order, and the indexes stay valid.
                int count = m_DataGridView.SelectedRows.Count;
                for (int i = count - 1; i >= 0; i--)
                {
                    m_DataGridView.Rows.Remove(m_DataGridView.SelectedRows[i]);
                }

                // Rebuilds the dictionary without the removed values, so their colors leave the
                // color table.
                SetColorDictionary();
                UpdateColumnIndex();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 重置按钮，重置为调用窗体前效果
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_buttonReset_Click(object sender, EventArgs e)
        {
            // Restores the dictionary from the snapshot, then rebuilds the rows from it, then
            // redraws the map.
            ReturnBeforeColor();
            SetColorGridView();
            RefreshMap();
            CloseColorPanel();
        }

        /// <summary>
        /// 全选按钮，选中所有行
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_ButtonSelectAll_Click(object sender, EventArgs e)
        {
            try
            {
                CloseColorPanel();
                for (int i = 0; i < m_DataGridView.Rows.Count; i++)
                {
                    // Selecting rows raises SelectionChanged, which enables the Delete button
                    // through SetState.
                    m_DataGridView.Rows[i].Selected = true;
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 反选按钮，选中反选行
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_ButtonCounterSelect_Click(object sender, EventArgs e)
        {
            try
            {
                CloseColorPanel();
                for (int i = 0; i < m_DataGridView.Rows.Count; i++)
                {
                    // Flips each row's selection, so selected rows become unselected and the rest
                    // become selected.
                    m_DataGridView.Rows[i].Selected = !m_DataGridView.Rows[i].Selected;
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }
        #endregion

        /// <summary>
        /// 刷新地图
        /// </summary>
        private void RefreshMap()
        {
            try
            {
                // Redraws only when InstantRefresh is set.
                if (InstantRefresh)
                {
                    // If the active form is not an IFormMap, the cast gives null and the following
                    // access throws, which the empty catch absorbs, so no map is redrawn.
                    IFormMap map = Application.ActiveForm as IFormMap;
                    map.MapControl.Map.Refresh();
                }
            }
            catch
            { }
        }

        /// <summary>
        /// 根据颜色渐变模式为Cell赋值
        /// </summary>
        private void SetColorCell()
        {
            try
            {
                m_isSetDataGridView = true;
                // Does nothing when the last entry of the combo box is selected.
                if (m_comboBoxColorGradient.SelectedIndex != m_comboBoxColorGradient.Items.Count - 1)
                {
                    // With two or more rows selected, the gradient is spread over the selected
                    // rows only, in grid order. Example: 5 rows with rows 1 and 3 selected call
                    // MakeColors(2), so row 1 gets colors[0] and row 3 gets colors[1].
                    if (m_DataGridView.SelectedRows.Count > 1)
                    {
                        int i = 0;
                        Colors colors = m_comboBoxColorGradient.SelectedColorScheme.MakeColors(m_DataGridView.SelectedRows.Count);
                        for (int j = 0; j < m_DataGridView.Rows.Count; j++)
                        {
                            if (m_DataGridView.Rows[j].Selected)
                            {
                                DataGridViewColorCell cell = m_DataGridView.Rows[j].Cells[m_columnColorIndex] as DataGridViewColorCell;
                                cell.Color = colors[i];
                                i++;
                            }

                        }
                    }
                    else
                    {
                        // With at most one row selected, every row is recolored from the top with
                        // one gradient color per row.
                        Colors colors = m_comboBoxColorGradient.SelectedColorScheme.MakeColors(m_DataGridView.RowCount);
                        for (int i = 0; i < m_DataGridView.RowCount; i++)
                        {
                            DataGridViewColorCell cell = m_DataGridView[m_columnColorIndex, i] as DataGridViewColorCell;
                            cell.Color = colors[i];
                        }
                    }
                    m_isSetDataGridView = false;

                    // One rebuild after all the colors are set, since the flag kept
                    // colorCell_ColorChanged from writing each color separately.
                    SetColorDictionary();
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 设置ColorGridView
        /// </summary>
        private void SetColorGridView()
        {
            try
            {
                // The old rows are removed even when there is no dictionary, so a missing
                // dictionary leaves an empty grid.
                m_DataGridView.Rows.Clear();
                if (m_colorDictionary != null)
                {
                    Color[] cs = m_colorDictionary.Colors();
                    // Colors() and Keys() are read as parallel arrays; row i gets the color at i
                    // and the value at i, and the loop runs over the number of keys.
                    double[] altitudes = m_colorDictionary.Keys();
                    int count = altitudes.Length;
                    if (count > 0)
                    {
                        for (int i = 0; i < count; i++)
                        {
                            DataGridViewRow row = new DataGridViewRow();
                            DataGridViewTextBoxCell cell = new DataGridViewTextBoxCell();
                            cell.Value = (i + 1).ToString();
                            row.Cells.Add(cell);
                            DataGridViewColorCell colorCell = new DataGridViewColorCell();
                            colorCell.Color = cs[i];
                            row.Cells.Add(colorCell);
                            // The color cell cannot be typed into; its color changes through the
                            // cell's own drop-down, and ColorChanged carries the change to the
                            // dictionary.
                            colorCell.ReadOnly = true;
                            colorCell.ColorChanged += new EventHandler(colorCell_ColorChanged);
                            DataGridViewNumbricTextBoxCell textCell = new DataGridViewNumbricTextBoxCell();
                            // The value cell takes the numeric type named 自适应 and starts with the
                            // stored value as a double.
                            textCell.CellValueType = DataGridViewNumbricTextBoxCell.NumericType.自适应;
                            textCell.Value = altitudes[i];
                            row.Cells.Add(textCell);
                            m_DataGridView.Rows.Add(row);
                            // Each row added is explicitly left unselected.
                            row.Selected = false;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 设置ColorDictionary
        /// </summary>
        private void SetColorDictionary()
        {
            try
            {
                if (m_colorDictionary != null)
                {
                    // The dictionary is emptied first, so values no longer in the grid drop out of
                    // it. If two rows hold the same value, the lower row's color wins.
                    m_colorDictionary.Clear();
                    int count = m_DataGridView.RowCount;
                    for (int i = 0; i < m_DataGridView.RowCount; i++)
                    {
                        // Expects every value cell to hold a boxed double; a null value throws
                        // here and stops the loop at that row, with the error logged below.
                        double key = (double)(m_DataGridView[m_columnValueIndex, i] as DataGridViewNumbricTextBoxCell).Value;
                        Color co = (m_DataGridView[m_columnColorIndex, i] as DataGridViewColorCell).Color;
                        m_colorDictionary[key] = co;

                    }
                    RefreshMap();
                }
            }
            catch(Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 获取一个新的DataGridView行
        /// </summary>
        /// <returns>DataGridView的行</returns>
        private DataGridViewRow GetNewRow()
        {
            // Returns null if building the row fails, and callers then pass null on to the grid.
            DataGridViewRow row = null;
            try
            {
                row = new DataGridViewRow();
                DataGridViewTextBoxCell indexCell = new DataGridViewTextBoxCell();
                // Uses the row count before the row is added, which is only a placeholder; Add,
                // Insert and AddRange renumber every row from 1 right after.
                indexCell.Value = m_DataGridView.Rows.Count.ToString();
                row.Cells.Add(indexCell);
                indexCell.ReadOnly = true;

                DataGridViewColorCell colorCell = new DataGridViewColorCell();
                // New rows start black; a gradient or the color drop-down changes that later.
                colorCell.Color = Color.Black;
                row.Cells.Add(colorCell);
                colorCell.ReadOnly = true;
                // The same ColorChanged handler that SetColorGridView attaches, so color changes
                // in added rows also reach the dictionary.
                colorCell.ColorChanged += new EventHandler(colorCell_ColorChanged);

                DataGridViewNumbricTextBoxCell valueCell = new DataGridViewNumbricTextBoxCell();
                valueCell.CellValueType = DataGridViewNumbricTextBoxCell.NumericType.自适应;
                // The value cell starts empty and is filled by the user, or by AddRange before the
                // row is added.
                row.Cells.Add(valueCell);
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }

            return row;
        }

        /// <summary>
        /// 设置相关控件State
        /// </summary>
        private void SetState()
        {
            // Delete needs a selection; Select All and Select Inverse need at least one row. Add,
            // Add Range, Insert, Default and Reset are never disabled here.
            m_ButtonDelete.Enabled = m_DataGridView.SelectedRows.Count > 0;
            m_ButtonSelectAll.Enabled = m_DataGridView.RowCount > 0;
            m_ButtonCounterSelect.Enabled = m_DataGridView.RowCount > 0;
        }

        /// <summary>
        /// 添加、插入、删除行记录后，更新行记录索引
        /// </summary>
        private void UpdateColumnIndex()
        {
            try
            {
                // Numbers rows 1, 2, 3 and so on in display order, writing the text into the first
                // column.
                int i = 1;
                foreach (DataGridViewRow row in m_DataGridView.Rows)
                {
                    row.Cells[0].Value = i.ToString();
                    i++;
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }
        /// <summary>
        /// 自定义DataGridViewValueCell类
        /// </summary>
        private class DataGridViewValueCell : DataGridViewTextBoxCell
        {
            /// <summary>
            /// Holds a double in ProValue, kept apart from the text the cell displays.
            /// </summary>
            private double m_proValue;
            internal double ProValue
            {
                get { return m_proValue; }
                set { m_proValue = value; }
            }
        }
    }
}
