/*
 * A check box grid column that can toggle a whole multi-row selection in one click and can show a
 * header check box that is checked only when every row is checked. When the column is attached to
 * a grid, it hooks mouse-down and selection-change events. The selection handler records the
 * selected rows. The mouse-down handler flips each recorded selected row when a click hits a
 * cell's check box and sets a flag, so the selection handler restores the rows the click
 * collapsed. After a toggle the header state is recomputed and the column repainted, and handler
 * errors go to the application output as stack traces.
 */
using System.Windows.Forms;

namespace SuperMap.Desktop.UI
{
    using System;
    using System.Collections.Generic;
    using System.Drawing;

    /// <summary>
    /// 自绘CheckBox列
    /// 可以选中多行数据，同时设置选中行的复选框状态
    /// </summary>
    internal class DataGridViewCheckBoxImageAndTextColumn : DataGridViewCheckBoxColumn
    {
        /// <summary>
        /// Row indices of the most recent selection, kept so a click can be tested against the rows
        /// that were selected before the click changed the selection.
        /// </summary>
        private List<int> m_selectedRowIndex;
        /// <summary>
        /// Set by mouse-down when a check box inside the recorded rows was toggled, and cleared at
        /// the end of every selection change; it tells the selection handler to restore the
        /// recorded rows.
        /// </summary>
        private bool m_isSelectedCellCheckBoxClicked;
        /// <summary>
        /// Row of the last mouse-down; -1 is the column header row.
        /// </summary>
        private int m_buttonDownRowIndex = -1;
        private DataGridViewCheckBoxColumnHeaderCell m_checkBoxHeaderCell;
        /// <summary>
        /// The header cell the base column created, kept so it can be put back when the header
        /// check box is turned off.
        /// </summary>
        private DataGridViewColumnHeaderCell m_headerCell;
        /// <summary>
        /// The grid whose events are currently hooked, kept because DataGridView already points to
        /// the new grid when OnDataGridViewChanged runs.
        /// </summary>
        private DataGridView m_attachedDataGridView;

        private bool m_haveHeaderCheckBox;
        internal bool m_headerCellAutoRefresh = true;

        internal DataGridViewCheckBoxColumnHeaderCell CheckBoxHeaderCell
        {
            get { return m_checkBoxHeaderCell; }
            set { m_checkBoxHeaderCell = value; }
        }

        /// <summary>
        /// Hides the base property and writes both headers, so the text survives swapping between
        /// the plain and the check box header cell.
        /// </summary>
        public new string HeaderText
        {
            get { return m_checkBoxHeaderCell.Text; }
            set
            {
                base.HeaderText = value;
                m_checkBoxHeaderCell.Text = value;
            }
        }

        internal bool HeaderCellAutoRefresh
        {
            get { return m_headerCellAutoRefresh; }
            set { m_headerCellAutoRefresh = value; }
        }

        public bool HaveHeaderCheckBox
        {
            get { return m_haveHeaderCheckBox; }
            // Turning the header check box on swaps in the check box header cell and watches added
            // rows so the header state stays in step; turning it off restores the original header
            // cell with the same text.
            set
            {
                m_haveHeaderCheckBox = value;
                if (m_haveHeaderCheckBox)
                {
                    if (!(this.HeaderCell is DataGridViewCheckBoxColumnHeaderCell))
                    {
                        if (this.m_checkBoxHeaderCell == null)
                            this.HeaderCell = new DataGridViewCheckBoxColumnHeaderCell();
                        else
                            this.HeaderCell = m_checkBoxHeaderCell;
                    }
                    HeaderText = m_checkBoxHeaderCell.Text;
                    // Added rows are watched only when the column already belongs to a grid at
                    // this point.
                    if (this.DataGridView != null)
                    {
                        this.DataGridView.RowsAdded += new DataGridViewRowsAddedEventHandler(DataGridView_RowsAdded);
                    }
                }
                else
                {
                    this.HeaderCell = m_headerCell;
                    if (this.m_checkBoxHeaderCell != null)
                        HeaderText = m_checkBoxHeaderCell.Text;
                }
            }
        }

