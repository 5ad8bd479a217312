/*
 * A modal dialog for editing a color table: a list of color and value pairs held in a
 * ColorValueCollection and shown in a DataGridView running in virtual mode. The grid stores no
 * data of its own: CellValueNeeded reads each cell from the collection, CellValuePushed writes
 * edits back, and the collection's Added, Removed, Sorted, Cleared and ItemChanged events resize
 * or repaint the grid. Toolbar actions add, insert, remove, recolor from a scheme, reverse, import
 * and export entries, and most of them raise ColorTableChanged afterwards. The grid and collection
 * events are wired in the Load handler, so a caller fills ColorTable before showing the form and
 * reads it back after. OnIdle keeps the buttons' enabled state in step with the table and the
 * selection.
 */
namespace SuperMap.Desktop.UI
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    /// Row i of the grid always stands for m_colorTable[i]; every edit path keeps the grid's
    /// RowCount equal to the collection's Count so that the virtual-mode callbacks never index past
    /// the end.
    /// </summary>
    internal class FormColorTable : UIForm
    {
        #region Fields

        private IContainer components;
        /// <summary>
        /// Backing value for SupportValues; it starts false, but the constructor never applies it,
        /// so the range button and value column keep their designer visibility until the property
        /// is set.
        /// </summary>
        private bool m_supportValues;
        private UIToolStrip m_uiToolStrip;
        private ToolStripColorPicker m_toolStripButtonAdd;
        private ToolStripButton m_toolStripButtonAddRange;
        private ToolStripColorPicker m_toolStripButtonInsert;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripButton m_toolStripButtonSelAll;
        private ToolStripButton m_toolStripButtonSelRev;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripButton m_toolStripButtonRemove;
        private ToolStripSeparator toolStripSeparator3;
        private ToolStripColorScheme m_toolStripComboBoxScheme;
        private ToolStripButton m_toolStripButtonDefault;
        private ToolStripSeparator toolStripSeparator4;
        private ToolStripButton m_toolStripButtonImport;
        private ToolStripButton m_toolStripButtonExport;
        /// <summary>
        /// Created once in the constructor and never replaced, so the event subscriptions made in
        /// Load stay attached to the instance that callers see through ColorTable.
        /// </summary>
        private SuperMap.Desktop.ColorValueCollection m_colorTable;
        private DataGridView m_dataGridView;
        private UIButton m_uiButtonOK;
        private UIButton m_uiButtonCancel;
        private DataGridViewTextBoxColumn m_columnOrder;
        private DataGridViewColorColumn m_columnColor;
        private DataGridViewTextBoxColumn m_columnValue;
        /// <summary>
        /// Together with m_iniMaxValue, the range given to Initialize; it seeds the add-range
        /// dialog when the table has fewer than two entries and spreads the values when the default
        /// scheme rebuilds the table.
        /// </summary>
        private double m_iniMinValue;
        private double m_iniMaxValue;
        private ToolStripButton m_toolStripButtonReverse;
        /// <summary>
        /// Set to true in the constructor without calling OnDisplayValuesChanged, so the value
        /// column keeps its designer visibility until DisplayValues is assigned.
        /// </summary>
        private bool m_displayValues;
        #endregion Fields

        #region Constructors

        /// <summary>
        /// InitializeComponent must run before LocalizeResources, because localization writes Text,
        /// images and headers onto controls that only exist after it.
        /// </summary>
        public FormColorTable()
        {
            InitializeComponent();
            LocalizeResources();

            this.m_colorTable = new SuperMap.Desktop.ColorValueCollection();
            // Grid and collection handlers are attached in the Load handler rather than here, so
            // nothing reacts to the table while the caller is still filling it.
            this.Load += new EventHandler(FormColorTable_Load);

            this.m_displayValues = true;
        }

        #endregion Constructors

        #region Properties

        /// <summary>
        /// Setting this shows or hides both the add-range button and the value column;
        /// DisplayValues also drives the value column, so whichever of the two is assigned last
        /// decides its visibility.
        /// </summary>
        public bool SupportValues
        {
            set
            {
                this.m_supportValues = value;
                OnSupportValuesChanged();
            }

            get
            {
                return this.m_supportValues;
            }
        }

        #endregion Properties

        #region Methods

        private void OnSupportValuesChanged()
        {
            this.m_toolStripButtonAddRange.Visible = this.m_supportValues;
            this.m_columnValue.Visible = this.m_supportValues;
        }

        /// <summary>
        /// Runs from the constructor and replaces the designer's placeholder texts, such as
        /// "toolStripButton2", with resource strings and images.
        /// </summary>
        protected override void LocalizeResources()
        {
            // 颜色表
            this.Text = SuperMap.Desktop.UI.Properties.ControlsResources.String_FormText_ColorTable;

            // 添加
            this.m_toolStripButtonAdd.Text = SuperMap.Desktop.Properties.Resources.String_ToolBar_Add;
            this.m_toolStripButtonAdd.ToolTipText = SuperMap.Desktop.Properties.Resources.String_ToolBar_Add;
            this.m_toolStripButtonAdd.Image = SuperMap.Desktop.Properties.Resources.Image_ToolButton_New;

            // 添加区间
            this.m_toolStripButtonAddRange.Text = SuperMap.Desktop.UI.Properties.ControlsResources.String_AddRange;
            this.m_toolStripButtonAddRange.ToolTipText = SuperMap.Desktop.UI.Properties.ControlsResources.String_AddRange;
            this.m_toolStripButtonAddRange.Image = SuperMap.Desktop.UI.Properties.ControlsResources.Image_AddRange;

            // 插入
            this.m_toolStripButtonInsert.Text = SuperMap.Desktop.UI.Properties.ControlsResources.String_Insert;
            this.m_toolStripButtonInsert.ToolTipText = SuperMap.Desktop.UI.Properties.ControlsResources.String_Insert;
            this.m_toolStripButtonInsert.Image = SuperMap.Desktop.UI.Properties.ControlsResources.Image_Insert;

            // 全选
            this.m_toolStripButtonSelAll.Text = SuperMap.Desktop.Properties.Resources.String_ToolBar_SelectAll;
            this.m_toolStripButtonSelAll.ToolTipText = SuperMap.Desktop.Properties.Resources.String_ToolBar_SelectAll;
            this.m_toolStripButtonSelAll.Image = SuperMap.Desktop.Properties.Resources.Image_ToolButton_SelectAll;

            // 反选
            this.m_toolStripButtonSelRev.Text = SuperMap.Desktop.Properties.Resources.String_ToolBar_SelectInverse;
            this.m_toolStripButtonSelRev.ToolTipText = SuperMap.Desktop.Properties.Resources.String_ToolBar_SelectInverse;
            this.m_toolStripButtonSelRev.Image = SuperMap.Desktop.Properties.Resources.Image_ToolButton_SelectInverse;

            // 移除
            this.m_toolStripButtonRemove.Text = SuperMap.Desktop.Properties.Resources.String_ToolBar_Delete;
            this.m_toolStripButtonRemove.ToolTipText = SuperMap.Desktop.Properties.Resources.String_ToolBar_Delete;
            this.m_toolStripButtonRemove.Image = SuperMap.Desktop.Properties.Resources.Image_ToolButton_Delete;

            // 配色下拉框
            this.m_toolStripComboBoxScheme.Text = string.Empty;
            this.m_toolStripComboBoxScheme.ToolTipText = string.Empty;

            // 默认配色方案
            this.m_toolStripButtonDefault.Text = SuperMap.Desktop.UI.Properties.ControlsResources.String_DefaultColorSchemes;
            this.m_toolStripButtonDefault.ToolTipText = SuperMap.Desktop.UI.Properties.ControlsResources.String_DefaultColorSchemes;
            this.m_toolStripButtonDefault.Image = SuperMap.Desktop.UI.Properties.ControlsResources.Image_DefaultColorScheme;

            // 反色
            this.m_toolStripButtonReverse.Text = SuperMap.Desktop.UI.Properties.ControlsResources.String_ReverseColor;
            this.m_toolStripButtonReverse.ToolTipText = SuperMap.Desktop.UI.Properties.ControlsResources.String_ReverseColor;
            this.m_toolStripButtonReverse.Image = SuperMap.Desktop.Properties.Resources.Image_ToolButton_Reverse;

            // 导入
            this.m_toolStripButtonImport.Text = SuperMap.Desktop.UI.Properties.ControlsResources.String_ButtonText_ColorTable_Import;
            this.m_toolStripButtonImport.ToolTipText = SuperMap.Desktop.UI.Properties.ControlsResources.String_ButtonText_ColorTable_Import;
            this.m_toolStripButtonImport.Image = SuperMap.Desktop.Properties.Resources.Image_ToolButton_Import;

            // 导出
            this.m_toolStripButtonExport.Text = SuperMap.Desktop.UI.Properties.ControlsResources.String_ButtonText_ColorTable_Export;
            this.m_toolStripButtonExport.ToolTipText = SuperMap.Desktop.UI.Properties.ControlsResources.String_ButtonText_ColorTable_Export;
            this.m_toolStripButtonExport.Image = SuperMap.Desktop.Properties.Resources.Image_ToolButton_Export;

            this.m_uiButtonOK.Text = SuperMap.Desktop.Properties.Resources.String_Button_OK;
            this.m_uiButtonCancel.Text = SuperMap.Desktop.Properties.Resources.String_Button_Cancel;

            this.m_columnOrder.HeaderText = SuperMap.Desktop.Properties.Resources.String_ColumnHeader_Index;

            // 颜色
            this.m_columnColor.HeaderText = SuperMap.Desktop.UI.Properties.ControlsResources.String_Column_Color;

            // 字段值
            this.m_columnValue.HeaderText = SuperMap.Desktop.UI.Properties.ControlsResources.String_ColumnValue;
        }

        /// <summary>
        /// Order matters here: grid callbacks and collection events are attached first, then
        /// RowCount is taken from the collection so rows already placed in ColorTable show up, and
        /// the scheme list is initialized before its SelectedIndexChanged handler is attached, so a
        /// selection change made during Initialize does not reach that handler.
        /// </summary>
        private void FormColorTable_Load(object sender, EventArgs e)
        {
            this.m_dataGridView.VirtualMode = true;
            this.m_dataGridView.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.m_dataGridView.CellValueNeeded += new DataGridViewCellValueEventHandler(m_dataGridView_CellValueNeeded);
            this.m_dataGridView.CellValuePushed += new DataGridViewCellValueEventHandler(m_dataGridView_CellValuePushed);
            this.m_dataGridView.RowDirtyStateNeeded += new QuestionEventHandler(m_dataGridView_RowDirtyStateNeeded);
            this.m_dataGridView.NewRowNeeded += new DataGridViewRowEventHandler(m_dataGridView_NewRowNeeded);
            this.m_dataGridView.CancelRowEdit += new QuestionEventHandler(m_dataGridView_CancelRowEdit);
            this.m_dataGridView.DataError += new DataGridViewDataErrorEventHandler(m_dataGridView_DataError);
            this.m_dataGridView.KeyUp += new KeyEventHandler(m_dataGridView_KeyUp);

            this.m_colorTable.Added += new EventHandler(m_colorTable_Added);
            this.m_colorTable.Cleared += new EventHandler(m_colorTable_Cleared);
            this.m_colorTable.Sorted += new EventHandler(m_colorTable_Sorted);
            this.m_colorTable.Removed += new EventHandler(m_colorTable_Removed);
            this.m_colorTable.ItemChanged += new ColorValueEventHandler(m_colorTable_ItemChanged);

            this.m_dataGridView.RowCount = this.m_colorTable.Count;

            this.m_toolStripComboBoxScheme.Initialize();
            this.m_toolStripComboBoxScheme.SelectedIndexChanged += new EventHandler(m_toolStripComboBoxScheme_SelectedIndexChanged);
        }

        /// <summary>
        /// Stops the grid from throwing on conversion or formatting errors, for example text typed
        /// into the value column that cannot become a cell value.
        /// </summary>
        private void m_dataGridView_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            e.ThrowException = false;
        }

        /// <summary>
        /// Delete goes through the same path as the remove button, and only while OnIdle has left
        /// that button enabled, which happens when at least one row is selected.
        /// </summary>
        private void m_dataGridView_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Delete && this.m_toolStripButtonRemove.Enabled)
            {
                m_toolStripButtonRemove_Click(sender, e);
            }
        }

        /// <summary>
        /// With two or more rows selected, the scheme makes exactly that many colors and they are
        /// assigned by position in SelectedRows, not by row index; otherwise every row is
        /// recolored. For example, 3 rows selected out of 10 asks MakeColors for 3 colors and
        /// leaves the other 7 untouched.
        /// </summary>
        private void m_toolStripComboBoxScheme_SelectedIndexChanged(object sender, EventArgs e)
        {
            int rowCount = this.m_colorTable.Count;
            int selectedRowCount = this.m_dataGridView.SelectedRows.Count;

            if (selectedRowCount > 1)
            {
                SuperMap.Data.Colors cores = this.m_toolStripComboBoxScheme.SelectedColorScheme.MakeColors(selectedRowCount);

                for (int i = 0; i < selectedRowCount; i++)
                {
                    this.m_colorTable.SetColor(this.m_dataGridView.SelectedRows[i].Index, cores[i]);
                }
            }
            else
            {
                SuperMap.Data.Colors cores = this.m_toolStripComboBoxScheme.SelectedColorScheme.MakeColors(rowCount);

                for (int i = 0; i < rowCount; i++)
                {
                    this.m_colorTable.SetColor(i, cores[i]);
                }
            }

            // A full repaint follows the loop so each recolored row is redrawn in one pass before
            // listeners are told about the change.
            this.m_dataGridView.Invalidate();
            OnColorTableChanged(this, null);
        }

        private void m_colorTable_ItemChanged(object sender, ColorValueEventArgs e)
        {
            // One entry changed, so only its row is repainted.
            this.m_dataGridView.InvalidateRow(e.Index);
        }

        private void m_colorTable_Removed(object sender, EventArgs e)
        {
            // Removed, Sorted, Cleared and Added all resynchronize RowCount before repainting; a
            // grid with more rows than the collection would ask CellValueNeeded for indexes that
            // no longer exist.
            this.m_dataGridView.RowCount = this.m_colorTable.Count;
            this.m_dataGridView.Invalidate();
        }

        private void m_colorTable_Sorted(object sender, EventArgs e)
        {
            this.m_dataGridView.RowCount = this.m_colorTable.Count;
            this.m_dataGridView.Invalidate();
        }

        private void m_colorTable_Cleared(object sender, EventArgs e)
        {
            this.m_dataGridView.RowCount = this.m_colorTable.Count;
            this.m_dataGridView.Invalidate();
        }

        private void m_colorTable_Added(object sender, EventArgs e)
        {
            this.m_dataGridView.RowCount = this.m_colorTable.Count;
            this.m_dataGridView.Invalidate();
        }

        private void m_dataGridView_CancelRowEdit(object sender, QuestionEventArgs e)
        {
        }

        /// <summary>
        /// Nothing to supply: the designer sets AllowUserToAddRows to false, so rows only appear
        /// through the collection.
        /// </summary>
        private void m_dataGridView_NewRowNeeded(object sender, DataGridViewRowEventArgs e)
        {
        }

        private void m_dataGridView_RowDirtyStateNeeded(object sender, QuestionEventArgs e)
        {
        }

        /// <summary>
        /// Called when the grid commits an edited cell; the value is written into the collection
        /// entry for the same row index. Exceptions, including a null e.Value reaching ToString,
        /// end in the empty catch and leave the entry unchanged.
        /// </summary>
        private void m_dataGridView_CellValuePushed(object sender, DataGridViewCellValueEventArgs e)
        {
            try
            {
                if (e.ColumnIndex == this.m_columnColor.Index)
                {
                    this.m_colorTable[e.RowIndex].Color = (Color)e.Value;
                    OnColorTableChanged(this, null);
                }
                else if (e.ColumnIndex == this.m_columnValue.Index)
                {
                    // dValue starts as the current value, but TryParse overwrites it in every
                    // case, so only the parse result matters below.
                    double dValue = this.m_colorTable[e.RowIndex].Value;

                    // The entry is updated and ColorTableChanged raised only when the text parses
                    // and differs from the stored value by more than double.Epsilon: with a stored
                    // 5, typing "5" changes nothing and "abc" is ignored, while "7.5" is written.
                    if (double.TryParse(e.Value.ToString(), out dValue)
                        && Math.Abs(dValue - this.m_colorTable[e.RowIndex].Value) > double.Epsilon)
                    {
                        this.m_colorTable[e.RowIndex].Value = dValue;
                        OnColorTableChanged(this, null);
                    }
                }
            }
            catch
            { }
        }

        /// <summary>
        /// Supplies each cell on demand from the collection at the same row index.
        /// </summary>
        private void m_dataGridView_CellValueNeeded(object sender, DataGridViewCellValueEventArgs e)
        {
            try
            {
                if (e.ColumnIndex == this.m_columnOrder.Index)
                {
                    // The order column is computed, 1-based: row 0 shows 1.
                    e.Value = e.RowIndex + 1;
                }
                if (e.ColumnIndex == this.m_columnColor.Index)
                {
                    // The color column is filled by setting Color on the DataGridViewColorCell
                    // itself rather than through e.Value.
                    DataGridViewColorCell cell = this.m_dataGridView.Rows[e.RowIndex].Cells[e.ColumnIndex] as DataGridViewColorCell;
                    cell.Color = this.m_colorTable[e.RowIndex].Color;
                }
                else if (e.ColumnIndex == this.m_columnValue.Index)
                {
                    e.Value = this.m_colorTable[e.RowIndex].Value;
                }
            }
            catch
            { }
        }

        /// <summary>
        /// Gives callers the same collection instance the dialog edits, so changes made here are
        /// visible to them without copying.
        /// </summary>
        public ColorValueCollection ColorTable
        {
            get
            {
                return this.m_colorTable;
            }
        }

        /// <summary>
        /// Only stores the range; nothing checks that minValue is below maxValue, and the values
        /// are read later by the add-range and default-scheme actions.
        /// </summary>
        public void Initialize(double minValue, double maxValue)
        {
            this.m_iniMinValue = minValue;
            this.m_iniMaxValue = maxValue;
        }

        public bool DisplayValues
        {
            set
            {
                this.m_displayValues = value;
                OnDisplayValuesChanged();
            }
            get
            {
                return this.m_displayValues;
            }
        }

        /// <summary>
        /// Applies DisplayValues to the value column; SupportValues writes the same Visible flag.
        /// </summary>
        private void OnDisplayValuesChanged()
        {
            this.m_columnValue.Visible = this.m_displayValues;
        }

        /// <summary>
        /// 选中表格中的某些记录
        /// </summary>
        private void SelectRows(int beginRowIndex, int selectRowCount)
        {
            try
            {
                int lastRowIndex = beginRowIndex + selectRowCount - 1;

                if (lastRowIndex < 0)
                {
                    lastRowIndex = 0;
                }

                SelectRowsInternel(beginRowIndex, lastRowIndex);
            }
            catch
            { }
        }

        /// <summary>
        /// 选中表格中的某些记录
        /// </summary>
        private void SelectRowsInternel(int beginRowIndex, int lastRowIndex)
        {
            // Selects rows beginRowIndex to lastRowIndex, then scrolls so the selection is
            // visible. The selection and the scrolling only happen when both ends lie inside the
            // grid's rows.
            try
            {
                this.m_dataGridView.ClearSelection();

                if (beginRowIndex < 0)
                {
                    beginRowIndex = 0;
                }

                if (beginRowIndex >= 0
                    && beginRowIndex < this.m_dataGridView.Rows.Count
                    && lastRowIndex >= 0
                    && lastRowIndex < this.m_dataGridView.Rows.Count)
                {
                    // 设置选中记录
                    for (int i = beginRowIndex; i <= lastRowIndex; i++)
                    {
                        this.m_dataGridView.Rows[i].Selected = true;
                    }

                    // The visible window runs from showBeginRowIndex to showLastRowIndex; for
                    // example, a first displayed row of 10 with 8 rows on screen gives a window of
                    // rows 10 to 17.
                    int displayedRowCount = this.m_dataGridView.DisplayedRowCount(false);
                    int showBeginRowIndex = this.m_dataGridView.FirstDisplayedCell.RowIndex;
                    int showLastRowIndex = showBeginRowIndex + displayedRowCount - 1;
                    int selectRowCount = lastRowIndex - beginRowIndex + 1;

                    // 选择的行数比本次能显示的还多，则显示最后一页
                    if (selectRowCount > displayedRowCount)
                    {
                        // When the selection is taller than the window, the view is anchored near
                        // its end: selecting rows 0 to 19 with 10 rows on screen makes row 19 - 10
                        // = 9 the first displayed row. Here lastRowIndex - displayedRowCount is
                        // never below beginRowIndex, so the index stays valid.
                        showBeginRowIndex = lastRowIndex - displayedRowCount;
                    }
                    // 选择的行不能全部显示，则尽量上移整个与选择的行显示在列表
                    else if (beginRowIndex < showBeginRowIndex || lastRowIndex > showLastRowIndex)
                    {
                        // When the view starts above the selection, it is moved down toward the
                        // selection's end; when it starts below, the selection's first row becomes
                        // the top row.
                        if (showBeginRowIndex < beginRowIndex)
                        {
                            showBeginRowIndex = lastRowIndex - displayedRowCount;
                        }
                        else if (showBeginRowIndex > beginRowIndex)
                        {
                            showBeginRowIndex = beginRowIndex;
                        }
                    }

                    // Scrolling happens by moving FirstDisplayedCell while keeping the current
                    // column; if no cell is displayed, the exception ends in the catch.
                    this.m_dataGridView.FirstDisplayedCell = this.m_dataGridView.Rows[showBeginRowIndex].Cells[this.m_dataGridView.FirstDisplayedCell.ColumnIndex];
                }
            }
            catch
            { }
        }

        /// <summary>
        /// Appends a batch of entries and selects starting from beginIndex, which is the last row
        /// that existed before the batch, or 0 when the table was empty; for an empty table with 3
        /// new entries, rows 0 to 2 are selected.
        /// </summary>
        private void AddColors(ColorValue[] colorValues)
        {
            int beginIndex = this.m_colorTable.Count - 1;

            if (beginIndex < 0)
            {
                beginIndex = 0;
            }

            // Capacity is grown once for the whole batch before AddRange.
            this.m_colorTable.Capacity += colorValues.Length;
            this.m_colorTable.AddRange(colorValues);
            // RowCount is set here directly so the grid already has the new rows when SelectRows
            // checks its bounds.
            this.m_dataGridView.RowCount = this.m_colorTable.Count;

            // 定位新增的那些行
            SelectRows(beginIndex, colorValues.Length);
        }

        private void m_toolStripButtonAddRange_Click(object sender, EventArgs e)
        {
            FormColorAddRange dlg = new FormColorAddRange();

            // With at least two entries, the dialog opens on the table's own value range;
            // otherwise it falls back to the range given to Initialize.
            if (this.m_colorTable.Count > 1)
            {
                dlg.BeginValue = this.m_colorTable.GetMinValue();
                dlg.EndValue = this.m_colorTable.GetMaxValue();
            }
            else
            {
                dlg.BeginValue = this.m_iniMinValue;
                dlg.EndValue = this.m_iniMaxValue;
            }

            if (dlg.ShowDialog() == DialogResult.OK)
            {
                double[] values = dlg.GetValues();

                // One color per generated value, taken from the scheme list's selected scheme, so
                // the i-th value is paired with the i-th color.
                SuperMap.Data.Colors cores = this.m_toolStripComboBoxScheme.ColorSchemes.SelectedColorScheme.MakeColors(values.Length);

                System.Collections.Generic.List<SuperMap.Desktop.ColorValue> listColorValues =
                    new System.Collections.Generic.List<SuperMap.Desktop.ColorValue>(values.Length);

                for (int i = 0; i < values.Length; i++)
                {
                    listColorValues.Add(new SuperMap.Desktop.ColorValue(cores[i], values[i]));
                }

                AddColors(listColorValues.ToArray());
            }
        }

        private void m_toolStripButtonSelAll_Click(object sender, EventArgs e)
        {
            this.m_dataGridView.SelectAll();
        }

        /// <summary>
        /// Flips the selection of every row, so with rows 0 and 2 of 4 selected, rows 1 and 3
        /// become the selection.
        /// </summary>
        private void m_toolStripButtonSelRev_Click(object sender, EventArgs e)
        {
            foreach (DataGridViewRow row in this.m_dataGridView.Rows)
            {
                row.Selected = !row.Selected;
            }
        }

        /// <summary>
        /// With two or more rows selected, only those rows are recolored from the default scheme,
        /// by position in SelectedRows. Otherwise the table is cleared and rebuilt with 32 entries.
        /// </summary>
        private void m_toolStripButtonDefault_Click(object sender, EventArgs e)
        {
            int rowCount = this.m_colorTable.Count;
            int selectedRowCount = this.m_dataGridView.SelectedRows.Count;

            if (selectedRowCount > 1)
            {
                this.m_toolStripComboBoxScheme.SelectDefaultColorScheme();

                Data.Colors cores = this.m_toolStripComboBoxScheme.SelectedColorScheme.MakeColors(selectedRowCount);

                for (int i = 0; i < selectedRowCount; i++)
                {
                    this.m_colorTable.SetColor(this.m_dataGridView.SelectedRows[i].Index, cores[i]);
                }
            }
            else
            {
                this.m_colorTable.Clear();
                this.m_toolStripComboBoxScheme.SelectDefaultColorScheme();
                // The rebuild size is fixed at 32 entries.
                rowCount = 32;

                SuperMap.Data.Colors colors = this.m_toolStripComboBoxScheme.SelectedColorScheme.MakeColors(rowCount);

                this.m_colorTable.Capacity = rowCount;
                for (int i = 0; i < rowCount; i++)
                {
                    // Values are spaced evenly from the initial minimum to the maximum: step =
                    // (max - min) / 31, so min 0 and max 62 give 0, 2, 4, ... 62, with the last
                    // entry landing exactly on the maximum.
                    this.m_colorTable.Add(new SuperMap.Desktop.ColorValue(
                        colors[i],
                        this.m_iniMinValue + (this.m_iniMaxValue - this.m_iniMinValue) / (rowCount - 1) * i));
                }
            }

            this.m_dataGridView.Invalidate();
            OnColorTableChanged(this, null);
        }

        /// <summary>
        /// Row indexes are gathered from the selection and sorted ascending, because SelectedRows
        /// is not ordered by index.
        /// </summary>
        private void m_toolStripButtonRemove_Click(object sender, EventArgs e)
        {
            DataGridViewSelectedRowCollection selectedCollection = this.m_dataGridView.SelectedRows;

            System.Collections.Generic.List<int> selectedRowIndies = new System.Collections.Generic.List<int>(selectedCollection.Count);
            foreach (DataGridViewRow row in selectedCollection)
            {
                selectedRowIndies.Add(row.Index);
            }

            selectedRowIndies.Sort();

            // The grid is shrunk first so it never shows more rows than the collection will have
            // once the removals are done.
            this.m_dataGridView.RowCount = this.m_colorTable.Count - selectedRowIndies.Count;
            // Removal runs from the highest index down so earlier removals do not shift the ones
            // still pending: with rows 2 and 5 selected, 5 goes first, whereas removing 2 first
            // would move the old row 5 to index 4.
            for (int i = selectedRowIndies.Count - 1; i >= 0; i--)
            {
                this.m_colorTable.RemoveAt(selectedRowIndies[i]);
            }

            // RowCount is set again from the actual count once the loop is finished.
            this.m_dataGridView.RowCount = this.m_colorTable.Count;
            OnColorTableChanged(this, null);
        }

        private void m_toolStripButtonImport_Click(object sender, EventArgs e)
        {
            OpenFileDialog openFileDlg = new OpenFileDialog();
            openFileDlg.CheckFileExists = true;
            openFileDlg.Filter = SuperMap.Desktop.UI.Properties.ControlsResources.String_FileFilter_ColorTable;
            if (openFileDlg.ShowDialog() == DialogResult.OK)
            {
                string fileName = openFileDlg.FileName;
                string ext = System.IO.Path.GetExtension(fileName);

                // RowCount drops to 0 before the collection is cleared so the grid does not ask
                // for cells of entries that are about to disappear.
                this.m_dataGridView.RowCount = 0;
                this.m_colorTable.Clear();

                // The flag passed to Read is true only for a ".sct" extension, compared without
                // regard to case; the other extensions the filter allows give false.
                AddColors(FileColorTable.Read(fileName, string.Compare(ext, ".sct", true) == 0).ToArray());

                OnColorTableChanged(this, null);
            }
        }

        private void m_toolStripButtonExport_Click(object sender, EventArgs e)
        {
            SaveFileDialog saveFileDlg = new SaveFileDialog();
            saveFileDlg.CheckPathExists = true;
            saveFileDlg.Filter = SuperMap.Desktop.UI.Properties.ControlsResources.String_FileFilter_ColorTable_UGC;
            // The suggested file name uses the ".sctu" extension, which matches the save filter.
            saveFileDlg.FileName = "ColorTable.sctu";
            if (saveFileDlg.ShowDialog() == DialogResult.OK)
            {
                FileColorTable.Write(saveFileDlg.FileName, this.m_colorTable);

                string outputText = string.Format(SuperMap.Desktop.UI.Properties.ControlsResources.String_MSG_ColorTable_Export, saveFileDlg.FileName);
                // On success the saved path is reported through the application's output window.
                SuperMap.Desktop.Application.ActiveApplication.Output.Output(outputText);
            }
        }

        /// <summary>
        /// Appends one color and chooses its value from the existing entries, then selects the new
        /// last row.
        /// </summary>
        private void AddColor(Color color)
        {
            try
            {
                int rowCount = this.m_colorTable.Count;

                if (rowCount >= 2)
                {
                    // With two or more entries, the last step is repeated: values 10 and 20 give a
                    // new value of 30.
                    double begValue = this.m_colorTable[rowCount - 2].Value;
                    double endValue = this.m_colorTable[rowCount - 1].Value;
                    double gapValue = endValue - begValue;

                    SuperMap.Desktop.ColorValue entity = new SuperMap.Desktop.ColorValue(color, endValue + gapValue);

                    this.m_colorTable.Add(entity);

                }
                else if (this.m_colorTable.Count == 1)
                {
                    // With a single entry, that entry is copied, its color replaced and its value
                    // raised by 1, so a lone 7 is followed by 8.
                    SuperMap.Desktop.ColorValue entity = new SuperMap.Desktop.ColorValue(this.m_colorTable[0]);
                    entity.Color = color;
                    entity.Value += 1;

                    this.m_colorTable.Add(entity);
                }
                else
                {
                    // An empty table starts at value 0.
                    SuperMap.Desktop.ColorValue entity = new SuperMap.Desktop.ColorValue(color, 0);

                    this.m_colorTable.Add(entity);
                }

                SelectRows(this.m_colorTable.Count - 1, 1);
            }
            catch
            { }
        }

        /// <summary>
        /// The picker raises ColorChanged when a color is chosen, and that choice is appended as a
        /// new entry.
        /// </summary>
        private void m_toolStripButtonAdd_ColorChanged(object sender, EventArgs e)
        {
            AddColor(this.m_toolStripButtonAdd.Color);
            OnColorTableChanged(this, null);
        }

        /// <summary>
        /// Inserts above the first row in SelectedRows, choosing a value between the neighbours;
        /// with no selection, it falls back to AddColor.
        /// </summary>
        private void InsertColor(Color color)
        {
            DataGridViewSelectedRowCollection selectedCollection = this.m_dataGridView.SelectedRows;

            if (selectedCollection.Count <= 0)
            {
                AddColor(color);
                return;
            }

            int selectedIndex = selectedCollection[0].Index;
            double dHalfInterval = 0;

            // At the top of the table there is no previous value: a single entry v gives v - 1,
            // otherwise the first gap is mirrored, so first values 10 and 20 give 0.
            if (selectedIndex == 0)
            {
                if (this.m_colorTable.Count == 1)
                {
                    dHalfInterval = this.m_colorTable[0].Value - 1;
                }
                else
                {
                    double dNextValue = this.m_colorTable[1].Value;
                    double dCurValue = this.m_colorTable[0].Value;
                    dHalfInterval = dCurValue - (dNextValue - dCurValue);
                }
            }
            else
            {
                double dCurValue = this.m_colorTable[selectedIndex].Value;
                double dPreValue = this.m_colorTable[selectedIndex - 1].Value;
                // Between rows the midpoint is used: previous 10 and selected 20 give 15.
                dHalfInterval = dPreValue + (dCurValue - dPreValue) * 0.5;
            }

            // The selected row moves down by one, and the new entry takes its index and is then
            // selected.
            this.m_colorTable.Insert(selectedIndex, new SuperMap.Desktop.ColorValue(color, dHalfInterval));
            SelectRows(selectedIndex, 1);
            this.m_dataGridView.Invalidate();
        }

        private void m_toolStripButtonInsert_ColorChanged(object sender, EventArgs e)
        {
            // 如果目前单元格编辑器处于显示状态，则先确认编辑
            if (this.m_dataGridView.EditingControl != null && this.m_dataGridView.EditingControl.Visible)
            {
                this.m_dataGridView.EndEdit();
            }

            InsertColor(m_toolStripButtonInsert.Color);
            OnColorTableChanged(this, null);
        }

        private void m_toolStripButtonReverse_Click(object sender, EventArgs e)
        {
            int rowCount = this.m_colorTable.Count;

            // Reversal needs at least two entries to swap.
            if (rowCount <= 1)
            {
                // 空色表或者单值色表无需反色
                return;
            }

            int selectedRowCount = this.m_dataGridView.SelectedRows.Count;

            // With two or more rows selected, colors are mirrored across the selection by position
            // in SelectedRows; otherwise across the whole table. Values stay where they are and
            // only colors move.
            if (selectedRowCount > 1)
            {
                int halfCount = selectedRowCount / 2;
                Color color;

                for (int i = 0; i < halfCount; i++)
                {
                    color = this.m_colorTable[this.m_dataGridView.SelectedRows[i].Index].Color;
                    this.m_colorTable.SetColor(this.m_dataGridView.SelectedRows[i].Index, this.m_colorTable[this.m_dataGridView.SelectedRows[selectedRowCount - i - 1].Index].Color);
                    this.m_colorTable.SetColor(this.m_dataGridView.SelectedRows[selectedRowCount - i - 1].Index, color);
                }
            }
            else
            {
                // For 5 rows halfCount is 2, so rows 0 and 4 swap, rows 1 and 3 swap, and row 2
                // keeps its color.
                int halfCount = rowCount / 2;
                Color color;

                for (int i = 0; i < halfCount; i++)
                {
                    color = this.m_colorTable[i].Color;
                    this.m_colorTable.SetColor(i, this.m_colorTable[rowCount - i - 1].Color);
                    this.m_colorTable.SetColor(rowCount - i - 1, color);
                }
            }

            this.m_dataGridView.Invalidate();
            OnColorTableChanged(this, null);
        }

        /// <summary>
        /// Re-evaluated whenever the application is idle, so button states follow the table and the
        /// selection without explicit updates after each action.
        /// </summary>
        protected override void OnIdle()
        {
            base.OnIdle();

            try
            {
                // OK requires exactly one entry, or several whose maximum and minimum differ by
                // more than double.Epsilon; an empty table or values 3, 3, 3 leave it disabled.
                this.m_uiButtonOK.Enabled = this.m_colorTable.Count == 1
                    || (this.m_colorTable.Count > 1 && Math.Abs(this.m_colorTable.GetMaxValue() - this.m_colorTable.GetMinValue()) > double.Epsilon);
                this.m_toolStripButtonRemove.Enabled = this.m_dataGridView.SelectedRows.Count > 0;
                this.m_toolStripButtonInsert.Enabled = this.m_dataGridView.SelectedRows.Count > 0;
                // Export follows the same rule as OK.
                this.m_toolStripButtonExport.Enabled = this.m_uiButtonOK.Enabled;
                this.m_toolStripButtonSelAll.Enabled = this.m_colorTable.Count > 0;
                this.m_toolStripButtonSelRev.Enabled = this.m_colorTable.Count > 0;
                this.m_toolStripButtonReverse.Enabled = this.m_colorTable.Count > 1;
            }
            catch
            { }
        }

        /// <summary>
        /// Raised after most edits made in this dialog; every call in this class passes null as the
        /// event arguments.
        /// </summary>
        internal event EventHandler ColorTableChanged;

        private void OnColorTableChanged(Object sender, EventArgs e)
        {
            if (ColorTableChanged != null)
            {
                ColorTableChanged(sender, e);
            }
        }

        protected override void Dispose(bool disposing)
        {
            // Disposes the designer's component container, which owns the tool strip, before the
            // base form is disposed.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: the order and color columns are read-only, so the value column is the
        /// only one the user can type into; OK and Cancel are the form's accept and cancel buttons
        /// and close it with the matching DialogResult.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormColorTable));
            this.m_uiToolStrip = new SuperMap.Desktop.UI.UIToolStrip(this.components);
            this.m_toolStripButtonAdd = new SuperMap.Desktop.UI.ToolStripColorPicker();
            this.m_toolStripButtonAddRange = new System.Windows.Forms.ToolStripButton();
            this.m_toolStripButtonInsert = new SuperMap.Desktop.UI.ToolStripColorPicker();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.m_toolStripButtonSelAll = new System.Windows.Forms.ToolStripButton();
            this.m_toolStripButtonSelRev = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.m_toolStripButtonRemove = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.m_toolStripComboBoxScheme = new SuperMap.Desktop.UI.ToolStripColorScheme();
            this.m_toolStripButtonDefault = new System.Windows.Forms.ToolStripButton();
            this.m_toolStripButtonReverse = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.m_toolStripButtonImport = new System.Windows.Forms.ToolStripButton();
            this.m_toolStripButtonExport = new System.Windows.Forms.ToolStripButton();
            this.m_dataGridView = new System.Windows.Forms.DataGridView();
            this.m_columnOrder = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_columnColor = new SuperMap.Desktop.UI.DataGridViewColorColumn();
            this.m_columnValue = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_uiButtonOK = new SuperMap.Desktop.UI.UIButton();
            this.m_uiButtonCancel = new SuperMap.Desktop.UI.UIButton();
            this.m_uiToolStrip.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_dataGridView)).BeginInit();
            this.SuspendLayout();
            // 
            // m_uiToolStrip
            // 
            this.m_uiToolStrip.AutoSize = false;
            this.m_uiToolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.m_uiToolStrip.ImageScalingSize = new System.Drawing.Size(24, 24);
            this.m_uiToolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_toolStripButtonAdd,
            this.m_toolStripButtonAddRange,
            this.m_toolStripButtonInsert,
            this.toolStripSeparator1,
            this.m_toolStripButtonSelAll,
            this.m_toolStripButtonSelRev,
            this.toolStripSeparator2,
            this.m_toolStripButtonRemove,
            this.toolStripSeparator3,
            this.m_toolStripComboBoxScheme,
            this.m_toolStripButtonDefault,
            this.m_toolStripButtonReverse,
            this.toolStripSeparator4,
            this.m_toolStripButtonImport,
            this.m_toolStripButtonExport});
            this.m_uiToolStrip.Location = new System.Drawing.Point(0, 0);
            this.m_uiToolStrip.Name = "m_uiToolStrip";
            this.m_uiToolStrip.Size = new System.Drawing.Size(688, 31);
            this.m_uiToolStrip.TabIndex = 0;
            this.m_uiToolStrip.Text = "uiToolStrip1";
            // 
            // m_toolStripButtonAdd
            // 
            this.m_toolStripButtonAdd.Color = System.Drawing.Color.Empty;
            this.m_toolStripButtonAdd.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.m_toolStripButtonAdd.Image = ((System.Drawing.Image)(resources.GetObject("m_toolStripButtonAdd.Image")));
            this.m_toolStripButtonAdd.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_toolStripButtonAdd.Name = "m_toolStripButtonAdd";
            this.m_toolStripButtonAdd.Size = new System.Drawing.Size(28, 28);
            this.m_toolStripButtonAdd.Text = "Add";
            this.m_toolStripButtonAdd.ColorChanged += new System.EventHandler(this.m_toolStripButtonAdd_ColorChanged);
            // 
            // m_toolStripButtonAddRange
            // 
            this.m_toolStripButtonAddRange.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.m_toolStripButtonAddRange.Image = ((System.Drawing.Image)(resources.GetObject("m_toolStripButtonAddRange.Image")));
            this.m_toolStripButtonAddRange.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_toolStripButtonAddRange.Name = "m_toolStripButtonAddRange";
            this.m_toolStripButtonAddRange.Size = new System.Drawing.Size(28, 28);
            this.m_toolStripButtonAddRange.Text = "toolStripButton2";
            this.m_toolStripButtonAddRange.Click += new System.EventHandler(this.m_toolStripButtonAddRange_Click);
            // 
            // m_toolStripButtonInsert
            // 
            this.m_toolStripButtonInsert.Color = System.Drawing.Color.Empty;
            this.m_toolStripButtonInsert.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.m_toolStripButtonInsert.Image = ((System.Drawing.Image)(resources.GetObject("m_toolStripButtonInsert.Image")));
            this.m_toolStripButtonInsert.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_toolStripButtonInsert.Name = "m_toolStripButtonInsert";
            this.m_toolStripButtonInsert.Size = new System.Drawing.Size(28, 28);
            this.m_toolStripButtonInsert.Text = "toolStripButton3";
            this.m_toolStripButtonInsert.ColorChanged += new System.EventHandler(this.m_toolStripButtonInsert_ColorChanged);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 31);
            // 
            // m_toolStripButtonSelAll
            // 
            this.m_toolStripButtonSelAll.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.m_toolStripButtonSelAll.Image = ((System.Drawing.Image)(resources.GetObject("m_toolStripButtonSelAll.Image")));
            this.m_toolStripButtonSelAll.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_toolStripButtonSelAll.Name = "m_toolStripButtonSelAll";
            this.m_toolStripButtonSelAll.Size = new System.Drawing.Size(28, 28);
            this.m_toolStripButtonSelAll.Text = "toolStripButton4";
            this.m_toolStripButtonSelAll.Click += new System.EventHandler(this.m_toolStripButtonSelAll_Click);
            // 
            // m_toolStripButtonSelRev
            // 
            this.m_toolStripButtonSelRev.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.m_toolStripButtonSelRev.Image = ((System.Drawing.Image)(resources.GetObject("m_toolStripButtonSelRev.Image")));
            this.m_toolStripButtonSelRev.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_toolStripButtonSelRev.Name = "m_toolStripButtonSelRev";
            this.m_toolStripButtonSelRev.Size = new System.Drawing.Size(28, 28);
            this.m_toolStripButtonSelRev.Text = "toolStripButton5";
            this.m_toolStripButtonSelRev.Click += new System.EventHandler(this.m_toolStripButtonSelRev_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 31);
            // 
            // m_toolStripButtonRemove
            // 
            this.m_toolStripButtonRemove.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.m_toolStripButtonRemove.Image = ((System.Drawing.Image)(resources.GetObject("m_toolStripButtonRemove.Image")));
            this.m_toolStripButtonRemove.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_toolStripButtonRemove.Name = "m_toolStripButtonRemove";
            this.m_toolStripButtonRemove.Size = new System.Drawing.Size(28, 28);
            this.m_toolStripButtonRemove.Text = "toolStripButton6";
            this.m_toolStripButtonRemove.Click += new System.EventHandler(this.m_toolStripButtonRemove_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(6, 31);
            // 
            // m_toolStripComboBoxScheme
            // 
            this.m_toolStripComboBoxScheme.BackColor = System.Drawing.SystemColors.Window;
            this.m_toolStripComboBoxScheme.ForeColor = System.Drawing.SystemColors.ControlText;
            this.m_toolStripComboBoxScheme.Name = "m_toolStripComboBoxScheme";
            this.m_toolStripComboBoxScheme.SelectedColorScheme = null;
            this.m_toolStripComboBoxScheme.Size = new System.Drawing.Size(200, 28);
            // 
            // m_toolStripButtonDefault
            // 
            this.m_toolStripButtonDefault.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.m_toolStripButtonDefault.Image = ((System.Drawing.Image)(resources.GetObject("m_toolStripButtonDefault.Image")));
            this.m_toolStripButtonDefault.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_toolStripButtonDefault.Name = "m_toolStripButtonDefault";
            this.m_toolStripButtonDefault.Size = new System.Drawing.Size(28, 28);
            this.m_toolStripButtonDefault.Text = "toolStripButton7";
            this.m_toolStripButtonDefault.Click += new System.EventHandler(this.m_toolStripButtonDefault_Click);
            // 
            // m_toolStripButtonReverse
            // 
            this.m_toolStripButtonReverse.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.m_toolStripButtonReverse.Image = ((System.Drawing.Image)(resources.GetObject("m_toolStripButtonReverse.Image")));
            this.m_toolStripButtonReverse.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_toolStripButtonReverse.Name = "m_toolStripButtonReverse";
            this.m_toolStripButtonReverse.Size = new System.Drawing.Size(28, 28);
            this.m_toolStripButtonReverse.Text = "toolStripButton1";
            this.m_toolStripButtonReverse.Click += new System.EventHandler(this.m_toolStripButtonReverse_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(6, 31);
            // 
            // m_toolStripButtonImport
            // 
            this.m_toolStripButtonImport.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.m_toolStripButtonImport.Image = ((System.Drawing.Image)(resources.GetObject("m_toolStripButtonImport.Image")));
            this.m_toolStripButtonImport.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_toolStripButtonImport.Name = "m_toolStripButtonImport";
            this.m_toolStripButtonImport.Size = new System.Drawing.Size(28, 28);
            this.m_toolStripButtonImport.Text = "toolStripButton8";
            this.m_toolStripButtonImport.Click += new System.EventHandler(this.m_toolStripButtonImport_Click);
            // 
            // m_toolStripButtonExport
            // 
            this.m_toolStripButtonExport.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.m_toolStripButtonExport.Image = ((System.Drawing.Image)(resources.GetObject("m_toolStripButtonExport.Image")));
            this.m_toolStripButtonExport.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_toolStripButtonExport.Name = "m_toolStripButtonExport";
            this.m_toolStripButtonExport.Size = new System.Drawing.Size(28, 28);
            this.m_toolStripButtonExport.Text = "toolStripButton9";
            this.m_toolStripButtonExport.Click += new System.EventHandler(this.m_toolStripButtonExport_Click);
            // 
            // m_dataGridView
            // 
            this.m_dataGridView.AllowUserToAddRows = false;
            this.m_dataGridView.AllowUserToDeleteRows = false;
            this.m_dataGridView.AllowUserToResizeRows = false;
            this.m_dataGridView.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_dataGridView.BackgroundColor = System.Drawing.SystemColors.Window;
            this.m_dataGridView.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.m_dataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.m_dataGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.m_columnOrder,
            this.m_columnColor,
            this.m_columnValue});
            this.m_dataGridView.Location = new System.Drawing.Point(12, 34);
            this.m_dataGridView.Name = "m_dataGridView";
            this.m_dataGridView.RowHeadersVisible = false;
            this.m_dataGridView.RowTemplate.Height = 23;
            this.m_dataGridView.Size = new System.Drawing.Size(662, 297);
            this.m_dataGridView.TabIndex = 1;
            this.m_dataGridView.VirtualMode = true;
            // 
            // m_columnOrder
            // 
            this.m_columnOrder.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.m_columnOrder.FillWeight = 20F;
            this.m_columnOrder.HeaderText = "Order";
            this.m_columnOrder.Name = "m_columnOrder";
            this.m_columnOrder.ReadOnly = true;
            // 
            // m_columnColor
            // 
            this.m_columnColor.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.m_columnColor.FillWeight = 40F;
            this.m_columnColor.HeaderText = "Color";
            this.m_columnColor.Name = "m_columnColor";
            this.m_columnColor.ReadOnly = true;
            // 
            // m_columnValue
            // 
            this.m_columnValue.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.m_columnValue.FillWeight = 40F;
            this.m_columnValue.HeaderText = "Value";
            this.m_columnValue.Name = "m_columnValue";
            // 
            // m_uiButtonOK
            // 
            this.m_uiButtonOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_uiButtonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.m_uiButtonOK.Location = new System.Drawing.Point(518, 337);
            this.m_uiButtonOK.Name = "m_uiButtonOK";
            this.m_uiButtonOK.Size = new System.Drawing.Size(75, 23);
            this.m_uiButtonOK.TabIndex = 2;
            this.m_uiButtonOK.Text = "OK";
            this.m_uiButtonOK.UseVisualStyleBackColor = true;
            // 
            // m_uiButtonCancel
            // 
            this.m_uiButtonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_uiButtonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.m_uiButtonCancel.Location = new System.Drawing.Point(599, 337);
            this.m_uiButtonCancel.Name = "m_uiButtonCancel";
            this.m_uiButtonCancel.Size = new System.Drawing.Size(75, 23);
            this.m_uiButtonCancel.TabIndex = 2;
            this.m_uiButtonCancel.Text = "Cancel";
            this.m_uiButtonCancel.UseVisualStyleBackColor = true;
            // 
            // FormColorTable
            // 
            this.AcceptButton = this.m_uiButtonOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.m_uiButtonCancel;
            this.ClientSize = new System.Drawing.Size(688, 372);
            this.Controls.Add(this.m_uiButtonCancel);
            this.Controls.Add(this.m_uiButtonOK);
            this.Controls.Add(this.m_dataGridView);
            this.Controls.Add(this.m_uiToolStrip);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormColorTable";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "FormColorTable";
            this.m_uiToolStrip.ResumeLayout(false);
            this.m_uiToolStrip.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_dataGridView)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion Methods
    }
}
