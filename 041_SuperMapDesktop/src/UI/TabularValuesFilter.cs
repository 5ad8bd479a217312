/*
 * Shows a virtual-mode checklist where the user picks which of a set of string values, plus an
 * optional null entry, should be displayed, then confirms or cancels. SetValues loads the full
 * value list, the currently displayed subset and two null flags. The grid then draws every cell on
 * demand from those lists in CellValueNeeded and writes each checkbox click back into them in
 * CellValuePushed. Row 0 is a select-all row, rows 1 to N hold the N values in order, and row N+1
 * is the null row, which exists only when null values are present. The OK and Cancel buttons raise
 * ApplySelection and CancelSelection, and the host then reads DisplayValues and DisplyNullValue.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using SuperMap.Data;
using SuperMap.Desktop.Properties;
using SuperMap.Desktop.UI;

namespace SuperMap.Desktop.UI
{
    internal partial class TabularValuesFilter : UIUserControl
    {
        public TabularValuesFilter()
        {
            InitializeComponent();
            this.IsInHost = true;

            // Button captions are replaced with resource strings when the control loads,
            // overriding the designer text.
            this.Load +=new EventHandler(TabularValuesFilter_Load);
            m_displayValues = new List<string>();
            m_allValues = new List<string>();
            // Starting state: there is no null row, and the null entry counts as displayed.
            m_containsNullValue = false;
            m_displyNullValue = true;
            // A checkbox click otherwise stays uncommitted until the cell leaves edit mode; this
            // handler commits it at once, so CellValuePushed runs on each click.
            m_dataGridViewValues.CurrentCellDirtyStateChanged += new EventHandler(m_dataGridViewValues_CurrentCellDirtyStateChanged);
            m_dataGridViewValues.Columns[1].ValueType = typeof(string);
        }
 
        void TabularValuesFilter_Load(object sender, EventArgs e)
        {
            this.ProcessUIString();
        }

        void ProcessUIString()
        {
            m_buttonCancel.Text = SuperMap.Desktop.Properties.Resources.String_Button_Cancel;
            m_buttonOK.Text = SuperMap.Desktop.Properties.Resources.String_Button_OK;
        }

        private void m_dataGridViewValues_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            try
            {
                // Committing the pending edit makes the grid call CellValuePushed; any exception
                // from the commit is ignored.
                m_dataGridViewValues.CommitEdit(DataGridViewDataErrorContexts.Commit);
            }
            catch
            {
            }
        }

        #region 公共属性以及方法
        // Summary:
        //  判断属性列是否有空值。
        private bool m_containsNullValue;
        /// <summary>
        /// Setting this resizes the grid to the N values plus the select-all row, plus one more row
        /// for null when true. Example: 3 values with nulls gives 5 rows, and the null row is row
        /// 4.
        /// </summary>
        public bool ContainsNullValue
        {
            get
            {
                return m_containsNullValue;
            }
            private set
            {
                m_containsNullValue = value;
                if (m_containsNullValue)
                {
                    m_dataGridViewValues.RowCount = m_allValues.Count + 2;
                }
                else
                {
                    m_dataGridViewValues.RowCount = m_allValues.Count + 1;
                }
               
                // After resizing, row 0 gets a fresh two-state checkbox cell; CellValueNeeded
                // turns ThreeState back on when the selection is partial.
                m_dataGridViewValues.Rows[0].Cells[0] = new DataGridViewCheckBoxCell(false);
            }
        }

        // Summary:
        //  NULL值是否显示。
        private bool m_displyNullValue;
        /// <summary>
        /// Whether the null entry is checked; setting it repaints the grid so the null row's box
        /// shows the new value.
        /// </summary>
        public bool DisplyNullValue
        {
            get
            {
                return m_displyNullValue;
            }
            private set
            {
                m_displyNullValue = value;
                m_dataGridViewValues.Refresh();
            }
        }

        // Summary:
        // 设置全部值、显示值以及有无空值。
        // allValues为全部值集合,displayValues为显示值集合,containsNullValue有无空值(true代表有空值)，displyNullValue空值是否显示
        public void SetValues(string[] allValues, string[] displayValues, bool containsNullValue, bool displyNullValue)
        {
            // Order matters: ContainsNullValue goes first because the AllValues setter reads the
            // null flag to size the grid, and DisplyNullValue goes last because its Refresh
            // repaints with the new lists. An exception stops the remaining setters silently and
            // leaves the earlier ones applied.
            try
            {
                this.ContainsNullValue = containsNullValue;
                this.AllValues = allValues;
                this.DisplayValues = displayValues;
                this.DisplyNullValue = displyNullValue;
            }
            catch
            {
            }
        }

        // Summary:
        // 全部值列表.
        private List<string> m_allValues;
        public string[] AllValues
        {
            get
            {
                // Returns a new array, so callers cannot change the control's list through it.
                return m_allValues.ToArray();
            }
            private set
            {
                m_allValues.Clear();
                try
                {
                    // A null array makes AddRange throw; the exception is swallowed and the list
                    // stays empty.
                    m_allValues.AddRange(value);
                }
                catch
                {
                }
                // Same row sizing as in ContainsNullValue, redone because the number of values may
                // have changed.
                if (m_containsNullValue)
                {
                    m_dataGridViewValues.RowCount = m_allValues.Count + 2;
                }
                else
                {
                    m_dataGridViewValues.RowCount = m_allValues.Count + 1;
                }
                m_dataGridViewValues.Rows[0].Cells[0] = new DataGridViewCheckBoxCell(false);
            }
        }

        // Summary:
        // 显示值列表.
        private List<string> m_displayValues;
        public string[] DisplayValues
        {
            get
            {
                return m_displayValues.ToArray();
            }
            private set
            {
                // This setter does not repaint; SetValues relies on the later DisplyNullValue
                // setter for that.
                m_displayValues.Clear();
                try
                {
                    m_displayValues.AddRange(value);
                }
                catch
                {
                }
            }
        }

        public event EventHandler ApplySelection;
        public event EventHandler CancelSelection;

        /// <summary>
        /// Nothing is copied or checked here; listeners read the selection from DisplayValues and
        /// DisplyNullValue.
        /// </summary>
        private void m_buttonOK_Click(object sender, EventArgs e)
        {
            if (ApplySelection != null)
            {
                ApplySelection(this, new EventArgs());
            }
        }

        private void m_buttonCancel_Click(object sender, EventArgs e)
        {
            if (CancelSelection != null)
            {
                CancelSelection(this, new EventArgs());
            }
        }        
        #endregion

        #region DataGridViewEvents
        /// <summary>
        /// Called by the virtual-mode grid for each cell it draws. The row index selects the
        /// select-all, null or value row, and any exception leaves the cell without a value.
        /// </summary>
        private void m_dataGridViewValues_CellValueNeeded(object sender, DataGridViewCellValueEventArgs e)
        {
            try
            {
                if (e.RowIndex == 0)
                {
                    if (e.ColumnIndex == 0)
                    {
                        DataGridViewCheckBoxCell checkBoxCell = new DataGridViewCheckBoxCell();
                        checkBoxCell = (this.m_dataGridViewValues.Rows[0].Cells[0]) as DataGridViewCheckBoxCell;
                        // The select-all state comes only from comparing the counts of the two
                        // lists: none displayed gives Unchecked, equal counts give Checked, and
                        // anything else gives Indeterminate with ThreeState on. Example: 3 values
                        // with 2 displayed shows Indeterminate.
                        if (m_displayValues.Count == 0)
                        {
                            checkBoxCell.ThreeState = false;
                            e.Value = CheckState.Unchecked;
                        }
                        else if (m_allValues.Count == m_displayValues.Count)
                        {
                            checkBoxCell.ThreeState = false;
                            e.Value = CheckState.Checked;
                        }
                        else
                        {
                            checkBoxCell.ThreeState = true;
                            e.Value = CheckState.Indeterminate;
                        }
                    }
                    else if (e.ColumnIndex == 1)
                    {
                        e.Value = SuperMap.Desktop.Properties.CoreResources.String_TabularFilterSelectAll;
                    }
                }
                else if (e.RowIndex == m_allValues.Count + 1)
                {
                    if (e.ColumnIndex == 0)
                    {
                        // Row N+1 exists only when nulls are present, so this branch is reached
                        // only then.
                        e.Value = m_displyNullValue;
                    }
                    else if (e.ColumnIndex == 1)
                    {
                        e.Value = SuperMap.Desktop.Properties.CoreResources.String_FiledValue_Null;
                    }
                }
                else
                {
                    if (e.ColumnIndex == 0)
                    {
                        // Value row r shows m_allValues[r-1] and is checked when that string is in
                        // the displayed list.
                        e.Value = m_displayValues.Contains(m_allValues[e.RowIndex - 1]);
                    }
                    else if (e.ColumnIndex == 1)
                    {
                        e.Value = m_allValues[e.RowIndex - 1];
                    }
                }
            }
            catch
            {
            }
        }


        private void m_dataGridViewValues_CellValuePushed(object sender, DataGridViewCellValueEventArgs e)
        {
            try
            {
                // Only column 0 is handled, because the value column is read-only.
                if (e.ColumnIndex == 0)
                {
                    bool ischeck = Convert.ToBoolean(e.Value);
                    DataGridViewCheckBoxCell checkBoxCell = new DataGridViewCheckBoxCell();
                    checkBoxCell = (this.m_dataGridViewValues.Rows[0].Cells[0]) as DataGridViewCheckBoxCell;
                    if (e.RowIndex == 0)
                    {
                        // Ticking select-all displays every value and the null entry; clearing it
                        // hides them all.
                        if (ischeck)
                        {
                            this.m_displayValues.Clear();
                            this.m_displayValues.AddRange(m_allValues);
                            this.m_displyNullValue = true;
                            e.Value = CheckState.Unchecked;
                            checkBoxCell.ThreeState = false;
                        }
                        else if (!ischeck)
                        {
                            this.m_displayValues.Clear();
                            this.m_displyNullValue = false;
                            e.Value = CheckState.Checked;
                            checkBoxCell.ThreeState = false;
                        }
                    }
                    else if (e.RowIndex == m_allValues.Count + 1)
                    {
                        m_displyNullValue = ischeck;
                    }
                    else
                    {
                        string value = m_allValues[e.RowIndex - 1];
                        if (ischeck)
                        {
                            // The Contains checks keep duplicates out of the displayed list and
                            // skip removing an absent value.
                            if (!m_displayValues.Contains(value))
                            {
                                m_displayValues.Add(value.ToString());
                            }
                        }
                        else if (!ischeck)
                        {
                            if (m_displayValues.Contains(value))
                            {
                                m_displayValues.Remove(value.ToString());
                            }
                        }
                    }
                    // Repaints so the select-all box recomputes its state after any single change.
                    m_dataGridViewValues.Refresh();
                }
            }
            catch
            {
            }
        }
        #endregion
    }
}