        private void DataGridView_SelectionChanged(object sender, EventArgs e)
        {
            // Setting Rows[].Selected below raises SelectionChanged again, so the handler detaches
            // itself for the duration and reattaches in finally, even after an error.
            this.DataGridView.SelectionChanged -= new EventHandler(DataGridView_SelectionChanged);
            try
            {
                // A selection of more than one row replaces the recorded set.
                if (this.DataGridView.SelectedRows.Count > 1)
                {
                    m_selectedRowIndex.Clear();
                    foreach (DataGridViewRow row in this.DataGridView.SelectedRows)
                    {
                        m_selectedRowIndex.Add(row.Index);
                    }
                }
                // With exactly one row selected, the recorded rows are reselected when the flag
                // says the click toggled a check box inside them. Example: rows 2, 3 and 4 are
                // recorded, and a check box click in row 3 leaves only row 3 selected, so rows 2
                // and 4 are selected again. In every other case the single row becomes the new
                // recorded set.
                if (this.DataGridView.SelectedRows.Count == 1)
                {
                    if ((this.DataGridView.CurrentCell != null) && (m_selectedRowIndex.Contains(this.DataGridView.CurrentCell.RowIndex)) && (m_isSelectedCellCheckBoxClicked))
                    {
                        foreach (int rowIndex in m_selectedRowIndex)
                        {
                            this.DataGridView.Rows[rowIndex].Selected = true;
                        }
                    }
                    else
                    {
                        m_selectedRowIndex.Clear();
                        m_selectedRowIndex.Add(this.DataGridView.SelectedRows[0].Index);
                    }
                }
                m_isSelectedCellCheckBoxClicked = false;                
            }
            catch (Exception ex)
            {
                Desktop.Application.ActiveApplication.Output.Output(ex.StackTrace);
            }
            finally 
            {
                this.DataGridView.SelectionChanged += new EventHandler(DataGridView_SelectionChanged);
            }
        }

        private void DataGridView_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
        {
            try
            {
                // Only the first added row, at e.RowIndex, is examined. An unchecked new row
                // always unchecks the header, while a checked one leaves the header checked only
                // if all rows now agree and row 0 is checked.
                DataGridViewCheckBoxImageAndTextCell cell = this.DataGridView[this.Index, e.RowIndex] as DataGridViewCheckBoxImageAndTextCell;
                if (cell.Checked == false)
                {
                    m_checkBoxHeaderCell.Checked = false;
                }
                else
                {
                    if (this.IsCommonSameStatus(this.DataGridView) && (this.DataGridView.Rows[0].Cells[this.Index] as DataGridViewCheckBoxImageAndTextCell).Checked)
                        CheckBoxHeaderCell.Checked = true;
                    else
                        CheckBoxHeaderCell.Checked = false;
                    DataGridView.InvalidateColumn(this.Index);
                }
            }
            catch (Exception ex)
            {
                Desktop.Application.ActiveApplication.Output.Output(ex.StackTrace);
            }
        }

        public DataGridViewCheckBoxImageAndTextColumn()
            : base()
        {
            // The base header cell is captured before anything replaces it.
            m_headerCell = this.HeaderCell;
            m_checkBoxHeaderCell = new DataGridViewCheckBoxColumnHeaderCell();
            CellTemplate = new DataGridViewCheckBoxImageAndTextCell();            
            m_selectedRowIndex = new List<int>();
            // The column is read-only, and its check boxes are toggled by the mouse-down handler.
            ReadOnly = true;
            m_haveHeaderCheckBox = false;            
        }

        protected override void OnDataGridViewChanged()
        {
            // Handlers are removed from the previous grid first, so a column moved between grids
            // never reacts to the old one.
            if (m_attachedDataGridView != null)
            {
                m_attachedDataGridView.CellMouseDown -= new DataGridViewCellMouseEventHandler(DataGridView_CellMouseDown);
                m_attachedDataGridView.SelectionChanged -= new EventHandler(DataGridView_SelectionChanged);
            }
            m_attachedDataGridView = this.DataGridView;
            if (this.DataGridView != null)
            {
                this.DataGridView.CellMouseDown += new DataGridViewCellMouseEventHandler(DataGridView_CellMouseDown);
                this.DataGridView.SelectionChanged += new EventHandler(DataGridView_SelectionChanged);
            }
            base.OnDataGridViewChanged();
        }

