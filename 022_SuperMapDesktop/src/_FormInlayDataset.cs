/*
 * Runs a modal dialog that mosaics a user-built list of raster datasets, all grid or all image,
 * into one new dataset in a writable datasource. Each grid row keeps its source Dataset in Tag,
 * and each added dataset also gets an item in the range combo so its bounds can be picked as the
 * output extent. ReFillRange, FillHeightWidth and ChangeWithUserInput keep the extent fields,
 * resolution and the read-only row and column counts in step. Two flags govern this:
 * m_isExecutEvent silences grid and text events during programmatic edits, and m_isCustomizeRange
 * stops programmatic extent writes from switching the range combo back to its first item. On OK
 * the row datasets, in row order, go to RasterMosaic.Mosaic, and a pyramid can be built on the
 * result.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using SuperMap.Data;
using SuperMap.Desktop.UI.Controls;
using SuperMap.Analyst.SpatialAnalyst;
using SuperMap.Desktop.UI;


namespace SuperMap.Desktop
{
    /// <summary>
    /// 栅格数据集镶嵌
    /// </summary>
    partial class _FormInlayDataset : Form
    {
        /// <summary>
        /// Raster type the list accepts: Grid for type-combo index 0, Image otherwise. It filters
        /// the browse dialog, picks the encode types and decides which parameter controls
        /// EnableControls turns on.
        /// </summary>
        private DatasetType m_datasetType;
        /// <summary>
        /// Composite format for range-combo item names; {0} receives "name@alias" of the dataset,
        /// as built in AddDataset.
        /// </summary>
        private string m_rangeNameFormat;
        //当通过编程添加和移除行时，不触发事件
        private bool m_isExecutEvent;
        //是否自定义过范围
        private bool m_isCustomizeRange;

        /// <summary>
        /// InitializeComponent has already wired the event handlers, so the SelectedIndex
        /// assignments below run those handlers during construction.
        /// </summary>
        public _FormInlayDataset()
        {
            try
            {
                InitializeComponent();
                // FillParameters runs before the flags are set, which is harmless because the two
                // combos it fills have no handlers wired.
                FillParameters();

                // Coordinates and the no-value field take doubles with no lower bound, so negative
                // values such as the -9999 default are allowed. Only resolution and tolerance get
                // a minimum.
                this.m_textBoxNoneValue.ValueType = TextBoxNumeric.NumericType.Double;
                this.m_textBoxMaxX.ValueType = TextBoxNumeric.NumericType.Double;
                this.m_textBoxMaxY.ValueType = TextBoxNumeric.NumericType.Double;
                this.m_textBoxMinX.ValueType = TextBoxNumeric.NumericType.Double;
                this.m_textBoxMinY.ValueType = TextBoxNumeric.NumericType.Double;
                this.m_textBoxResolution.ValueType = TextBoxNumeric.NumericType.Double;
                this.m_textBoxResolution.MinValue = 0;
                this.m_textBoxTolerance.ValueType = TextBoxNumeric.NumericType.Double;
                this.m_textBoxTolerance.MinValue = 0;

                this.m_datasetType = DatasetType.Grid;

                // Both flags start true, so the handlers fired by the assignments below take their
                // normal paths.
                this.m_isExecutEvent = true;
                this.m_isCustomizeRange = true;
                this.m_rangeNameFormat = "如 {0} 的范围";

                this.m_comboBoxDatasetType.Items.Add("GRID");
                this.m_comboBoxDatasetType.Items.Add("IMAGE");

                // Default result name. Selecting a datasource below passes it through
                // GetAvailableDatasetName, which can change it.
                this.m_textBoxDataset.Text = "RetDT";
                this.m_textBoxTolerance.Value = 0;
                this.m_textBoxNoneValue.Value = -9999;

                this.m_comboBoxRange.Items.Add("指定范围如下");
                this.m_comboBoxRange.Items.Add("全部范围");

                // Index 0 fires the type handler, which sets Grid and fills the encode-type combo
                // with the first entry selected.
                if (this.m_comboBoxDatasetType.Items.Count > 0)
                {
                    this.m_comboBoxDatasetType.SelectedIndex = 0;
                }

                // Only writable datasources are offered, because the mosaic result is created in
                // the chosen one.
                Datasources datasources = Application.ActiveApplication.Workspace.Datasources;

                foreach (Datasource datasource in datasources)
                {
                    if (datasource.IsReadOnly == false)
                    {
                        this.m_comboBoxDatasource.Add(datasource);
                    }
                }

                // Selecting the first datasource fires its handler and adjusts the result name for
                // it. With no writable datasource the combo stays empty, and OK later reports that
                // the target datasource is missing.
                if (this.m_comboBoxDatasource.Items.Count > 0)
                {
                    this.m_comboBoxDatasource.SelectedIndex = 0;
                }

                // Index 1 is the whole-extent option. Its handler runs ReFillRange, which with an
                // empty list sets every extent field, the resolution and both count boxes to zero.
                this.m_comboBoxRange.SelectedIndex = 1;

                // With no rows this disables the edit and move buttons, the background and value
                // parameters, and OK.
                EnableControls();
            }
            catch (Exception exception)
            {
                // Any construction failure is only written as a stack trace to the application
                // output, and the dialog may then show partly initialised.
                Application.ActiveApplication.Output.Output(exception.StackTrace);
            }
        }

        //初始化控件
        private void FillParameters()
        {
            // The item texts are matched by exact string in GetRasterJoinPixelFormat and
            // GetRasterJoinType. Any text change here must be made there too, or the lookup
            // silently falls back to its default.
            m_comboBoxDIPType.Items.Clear();
            m_comboBoxDIPType.Items.Add("一位（黑白单色）");
            m_comboBoxDIPType.Items.Add("四位（16色）");
            m_comboBoxDIPType.Items.Add("八位（256色）");
            m_comboBoxDIPType.Items.Add("16位（彩色）");
            m_comboBoxDIPType.Items.Add("24位（RGB）");
            m_comboBoxDIPType.Items.Add("32位（整型）");
            m_comboBoxDIPType.Items.Add("64位（整型）");
            m_comboBoxDIPType.Items.Add("单精度浮点型");
            m_comboBoxDIPType.Items.Add("双精度浮点型");
            m_comboBoxDIPType.Items.Add("第一个");
            m_comboBoxDIPType.Items.Add("最后一个");
            m_comboBoxDIPType.Items.Add("最大值");
            m_comboBoxDIPType.Items.Add("最小值");
            m_comboBoxDIPType.Items.Add("众数");
            // Selection by value works because the item is the same literal added above. The
            // default is the last item, which maps to RJPMajority.
            m_comboBoxDIPType.SelectedItem = "众数";
            
            // Overlap rules are a separate list. Some of its texts also occur in the pixel list
            // but are resolved by the other lookup into a different enum.
            m_comboBoxSolveModeOfOverlap.Items.Clear();
            m_comboBoxSolveModeOfOverlap.Items.Add("第一个");
            m_comboBoxSolveModeOfOverlap.Items.Add("最后一个");
            m_comboBoxSolveModeOfOverlap.Items.Add("最大值");
            m_comboBoxSolveModeOfOverlap.Items.Add("最小值");
            m_comboBoxSolveModeOfOverlap.Items.Add("平均值");
            m_comboBoxSolveModeOfOverlap.SelectedItem = "第一个";
        }

        /// <summary>
        /// 镶嵌使用的结果数据的像素类型
        /// </summary>
        private RasterJoinPixelFormat GetRasterJoinPixelFormat(string description)
        {
            // The default covers any unmatched text, including an empty Text when nothing is
            // selected. For example, the double-precision item maps to IEEE8Double, and an unknown
            // string returns RJPMajority.
            RasterJoinPixelFormat result = RasterJoinPixelFormat.RJPMajority;

            switch (description)
            {
                case "一位（黑白单色）":
                    result = RasterJoinPixelFormat.Bit1;
                    break;
                case "四位（16色）":
                    result = RasterJoinPixelFormat.Bit4;
                    break;
                case "八位（256色）":
                    result = RasterJoinPixelFormat.Bit8;
                    break;
                case "16位（彩色）":
                    result = RasterJoinPixelFormat.Bit16;
                    break;
                case "24位（RGB）":
                    result = RasterJoinPixelFormat.Bit24;
                    break;
                case "32位（整型）":
                    result = RasterJoinPixelFormat.Bit32;
                    break;
                case "64位（整型）":
                    result = RasterJoinPixelFormat.Bit64;
                    break;
                case "单精度浮点型":
                    result = RasterJoinPixelFormat.IEEE4Single;
                    break;
                case "双精度浮点型":
                    result = RasterJoinPixelFormat.IEEE8Double;
                    break;
                case "第一个":
                    result = RasterJoinPixelFormat.RJPFirst;
                    break;
                case "最后一个":
                    result = RasterJoinPixelFormat.RJPLast;
                    break;
                case "最大值":
                    result = RasterJoinPixelFormat.RJPMax;
                    break;
                case "最小值":
                    result = RasterJoinPixelFormat.RJPMin;
                    break;
                case "众数":
                    result = RasterJoinPixelFormat.RJPMajority;
                    break;
                default:
                    break;
            }
            return result;
        }

        /// <summary>
        /// 镶嵌时有重叠区域时的处理模式
        /// </summary>
        private RasterJoinType GetRasterJoinType(string description)
        {
            // Unmatched or empty text yields FirstItem. The mean item, for example, maps to Mean.
            RasterJoinType result = RasterJoinType.FirstItem;

            switch (description)
            {
                case "第一个":
                    result =  RasterJoinType.FirstItem;
                    break;
                case "最后一个":
                    result = RasterJoinType.LastItem;
                    break;
                case "最大值":
                    result = RasterJoinType.Max;
                    break;
                case "最小值":
                    result = RasterJoinType.Min;
                    break;
                case "平均值":
                    result = RasterJoinType.Mean;
                    break;
                default:
                    break;
            }
            return result;
        }

        /// <summary>
        /// Index 0 means Grid, and every other index means Image. The encode combo is then rebuilt
        /// from Toolkit.GetEncodeType for that type. EnableControls disables this combo while rows
        /// exist, so the list's type cannot change under existing rows.
        /// </summary>
        private void m_comboBoxDatasetType_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (this.m_comboBoxDatasetType.SelectedIndex == 0)
                {
                    this.m_datasetType = DatasetType.Grid;
                }
                else
                {
                    this.m_datasetType = DatasetType.Image;
                }

                this.m_comboBoxEncodeType.Items.Clear();

                EncodeType[] encodeTypes = Toolkit.GetEncodeType(this.m_datasetType);

                ComboBoxItem item;
                string encodeType;
                foreach (EncodeType encode in encodeTypes)
                {
                    item = new ComboBoxItem();
                    // Data carries the EncodeType enum that m_buttonOk_Click casts back. Name is
                    // the display text from EncodeTypeWrap.
                    item.Data = encode;
                    encodeType = CommonToolkit.EncodeTypeWrap.FindName(encode);
                    item.Name = encodeType;
                    this.m_comboBoxEncodeType.Items.Add(item);
                }

                // Selecting the first entry matters because m_buttonOk_Click reads
                // SelectedItem.Data without a null check.
                if (this.m_comboBoxEncodeType.Items.Count > 0)
                {
                    this.m_comboBoxEncodeType.SelectedIndex = 0;
                }
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace);
            }
        }

        /// <summary>
        /// Same path as double-clicking the grid: both open the browse dialog through AddDataset.
        /// </summary>
        private void m_buttonAdd_Click(object sender, EventArgs e)
        {
            this.AddDataset();
        }

        /// <summary>
        /// 重排序号
        /// </summary>
        private void ResetSerialNumber()
        {
            // Writes 1-based positions into the number column, e.g. rows at indexes 0, 1, 2 show
            // 1, 2, 3. Every delete and move calls it because Remove and Insert shift row indexes.
            foreach (DataGridViewRow dataGridViewRow in this.m_dataGridViewDataset.Rows)
            {
                dataGridViewRow.Cells[this.m_clmNumber.Index].Value = dataGridViewRow.Index + 1;
            }
        }

        /// <summary>
        /// 按序号来排序选择的行
        /// </summary>
        private List<DataGridViewRow> SerialSelectedRows()
        {
            // SelectedRows is not ordered by row index, so the rows are copied and bubble-sorted
            // by Index ascending. For example, selected indexes [4, 1, 3] become [1, 3, 4]. The
            // up, down, top and bottom handlers rely on this ascending order.
            List<DataGridViewRow> selectRows = new List<DataGridViewRow>();
            
            //先把选中的行添加到列表
            for (int i = 0; i < this.m_dataGridViewDataset.SelectedRows.Count; i++)
            {
                selectRows.Add(this.m_dataGridViewDataset.SelectedRows[i]);
            }

            //冒泡法排序
            for (int i = 0; i < selectRows.Count - 1; i++)
            {
                for (int j = 0; j < selectRows.Count - 1 - i; j++)
                {
                    if (selectRows[j].Index > selectRows[j + 1].Index)
                    {
                        DataGridViewRow temp = selectRows[j];
                        selectRows[j] = selectRows[j + 1];
                        selectRows[j + 1] = temp;
                    }
                }
            }

            return selectRows;
        }

        /// <summary>
        /// The selection is copied first because removing rows changes SelectedRows while it is
        /// being walked. Events stay silenced until the last removal, so EnableControls runs once,
        /// with the final row set.
        /// </summary>
        private void m_buttonDelete_Click(object sender, EventArgs e)
        {
            m_isExecutEvent = false;
            try
            {
                List<DataGridViewRow> selectedRows = new List<DataGridViewRow>();

                for (int i = 0; i < this.m_dataGridViewDataset.SelectedRows.Count; i++)
                {
                    selectedRows.Add(this.m_dataGridViewDataset.SelectedRows[i]);
                }

                for(int i=0;i<selectedRows.Count;i++)
                {
                    // Each deleted row's matching range item is removed as well. The break leaves
                    // the foreach right after Remove, so the changed Items collection is not
                    // enumerated again.
                    foreach (object item in this.m_comboBoxRange.Items)
                    {
                        ComboBoxItem comboboxItem = item as ComboBoxItem;
                        Dataset dataset = null;
                        if (comboboxItem != null)
                        {
                            dataset = comboboxItem.Data as Dataset;
                            // Matching is by reference between the item's dataset and the row's
                            // Tag, both set from the same object in AddDataset.
                            if (dataset == selectedRows[i].Tag)
                            {
                                this.m_comboBoxRange.Items.Remove(item);
                                break;
                            }
                        }
                    }

                    // The flag is turned on just before the final Remove, so that removal's
                    // RowsRemoved event refreshes the control states.
                    if (i == selectedRows.Count-1)
                    {
                        m_isExecutEvent = true;
                    }

                    this.m_dataGridViewDataset.Rows.Remove(selectedRows[i]);

                }

                // If the removed item was the selected range, the selection drops to -1 and falls
                // back to index 0, which fires ReFillRange. If whole extent is selected, the union
                // is rebuilt from the remaining rows.
                if (this.m_comboBoxRange.SelectedIndex == -1)
                {
                    this.m_comboBoxRange.SelectedIndex = 0;
                }
                else if (this.m_comboBoxRange.SelectedIndex == 1)
                {
                    this.ReFillRange();
                }

                //移除行后，重排序号
                this.ResetSerialNumber();
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace);
            }
            // Restored even when an exception was caught, so later grid events are not left
            // silenced.
            m_isExecutEvent = true;
        }

        private void m_buttonSelectAll_Click(object sender, EventArgs e)
        {
            // SelectAll raises SelectionChanged while the flag is true, so EnableControls reflects
            // the new selection.
            this.m_dataGridViewDataset.SelectAll();
        }

        private void m_buttonSelectReverse_Click(object sender, EventArgs e)
        {
            m_isExecutEvent = false;
            try
            {
                //全部选中的时候，需要考虑最后一个选中的行必须通知EnableControl,因为删除行，也会反选，但是不会通知EnableControl;
                foreach (DataGridViewRow selectedRow in this.m_dataGridViewDataset.Rows)
                {
                    // With three rows, rows 0 and 1 toggle silently and the flag is set just
                    // before row 2 toggles. Each toggle changes the selection, so exactly that
                    // last change triggers EnableControls.
                    if (selectedRow.Index == this.m_dataGridViewDataset.Rows.Count - 1)
                    {
                        m_isExecutEvent = true;
                    }
                    selectedRow.Selected = !selectedRow.Selected;
                }
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace);
            }

            m_isExecutEvent = true;
        }

        private void m_buttonUp_Click(object sender, EventArgs e)
        {
            m_isExecutEvent = false;
            try
            {
                // Example with 5 rows and selected indexes [0, 1, 3]: 0 equals upLimit 0 and
                // stays, making upLimit 1. Then 1 equals 1 and stays, making upLimit 2. Then 3
                // differs and moves to 2. A selected block at the top never moves.
                List<DataGridViewRow> selectRows = this.SerialSelectedRows();

                int selectedRowIndex;
                int upLimit = 0;
                // Rows are processed in ascending order. A row already at index 0 stays where it
                // is, and so does each selected row directly below a row that stayed.
                foreach (DataGridViewRow selectRow in selectRows)
                {
                    selectedRowIndex = selectRow.Index;
                    if (selectedRowIndex != upLimit)
                    {
                        // Removal shifts only rows below the old index, so index-1 still points
                        // just above the row's old place and the row swaps with its upper
                        // neighbour.
                        this.m_dataGridViewDataset.Rows.Remove(selectRow);
                        this.m_dataGridViewDataset.Rows.Insert(selectedRowIndex - 1, selectRow);
                    }
                    else
                    {
                        upLimit++;
                    }
                }

                //更改选择状态
                this.m_dataGridViewDataset.ClearSelection();
                // Remove and Insert drop the selection, so the same row objects are reselected.
                // Because the selected count is unchanged, EnableControls is not needed
                // afterwards.
                foreach (DataGridViewRow selectRow in selectRows)
                {
                    selectRow.Selected = true;
                }

                //重排序号
                this.ResetSerialNumber();
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace);
            }

            m_isExecutEvent = true;
        }

        private void m_buttonDown_Click(object sender, EventArgs e)
        {
            m_isExecutEvent = false;
            try
            {
                // Rows are handled from the bottom up, so each moved row only swaps with an
                // unselected row below it.
                List<DataGridViewRow> selectRows = this.SerialSelectedRows();
                List<DataGridViewRow> selectRowsReversed = new List<DataGridViewRow>();

                int i;
                //使列表倒序
                for (i = selectRows.Count - 1; i >= 0; i--)
                {
                    selectRowsReversed.Add(selectRows[i]);
                }

                int selectedRowIndex;
                // Example with 5 rows and selected [2, 4]: 4 equals downLimit 4 and stays, making
                // downLimit 3. Then 2 is removed, the old row 3 shifts to 2, and Insert at 3 puts
                // row 2 below it.
                int downLimit = this.m_dataGridViewDataset.Rows.Count - 1;
                foreach (DataGridViewRow selectRow in selectRowsReversed)
                {
                    selectedRowIndex = selectRow.Index;
                    // A row already at the last index stays where it is, and so does each
                    // selected row directly above a row that stayed.
                    if (selectedRowIndex != downLimit)
                    {
                        this.m_dataGridViewDataset.Rows.Remove(selectRow);
                        this.m_dataGridViewDataset.Rows.Insert(selectedRowIndex + 1, selectRow);
                    }
                    else
                    {
                        downLimit--;
                    }
                }

                //更改选择状态
                this.m_dataGridViewDataset.ClearSelection();
                foreach (DataGridViewRow selectRow in selectRows)
                {
                    selectRow.Selected = true;
                }

                //重排序号
                this.ResetSerialNumber();
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace);
            }
            m_isExecutEvent = true;
        }

        private void m_buttonTop_Click(object sender, EventArgs e)
        {
            m_isExecutEvent = false;
            try
            {
                // The i-th selected row in ascending order ends at index i. For example, selected
                // [2, 4] become rows 0 and 1, and the unselected rows keep their relative order.
                // Moving a row to i leaves the indexes of later selected rows unchanged.
                List<DataGridViewRow> selectRows = this.SerialSelectedRows();

                for (int i = 0; i < selectRows.Count; i++)
                {
                    // A row already in place, such as a selected block starting at the top, is
                    // skipped.
                    if (selectRows[i].Index != i)
                    {
                        this.m_dataGridViewDataset.Rows.Remove(selectRows[i]);
                        this.m_dataGridViewDataset.Rows.Insert(i, selectRows[i]);
                    }
                }

                //更改选择状态
                this.m_dataGridViewDataset.ClearSelection();
                foreach (DataGridViewRow selectRow in selectRows)
                {
                    selectRow.Selected = true;
                }

                //重排序号
                this.ResetSerialNumber();
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace);
            }
            m_isExecutEvent = true;
        }

        private void m_buttonBottom_Click(object sender, EventArgs e)
        {
            m_isExecutEvent = false;
            try
            {
                //必须先按序号排序，然后再反转
                List<DataGridViewRow> selectRows = this.SerialSelectedRows();

                //使列表倒序
                List<DataGridViewRow> selectRowsReversed = new List<DataGridViewRow>();
                for (int i = selectRows.Count - 1; i >= 0; i--)
                {
                    selectRowsReversed.Add(selectRows[i]);
                }

                // The i-th row from the end belongs at Count-1-i. Insert uses Count-i because
                // Count is read after Remove, when it is one smaller. With 5 rows and selected [0,
                // 2], row 2 goes to 4 and row 0 to 3.
                for (int i = 0; i < selectRowsReversed.Count; i++)
                {
                    if (selectRowsReversed[i].Index != this.m_dataGridViewDataset.Rows.Count - 1 - i)
                    {
                        this.m_dataGridViewDataset.Rows.Remove(selectRowsReversed[i]);
                        this.m_dataGridViewDataset.Rows.Insert(this.m_dataGridViewDataset.Rows.Count - i, selectRowsReversed[i]);
                    }
                }

                //更改选择状态
                this.m_dataGridViewDataset.ClearSelection();
                foreach (DataGridViewRow selectRow in selectRows)
                {
                    selectRow.Selected = true;
                }

                //重排序号
                this.ResetSerialNumber();
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace);
            }
            m_isExecutEvent = true;
        }

        private void m_comboBoxRange_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Runs on every range change, including a user picking a dataset item or the first
            // item, and on programmatic SelectedIndex changes from Delete and ChangeWithUserInput.
            this.ReFillRange();
        }

        private void ReFillRange()
        {
            // Both flags are cleared so the TextChanged events raised by the Value writes below
            // neither recompute the counts midway nor switch the range combo back to index 0.
            m_isCustomizeRange = false;
            m_isExecutEvent = false;

            try
            {
                // "范围"选择"全部范围"
                if (this.m_comboBoxRange.SelectedIndex == 1)
                {
                    // The whole extent is the union of every row dataset's Bounds, seeded from row
                    // 0. Each row's Tag is set to a Dataset in AddDataset.
                    if (this.m_dataGridViewDataset.Rows.Count > 0)
                    {
                        Rectangle2D rect = new Rectangle2D();

                        foreach (DataGridViewRow dataGridViewRow in this.m_dataGridViewDataset.Rows)
                        {
                            if (dataGridViewRow.Index == 0)
                            {
                                rect = (dataGridViewRow.Tag as Dataset).Bounds;
                            }
                            else
                            {
                                Rectangle2D rectangle2D = (dataGridViewRow.Tag as Dataset).Bounds;
                                rect.Union(rectangle2D);
                            }
                        }

                        m_textBoxMaxX.Value = rect.Right;
                        m_textBoxMaxY.Value = rect.Top;
                        m_textBoxMinX.Value = rect.Left;
                        m_textBoxMinY.Value = rect.Bottom;
                        // Resolution defaults to the shorter side divided by 500. For example,
                        // bounds 1000 wide by 2000 high give min(2000, 1000) / 500 = 2, so
                        // FillHeightWidth then shows 500 columns and 1000 rows.
                        m_textBoxResolution.Value = Math.Min(rect.Height, rect.Width) / 500.0;

                        this.FillHeightWidth();
                    }
                    else
                    {
                        // With no rows, every extent value, the resolution and both counts are
                        // zeroed.
                        this.m_textBoxHeight.Text = (0).ToString();
                        m_textBoxMaxX.Value = 0;
                        m_textBoxMaxY.Value = 0;
                        m_textBoxMinX.Value = 0;
                        m_textBoxMinY.Value = 0;
                        m_textBoxResolution.Value = 0;
                        this.m_textBoxWidth.Text = (0).ToString();
                    }
                }
                else
                {
                    // Only dataset items are ComboBoxItems. The first item is a plain string, so
                    // choosing it leaves the fields as they are. A dataset item copies that
                    // dataset's bounds and keeps the current resolution.
                    ComboBoxItem item = this.m_comboBoxRange.SelectedItem as ComboBoxItem;
                    if (item != null)
                    {
                        if (item.Data is DatasetGrid)
                        {
                            DatasetGrid datasetGrid = item.Data as DatasetGrid;
                            m_textBoxMaxX.Value = datasetGrid.Bounds.Right;
                            m_textBoxMaxY.Value = datasetGrid.Bounds.Top;
                            m_textBoxMinX.Value = datasetGrid.Bounds.Left;
                            m_textBoxMinY.Value = datasetGrid.Bounds.Bottom;
                        }
                        else if (item.Data is DatasetImage)
                        {
                            DatasetImage datasetImage = item.Data as DatasetImage;
                            m_textBoxMaxX.Value = datasetImage.Bounds.Right;
                            m_textBoxMaxY.Value = datasetImage.Bounds.Top;
                            m_textBoxMinX.Value = datasetImage.Bounds.Left;
                            m_textBoxMinY.Value = datasetImage.Bounds.Bottom;
                        }

                        // Counts are refreshed for both item types. Data of any other type leaves
                        // the coordinates unchanged.
                        this.FillHeightWidth();
                    }
                }

            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace);
            }
            
            // Both flags are restored even after a caught exception, so user edits are tracked
            // again.
            m_isExecutEvent = true;
            m_isCustomizeRange = true;
        }

        //根据设置的范围、分辨率和行列数联动
        private void FillHeightWidth()
        {
            try
            {
                // Counts are truncated, not rounded: columns = (int)((MaxX - MinX) / resolution).
                // For example, an extent 10.5 wide at resolution 2 gives 5.25, shown as 5. A zero
                // resolution shows 0 for both counts instead of dividing.
                double resolution = m_textBoxResolution.Value ;
                if (resolution == 0)
                {
                    m_textBoxWidth.Text = Convert.ToString(0);
                    m_textBoxHeight.Text = Convert.ToString(0);
                }
                else
                {
                    double X = m_textBoxMaxX.Value - m_textBoxMinX.Value;
                    m_textBoxWidth.Text = Convert.ToString((int)(X / resolution));
                    double Y = m_textBoxMaxY.Value - m_textBoxMinY.Value;
                    m_textBoxHeight.Text = Convert.ToString((int)(Y / resolution));
                }
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace);
            }
        }

        private void m_checkBoxIgnoreBackColor_CheckedChanged(object sender, EventArgs e)
        {
            // The colour button follows the ignore-background box. EnableControls applies the same
            // rule when the list changes.
            this.m_buttonBackColor.Enabled = this.m_checkBoxIgnoreBackColor.Checked;
        }

        private void m_buttonBackColor_Click(object sender, EventArgs e)
        {
        }

        private void m_buttonOk_Click(object sender, EventArgs e)
        {
            try
            {
                // Rows are read top to bottom, so the order set with the move buttons is the order
                // passed to the mosaic.
                List<Dataset> datasets = new List<Dataset>();

                foreach (DataGridViewRow row in m_dataGridViewDataset.Rows)
                {
                    datasets.Add(row.Tag as Dataset);
                }

                ComboBoxItem encodeTypeItem = m_comboBoxEncodeType.SelectedItem as ComboBoxItem;
                // Casts without a null check and relies on the encode combo having a selection,
                // which the type handler provides whenever GetEncodeType returns entries.
                EncodeType encodeType = (EncodeType)encodeTypeItem.Data;

                Datasource datasource = m_comboBoxDatasource.SelectedDatasource;
                if (datasource == null)
                {
                    MessageBox.Show("目标数据源不存在!", UI.CommonToolkit.GetMessageBoxTitle());
                    return;
                }

                // Checks run in order: datasource, result name, extent. Each failure shows a
                // message and returns before the cursor changes, leaving the dialog open.
                if (!datasource.Datasets.IsAvailableDatasetName(m_textBoxDataset.Text))
                {
                    MessageBox.Show("目标数据集名不正确!", UI.CommonToolkit.GetMessageBoxTitle());
                    return;
                }

                // Equal minimum and maximum pass this check. Only a reversed X or Y pair is
                // rejected.
                if (m_textBoxMinX.Value > m_textBoxMaxX.Value || m_textBoxMaxY.Value < m_textBoxMinY.Value)
                {
                    MessageBox.Show("范围设置不合理!", UI.CommonToolkit.GetMessageBoxTitle());
                    return;
                }

                this.Cursor = Cursors.WaitCursor;

                // Arguments are left, bottom, right, top, matching the Bounds fields that
                // ReFillRange reads.
                Rectangle2D rect = new Rectangle2D(m_textBoxMinX.Value, m_textBoxMinY.Value, m_textBoxMaxX.Value, m_textBoxMaxY.Value);

                // Overlap mode and pixel format come from the combo texts through the lookup
                // methods. The result is cast with as, so an unexpected return type becomes null
                // and skips pyramid building.
                Dataset dataset = RasterMosaic.Mosaic(datasets.ToArray(), m_textBoxNoneValue.Value, m_textBoxTolerance.Value, GetRasterJoinType(m_comboBoxSolveModeOfOverlap.Text), GetRasterJoinPixelFormat(m_comboBoxDIPType.Text), m_textBoxResolution.Value, encodeType, rect, m_comboBoxDatasource.SelectedDatasource, m_textBoxDataset.Text) as Dataset;

                if (m_checkBoxCreatePhyramid.Checked && dataset != null)
                {
                    // Pyramid building is dispatched on the concrete type, since each class
                    // provides its own BuildPyramid.
                    if (dataset is DatasetGrid)
                    {
                        (dataset as DatasetGrid).BuildPyramid();
                    }
                    else if (dataset is DatasetImage)
                    {
                        (dataset as DatasetImage).BuildPyramid();
                    }
                }

                // Setting DialogResult closes the modal dialog. After an exception this line is
                // skipped and the dialog stays open.
                this.DialogResult = DialogResult.OK;
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace);
            }

            // The cursor reset also runs after a caught exception.
            this.Cursor = Cursors.Default;
        }

        private void m_dataGridViewDataset_SelectionChanged(object sender, EventArgs e)
        {
            // Skipped while reordering, deleting or adding, so the control states are recomputed
            // only at the points those methods choose.
            if (m_isExecutEvent)
            {
                EnableControls();
            }
        }

        private void m_dataGridViewDataset_RowsRemoved(object sender, DataGridViewRowsRemovedEventArgs e)
        {
            // Delete turns the flag on just before its last removal, so this fires once per
            // delete.
            if (m_isExecutEvent)
            {
                EnableControls();
            }
        }

        private void m_dataGridViewDataset_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
        {
            // AddDataset keeps the flag on only for its first added row, so this fires once per
            // add.
            if (m_isExecutEvent)
            {
                EnableControls();
            }
        }

        private void m_dataGridViewDataset_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            try
            {
                if (e.Button == MouseButtons.Left)
                {
                    // Any left double-click except on a column header, including on empty grid
                    // space, opens the add dialog.
                    DataGridView.HitTestInfo hitTestInfo = m_dataGridViewDataset.HitTest(e.X,e.Y);
                    if (hitTestInfo.Type != DataGridViewHitTestType.ColumnHeader)
                    {
                        AddDataset();
                    }
                }
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace);
            }
        }

        private void AddDataset()
        {
            // The flag starts true so the first Rows.Add raises RowsAdded and refreshes the
            // control states, including disabling the type combo. The flag is then cleared so
            // later adds and cell writes stay silent. A false flag after the loop therefore means
            // at least one row was added.
            m_isExecutEvent = true;

            try
            {
                FormDatasetBrowse formDatasetBrowse = new FormDatasetBrowse();
                // The browse dialog lists only datasets of the type chosen in the type combo.
                formDatasetBrowse.DatasetTypes = new DatasetType[] { m_datasetType };

                if (formDatasetBrowse.ShowDialog() == DialogResult.OK)
                {
                    Dataset[] datasets = formDatasetBrowse.ListDatasets.ToArray();

                    for (int i = 0; i < datasets.Length; i++)
                    {
                        // Duplicates are skipped by reference, and so are datasets whose type or
                        // band count differs from the first row. Rejected datasets are dropped
                        // without a message.
                        if (!HasDatasetInGridView(datasets[i]) && HasSameBandCount(datasets[i]))
                        {
                            DataGridViewRow row = new DataGridViewRow();
                            row.Tag = datasets[i];
                            this.m_dataGridViewDataset.Rows.Add(row);

                            ComboBoxItem item = new ComboBoxItem();
                            item.Data = datasets[i];
                            // For example, a dataset "dem" in a datasource aliased "ds" produces
                            // "dem@ds" in the range item name.
                            string strName = datasets[i].Name + "@" + datasets[i].Datasource.Alias;
                            string itemName = string.Format(this.m_rangeNameFormat, strName);
                            item.Name = itemName;
                            this.m_comboBoxRange.Items.Add(item);

                            if (m_isExecutEvent)
                            {
                                m_isExecutEvent = false;
                            }

                            // Cells are filled through the row at the last index, the one just
                            // added. Its number is the new row count, matching the 1-based
                            // numbering of ResetSerialNumber.
                            int selectedItemIndex = this.m_dataGridViewDataset.Rows.Count - 1;
                            row = this.m_dataGridViewDataset.Rows[selectedItemIndex];
                            row.Cells[m_clmNumber.Index].Value = this.m_dataGridViewDataset.Rows.Count.ToString();
                            row.Cells[m_clmDatasource.Index].Value = datasets[i].Datasource.Alias;
                            row.Cells[m_clmDataset.Index].Value = datasets[i].Name;
                        }
                    }
                }

                // Dataset发生增减，重新生成range
                if (!m_isExecutEvent && m_comboBoxRange.SelectedIndex == 1)
                {
                    ReFillRange();
                }
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace);
            }

            m_isExecutEvent = true;
        }

        private bool HasDatasetInGridView(Dataset dataset)
        {
            bool result = false;
            // Compares Tags by reference and stops at the first match. An empty grid returns
            // false.
            foreach (DataGridViewRow row in m_dataGridViewDataset.Rows)
            {
                if (row.Tag == dataset)
                {
                    result = true;
                    break;
                }
            }
            return result;
        }

        private bool HasSameBandCount(Dataset dataset)
        {
            // The candidate is compared only with row 0. An empty grid accepts anything. A null or
            // different-type dataset is rejected, two grids always match, and images must have
            // equal BandCount, so a 1-band image is refused after a 3-band one.
            bool result = true;
            try
            {
                if (m_dataGridViewDataset.Rows.Count > 0)
                {
                    Dataset tempDataset = m_dataGridViewDataset.Rows[0].Tag as Dataset;
                    if (tempDataset != null && dataset != null && tempDataset.Type == dataset.Type)
                    {
                        if (tempDataset.Type == DatasetType.Image)
                        {
                            DatasetImage tpDataset1 = tempDataset as DatasetImage;
                            DatasetImage tpDataset2 = dataset as DatasetImage;
                            if (tpDataset1 != null && tpDataset2 != null && tpDataset1.BandCount == tpDataset2.BandCount)
                            {
                                result = true;
                            }
                            else
                            {
                                result = false;
                            }
                        }
                    }
                    else
                    {
                        result = false;
                    }
                }
            }
            catch (Exception exception)
            {
                // If an exception is caught, the result stays at whatever it held, true unless
                // already set false.
                Application.ActiveApplication.Output.Output(exception.StackTrace);
            }
            return result;
        }

        //刷新控件状态
        private void EnableControls()
        {
            try
            {
                // The type combo is enabled only while the list is empty, which keeps every row
                // the same type. The select buttons need rows, and the delete and move buttons
                // need a selection.
                m_comboBoxDatasetType.Enabled = this.m_dataGridViewDataset.Rows.Count == 0;
                m_buttonSelectAll.Enabled = this.m_dataGridViewDataset.Rows.Count != 0;
                m_buttonSelectReverse.Enabled = this.m_dataGridViewDataset.Rows.Count != 0;
                m_buttonDelete.Enabled = this.m_dataGridViewDataset.SelectedRows.Count != 0;
                m_buttonUp.Enabled = this.m_dataGridViewDataset.SelectedRows.Count != 0;
                m_buttonDown.Enabled = this.m_dataGridViewDataset.SelectedRows.Count != 0;
                m_buttonTop.Enabled = this.m_dataGridViewDataset.SelectedRows.Count != 0;
                m_buttonBottom.Enabled = this.m_dataGridViewDataset.SelectedRows.Count != 0;

                if (this.m_dataGridViewDataset.Rows.Count == 0)
                {
                    m_checkBoxIgnoreBackColor.Enabled = false;
                    m_buttonBackColor.Enabled = false;
                    m_textBoxNoneValue.Enabled = false;
                    m_textBoxTolerance.Enabled = false;
                }
                else
                {
                    // Grid lists use the no-value and tolerance fields with no background colour.
                    // Image lists enable the ignore-background box, let its checked state drive
                    // the colour button and tolerance, and disable no-value.
                    if (m_datasetType == DatasetType.Grid)
                    {
                        m_checkBoxIgnoreBackColor.Enabled = false;
                        m_buttonBackColor.Enabled = false;
                        m_textBoxNoneValue.Enabled = true;
                        m_textBoxTolerance.Enabled = true;
                    }
                    else if (m_datasetType == DatasetType.Image)
                    {
                        m_checkBoxIgnoreBackColor.Enabled = true;
                        m_buttonBackColor.Enabled = m_checkBoxIgnoreBackColor.Checked;
                        m_textBoxTolerance.Enabled = m_checkBoxIgnoreBackColor.Checked;
                        m_textBoxNoneValue.Enabled = false;
                    }
                }

                // OK needs at least one row.
                m_buttonOk.Enabled = this.m_dataGridViewDataset.Rows.Count != 0;
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace);
            }
        }

        private void m_comboBoxDatasource_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Rebases the result name on the new datasource using the current text, e.g.
                // "RetDT" may come back altered if that name is taken. A null selection throws,
                // and the exception is only logged.
                Datasource datasource = this.m_comboBoxDatasource.SelectedDatasource;
                m_textBoxDataset.Text = datasource.Datasets.GetAvailableDatasetName(m_textBoxDataset.Text);
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace);
            }
        }

        private void m_textBoxMinX_TextChanged(object sender, EventArgs e)
        {
            // Each extent field and the resolution share ChangeWithUserInput, so any edit
            // refreshes the counts and marks the range as user-defined.
            ChangeWithUserInput();
        }

        private void m_textBoxMaxX_TextChanged(object sender, EventArgs e)
        {
            ChangeWithUserInput();
        }

        private void m_textBoxMinY_TextChanged(object sender, EventArgs e)
        {
            ChangeWithUserInput();
        }

        private void m_textBoxMaxY_TextChanged(object sender, EventArgs e)
        {
            ChangeWithUserInput();
        }

        private void m_textBoxResolution_TextChanged(object sender, EventArgs e)
        {
            ChangeWithUserInput();
        }

        /// <summary>
        /// 处理用户自己输入的情况
        /// </summary>
        private void ChangeWithUserInput()
        {
            // Counts are recomputed only outside programmatic updates. ReFillRange calls
            // FillHeightWidth itself once all fields are written.
            if (m_isExecutEvent)
            {
                FillHeightWidth();
            }

            // A manual edit switches the combo to the first, user-specified option. If it was not
            // already selected, this fires ReFillRange, which keeps the typed values because that
            // item is a plain string.
            if (m_isCustomizeRange)
            {
                m_comboBoxRange.SelectedIndex = 0;
            }
        }
    }
}
