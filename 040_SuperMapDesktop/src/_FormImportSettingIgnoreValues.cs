/*
 * Lets the user edit a list of ignore values as colors in a grid and hands the edited list back as
 * doubles. The caller sets IgnoreVlaues before the form is shown; on Load each non-NaN value is
 * turned into a color with ColorTranslator.FromOle and stored in m_colors, which the virtual-mode
 * grid reads through CellValueNeeded and writes back through CellValuePushed. The toolbar appends
 * colors, changes the selection and removes selected rows, keeping the grid's RowCount equal to
 * m_colors.Count. On OK, ColorsToArray turns every color back into its OLE value and replaces the
 * array the caller reads.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using SuperMap.Desktop.Properties;
using SuperMap.Data;
using SuperMap.Desktop.UI;
using Resources = SuperMap.Desktop.Properties.Resources;

namespace SuperMap.Desktop
{
    internal partial class _FormImportSettingIgnoreValues : SuperMap.Desktop.UI.UIForm
    {

        public _FormImportSettingIgnoreValues()
        {
            // Controls must exist before InitializeUIString and RegisterEvent set their text and
            // attach handlers to them.
            InitializeComponent();
            InitializeUIString();
            RegisterEvent();
        }

        #region 属性

        /// <summary>
        /// 忽略值
        /// </summary>
        public double[] IgnoreVlaues
        {
            // After OK this returns the array rebuilt from the grid's colors; after Cancel it
            // still holds whatever the caller assigned.
            get
            {
                return m_ignoreVlaues;
            }
            // Must be assigned before the form is shown, because Load reads it to fill the grid.
            set
            {
                m_ignoreVlaues = value;
            }
        }

        #endregion

        #region 私有变量

        //color表
        SuperMap.Data.Colors m_colors = null;

        //忽略值
        private double[] m_ignoreVlaues = null;

        #endregion

        #region 事件处理

        private void _FormImportSettingIgnoreValues_Load(object sender, EventArgs e)
        {
            #region datagridview

            // In virtual mode the grid holds no values of its own, so every cell is fetched from
            // m_colors by the handlers attached below.
            m_dataGridView.VirtualMode = true;
            m_dataGridView.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            m_dataGridView.CellValueNeeded += m_dataGridView_CellValueNeeded;
            m_dataGridView.CellValuePushed += m_dataGridView_CellValuePushed;
            m_dataGridView.SelectionChanged += new EventHandler(m_dataGridView_SelectionChanged);

            #endregion

            // Runs after the handlers are attached, so setting RowCount here already pulls its
            // cell values through CellValueNeeded.
            ArrayToDataGridView();
        }

        private void m_dataGridView_SelectionChanged(object sender, EventArgs e)
        {
            // With nothing selected Remove is disabled, and SelAll stays enabled only while there
            // is at least one color to select.
            if (m_dataGridView.SelectedRows.Count == 0)
            {
                this.m_uitoolStripButtonRemove.Enabled = false;
                this.m_uitoolStripButtonSelAll.Enabled = false;
                this.m_uitoolStripButtonRemove.Enabled = false;
                if (m_colors.Count > 0)
                {
                    this.m_uitoolStripButtonSelAll.Enabled = true;
                }
            }
            else if (m_dataGridView.SelectedRows.Count > 0)
            {
                this.m_uitoolStripButtonRemove.Enabled = true;
                this.m_uitoolStripButtonSelAll.Enabled = true;
                this.m_uitoolStripButtonSelRev.Enabled = true;
            }
        }

        private void m_dataGridView_CellValuePushed(object sender, DataGridViewCellValueEventArgs e)
        {
            try
            {
                // Only the color column is written back; the index and value columns are
                // read-only, and the value column is always derived from the color.
                if (e.ColumnIndex == this.m_ColumnIgnoreColor.Index)
                {
                    m_colors[e.RowIndex] = (System.Drawing.Color)e.Value;
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        private void m_dataGridView_CellValueNeeded(object sender, DataGridViewCellValueEventArgs e)
        {
            try
            {
                // Rows are shown numbered from 1, so row index 0 displays 1.
                if (e.ColumnIndex == this.m_ColumnIndex.Index)
                {
                    e.Value = e.RowIndex + 1;
                }
                if (e.ColumnIndex == this.m_ColumnIgnoreColor.Index)
                {
                    // The color cell is given its color directly on the cell instead of through
                    // e.Value.
                    DataGridViewColorCell cell = this.m_dataGridView.Rows[e.RowIndex].Cells[e.ColumnIndex] as DataGridViewColorCell;
                    cell.Color = m_colors[e.RowIndex];
                }
                else if (e.ColumnIndex == this.m_ColumnIgnoreValue.Index)
                {
                    // Shows the OLE value with the column's N2 format; pure red, OLE value 255,
                    // appears as 255.00.
                    e.Value = ColorToDouble(m_colors[e.RowIndex]);
                }

            }
            catch
            {
            }
        }

        private void m_uitoolStripButtonAdd_Click(object sender, EventArgs e)
        {
            // Wired to the picker's ColorChanged event, so every color picked appends a new row
            // holding that color.
            AddColor(this.m_uitoolStripButtonAdd.Color);
        }

        private void m_uitoolStripButtonSelRev_Click(object sender, EventArgs e)
        {
            // Flips each row's selection state; with rows 0 and 2 of 4 selected, rows 1 and 3 end
            // up selected.
            foreach (DataGridViewRow row in this.m_dataGridView.Rows)
            {
                row.Selected = !row.Selected;
            }
        }

        private void m_uitoolStripButtonSelAll_Click(object sender, EventArgs e)
        {
            this.m_dataGridView.SelectAll();
        }

        private void m_uitoolStripButtonRemove_Click(object sender, EventArgs e)
        {
            DataGridViewSelectedRowCollection rows = m_dataGridView.SelectedRows;
            List<int> indexs = new List<int>(rows.Count);
            foreach (DataGridViewRow row in rows)
            {
                indexs.Add(row.Index);
            }
            // Sorting lets the loop below remove from the highest index down, so each removal
            // leaves the positions of the lower indexes still to be removed unchanged.
            indexs.Sort();
            // The grid is shrunk to its final size while m_colors still holds every entry, so the
            // grid never has more rows than the list during the removal.
            this.m_dataGridView.RowCount = m_colors.Count - indexs.Count;

            // With rows 1 and 3 of 5 selected, entry 3 goes first and then entry 1, leaving three
            // colors.
            for (int i = indexs.Count - 1; i >= 0; i--)
            {
                m_colors.Remove(indexs[i]);
            }
            this.m_dataGridView.RowCount = m_colors.Count;

            this.m_dataGridView.Invalidate();
        }

        private void m_uiButtonCancel_Click(object sender, EventArgs e)
        {
            try
            {
                // Setting DialogResult closes the form when it is shown as a modal dialog.
                this.DialogResult = DialogResult.Cancel;
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        private void m_uiButtonOK_Click(object sender, EventArgs e)
        {
            try
            {
                // Converting first means the caller sees the edited array as soon as the dialog
                // returns OK.
                ColorsToArray();
                this.DialogResult = DialogResult.OK;
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        #endregion

        #region 私有方法

        private void RegisterEvent()
        {
            this.Load += new EventHandler(_FormImportSettingIgnoreValues_Load);

            this.m_uiButtonOK.Click += new System.EventHandler(this.m_uiButtonOK_Click);
            this.m_uiButtonCancel.Click += new System.EventHandler(this.m_uiButtonCancel_Click);

            // Add reacts to ColorChanged rather than Click, so choosing a color in the picker is
            // what adds it.
            this.m_uitoolStripButtonAdd.ColorChanged += m_uitoolStripButtonAdd_Click;
            this.m_uitoolStripButtonRemove.Click += new System.EventHandler(this.m_uitoolStripButtonRemove_Click);
            this.m_uitoolStripButtonSelAll.Click += new System.EventHandler(this.m_uitoolStripButtonSelAll_Click);
            this.m_uitoolStripButtonSelRev.Click += new System.EventHandler(this.m_uitoolStripButtonSelRev_Click);
        }

        private void InitializeUIString()
        {
            // Replaces the fixed texts set in InitializeComponent with strings from the resource
            // files.
            this.Text = ConversionResources.String_FormImportSettingIgnoreValues_Text;

            this.m_uiButtonOK.Text = ConversionResources.String_FormImportSettingIgnoreValues_ButtonOK;
            this.m_uiButtonCancel.Text = ConversionResources.String_FormImportSettingIgnoreValues_ButtonCancel;

            this.m_ColumnIndex.HeaderText = ConversionResources.String_FormImportSettingIgnoreValues_ColumnIndex;
            m_ColumnIgnoreValue.HeaderText = ConversionResources.String_FormImportSettingIgnoreValues_ColumnIgnoreValue;
            m_ColumnIgnoreColor.HeaderText = ConversionResources.String_FormImportSettingIgnoreValues_ColumnIgnoreColor;

            this.m_uitoolStripButtonAdd.Text = Resources.String_ToolBar_Add;//"添加";
            this.m_uitoolStripButtonAdd.ToolTipText = Resources.String_ToolBar_Add;
            this.m_uitoolStripButtonAdd.Image = Resources.Image_ToolButton_New;

            this.m_uitoolStripButtonSelAll.Text = Resources.String_ToolBar_SelectAll;//"全选";
            this.m_uitoolStripButtonSelAll.ToolTipText = Resources.String_ToolBar_SelectAll;
            this.m_uitoolStripButtonSelAll.Image = Resources.Image_ToolButton_SelectAll;

            this.m_uitoolStripButtonSelRev.Text = Resources.String_ToolBar_SelectInverse;//"反选";
            this.m_uitoolStripButtonSelRev.ToolTipText = Resources.String_ToolBar_SelectInverse;
            this.m_uitoolStripButtonSelRev.Image = Resources.Image_ToolButton_SelectInverse;

            this.m_uitoolStripButtonRemove.Text = Resources.String_ToolBar_Delete;//"删除";
            this.m_uitoolStripButtonRemove.ToolTipText = Resources.String_ToolBar_Delete;
            this.m_uitoolStripButtonRemove.Image = Resources.Image_ToolButton_Delete;
        }

        /// <summary>
        /// 添加Color
        /// </summary>
        /// <param name="color"></param>
        private void AddColor(Color color)
        {
            try
            {
                // Each new color goes to the end of the list, then the grid grows by one row and
                // that last row becomes selected.
                m_colors.Add(color);
                this.m_dataGridView.RowCount = m_colors.Count;
                this.m_dataGridView.Invalidate();

                int rowCount = m_colors.Count;
                // With three colors in the list this selects only row 2.
                this.SelectRows(rowCount - 1, 1);
            }
            catch
            {
            }
        }

        /// <summary>
        /// 选中datagridview中的行集
        /// </summary>
        /// <param name="beginRowIndex">起始行</param>
        /// <param name="selectRowCount">行数</param>
        private void SelectRows(int beginRowIndex, int selectRowCount)
        {
            try
            {
                // A range of selectRowCount rows starting at beginRowIndex ends at begin + count -
                // 1; a result below zero is raised to 0, so SelectRows(0, 0) selects row 0.
                int lastRowIndex = beginRowIndex + selectRowCount - 1;
                if (lastRowIndex < 0)
                {
                    lastRowIndex = 0;
                }
                SelectRowsInternel(beginRowIndex, lastRowIndex);
            }
            catch
            {
            }
        }

        /// <summary>
        /// 选中数据
        /// </summary>
        /// <param name="beginRowIndex"></param>
        /// <param name="lastRowIndex"></param>
        private void SelectRowsInternel(int beginRowIndex, int lastRowIndex)
        {
            try
            {
                // Any earlier selection is dropped first, so only the requested range stays
                // selected.
                this.m_dataGridView.ClearSelection();
                if (beginRowIndex < 0)
                {
                    beginRowIndex = 0;
                }
                // Nothing is selected or scrolled unless both ends of the range lie inside the
                // grid's rows.
                if ((beginRowIndex >= 0 && beginRowIndex < this.m_dataGridView.Rows.Count) &&
                    (lastRowIndex >= 0 && lastRowIndex < this.m_dataGridView.Rows.Count))
                {
                    for (int i = beginRowIndex; i <= lastRowIndex; i++)
                    {
                        this.m_dataGridView.Rows[i].Selected = true;
                    }
                    // DisplayedRowCount(false) counts only rows that are fully visible.
                    int displayLength = this.m_dataGridView.DisplayedRowCount(false);//可视区域行数
                    int firstDisplayIndex = this.m_dataGridView.FirstDisplayedCell.RowIndex;
                    int endDislayIndex = firstDisplayIndex + displayLength - 1;
                    int countSelected = lastRowIndex - beginRowIndex + 1;
                    // When the range is taller than the visible area the top row is set from its
                    // last row: selecting rows 0 to 9 with 5 visible rows puts row 4 first.
                    if (countSelected > displayLength)
                    {
                        firstDisplayIndex = lastRowIndex - displayLength;
                    }
                    else
                    {
                        // A range that is already fully visible leaves the scroll position as it
                        // is.
                        if (beginRowIndex < firstDisplayIndex || lastRowIndex > endDislayIndex)
                        {
                            if (firstDisplayIndex < beginRowIndex)
                            {
                                // With rows 0 to 4 visible and row 7 selected, the first displayed
                                // row becomes 7 - 5 = 2.
                                firstDisplayIndex = lastRowIndex - displayLength;//选中末尾行
                            }
                            else if (firstDisplayIndex > beginRowIndex)
                            {
                                // A range starting above the visible area scrolls so that its
                                // first row is at the top.
                                firstDisplayIndex = beginRowIndex;//选中起始行
                            }
                        }
                    }
                    // Keeps the current first displayed column, so only the vertical position
                    // changes.
                    this.m_dataGridView.FirstDisplayedCell = this.m_dataGridView.Rows[firstDisplayIndex].Cells[this.m_dataGridView.FirstDisplayedCell.ColumnIndex];
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// 双精度类型转Color
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        private Color DoubleToColor(double value)
        {
            Color color = Color.Empty;
            try
            {
                // The cast truncates toward zero, so 255.9 is read as 255.
                int colorValue = (int)value;
                // For an ordinary color the OLE value packs blue, green and red as 0x00BBGGRR, so
                // 255 gives red 255, green 0, blue 0.
                color = ColorTranslator.FromOle(colorValue);
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            return color;
        }

        /// <summary>
        /// Color转双精度类型
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        private double ColorToDouble(Color value)
        {
            // NaN is returned when the conversion throws; the exception is written to the output
            // window.
            double doubleValue = double.NaN;
            try
            {
                // Pure blue gives 0xFF0000, which is 16711680.
                int intValue = ColorTranslator.ToOle(value);
                doubleValue = Convert.ToDouble(intValue);
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            return doubleValue;
        }

        //忽略值类型转换
        private void ArrayToDataGridView()
        {
            try
            {
                // A fresh list is built on every load, so earlier edits that were never confirmed
                // with OK are not carried over.
                m_colors = new SuperMap.Data.Colors();
                // If the array is null, reading Length throws, the exception is logged and the
                // grid stays empty with an empty m_colors.
                if (m_ignoreVlaues.Length > 0)
                {
                    double vlaue = double.NaN;
                    Color color = Color.Empty;
                    for (int i = 0; i < m_ignoreVlaues.Length; i++)
                    {
                        vlaue = m_ignoreVlaues[i];
                        // NaN entries are skipped, so {255, NaN} fills a single row and the grid
                        // can have fewer rows than the array has values.
                        if (!double.IsNaN(vlaue))
                        {
                            color = DoubleToColor(vlaue);
                            m_colors.Add(color);
                        }
                    }
                    this.m_dataGridView.RowCount = m_colors.Count;
                    this.m_dataGridView.Invalidate();
                }
                else
                {
                    // With no values there is nothing to select or remove, so those buttons start
                    // disabled.
                    this.m_uitoolStripButtonRemove.Enabled = false;
                    this.m_uitoolStripButtonSelAll.Enabled = false;
                    this.m_uitoolStripButtonSelRev.Enabled = false;
                }

            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);

            }
        }

        private void ColorsToArray()
        {
            try
            {
                int colorsCount = m_colors.Count;
                // The new array has exactly one value per remaining color, in grid order; NaN
                // entries dropped on load do not come back.
                double[] color_value = new double[colorsCount];
                for (int i = 0; i < colorsCount; i++)
                {
                    color_value[i] = ColorToDouble(m_colors[i]);
                }

                // The caller's array is replaced only after every color has been converted.
                m_ignoreVlaues = color_value;
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        #endregion
    }
}