        private void DataGridView_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
        {
            try
            {
                m_isSelectedCellCheckBoxClicked = false;

                // Recorded before the header-row test, so a click on the header stores -1.
                m_buttonDownRowIndex = e.RowIndex;
                if (e.RowIndex != -1 && e.ColumnIndex == this.Index)
                {
                    DataGridViewCheckBoxImageAndTextCell cell = this.DataGridView[e.ColumnIndex, e.RowIndex] as DataGridViewCheckBoxImageAndTextCell;

                    // Never used after it is created.
                    Graphics newGraphics = DataGridView.CreateGraphics();
                    Rectangle rect = this.DataGridView.GetCellDisplayRectangle(e.ColumnIndex, e.RowIndex, true);
                    // The mouse coordinates are relative to the cell, so the cell's display origin
                    // is added before the point is tested against CheckBoxBound. Example: e.X = 5
                    // in a cell whose rectangle starts at X = 120 gives 125.
                    Point pointPhysical = new Point(e.X + rect.X,
                        e.Y + rect.Y);

                    //判断点击的是当前行的数据还是选中的所有行的数据
                    if (m_selectedRowIndex.Contains(e.RowIndex))
                    {
                        //如果选中的是多行中的一行，则该列所有行的值相同
                        if (cell.CheckBoxBound.Contains(pointPhysical))
                        {
                            // m_buttonDownRowIndex holds the clicked row here, so cellChecked
                            // takes the clicked cell's state. Every selected row then gets the
                            // opposite value: if the clicked cell was checked, all selected rows
                            // become unchecked, whatever their mix before.
                            bool cellChecked = true;
                            if (m_buttonDownRowIndex != -1)
                                cellChecked = (DataGridView[this.Index, m_buttonDownRowIndex] as DataGridViewCheckBoxImageAndTextCell).Checked;
                            else
                                cellChecked = (DataGridView.SelectedRows[0].Cells[this.Index] as DataGridViewCheckBoxImageAndTextCell).Checked;

                            foreach (DataGridViewRow row in DataGridView.SelectedRows)
                            {
                                (row.Cells[this.Index] as DataGridViewCheckBoxImageAndTextCell).Checked = !cellChecked;
                            }
                            SetCheckBoxStatus(DataGridView);
                            m_isSelectedCellCheckBoxClicked = true;
                        }
                    }
                    else
                    {
                        //否则只选中一行
                        if (cell.CheckBoxBound.Contains(pointPhysical))
                        {
                            (DataGridView[e.ColumnIndex, e.RowIndex] as DataGridViewCheckBoxImageAndTextCell).Checked =
                                !(DataGridView[e.ColumnIndex, e.RowIndex] as DataGridViewCheckBoxImageAndTextCell).Checked;

                            // A click on an unselected row toggles only that cell. The header is
                            // checked only when all rows match and row 0 is checked.
                            if (this.IsCommonSameStatus(this.DataGridView) && (this.DataGridView.Rows[0].Cells[this.Index] as DataGridViewCheckBoxImageAndTextCell).Checked)
                                CheckBoxHeaderCell.Checked = true;
                            else
                                CheckBoxHeaderCell.Checked = false;
                        }
                        // Repaints the column even when the click missed the check box.
                        DataGridView.InvalidateColumn(this.Index);
                    }
                }
            }
            catch (Exception ex)
            {
                Desktop.Application.ActiveApplication.Output.Output(ex.StackTrace);
            }
        }

        /// <summary>
        /// Checks whether all selected rows share one check state. One selected row counts as
        /// uniform and no selected row gives false; an exception leaves the initial true.
        /// </summary>
        private bool IsSameStatus(DataGridView dataGridView)
        {
            bool result = true;
            try
            {
                if (dataGridView.SelectedRows.Count >= 2)
                {
                    DataGridViewCheckBoxImageAndTextCell firstCell = dataGridView.SelectedRows[0].Cells[this.Index] as DataGridViewCheckBoxImageAndTextCell;
                    for (int i = 1; i < dataGridView.SelectedRows.Count; i++)
                    {
                        DataGridViewCheckBoxImageAndTextCell cell = dataGridView.SelectedRows[i].Cells[this.Index] as DataGridViewCheckBoxImageAndTextCell;
                        if (firstCell.Checked != cell.Checked)
                        {
                            result = false;
                            break;
                        }
                    }
                }
                else if (dataGridView.SelectedRows.Count == 1)
                {
                    result = true;
                }
                else
                {
                    result = false;
                }
            }
            catch (Exception ex)
            {
                Desktop.Application.ActiveApplication.Output.Output(ex.StackTrace);
            }

            return result;
        }

