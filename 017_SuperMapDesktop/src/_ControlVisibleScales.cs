/*
 * Lets the user edit a list of visible map scales in a two-column grid: a read-only sequence
 * number first, then an editable scale caption made of "1:" and a denominator. Assigning
 * VisibleScales stores the values in m_listVisibleScales, copies them to m_oldVisibleScales and
 * rebuilds the rows through the Default handler; reading it parses every row back, drops
 * duplicates and returns the values sorted. Toolbar and menu handlers add scales from the current
 * map or between neighbouring rows, delete or select rows, sort on a header click, and import or
 * export scales through _MapScalesFile. Most handlers expect each scale cell to start with the
 * two-character "1:" prefix, which they strip with Substring(2) before parsing. SetButtonEnabled
 * runs after selection changes, resyncs the buttons and raises ScalesCountChanaged with the row
 * count.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using SuperMap.Desktop.UI;
using SuperMap.Desktop.Properties;
using SuperMap.Data;
using SuperMap.Mapping;
using Resources = SuperMap.Desktop.Properties.Resources;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 可见比例尺控件
    /// </summary>
    internal partial class _ControlVisibleScales : SuperMap.Desktop.UI.UIUserControl
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        public _ControlVisibleScales()
        {
            // The designer controls must exist before the columns, texts and images below can be
            // set on them.
            InitializeComponent();
            this.m_preValue = 0;
            this.m_listVisibleScales = new List<double>();
            DataGridViewTextBoxColumn typeColumn = new DataGridViewTextBoxColumn();
            typeColumn.Name = Resources.String_ColumnHeader_Index;
            typeColumn.ReadOnly = true;
            typeColumn.Width = 40;
            typeColumn.SortMode = DataGridViewColumnSortMode.NotSortable;
            typeColumn.Resizable = DataGridViewTriState.NotSet;
            typeColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            typeColumn.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            // The grid has no designer-defined columns, so this first Add returns 0; ComputeIndex
            // writes Cells[0] directly and relies on the number column staying first.
            this.m_IndexColumn = this.m_DataGridView.Columns.Add(typeColumn);

            //排序默认从小到大
            m_isBigToSmall = false;

            // The scale column is added second and gets index 1, which the header-click handler
            // checks. Programmatic sort mode keeps the grid from sorting the caption text itself;
            // numeric ordering is done by ScaleSort.
            DataGridViewTextBoxColumn valueColumn = new DataGridViewTextBoxColumn();
            valueColumn.Name = MapViewResources.String_Scales;
            valueColumn.ReadOnly = false;
            valueColumn.SortMode = DataGridViewColumnSortMode.Programmatic;

            this.m_ScaleColumn = this.m_DataGridView.Columns.Add(valueColumn);
            // With EditOnEnter a scale cell enters edit mode once it becomes current, so
            // CellBeginEdit can record the old value before the user types.
            this.m_DataGridView.EditMode = DataGridViewEditMode.EditOnEnter;
            this.m_DataGridView.KeyDown += new KeyEventHandler(m_DataGridView_KeyDown);
            m_DataGridView.CurrentCellDirtyStateChanged += new EventHandler(m_DataGridView_CurrentCellDirtyStateChanged);
            this.m_toolStripButtonDefault.Text = MapViewResources.String_VisibleScales_Default;
            this.m_toolStripButtonDefault.ToolTipText = m_toolStripButtonDefault.Text;
            this.m_toolStripButtonAddCurrent.Text = MapViewResources.String_AddCurrentScale;
            this.m_toolStripButtonAddCurrent.ToolTipText = MapViewResources.String_AddCurrentScale;
            this.m_toolStripButtonAddDefault.Text = MapViewResources.String_AddDefaultScale;
            this.m_toolStripButtonAddDefault.ToolTipText = MapViewResources.String_AddDefaultScale;
            this.m_toolStripButtonDelete.Text = Resources.String_ToolBar_Delete;
            this.m_toolStripButtonDelete.ToolTipText = m_toolStripButtonDelete.Text;
            this.m_toolStripButtonSelectAll.Text = Resources.String_ToolBar_SelectAll;
            this.m_toolStripButtonSelectAll.ToolTipText = m_toolStripButtonSelectAll.Text;
            this.m_toolStripButtonSelectInverse.Text = Resources.String_ToolBar_SelectInverse;
            this.m_toolStripButtonSelectInverse.ToolTipText = m_toolStripButtonSelectInverse.Text;
            this.m_toolStripButtonImportXML.Text = Resources.String_ToolBar_Import;
            this.m_toolStripButtonImportXML.ToolTipText = m_toolStripButtonImportXML.Text;
            this.m_toolStripButtonExportXML.Text = Resources.String_ToolBar_Export;
            this.m_toolStripButtonExportXML.ToolTipText = m_toolStripButtonExportXML.Text;

            this.m_toolStripButtonDefault.Image = Resources.Image_ToolButton_UndoSysDefault;
            this.m_toolStripButtonAddCurrent.Image = Resources.Image_ToolButton_AddScale;
            this.m_toolStripButtonAddDefault.Image = Resources.Image_ToolButton_DefaultScale;
            this.m_toolStripDropDownButtonAddscale.Image = Resources.Image_ToolButton_AddScale;

            this.m_toolStripMenuItemaddCurrentScale.Image = Resources.Image_ToolButton_DefaultScale;
            this.m_toolStripMenuItemaddScale.Image = Resources.Image_ToolButton_AddScale;
            m_toolStripMenuItemaddCurrentScale.Text = MapViewResources.String_AddCurrentScale;
            m_toolStripMenuItemaddScale.Text = MapViewResources.String_AddScale;
            m_toolStripDropDownButtonAddscale.ToolTipText = MapViewResources.String_AddScale;
            this.m_toolStripButtonSelectAll.Image = Resources.Image_ToolButton_SelectAll;
            this.m_toolStripButtonSelectInverse.Image = Resources.Image_ToolButton_SelectInverse;
            this.m_toolStripButtonDelete.Image = Resources.Image_ToolButton_Delete;
            this.m_toolStripButtonImportXML.Image = Resources.Image_ToolButton_Import;
            this.m_toolStripButtonExportXML.Image = Resources.Image_ToolButton_Export;
            // Runs with an empty grid and an empty working list, so Default, Delete, SelectAll,
            // SelectInverse and Export all start disabled.
            SetButtonEnabled();
        }

        /// <summary>
        /// Working list of scale values. The VisibleScales setter appends to it and the Default
        /// button rebuilds the grid from it, but the getter clears and refills it from the grid, so
        /// after any read it mirrors the rows rather than the last assignment.
        /// </summary>
        List<double> m_listVisibleScales = null;
        /// <summary>
        /// Copy of the last non-null array assigned to VisibleScales, which after an import is the
        /// imported values only; null until the first such assignment.
        /// </summary>
        List<double> m_oldVisibleScales = null;
        /// <summary>
        /// Sort direction for the next header click. It is flipped before each sort, so the first
        /// click orders denominators from large to small.
        /// </summary>
        private bool m_isBigToSmall;
        /// <summary>
        /// Denominator the edited cell held when editing began. CellEndEdit falls back to it for an
        /// empty entry, a bare "1:" or unparsable text; it starts at 0.
        /// </summary>
        private double m_preValue;
        /// <summary>
        /// Column indexes returned by Columns.Add in the constructor: 0 for the number column, 1
        /// for the scale column.
        /// </summary>
        private int m_IndexColumn;
        private int m_ScaleColumn;
        #region Public
        /// <summary>
        /// 修改前的比例尺
        /// </summary>
        public double[] OldVisibleScales 
        {
            get
            {
                // Requires a prior non-null assignment to VisibleScales, since m_oldVisibleScales
                // is null until then.
                return m_oldVisibleScales.ToArray();
            }
        }

        /// <summary>
        /// 当前可见比例尺数组
        /// </summary>
        public double[] VisibleScales
        {
            get
            {
                // Clearing first means the shared working list is replaced by what the grid
                // currently shows.
                m_listVisibleScales.Clear();
                for (int i = 0; i < this.m_DataGridView.Rows.Count; i++)
                {
                    string strScale = this.m_DataGridView[m_ScaleColumn, i].Value.ToString();
                    // Substring(2) removes the "1:" prefix before the text goes to
                    // _Toolkit.GetScaleByCaption; a caption shorter than two characters or a null
                    // Value throws out of the getter. Contains drops duplicate values by exact
                    // double equality.
                    if (!m_listVisibleScales.Contains(_Toolkit.GetScaleByCaption(strScale.Substring(2))))
                    {
                        m_listVisibleScales.Add(_Toolkit.GetScaleByCaption(strScale.Substring(2)));
                    }
                }
                // The result is sorted ascending regardless of the grid's row order or the last
                // header-click direction.
                m_listVisibleScales.Sort();
                return m_listVisibleScales.ToArray();
            }
            set
            {
                if (value != null)
                {
                    // The old list is replaced outright, while the working list below is appended
                    // to without clearing, so it keeps whatever it already held plus the new
                    // values.
                    m_oldVisibleScales = new List<double>();
                    m_oldVisibleScales.AddRange(value);
                    this.m_listVisibleScales.AddRange(value);
                    SetButtonEnabled();
                    // Calling the Default handler directly clears the grid, re-adds every value in
                    // the working list and disables the Default button. A null array leaves
                    // everything unchanged.
                    m_toolStripButtonDefault_Click(null, null);
                }
            }
        }
        #endregion
        #region Event

        /// <summary>
        /// ScalesCount 改变的事件，为了修改弹出窗口的大小
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public delegate void ScalesCountChanagedEventHander(object sender, ScalesCountChanagedEventArgs e);

        /// <summary>
        /// Scales Count 改变的事件
        /// </summary>
        public event ScalesCountChanagedEventHander ScalesCountChanaged;
        /// <summary>
        /// Scales Count 改变的事件参数
        /// </summary>
        public class ScalesCountChanagedEventArgs
        {
            int m_scalesCount;
            /// <summary>
            /// Carries the grid's row count at the moment SetButtonEnabled raised the event; the
            /// setter lets a handler overwrite it.
            /// </summary>
            public ScalesCountChanagedEventArgs(int scalesCount)
            {
                this.m_scalesCount = scalesCount;
            }
            /// <summary>
            /// Scales Count
            /// </summary>
            public int ScalesCount
            {
                get
                {
                    return this.m_scalesCount;
                }
                set
                {
                    this.m_scalesCount = value;
                }
            }
        }
        #endregion

        #region 私有方法
        /// <summary>
        /// 根据情况重置按钮的可用性
        /// </summary>
        private void SetButtonEnabled()
        {
            try
            {
                // Default can only rebuild the grid when the working list holds values.
                if (m_listVisibleScales != null && m_listVisibleScales.Count > 0)
                {
                    this.m_toolStripButtonDefault.Enabled = true;
                }
                else
                {
                    this.m_toolStripButtonDefault.Enabled = false;
                }
                // Delete needs at least one selected row; SelectAll, SelectInverse and Export
                // below need at least one row.
                if (m_DataGridView.SelectedRows != null && m_DataGridView.SelectedRows.Count > 0)
                {
                    this.m_toolStripButtonDelete.Enabled = true;
                }
                else
                {
                    this.m_toolStripButtonDelete.Enabled = false;
                }
                if (m_DataGridView.Rows != null && m_DataGridView.Rows.Count > 0)
                {
                    this.m_toolStripButtonSelectAll.Enabled = true;
                    this.m_toolStripButtonSelectInverse.Enabled = true;
                    this.m_toolStripButtonExportXML.Enabled = true;
                }
                else
                {
                    this.m_toolStripButtonSelectInverse.Enabled = false;
                    this.m_toolStripButtonSelectAll.Enabled = false;
                    this.m_toolStripButtonExportXML.Enabled = false;
                }
                // Raised on every call, not only when the count actually changes.
                if (ScalesCountChanaged != null)
                {
                    ScalesCountChanaged(this, new ScalesCountChanagedEventArgs(this.m_DataGridView.Rows.Count));
                }
            }
            catch (Exception ex)
            {
                // Exceptions are written to the application output as a stack trace instead of
                // propagating to the caller.
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 反选现有的比例尺列表中的行
        /// </summary>
        private void DeselectRow()
        {
            try
            {
                // Clears the Selected flag on every selected row; the checks make it a no-op for
                // an empty grid.
                if (m_DataGridView.Rows != null && m_DataGridView.Rows.Count > 0)
                {
                    if (m_DataGridView.SelectedRows != null && m_DataGridView.SelectedRows.Count > 0)
                    {
                        foreach (DataGridViewRow dr in m_DataGridView.SelectedRows)
                        {
                            dr.Selected = false;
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
        /// 将当前缩放的值插入到dataGridView中合适的位置
        /// </summary>
        /// <param name="dScale">缩放比</param>
        /// <param name="currentRowIdx">当前选中行的Index</param>
        private void AddDefaultScaleToGridView(double dScale, int currentRowIdx)
        {
            try
            {
                // Appends at the end when no row is given (-1), the grid is empty, or the given
                // row is the last one; otherwise it inserts right after currentRowIdx. ScaleSort
                // and the Default handler always pass -1, so they build the grid in call order.
                if ((currentRowIdx < 0) || (m_DataGridView.Rows.Count == 0) || (m_DataGridView.Rows.Count > 0 && m_DataGridView.Rows.Count == currentRowIdx + 1))
                {
                    int iCount = m_DataGridView.Rows.Add();
                    // Rows.Add returns the new row's index, so the number becomes that index plus
                    // 1. The caption comes from _Toolkit.GetCaptionByScale, using the scale value
                    // exactly as passed in.
                    this.m_DataGridView[this.m_IndexColumn, iCount].Value = iCount + 1;
                    this.m_DataGridView[this.m_ScaleColumn, iCount].Value = _Toolkit.GetCaptionByScale(dScale, false);
                    m_DataGridView.CurrentCell = m_DataGridView[this.m_ScaleColumn, iCount];
                }
                else
                {
                    // Example: numbers 1, 2, 3 and currentRowIdx 0. The new row goes to index 1
                    // and gets 1 + 1 = 2, and the loop below moves the old rows to 3 and 4.
                    // Convert.ToInt32 accepts both the int values written here and the strings
                    // that ComputeIndex writes.
                    this.m_DataGridView.Rows.Insert(currentRowIdx + 1, 1);
                    this.m_DataGridView[this.m_IndexColumn, currentRowIdx + 1].Value = Convert.ToInt32(m_DataGridView[this.m_IndexColumn, currentRowIdx].Value) + 1;
                    this.m_DataGridView[this.m_ScaleColumn, currentRowIdx + 1].Value = _Toolkit.GetCaptionByScale(dScale, false);
                    this.m_DataGridView.CurrentCell = m_DataGridView[this.m_ScaleColumn, currentRowIdx + 1];
                    for (int i = currentRowIdx + 2; i < m_DataGridView.Rows.Count; i++)
                    {
                        m_DataGridView[this.m_IndexColumn, i].Value = Convert.ToInt32(m_DataGridView[this.m_IndexColumn, i].Value) + 1;
                    }
                }
                // The new row is left current but unselected. Exceptions in this method are
                // swallowed without output, so a failed add leaves the grid partly updated.
                DeselectRow();
            }
            catch
            {
            }
        }

        /// <summary>
        /// 将当前缩放的值插入到dataGridView中合适的位置
        /// </summary>
        /// <param name="dScale">缩放比</param>
        /// <param name="currentRowIdx">当前选中行的Index</param>
        private void AddCurrentScaleToGridView(double dScale, int currentRowIdx)
        {
            try
            {
                // Unlike AddDefaultScaleToGridView, this inserts before the row currently at
                // currentRowIdx. With an empty grid and index 0 it creates the first row.
                m_DataGridView.Rows.Insert(currentRowIdx, 1);
                // The new cell's Value is still null, so Convert.ToInt32 gives 0 and the number is
                // 1. The loop below renumbers every row 1..n anyway.
                this.m_DataGridView[this.m_IndexColumn, currentRowIdx].Value = (Convert.ToInt32(m_DataGridView[this.m_IndexColumn, currentRowIdx].Value) + 1);
                this.m_DataGridView[this.m_ScaleColumn, currentRowIdx].Value = (_Toolkit.GetCaptionByScale(dScale, false));
                m_DataGridView.CurrentCell = m_DataGridView[this.m_ScaleColumn, currentRowIdx];
                for (int i = 0; i < m_DataGridView.Rows.Count; i++)
                {
                    m_DataGridView[this.m_IndexColumn, i].Value = (i + 1);
                }
                DeselectRow();
                // Leaves the new row as the only selected row.
                m_DataGridView.Rows[currentRowIdx].Selected = true;
            }
            catch
            { }
        }

        /// <summary>
        /// 重新计算 DataGridView 中的序号
        /// </summary>
        private void ComputeIndex()
        {
            try
            {
                if (this.m_DataGridView != null && this.m_DataGridView.Rows.Count > 0)
                {
                    foreach (DataGridViewRow dr in this.m_DataGridView.Rows)
                    {
                        // Writes the number as a string, taken from the row's position.
                        dr.Cells[0].Value = (dr.Index + 1).ToString();
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 缩放值排序
        /// </summary>
        /// <param name="isBigToSmall">是否从大到小排序</param>
        private void ScaleSort(bool isBigToSmall)
        {
            try
            {
                List<double> tepScaleList = new List<double>();
                for (int i = 0; i < m_DataGridView.RowCount; i++)
                {
                    // Empty captions are skipped. A null Value throws, and because that happens
                    // before Rows.Clear and the exception is swallowed, the grid stays as it was.
                    if (m_DataGridView[m_ScaleColumn, i] != null && m_DataGridView[m_ScaleColumn, i].Value.ToString() != string.Empty)
                    {

                        // Drops the "1:" prefix and parses the denominator, e.g. "1:5000" gives
                        // 5000.
                        string strScale = m_DataGridView[m_ScaleColumn, i].Value.ToString().Substring(2).Trim();
                        double dScale = Convert.ToDouble(strScale);
                        tepScaleList.Add(dScale);
                    }
                }

                // Every row is rebuilt from the parsed list, so numbers and captions are
                // regenerated rather than moved.
                m_DataGridView.Rows.Clear();
                while (tepScaleList.Count != 0)
                {
                    // Selection sort: each pass picks the smallest denominator (the largest when
                    // isBigToSmall), appends it and removes one occurrence, so duplicates are
                    // kept. Example ascending with 5000, 1000, 10000: the rows become 1:1000,
                    // 1:5000, 1:10000.
                    double minScale = tepScaleList[0];
                    for (int i = 1; i < tepScaleList.Count; i++)
                    {
                        if (isBigToSmall == true)
                        {
                            if (tepScaleList[i] >= minScale)
                            {
                                minScale = tepScaleList[i];
                            }
                        }
                        else
                        {
                            if (tepScaleList[i] <= minScale)
                            {
                                minScale = tepScaleList[i];
                            }
                        }
                    }
                    // AddDefaultScaleToGridView takes a scale value rather than a denominator, so
                    // the denominator is inverted: 5000 becomes 1/5000 = 0.0002.
                    AddDefaultScaleToGridView(1 / minScale, -1);
                    tepScaleList.Remove(minScale);
                }
            }
            catch
            { }
        }
        #endregion

        #region Event

        void m_DataGridView_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Only a plain Delete key, without Ctrl or Shift, removes rows.
                if (!e.Control && !e.Shift)
                {
                    if (e.KeyCode == Keys.Delete)
                    {
                        if (m_DataGridView.SelectedRows != null && m_DataGridView.SelectedRows.Count > 0)
                        {
                            // Walks SelectedRows from its last entry down and re-reads the index
                            // each time, because every RemoveAt shrinks the collection. With three
                            // selected rows it reads entries 2, 1, then 0. The remaining rows are
                            // renumbered afterwards.
                            for (int i = m_DataGridView.SelectedRows.Count; i > 0; i--)
                            {
                                int j = m_DataGridView.SelectedRows[i - 1].Index;
                                m_DataGridView.Rows.RemoveAt(j);
                            }
                            ComputeIndex();
                        }
                    }
                }
            }
            catch
            { }
        }

        /// <summary>
        /// 编辑结束
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void m_DataGridView_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // Edits in the scale column are turned back into a "1:" caption, whatever was
                // typed.
                if (e.ColumnIndex == this.m_ScaleColumn)
                {
                    try
                    {
                        double dScale = 0;
                        string strCurCell = m_DataGridView[e.ColumnIndex, e.RowIndex].Value.ToString();
                        string strCaption = "1:";
                        // Cases by length: more than two characters is parsed after stripping a
                        // leading "1:", or parsed whole; exactly two gives the previous value for
                        // a bare "1:", else it is parsed; one character is parsed; an empty entry
                        // falls back to m_preValue. Example: "5000" and "1:5000" both give 5000,
                        // and "" with m_preValue 2500 gives 2500.
                        if (strCurCell.Length > 2)
                        {
                            string strTmp = strCurCell.Substring(0, 2);
                            if (strTmp == strCaption)
                            {
                                strTmp = strCurCell.Substring(2);
                                dScale = Convert.ToDouble(strTmp);
                            }
                            else
                            {
                                dScale = Convert.ToDouble(strCurCell);
                            }
                        }
                        else if (strCurCell.Length == 2)
                        {
                            if (strCurCell == strCaption)
                            {
                                dScale = m_preValue;
                            }
                            else
                            {
                                dScale = Convert.ToDouble(strCurCell);
                            }
                        }
                        else if (strCurCell.Length == 1)
                        {
                            dScale = Convert.ToDouble(strCurCell);
                        }
                        else
                        {
                            dScale = m_preValue;
                        }
                        // The "r" format writes a round-trip string for the double, so 5000
                        // becomes "1:5000" and parses back to the same value.
                        m_DataGridView[e.ColumnIndex, e.RowIndex].Value = strCaption + dScale.ToString("r");
                    }
                    catch
                    {
                        // A parse failure or a null cell Value shows a prompt and restores the
                        // denominator saved when editing began.
                        Application.ActiveApplication.Output.Output(MapViewResources.String_Input_Error, InfoType.Prompt);
                        string strCaption = "1:";
                        m_DataGridView[e.ColumnIndex, e.RowIndex].Value = strCaption + m_preValue.ToString("r");
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// 表格内容开始编辑
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void m_DataGridView_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            try
            {
                string strCurCell = m_DataGridView[e.ColumnIndex, e.RowIndex].Value.ToString();
                // Saves the numeric part of the caption so CellEndEdit can restore it. Cells of
                // two characters or fewer leave m_preValue as it was from the previous edit.
                if (strCurCell != null && strCurCell != string.Empty && strCurCell.Length > 2)
                {
                    string strScale = strCurCell.Substring(2);
                    double dValue = Convert.ToDouble(strScale.Trim());
                    m_preValue = dValue;
                }
                // Export stays disabled until SetButtonEnabled runs again, for example on the next
                // selection change. A null Value throws before this line, so Export is left
                // unchanged.
                m_toolStripButtonExportXML.Enabled = false;
            }
            catch
            { }

        }

        /// <summary>
        /// 表格选择行发生改变
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void m_DataGridView_SelectionChanged(object sender, EventArgs e)
        {
            // Also raises ScalesCountChanaged on every selection change, through SetButtonEnabled.
            SetButtonEnabled();
        }

        /// <summary>
        /// 表格头选择
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void m_DataGridView_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            try
            {
                // Index 1 is the scale column; clicks on the number header are ignored. The
                // direction flips before sorting, so consecutive clicks alternate between
                // descending and ascending denominators.
                if (e.ColumnIndex == 1)
                {
                    if (m_isBigToSmall)
                    {
                        m_isBigToSmall = false;
                    }
                    else
                    {
                        m_isBigToSmall = true;
                    }
                    //排序
                    ScaleSort(m_isBigToSmall);
                }
            }
            catch
            {

            }
        }
        #endregion
        #region 按钮Event
        /// <summary>
        /// 系统默认
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void m_toolStripButtonDefault_Click(object sender, EventArgs e)
        {
            try
            {
                // The grid is rebuilt only from the working list, in list order; the existing rows
                // are discarded.
                this.m_DataGridView.Rows.Clear();
                foreach (double dScale in m_listVisibleScales)
                {
                    AddDefaultScaleToGridView(dScale, -1);
                }
                DeselectRow();
                // The button is disabled right after use. SetButtonEnabled turns it back on at a
                // later selection change while the working list is non-empty.
                this.m_toolStripButtonDefault.Enabled = false;
            }
            catch
            {
            }
        }

        /// <summary>
        /// 增加当前可见
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void m_toolStripButtonAddCurrent_Click(object sender, EventArgs e)
        {
            try
            {
                // Inverts the map scale into a denominator so it can be compared with the row
                // captions, e.g. a map scale of 0.0005 gives 2000.
                double zoomScale = 1 / _PluginMapView.CurrentFormMap.MapControl.Map.Scale;
                if (m_DataGridView.RowCount <= 0)
                {
                    this.AddCurrentScaleToGridView(_PluginMapView.CurrentFormMap.MapControl.Map.Scale, 0);
                }
                else
                {
                    int insertIndex = 0;
                    int i = 0;
                    // Stops at the first row whose denominator is less than or equal to the
                    // current one, which assumes the rows run from large to small denominators.
                    // Example: rows 1:10000, 1:5000, 1:1000 and a current denominator of 2000 give
                    // insertIndex 2, before 1:1000. If no row qualifies, the new row goes at the
                    // end.
                    while (i < m_DataGridView.RowCount)
                    {
                        string current = this.m_DataGridView[m_ScaleColumn, i].Value.ToString().Substring(2).Trim();
                        double x = Convert.ToDouble(current);
                        if (x <= zoomScale)
                        {
                            break;
                        }
                        i++;
                        insertIndex++;
                    }
                    // The raw map scale is passed, because AddCurrentScaleToGridView builds the
                    // caption itself.
                    this.AddCurrentScaleToGridView(_PluginMapView.CurrentFormMap.MapControl.Map.Scale, insertIndex);
                }

            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 增加新默认比例
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void m_toolStripButtonAddDefault_Click(object sender, EventArgs e)
        {
            try
            {
                FormMap formMap = _PluginMapView.CurrentFormMap;
                // Interpolation needs at least one row and a non-empty last caption. Otherwise,
                // with no rows or an empty last caption, the current map scale is appended.
                if (m_DataGridView.Rows != null && m_DataGridView.Rows.Count > 0 &&
                    m_DataGridView[m_ScaleColumn, m_DataGridView.Rows.Count - 1] != null &&
                    m_DataGridView[m_ScaleColumn, m_DataGridView.Rows.Count - 1].Value.ToString() != string.Empty)
                {
                    double dScale = 0;
                    // When the current row is the last one, the new denominator is half of its
                    // own, e.g. 1:1000 yields 1:500.
                    if (m_DataGridView.CurrentRow.Index == m_DataGridView.Rows.Count - 1)
                    {
                        string strScale = m_DataGridView[m_ScaleColumn, m_DataGridView.Rows.Count - 1].Value.ToString().Substring(2).Trim();
                        dScale = Convert.ToDouble(strScale) / 2;
                    }
                    else if (m_DataGridView.CurrentRow.Index < m_DataGridView.Rows.Count - 1)
                    {
                        // Otherwise the new denominator is the average of the current and next
                        // rows, e.g. 1:4000 and 1:1000 give 1:2500, which falls between them.
                        string strScale = m_DataGridView[m_ScaleColumn, m_DataGridView.CurrentRow.Index].Value.ToString().Substring(2).Trim();
                        string strScale2 = m_DataGridView[m_ScaleColumn, m_DataGridView.CurrentRow.Index + 1].Value.ToString().Substring(2).Trim();
                        dScale = (Convert.ToDouble(strScale) + Convert.ToDouble(strScale2)) / 2;
                    }
                    // The average is inverted back into a scale value and inserted right after the
                    // current row. With no current row, the first CurrentRow access throws and the
                    // swallowed exception makes the click do nothing.
                    AddDefaultScaleToGridView(1 / dScale, m_DataGridView.CurrentRow.Index);
                }
                else
                {
                    AddDefaultScaleToGridView(formMap.MapControl.Map.Scale, -1);
                }
                DeselectRow();
            }
            catch
            { }
        }

        /// <summary>
        /// 删除选中项
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void m_toolStripButtonDelete_Click(object sender, EventArgs e)
        {
            try
            {
                // Uses the same reverse walk over SelectedRows as the Delete key, then renumbers
                // the rows.
                for (int i = m_DataGridView.SelectedRows.Count; i > 0; i--)
                {
                    int j = m_DataGridView.SelectedRows[i - 1].Index;
                    m_DataGridView.Rows.RemoveAt(j);
                }
                ComputeIndex();
            }
            catch
            { }
        }

        /// <summary>
        /// 全选
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void m_toolStripButtonSelectAll_Click(object sender, EventArgs e)
        {
            try
            {
                // The designer sets FullRowSelect, so this selects every row.
                m_DataGridView.SelectAll();
            }
            catch
            { }
        }

        /// <summary>
        /// 反选
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void m_toolStripButtonSelectInverse_Click(object sender, EventArgs e)
        {
            try
            {
                // Toggles each row's Selected flag, so selected rows become unselected and the
                // rest become selected.
                for (int i = 0; i < m_DataGridView.Rows.Count; i++)
                {
                    if (m_DataGridView.Rows[i].Selected)
                    {
                        m_DataGridView.Rows[i].Selected = false;
                    }
                    else
                    {
                        m_DataGridView.Rows[i].Selected = true;
                    }
                }
            }
            catch
            { }
        }

        /// <summary>
        /// 导入比例尺文件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void m_toolStripButtonImportXML_Click(object sender, EventArgs e)
        {
            try
            {
                List<double> listScales = new List<double>();
                List<double> listScales2 = new List<double>();
                // Takes whatever _MapScalesFile.FromMapScaleMXL returns; a null or empty result
                // adds nothing.
                listScales = _MapScalesFile.FromMapScaleMXL();

                this.m_listVisibleScales.Clear();

                if (listScales != null && listScales.Count != 0)
                {
                    foreach (double dValue in listScales)
                    {
                        // Values that SuperMap.Data.Toolkit.IsZero treats as zero are dropped.
                        if (!SuperMap.Data.Toolkit.IsZero(dValue))
                        {
                            listScales2.Add(dValue);
                        }
                    }
                }
                // The VisibleScales getter runs first and itself clears and refills the working
                // list from the grid; its array is then appended to that same list.
                this.m_listVisibleScales.AddRange(this.VisibleScales);

                // Removes from the imported values any value already in the grid, matched by exact
                // double equality. The getter reparses the whole grid on every access in this
                // loop.
                for (int j = 0; j < this.VisibleScales.Length; j++)
                {
                    if (listScales2.Contains(this.VisibleScales[j]))
                    {
                        listScales2.Remove(this.VisibleScales[j]);
                    }
                }
                // Acts only when new values remain. The setter makes them the old scales, appends
                // them to the working list and rebuilds the grid, and the Default handler then
                // rebuilds it once more. If nothing new was imported, the grid is left untouched.
                if (listScales2 != null && listScales2.Count > 0)
                {
                    this.VisibleScales = listScales2.ToArray();
                    m_toolStripButtonDefault_Click(null, null);
                }
            }
            catch
            { }
        }

        /// <summary>
        /// 导出比例尺文件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void m_toolStripButtonExportXML_Click(object sender, EventArgs e)
        {
            try
            {
                List<double> listScale = new List<double>();
                // Each caption loses its "1:" prefix and its denominator is inverted, so "1:5000"
                // is exported as 0.0002; duplicate values are skipped.
                for (int i = 0; i < m_DataGridView.Rows.Count; i++)
                {
                    string strScale = this.m_DataGridView[m_ScaleColumn, i].Value.ToString();
                    double dValue = 1 / Convert.ToDouble(strScale.Substring(2));
                    if (dValue != 0 && !listScale.Contains(dValue))
                    {
                        listScale.Add(dValue);
                    }
                }
                // A parse failure on any row aborts the loop, and because that exception is
                // swallowed nothing is written.
                _MapScalesFile.ToMapScaleMXL(listScale.ToArray());
            }
            catch
            { }
        }
        #endregion
        #region ToolBar Menu Event


        void m_DataGridView_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            // Committing as soon as the cell becomes dirty pushes the typed text into the cell's
            // Value while editing continues, so Value already holds it when CellEndEdit reads it.
            if (m_DataGridView.IsCurrentCellDirty)
            {
                m_DataGridView.CommitEdit(DataGridViewDataErrorContexts.Commit);
            }
        }
        /// <summary>
        /// 增加按钮的下拉菜单 --> 增加Menu Event
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void m_toolStripMenuItemaddCurrentScale_Click(object sender, EventArgs e)
        {
            try
            {
                // The map scale is converted to a caption and back, so it is compared in the same
                // form as the row values, which also come from _Toolkit.GetScaleByCaption.
                double zoomScale = _PluginMapView.CurrentFormMap.MapControl.Map.Scale;
                string strScale = _Toolkit.GetCaptionByScale(zoomScale, false);
                zoomScale = _Toolkit.GetScaleByCaption(strScale);
                // With an empty grid the new row becomes row 0.
                if (m_DataGridView.RowCount <= 0)
                {
                    this.AddCurrentScaleToGridView(_PluginMapView.CurrentFormMap.MapControl.Map.Scale, 0);
                }
                else
                {
                    int insertIndex = 0;
                    double dScale = -1;
                    int i = 0;
                    // Walks rows while their value is larger than the current one; here the full
                    // caption, "1:" included, goes to GetScaleByCaption. A smaller value marks the
                    // insert position. If the loop ends without a break, dScale holds the last
                    // row's larger value and the new row is appended.
                    while (i < m_DataGridView.RowCount)
                    {
                        dScale = _Toolkit.GetScaleByCaption(m_DataGridView[m_ScaleColumn, i].Value.ToString());
                        if (dScale < zoomScale)
                        {
                            break;
                        }
                        else if (dScale == zoomScale)
                        {
                            // An equal value is not added again; the existing row is selected
                            // instead.
                            DeselectRow();
                            m_DataGridView.Rows[i].Selected = true;
                            break;
                        }
                        i++;
                        insertIndex++;
                    }
                    // Inserts only when no equal row was found. dScale starts at -1 but is always
                    // overwritten, because the grid has at least one row on this path.
                    if (dScale != zoomScale)
                    {
                        this.AddCurrentScaleToGridView(_PluginMapView.CurrentFormMap.MapControl.Map.Scale, insertIndex);
                    }
                }

            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// The menu entry and the split button's face both run AddScale.
        /// </summary>
        void m_toolStripMenuItemaddScale_Click(object sender, EventArgs e)
        {
            //增加默认比例
            AddScale();
        }

        /// <summary>
        /// 增加按钮的下拉菜单 --> 点击增加Menu Default Scale
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void m_toolStripDropDownButtonAddscale_ButtonClick(object sender, EventArgs e)
        {
            AddScale();
        }

        /// <summary>
        /// 增加默认比例方法
        /// </summary>
        private void AddScale()
        {
            try
            {
                FormMap formMap = _PluginMapView.CurrentFormMap;
                if (m_DataGridView.Rows != null && m_DataGridView.Rows.Count > 0 &&
                    m_DataGridView[m_ScaleColumn, m_DataGridView.Rows.Count - 1] != null &&
                    m_DataGridView[m_ScaleColumn, m_DataGridView.Rows.Count - 1].Value.ToString() != string.Empty)
                {
                    double dScale = 0;
                    if (m_DataGridView.CurrentRow.Index == m_DataGridView.Rows.Count - 1)
                    {
                        string strScale = m_DataGridView[m_ScaleColumn, m_DataGridView.Rows.Count - 1].Value.ToString().Substring(2).Trim();
                        dScale = double.Parse(strScale) / 2;
                    }
                    else if (m_DataGridView.CurrentRow.Index < m_DataGridView.Rows.Count - 1)
                    {
                        string strScale = m_DataGridView[m_ScaleColumn, m_DataGridView.CurrentRow.Index].Value.ToString().Substring(2).Trim();
                        string strScale2 = m_DataGridView[m_ScaleColumn, m_DataGridView.CurrentRow.Index + 1].Value.ToString().Substring(2).Trim();
                        dScale = (double.Parse(strScale) + double.Parse(strScale2)) / 2;
                    }
                    AddDefaultScaleToGridView(1 / dScale, m_DataGridView.CurrentRow.Index);
                }
                else
                {
                    AddDefaultScaleToGridView(formMap.MapControl.Map.Scale, -1);
                }
                DeselectRow();
            }
            catch (Exception ex)
            {
                // Unlike the add-default button handler, failures here are reported, as a stack
                // trace at Prompt level.
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Prompt);
            }
        }
        #endregion

    }
}
