/*
 * Lets the user edit a 3D grid layer's color table as a grid of rows, each pairing an index label,
 * a color and a grid value, filled from the layer's Layer3DSettingGrid when the Layer property is
 * set. Buttons add, insert, delete and select rows; the color-scheme combo box and the Default
 * button recolor either the selected rows or all rows; and AddRange appends one row per value
 * picked in a further dialog. Edits stay in the grid until OK, which copies the colors and values
 * in row order into the layer's ColorTable and GridValueTable, updates the layer and refreshes the
 * active scene. The three column indices recorded at construction are shared by every handler, so
 * the columns must exist before any row is built, and new rows can only be made once a layer is
 * set. Grids with SINGLE or DOUBLE pixel formats keep fractional values; other formats are rounded
 * to whole numbers.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using SuperMap.UI;
using SuperMap.Data;
using SuperMap.Realspace;
using SuperMap.Mapping;
using SuperMap.Desktop.Properties;
using Resources = SuperMap.Desktop.Properties.Resources;
using SuperMap.Desktop.UI;

namespace SuperMap.Desktop
{
    public partial class _FormLayer3DGridColorTable : UIForm
    {
        #region 字段
        /// <summary>
        /// Column positions returned by Columns.Add in InitializeDataGridView (0, 1 and 2). Most
        /// code reads cells through these fields, but the Sorted handler and InitializeDataGridView
        /// also use the literals 0, 1 and 2, so the column order must not change.
        /// </summary>
        private int m_columnIndexIndex;// 索引列下标
        private int m_columnColorIndex;// 颜色列下标
        private int m_columnValueIndex;// 数值列下标

        /// <summary>
        /// Layer being edited. The grid code uses it only as a Layer3DDataset whose
        /// AdditionalSetting is a Layer3DSettingGrid, and reads its dataset's pixel format whenever
        /// values are created or edited.
        /// </summary>
        private Layer3D m_layer;
        #endregion

        #region 属性

        /// <summary>
        /// 获取或设置图层
        /// </summary>
        internal Layer3D Layer
        {
            get
            {
                return this.m_layer;
            }
            set
            {
                // A non-null layer rebuilds every row from its current color table; assigning null
                // clears the field but leaves the existing rows as they were.
                this.m_layer = value;
                if (this.m_layer != null)
                {
                    this.FillColorGridView();// 初始化dataGridView
                }
            }
        }
        #endregion

        public _FormLayer3DGridColorTable()
        {
            // The order matters: InitializeDataGridView must create the columns before anything
            // builds rows, and handlers are registered last, so the initial scheme selection below
            // triggers no recoloring.
            InitializeComponent();
            this.InitializeResources();
            this.InitializeDataGridView();
            this.m_comboBoxColorScheme.InitializeColorScheme();

            // If the name lookup gives a negative index, Math.Max falls back to the first scheme;
            // for example, -1 becomes 0.
            this.m_comboBoxColorScheme.SelectedIndex = Math.Max(ColorSchemeManager.Manager.GetColorSchemeIndexByName("DefaultGrid"), 0);

            this.RegisterEvents();
        }

        private void RegisterEvents()
        {
            this.m_comboBoxColorScheme.SelectedIndexChanged += new EventHandler(m_comboBoxColorScheme_SelectedIndexChanged);
            this.MouseDown += new MouseEventHandler(_FormLayer3DGridColorTable_MouseDown);
            this.m_dataGridView.CellMouseDown += new DataGridViewCellMouseEventHandler(m_dataGridView_CellMouseDown);
            this.m_dataGridView.CellEndEdit += new DataGridViewCellEventHandler(m_dataGridView_CellEndEdit);
            this.m_dataGridView.SortCompare += new DataGridViewSortCompareEventHandler(m_dataGridView_SortCompare);
            this.m_dataGridView.Sorted += new EventHandler(m_dataGridView_Sorted);
            this.m_buttonDefault.Click += new EventHandler(m_buttonDefault_Click);
            this.m_buttonAdd.Click += new EventHandler(m_buttonAdd_Click);
            this.m_buttonAddRange.Click += new EventHandler(m_buttonAddRange_Click);
            this.m_buttonInsert.Click += new EventHandler(m_buttonInsert_Click);
            this.m_buttonDelete.Click += new EventHandler(m_buttonDelete_Click);
            this.m_buttonSelectAll.Click += new EventHandler(m_buttonSelectAll_Click);
            this.m_buttonReverseSelect.Click += new EventHandler(m_buttonReverseSelect_Click);
            this.m_buttonOK.Click += new EventHandler(m_buttonOK_Click);
            this.m_buttonCancel.Click += new EventHandler(m_buttonCancel_Click);
        }
        

        #region 事件

        private void m_buttonAdd_Click(object sender, EventArgs e)
        {
            try
            {
                // Any open color drop-down is closed first, as in the other editing handlers, so
                // none stays open across the change to the grid.
                this.CloseColorPanel();
                // The new row is black with value 0. Its label is Rows.Count + 1, which is correct
                // here because the row is appended, and scrolling brings it into view.
                DataGridViewRow dgvRow = this.GetNewRow();
                int index = this.m_dataGridView.Rows.Add(dgvRow);
                this.m_dataGridView.FirstDisplayedScrollingRowIndex = index;
                this.SetButtonsEnable();
            }
            catch (Exception ex)
            {
                // Failures are written to the application's output as a stack trace, and the grid
                // stays as far as it got.
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        private void m_buttonAddRange_Click(object sender, EventArgs e)
        {
            try
            {
                this.CloseColorPanel();
                // Only a dataset layer on a Grid dataset can supply values; any other layer skips
                // the dialog and only refreshes the button state.
                Layer3DDataset layer3DDataset = this.m_layer as Layer3DDataset;
                if (layer3DDataset != null && layer3DDataset.Dataset.Type == DatasetType.Grid)
                {
                    DatasetGrid datasetGrid = layer3DDataset.Dataset as DatasetGrid;

                    _FormMoreColorItems formMoreItems = new _FormMoreColorItems();

                    formMoreItems.Dataset = datasetGrid;

                    if (formMoreItems.ShowDialog(Application.ActiveApplication.MainForm as Form) == DialogResult.OK)
                    {
                        if (formMoreItems.Items.Length > 0)
                        {
                            // One scheme color per picked value: with 4 values, MakeColors(4)
                            // yields 4 colors, which are given to the new rows in order.
                            Colors colors = this.m_comboBoxColorScheme.SelectedColorScheme.MakeColors(formMoreItems.Items.Length);

                            for (int i = 0; i < formMoreItems.Items.Length; i++)
                            {
                                DataGridViewRow row = this.GetNewRow();

                                DataGridViewNumbricTextBoxCell valueCell = row.Cells[this.m_columnValueIndex] as DataGridViewNumbricTextBoxCell;
                                // Float grids keep each value as picked; other formats round to a
                                // whole number with Math.Round, which rounds halves to even, so
                                // 2.5 becomes 2 and 3.5 becomes 4.
                                if ((datasetGrid.PixelFormat == PixelFormat.SINGLE || datasetGrid.PixelFormat == PixelFormat.DOUBLE))
                                {
                                    valueCell.Value = formMoreItems.Items[i];
                                }
                                else
                                {
                                    valueCell.Value = Math.Round(formMoreItems.Items[i], 0);
                                }
                                (row.Cells[this.m_columnColorIndex] as DataGridViewColorCell).Color = colors[i];

                                // Each row is added before the next GetNewRow call, so labels
                                // continue from the existing count; for example, 3 existing rows
                                // give new labels 4, 5 and 6. The new rows are selected, and
                                // earlier selections are left alone.
                                this.m_dataGridView.Rows.Add(row);
                                row.Selected = true;
                            }
                        }
                    }
                }
                this.SetButtonsEnable();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        void m_buttonInsert_Click(object sender, EventArgs e)
        {
            try
            {
                this.CloseColorPanel();
                if (this.m_dataGridView.SelectedRows.Count > 0)
                {
                    // The row is inserted at the index of the first entry in SelectedRows, which
                    // pushes that row down; with nothing selected, the row is appended instead.
                    int index = this.m_dataGridView.SelectedRows[0].Index;
                    DataGridViewRow row = this.GetNewRow();
                    this.m_dataGridView.Rows.Insert(index, row);
                }
                else
                {
                    DataGridViewRow row = this.GetNewRow();
                    this.m_dataGridView.Rows.Add(row);
                }
                // GetNewRow labels a row Rows.Count + 1 wherever it goes. Inserting at position 2
                // of 3 rows shows labels 1, 4, 2, 3 until this call renumbers them 1 to 4.
                this.ResetIndex();
                this.SetButtonsEnable();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }


        void m_buttonDelete_Click(object sender, EventArgs e)
        {
            try
            {
                this.CloseColorPanel();
                int count = this.m_dataGridView.SelectedRows.Count;
                // Removing a row shrinks SelectedRows, so the loop walks from the last entry down
                // to keep the remaining indices valid.
                for (int i = count - 1; i >= 0; i--)
                {
                    this.m_dataGridView.Rows.Remove(this.m_dataGridView.SelectedRows[i]);
                }

                //整理索引
                this.ResetIndex();
                this.SetButtonsEnable();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }


        void m_buttonSelectAll_Click(object sender, EventArgs e)
        {
            try
            {
                this.CloseColorPanel();
                for (int i = 0; i < this.m_dataGridView.Rows.Count; i++)
                {
                    this.m_dataGridView.Rows[i].Selected = true;
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }


        void m_buttonReverseSelect_Click(object sender, EventArgs e)
        {
            try
            {
                this.CloseColorPanel();
                for (int i = 0; i < this.m_dataGridView.Rows.Count; i++)
                {
                    // Each row's selection is toggled on its own, so with nothing selected every
                    // row becomes selected.
                    this.m_dataGridView.Rows[i].Selected = !this.m_dataGridView.Rows[i].Selected;
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 此窗体可见或变得可见且窗体激活时在窗体中单击鼠标关闭颜色匣
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void m_dataGridView_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
        {
            this.CloseColorPanel();
        }

        /// <summary>
        /// 此窗体可见或变得可见且窗体激活时在窗体中单击鼠标关闭颜色匣
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void _FormLayer3DGridColorTable_MouseDown(object sender, MouseEventArgs e)
        {
            this.CloseColorPanel();
        }

        void m_comboBoxColorScheme_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Only a change made while the combo box has focus recolors rows. Programmatic
                // changes made while it lacks focus, such as the constructor's, leave colors
                // alone; the Default button applies them itself through SetColorCell.
                if (this.m_comboBoxColorScheme.Focused)
                {
                    // The last item in the scheme list is excluded from recoloring.
                    if (this.m_comboBoxColorScheme.SelectedIndex != this.m_comboBoxColorScheme.Items.Count - 1)
                    {
                        // With two or more rows selected, only those rows are recolored, in
                        // SelectedRows order. With one or no row selected, every row is recolored
                        // from a gradient sized to the whole grid.
                        if (this.m_dataGridView.SelectedRows.Count > 1)
                        {
                            Colors colors = this.m_comboBoxColorScheme.SelectedColorScheme.MakeColors(this.m_dataGridView.SelectedRows.Count); 
                            for (int i = 0; i < this.m_dataGridView.SelectedRows.Count; i++)
                            {
                                DataGridViewColorCell colorCell = this.m_dataGridView.SelectedRows[i].Cells[this.m_columnColorIndex] as DataGridViewColorCell;
                                colorCell.Color = colors[i];
                            }

                        }
                        else
                        {
                            Colors colors = this.m_comboBoxColorScheme.SelectedColorScheme.MakeColors(this.m_dataGridView.RowCount);
                            for (int i = 0; i < this.m_dataGridView.RowCount; i++)
                            {
                                DataGridViewColorCell colorCell = this.m_dataGridView[this.m_columnColorIndex, i] as DataGridViewColorCell;
                                colorCell.Color = colors[i];
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        private void m_dataGridView_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // Only value-column edits are normalized. On an integer grid 12.7 becomes 13,
                // float grids keep it, and an empty or erroneous entry becomes 0.
                if (e.ColumnIndex == this.m_columnValueIndex)// 此列实为文本框列
                {
                    double value = 0;
                    DataGridViewNumbricTextBoxCell textBoxCell = this.m_dataGridView[e.ColumnIndex, e.RowIndex] as DataGridViewNumbricTextBoxCell;
                    Layer3DDataset layer3DDataset = this.m_layer as Layer3DDataset;
                    // Without a dataset layer the entered value is left as typed, and any
                    // exception below is ignored, leaving the cell as it stands.
                    if (layer3DDataset == null)
                    {
                        return;
                    }
                    DatasetGrid datasetGrid = layer3DDataset.Dataset as DatasetGrid;
                    if (textBoxCell.Value.ToString().Trim().Length > 0)
                    {
                        if (textBoxCell.CurrentErrorType == DataGridViewNumbricTextBoxCell.ErrorType.ET_NONE)
                        {
                            value = textBoxCell.Value;
                            if (datasetGrid.PixelFormat != PixelFormat.DOUBLE && datasetGrid.PixelFormat != PixelFormat.SINGLE)
                            {
                                value = Math.Round(value, 0);
                            }
                            textBoxCell.Value = value;
                        }
                        else
                        {
                            textBoxCell.Value = 0d;
                        }
                    }
                    else
                    {
                        textBoxCell.Value = 0d;
                    }
                }
            }
            catch
            {
            }
        }

        void m_dataGridView_Sorted(object sender, EventArgs e)
        {
            try
            {
                // Sorting reorders the rows, so the labels in literal column 0 are rewritten 1 to
                // n in the new order.
                foreach (DataGridViewRow dgvr in this.m_dataGridView.Rows)
                {
                    dgvr.Cells[0].Value = (dgvr.Index + 1).ToString();
                }
                Layer3DDataset tempLayer = this.m_layer as Layer3DDataset;
                // Colors come from the layer's stored table rather than from the rows, so color
                // edits not yet written by OK are replaced after a sort. The first lookup uses
                // index RowCount - 1, so if the table has fewer entries than there are rows it
                // throws, and the catch leaves the colors unchanged.
                Colors colors = (tempLayer.AdditionalSetting as Layer3DSettingGrid).ColorTable;
                if (colors.Count > 0 && this.m_dataGridView.Rows.Count > 1)
                {
                    // The casts assume each value cell holds a boxed double. When the first and
                    // last values are equal, neither branch runs and the colors stay as they are.
                    double tempValueOne = (double)this.m_dataGridView[this.m_columnValueIndex, 0].Value;
                    double tempValueTow = (double)this.m_dataGridView[this.m_columnValueIndex, this.m_dataGridView.Rows.Count - 1].Value;
                    // When the first value is smaller than the last, the grid shows the layer's
                    // color table reversed; the layer keeps its own until OK writes the grid. For
                    // example, layer colors A, B, C show as C, B, A.
                    if (tempValueOne < tempValueTow)
                    {
                        Colors tempColors = new Colors();
                        for (int i = 0; i < this.m_dataGridView.RowCount; i++)
                        {
                            tempColors.Add(colors[this.m_dataGridView.RowCount - 1 - i]);
                        }

                        for (int i = 0; i < this.m_dataGridView.RowCount; i++)
                        {
                            (this.m_dataGridView[this.m_columnColorIndex, i] as DataGridViewColorCell).Color = tempColors[i];
                        }
                    }
                    else if(tempValueOne > tempValueTow)
                    {
                        // This branch writes through the literal column 1, which is the color
                        // column's index.
                        for (int i = 0; i < this.m_dataGridView.RowCount; i++)
                        {
                            (this.m_dataGridView[1, i] as DataGridViewColorCell).Color = colors[this.m_dataGridView.RowCount - 1 - i];
                        }
                    }
                }
            }
            catch
            {
            }
        }

        private void m_dataGridView_SortCompare(object sender, DataGridViewSortCompareEventArgs e)
        {
            try
            {
                // Only the value column gets a custom order. Both cells are parsed as doubles, an
                // unparsable first cell sorts after the second, and otherwise the smaller value
                // comes first. Equal values return 1; for example, 5 against 5 gives 1.
                if (e.Column.Index == this.m_columnValueIndex)
                {
                    double cellValueOne = 0, cellValueTow = 0;

                    if (!double.TryParse(e.CellValue2.ToString(), out cellValueTow))
                    {
                        e.SortResult = -1;
                    }
                    if (!double.TryParse(e.CellValue1.ToString(), out cellValueOne))
                    {
                        e.SortResult = 1;
                    }
                    else
                    {
                        if (cellValueOne < cellValueTow)
                        {
                            e.SortResult = -1;
                        }
                        else
                        {
                            e.SortResult = 1;
                        }
                    }
                }
                // Handled is set for every column, so the grid never falls back to its own
                // comparison; the index and color columns are not sortable in any case.
                e.Handled = true;
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        private void m_buttonDefault_Click(object sender, EventArgs e)
        {
            try
            {
                // Restores the same default scheme the constructor picks, then applies it
                // explicitly, because the SelectedIndexChanged handler ignores changes made while
                // the combo box is unfocused.
                this.m_comboBoxColorScheme.SelectedIndex = Math.Max(ColorSchemeManager.Manager.GetColorSchemeIndexByName("DefaultGrid"), 0);
                this.SetColorCell();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 确定
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void m_buttonOK_Click(object sender, EventArgs e)
        {
            try
            {
                // The order matters: the tables are written to the layer before UpdateData and the
                // scene refresh, and DialogResult is set last to close the modal dialog, because
                // the designer gives the OK button no DialogResult of its own.
                this.SetColorTable();
                this.RefreshScene();
                this.DialogResult = DialogResult.OK;
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }


        void m_buttonCancel_Click(object sender, EventArgs e)
        {
            try
            {
                this.CloseColorPanel();
                // Cancel writes nothing to the layer: only OK writes the grid's tables to it.
                this.DialogResult = DialogResult.Cancel;
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        #endregion
        
        #region 方法
        private void InitializeResources()
        {
            // Replaces the designer's placeholder captions with localized strings from the two
            // resource classes.
            this.Text = RealspaceViewResources.String_Form_ColorTable;
            this.m_labelColorScheme.Text = RealspaceViewResources.String_Label_ColorScheme;
            this.m_buttonDefault.Text = RealspaceViewResources.String_Theme3DDefaultItem;
            this.m_buttonAddRange.Text = RealspaceViewResources.String_Button_AddRange;
            this.m_buttonAdd.Text = Resources.String_ToolBar_Add;
            this.m_buttonInsert.Text = Resources.String_ToolBar_Insert;
            this.m_buttonDelete.Text = Resources.String_ToolBar_Delete;
            this.m_buttonReset.Text = RealspaceViewResources.String_Button_Reset;
            this.m_buttonSelectAll.Text = Resources.String_ToolBar_SelectAll;
            this.m_buttonReverseSelect.Text = Resources.String_ToolBar_SelectInverse;
            this.m_buttonOK.Text = Resources.String_Button_OK;
            this.m_buttonCancel.Text = Resources.String_Button_Cancel;
        }

        private void InitializeDataGridView()
        {
            // Columns.Add returns the new column's index, which is stored for later cell access.
            // The index and color columns have fixed widths and cannot be sorted, so only the
            // value column's header sorts, and that column fills the remaining width.
            this.m_columnIndexIndex = m_dataGridView.Columns.Add("Index", RealspaceViewResources.String_ColorTableIndex);

            this.m_columnColorIndex = m_dataGridView.Columns.Add(
                new DataGridViewColorColumn() { Name = "Color", HeaderText = RealspaceViewResources.String_ColorTableColor });

            this.m_columnValueIndex = m_dataGridView.Columns.Add("Value", RealspaceViewResources.String_ColorTableValue);

            this.m_dataGridView.Columns[0].Width = 60;
            this.m_dataGridView.Columns[0].ReadOnly = true;
            this.m_dataGridView.Columns[0].SortMode = DataGridViewColumnSortMode.NotSortable;
            this.m_dataGridView.Columns[1].Width = 115;
            this.m_dataGridView.Columns[1].SortMode = DataGridViewColumnSortMode.NotSortable;
            this.m_dataGridView.Columns[2].Width = 95;
            this.m_dataGridView.Columns[2].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
        }
        /// <summary>
        /// 赋值
        /// </summary>
        private void FillColorGridView()
        {
            try
            {
                // Rows are rebuilt from scratch, so any edits not yet written by OK are discarded.
                this.m_dataGridView.Rows.Clear();
                Layer3DDataset tempLayer3DDataset = this.m_layer as Layer3DDataset;
                if (tempLayer3DDataset != null)
                {
                    Layer3DSettingGrid tempLayer3DSettingGrid = tempLayer3DDataset.AdditionalSetting as Layer3DSettingGrid;
                    Colors colors = tempLayer3DSettingGrid.ColorTable;
                    List<double> gridValueTable = tempLayer3DSettingGrid.GridValueTable;
                    int colorCount = colors.Count;
                    if (colorCount > 0)
                    {
                        DatasetGrid tempDatasetGrid = tempLayer3DDataset.Dataset as DatasetGrid;
                        double stepValue = 0;
                        // With no stored value table, values are spread evenly from the dataset's
                        // MinValue to MaxValue. For example, min 0, max 100 and 5 colors give step
                        // 25 and the values 0, 25, 50, 75 and 100, while a single color gets step
                        // 0 and just MinValue.
                        if (colorCount > 1)
                        {
                            stepValue = (tempDatasetGrid.MaxValue - tempDatasetGrid.MinValue) / (colorCount - 1);
                        }

                        double curValue = tempDatasetGrid.MinValue;
                        for (int i = 0; i < colorCount; i++)
                        {
                            DataGridViewRow row = new DataGridViewRow();

                            DataGridViewTextBoxCell indexCell = new DataGridViewTextBoxCell();
                            indexCell.Value = (i + 1).ToString();
                            row.Cells.Add(indexCell);

                            DataGridViewColorCell colorCell = new DataGridViewColorCell();
                            colorCell.Color = colors[i];
                            row.Cells.Add(colorCell);
                            // The color cell is made read-only after it is added to the row.
                            colorCell.ReadOnly = true;

                            DataGridViewNumbricTextBoxCell textBoxCell = new DataGridViewNumbricTextBoxCell();
                            // A non-empty stored value table is read by the same index as the
                            // colors, so it needs at least as many entries as the color table.
                            // Otherwise the exception is logged and only the rows built so far
                            // remain.
                            if (gridValueTable != null && gridValueTable.Count != 0)
                            {
                                textBoxCell.Value = gridValueTable[i];
                            }
                            else
                            {
                                textBoxCell.Value = curValue;
                                curValue += stepValue;
                            }
                            row.Cells.Add(textBoxCell);

                            this.m_dataGridView.Rows.Add(row);
                            // Rows start unselected, so a scheme change on a freshly filled table
                            // applies to all rows.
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
        /// 根据当前设置的样式改变选中项的颜色
        /// </summary>
        private void SetColorCell()
        {
            try
            {
                // The same rule as the combo box handler applies: the last scheme item is skipped,
                // a selection of two or more rows gets its own gradient, and otherwise every row
                // is recolored.
                if (this.m_comboBoxColorScheme.SelectedIndex != this.m_comboBoxColorScheme.Items.Count - 1)
                {
                    if (this.m_dataGridView.SelectedRows.Count > 1)
                    {
                        int index = 0;
                        Colors colors = this.m_comboBoxColorScheme.SelectedColorScheme.MakeColors(this.m_dataGridView.SelectedRows.Count);
                        // Unlike the combo box handler, selected rows are colored top to bottom in
                        // grid order. With rows 2 and 5 selected and a two-color gradient, row 2
                        // takes the first color and row 5 the second.
                        for (int i = 0; i < this.m_dataGridView.Rows.Count; i++)
                        {
                            if (this.m_dataGridView.Rows[i].Selected)
                            {
                                DataGridViewColorCell colorCell = this.m_dataGridView.Rows[i].Cells[this.m_columnColorIndex] as DataGridViewColorCell;
                                colorCell.Color = colors[index];
                                index++;
                            }

                        }

                    }
                    else
                    {
                        Colors colors = this.m_comboBoxColorScheme.SelectedColorScheme.MakeColors(this.m_dataGridView.RowCount);
                        for (int i = 0; i < this.m_dataGridView.RowCount; i++)
                        {
                            DataGridViewColorCell colorCell = this.m_dataGridView[this.m_columnColorIndex, i] as DataGridViewColorCell;
                            colorCell.Color = colors[i];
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
        /// 关闭列表中的颜色匣
        /// </summary>
        private void CloseColorPanel()
        {
            // Every row's color cell is asked to close its drop-down, so each cell in the color
            // column must be a DataGridViewColorCell.
            for (int i = 0; i < this.m_dataGridView.RowCount; i++)
            {
                DataGridViewColorCell colorCell = this.m_dataGridView[this.m_columnColorIndex, i] as DataGridViewColorCell;
                colorCell.DropDownClose();
            }
        }
        /// <summary>
        /// 获取新的一行
        /// </summary>
        /// <returns></returns>
        private DataGridViewRow GetNewRow()
        {
            DataGridViewRow dataGridViewRow = null;
            try
            {
                Layer3DDataset tempLayer3DDataset = this.m_layer as Layer3DDataset;
                DatasetGrid datasetGrid = tempLayer3DDataset.Dataset as DatasetGrid;
                // SINGLE and DOUBLE pixel formats give a Double value cell; every other format
                // gets an Integer cell.
                DataGridViewNumbricTextBoxCell.NumericType valueType = DataGridViewNumbricTextBoxCell.NumericType.Integer;
                if (datasetGrid.PixelFormat == PixelFormat.SINGLE || datasetGrid.PixelFormat == PixelFormat.DOUBLE)
                {
                    valueType = DataGridViewNumbricTextBoxCell.NumericType.Double;
                }
                dataGridViewRow = new DataGridViewRow();
                DataGridViewTextBoxCell indexCell = new DataGridViewTextBoxCell();
                // The label assumes the row will be appended; callers that insert it elsewhere
                // renumber afterwards with ResetIndex.
                indexCell.Value = (m_dataGridView.Rows.Count + 1).ToString();
                dataGridViewRow.Cells.Add(indexCell);
                indexCell.ReadOnly = true;
                DataGridViewColorCell colorCell = new DataGridViewColorCell();
                colorCell.Color = Color.Black;
                dataGridViewRow.Cells.Add(colorCell);
                colorCell.ReadOnly = true;
                DataGridViewNumbricTextBoxCell textBoxCell = new DataGridViewNumbricTextBoxCell();
                textBoxCell.CellValueType = valueType;
                textBoxCell.Value = 0d;
                dataGridViewRow.Cells.Add(textBoxCell);
            }
            catch (Exception ex)
            {
                // On any failure, such as a layer that is not a dataset layer, the error is logged
                // and null is returned.
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            return dataGridViewRow;
        }

        /// <summary>
        /// 整理索引
        /// </summary>
        private void ResetIndex()
        {
            try
            {
                // Labels run from 1 to n in the current display order, which matches what
                // GetNewRow gives an appended row.
                int rowindex = 1;
                foreach (DataGridViewRow dgvr in this.m_dataGridView.Rows)
                {
                    dgvr.Cells[this.m_columnIndexIndex].Value = (rowindex).ToString();
                    rowindex++;
                }
            }
            catch
            {
            }
        }
        /// <summary>
        /// 将DataGridView中的数据存入到ColorTable
        /// </summary>
        private void SetColorTable()
        {
            try
            {
                // An empty grid writes nothing, so the layer keeps its previous tables; once
                // SetButtonsEnable has run on an empty grid, OK is disabled anyway.
                if (this.m_dataGridView.RowCount > 0)
                {
                    Colors colors = new Colors();
                    List<double> values = new List<double>();
                    int i;
                    // Colors and values are collected in row order into two parallel lists of
                    // equal length, so row i's color pairs with row i's value.
                    for (i = 0; i < this.m_dataGridView.RowCount; i++)
                    {
                        colors.Add((this.m_dataGridView[this.m_columnColorIndex, i] as DataGridViewColorCell).Color);
                        values.Add((this.m_dataGridView[this.m_columnValueIndex, i] as DataGridViewNumbricTextBoxCell).Value);
                    }
                    Layer3DDataset tempLayer3DDataset = this.m_layer as Layer3DDataset;
                    // Both tables are replaced one after the other; an exception is swallowed, and
                    // whatever was already written stays on the layer.
                    if (tempLayer3DDataset != null)
                    {
                        (tempLayer3DDataset.AdditionalSetting as Layer3DSettingGrid).ColorTable = colors;
                        (tempLayer3DDataset.AdditionalSetting as Layer3DSettingGrid).GridValueTable = values;
                    }
                }
            }
            catch
            {
            }
        }
        /// <summary>
        /// 刷新场景
        /// </summary>
        private void RefreshScene()
        {
            try
            {
                if (this.m_layer != null)
                {
                    // The layer updates its data first, then the active form's scene is redrawn if
                    // that form is a scene form.
                    this.m_layer.UpdateData();
                    IFormScene fromScene = Application.ActiveForm as IFormScene;
                    if (fromScene != null)
                    {
                        fromScene.SceneControl.Scene.Refresh();
                    }
                }
            }
            catch
            { 
            }
        }

        private void SetButtonsEnable()
        {
            // Only Delete, Select All, Reverse and OK depend on the grid having rows; Add, Insert,
            // AddRange and Reset are not changed here.
            this.m_buttonDelete.Enabled = this.m_dataGridView.RowCount > 0;
            this.m_buttonSelectAll.Enabled = this.m_dataGridView.RowCount > 0;
            this.m_buttonReverseSelect.Enabled = this.m_dataGridView.RowCount > 0;
            this.m_buttonOK.Enabled = this.m_dataGridView.RowCount > 0;
        }
        #endregion

        private void m_buttonReset_Click(object sender, EventArgs e)
        {
            // Rebuilds the rows from the layer, which changes only on OK, so all unsaved edits are
            // dropped; it then closes any drop-down and refreshes the button state.
            this.FillColorGridView();
            this.CloseColorPanel();
            this.SetButtonsEnable();
        }
    }
}