        /// <summary>
        /// Compares every row with row 0 and returns true only if none differs. On an empty grid
        /// Rows[0] throws, and after that is logged the result stays false.
        /// </summary>
        private bool IsCommonSameStatus(DataGridView dataGridView)
        {
            bool result = false;
            try
            {
                DataGridViewCheckBoxImageAndTextCell firstCell = dataGridView.Rows[0].Cells[this.Index] as DataGridViewCheckBoxImageAndTextCell;
                for (int i = 0; i < dataGridView.Rows.Count; i++)
                {
                    DataGridViewCheckBoxImageAndTextCell cell = dataGridView.Rows[i].Cells[this.Index] as DataGridViewCheckBoxImageAndTextCell;
                    if (firstCell.Checked == cell.Checked)
                    {
                        result = true;
                    }
                    else
                    {
                        result = false;
                        break;
                    }
                }
            }
            catch (Exception ex)
            {
                Desktop.Application.ActiveApplication.Output.Output(ex.StackTrace);
            }
            return result;
        }

        /// <summary>
        /// Checks the header only when all rows share one state and that state is checked, then
        /// repaints the column so the header redraws.
        /// </summary>
        private void SetCheckBoxStatus(DataGridView dataGridView)
        {
            try
            {
                if (IsCommonSameStatus(dataGridView) && (dataGridView.Rows[0].Cells[this.Index] as DataGridViewCheckBoxImageAndTextCell).Checked)
                {
                    this.CheckBoxHeaderCell.Checked = true;
                }
                else
                {
                    this.CheckBoxHeaderCell.Checked = false;
                }
                dataGridView.InvalidateColumn(this.Index);
            }
            catch (Exception ex)
            {
                Desktop.Application.ActiveApplication.Output.Output(ex.StackTrace);
            }
        }

        /// <summary>
        /// Replaces the recorded set with the grid's current selection.
        /// </summary>
        private void RecordDataGridViewSelectedRow(DataGridView dataGridView)
        {
            try
            {
                m_selectedRowIndex.Clear();
                foreach (DataGridViewRow row in dataGridView.SelectedRows)
                {
                    m_selectedRowIndex.Add(row.Index);
                }
            }
            catch (Exception ex)
            {
                Desktop.Application.ActiveApplication.Output.Output(ex.StackTrace);
            }
        }

        /// <summary>
        /// Applies the same header rule to the grid the column is attached to, for callers in the
        /// assembly that change cell values themselves.
        /// </summary>
        internal void SetHeaderCellStatus()
        {
            try
            {
                DataGridView dgv = this.DataGridView;
                if (IsCommonSameStatus(dgv) && (dgv.Rows[0].Cells[this.Index] as DataGridViewCheckBoxImageAndTextCell).Checked)
                {
                    this.CheckBoxHeaderCell.Checked = true;
                }
                else
                {
                    this.CheckBoxHeaderCell.Checked = false;
                }
                dgv.InvalidateColumn(this.Index);
            }
            catch (Exception ex)
            {
                Desktop.Application.ActiveApplication.Output.Output(ex.StackTrace);
            }
        }

        /// <summary>
        /// True only when the grid has a selection and the clicked row is among the recorded
        /// indices.
        /// </summary>
        private bool ClickInSelectedRow(DataGridView dataGridView, DataGridViewCellMouseEventArgs e)
        {
            bool result = false;
            try
            {
                if (dataGridView.SelectedRows.Count > 0 && m_selectedRowIndex != null)
                {
                    for (int i = 0; i < m_selectedRowIndex.Count; i++)
                    {
                        if (e.RowIndex == m_selectedRowIndex[i])
                        {
                            result = true;
                            break;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Desktop.Application.ActiveApplication.Output.Output(ex.StackTrace);
            }

            return result;
        }
    }
}
