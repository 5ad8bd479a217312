/*
 * Shows the current layout's ruler lines in a drop-down grid for editing, where each row has a
 * read-only number, a position and a horizontal or vertical type. InitRulerLineItems copies the
 * layout's lines into the grid, or, when passed true, clears the layout's lines and rebuilds them
 * from the grid rows. Grid edits reach the layout through that call with true. A context menu adds
 * rows with default values and deletes the right-clicked or selected rows, and row events keep the
 * numbers continuous. The drop-down closes when the grid loses focus, except while a cell is
 * edited or the menu is open.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using SuperMap.Layout;

namespace SuperMap.Desktop
{
    public class _RulerLinesManagerDropDown : ToolStripDropDown
    {
        /// <summary>
        /// Hosts the grid inside the drop-down's item collection.
        /// </summary>
        private ToolStripControlHost m_host;
        /// <summary>
        /// True between CellBeginEdit and CellEndEdit; while it is set, losing focus does not close
        /// the drop-down.
        /// </summary>
        private bool m_bCellEditing;
        /// <summary>
        /// Row and column under the last right click; the Delete menu item acts on this row while
        /// it stays selected.
        /// </summary>
        private int m_nCurHitRow;
        private int m_nCurHitColumn;
        /// <summary>
        /// Columns are read by index elsewhere: 0 is the number, 1 the position and 2 the line
        /// type.
        /// </summary>
        public DataGridView m_dataGridView;
        private DataGridViewTextBoxColumn Column1;
        private DataGridViewTextBoxColumn Column2;
        private DataGridViewComboBoxColumn Column4;
        private ContextMenuStrip m_menuStripRulerLines;
        /// <summary>
        /// Gives other code in the assembly access to the grid's context menu.
        /// </summary>
        internal ContextMenuStrip StripRulerLines
        {
            get
            {
                return this.m_menuStripRulerLines;
            }
        }

        #region 初始化构造函数及右键菜单
        public _RulerLinesManagerDropDown()
        {
            this.m_dataGridView = new System.Windows.Forms.DataGridView();
            // A right button press picks the row the context menu will act on; the up handler does
            // nothing.
            this.m_dataGridView.CellMouseDown += new DataGridViewCellMouseEventHandler(m_dataGridView_CellMouseDown);
            this.m_dataGridView.CellMouseUp += new DataGridViewCellMouseEventHandler(m_dataGridView_CellMouseUp);
            this.m_dataGridView.Dock = DockStyle.Fill;

            // The menu holds Add, a separator and Delete, and is set as the grid's context menu
            // below.
            this.m_menuStripRulerLines = new _ContextMenu(null);
            ToolStripMenuItem item = new ToolStripMenuItem();
            item.Text = Properties.LayoutViewResources.String_Button_Add;
            item.Click += new EventHandler(RolerLine_Add);
            this.m_menuStripRulerLines.Items.Add(item);

            ToolStripSeparator separator = new ToolStripSeparator();
            this.m_menuStripRulerLines.Items.Add(separator);
            item = new ToolStripMenuItem();
            item.Text = Properties.Resources.String_ToolBar_Delete;
            item.Click += new EventHandler(RolerLine_Delete);
            this.m_menuStripRulerLines.Items.Add(item);
            this.m_menuStripRulerLines.Closed += new ToolStripDropDownClosedEventHandler(m_menuStripRulerLines_Closed);

            this.m_bCellEditing = false;
            // These handlers keep the drop-down open during editing and keep the number column in
            // step with row changes.
            this.m_dataGridView.LostFocus += new EventHandler(m_dataGridView_LostFocus);
            this.m_dataGridView.CellBeginEdit += new DataGridViewCellCancelEventHandler(m_dataGridView_CellBeginEdit);
            this.m_dataGridView.CellEndEdit += new DataGridViewCellEventHandler(m_dataGridView_CellEndEdit);
            this.m_dataGridView.RowsAdded += new DataGridViewRowsAddedEventHandler(m_dataGridView_RowsAdded);
            this.m_dataGridView.RowsRemoved += new DataGridViewRowsRemovedEventHandler(m_dataGridView_RowsRemoved);

            this.m_dataGridView.ContextMenuStrip = this.m_menuStripRulerLines;
            this.m_host = new ToolStripControlHost(this.m_dataGridView);
            this.m_host.Dock = DockStyle.Fill;
            // The host fixes the drop-down's content at 280 by 280 pixels, the same size the grid
            // gets in InitRulerLinesGirdColumns.
            this.m_host.Size = new Size(280, 280);
            this.Items.Add(this.m_host);
            InitRulerLinesGirdColumns();
            // Columns must exist before rows are loaded, so the column setup runs first and the
            // grid is then filled from the current layout's lines.
            InitRulerLineItems(false);
        }

        /// <summary>
        /// Builds the three grid columns; Column4, named Column3, is a combo box offering the
        /// horizontal and vertical labels.
        /// </summary>
        private void InitRulerLinesGirdColumns()
        {
            this.Column1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column4 = new System.Windows.Forms.DataGridViewComboBoxColumn();

            this.m_dataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.m_dataGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] { this.Column1, this.Column2, this.Column4 });
            this.m_dataGridView.Location = new System.Drawing.Point(3, 3);
            this.m_dataGridView.Name = "m_dataGridView";
            this.m_dataGridView.RowTemplate.Height = 23;
            this.m_dataGridView.Size = new System.Drawing.Size(280, 280);
            this.m_dataGridView.TabIndex = 0;
            this.m_dataGridView.RowHeadersWidth = 30;
            this.m_dataGridView.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;

            this.Column1.HeaderText = SuperMap.Desktop.Properties.LayoutViewResources.String_RulerLinesManager_ClmNumber;
            this.Column1.Name = "Column1";
            this.Column1.ReadOnly = true;
            this.Column1.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.Column1.Width = 60;
            this.Column1.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;

            this.Column2.HeaderText = SuperMap.Desktop.Properties.LayoutViewResources.String_RulerLinesManager_ClmPosition;
            this.Column2.Name = "Column2";
            this.Column2.Width = 145;
            this.Column2.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;

            this.Column4.HeaderText = SuperMap.Desktop.Properties.LayoutViewResources.String_RulerLinesManager_ClmRulerLineType;
            this.Column4.Items.AddRange(new object[]
                                            {
                                                SuperMap.Desktop.Properties.LayoutViewResources.String_RulerLinesManager_ClmItemRulerLineHorizontal,
                                                SuperMap.Desktop.Properties.LayoutViewResources.String_RulerLinesManager_ClmItemRulerLineVertical
                                            });
            this.Column4.Name = "Column3";
            this.Column4.Width = 30;
            // With display style Nothing, the combo cell shows no drop-down button until it is
            // edited, and Fill lets it take the width left by the other columns.
            this.Column4.DisplayStyle = System.Windows.Forms.DataGridViewComboBoxDisplayStyle.Nothing;
            this.Column4.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.Column4.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.Column4.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
        }

        /// <summary>
        /// 同步标尺线：bGet为true时把表格中的标尺线写入排版，否则从排版读取到表格
        /// </summary>
        public void InitRulerLineItems(bool bGet)
        {
            // Any exception, such as there being no current layout window, is swallowed and leaves
            // the grid or layout as far as it got.
            try
            {
                FormLayout formLayout = _PluginLayoutView.CurrentFormLayout;
                SuperMap.Layout.RulerLine rulerLine = null;
                string strHorizontal = SuperMap.Desktop.Properties.LayoutViewResources.String_RulerLinesManager_ClmItemRulerLineHorizontal;
                string strVertical = SuperMap.Desktop.Properties.LayoutViewResources.String_RulerLinesManager_ClmItemRulerLineVertical;
                if (bGet)
                {
                    ((SuperMap.UI.MapLayoutControl)formLayout.MapLayoutControl).MapLayout.RulerLines.Clear();
                    RulerLineType type = RulerLineType.Horizontal;
                    // Stops at RowCount - 1 to skip the trailing new-row placeholder the grid
                    // keeps for user entry.
                    for (int i = 0; i < m_dataGridView.RowCount - 1; i++)
                    {
                        // An empty type cell counts as horizontal, and any text other than the
                        // horizontal label counts as vertical.
                        if (m_dataGridView[2, i].Value == null || (m_dataGridView[2, i].Value.ToString()).Equals(strHorizontal))
                        {
                            type = RulerLineType.Horizontal;
                        }
                        else
                        {
                            type = RulerLineType.Vertical;
                        }
                        // A blank position converts to 0; a row whose text cannot be parsed is
                        // skipped, so the lines of the rows after it are still written.
                        try
                        {
                            rulerLine = new SuperMap.Layout.RulerLine(Convert.ToDouble(m_dataGridView[1, i].Value), type);
                            ((SuperMap.UI.MapLayoutControl)formLayout.MapLayoutControl).MapLayout.RulerLines.Add(rulerLine);
                        }
                        catch
                        {
                        }
                    }
                }
                else
                {
                    // Reading appends one row per layout line; index i matches the grid row only
                    // when the grid holds no data rows yet, as when the constructor calls this.
                    string rulerLineType = string.Empty;
                    for (int i = 0; i < ((SuperMap.UI.MapLayoutControl)formLayout.MapLayoutControl).MapLayout.RulerLines.Count; i++)
                    {
                        rulerLine = ((SuperMap.UI.MapLayoutControl)formLayout.MapLayoutControl).MapLayout.RulerLines[i];
                        this.m_dataGridView.Rows.Add();
                        // Numbers are one-based, so the first line shows 1.
                        m_dataGridView[0, i].Value = i + 1;
                        m_dataGridView[1, i].Value = rulerLine.Position;
                        if (rulerLine.Type == RulerLineType.Horizontal)
                        {
                            rulerLineType = strHorizontal;
                        }
                        else
                        {
                            rulerLineType = strVertical;
                        }
                        m_dataGridView[2, i].Value = rulerLineType;
                    }
                }
            }
            catch
            {
            }
        }
        #endregion

        #region 事件处理
        private void m_dataGridView_CellMouseDown(Object sender, DataGridViewCellMouseEventArgs e)
        {
            try
            {
                // Only the right button changes the hit cell. A header click gives row -1, so
                // selecting it throws, and the catch absorbs that after the other rows were
                // deselected.
                if (e.Button == MouseButtons.Right)
                {
                    this.m_nCurHitRow = e.RowIndex;
                    this.m_nCurHitColumn = e.ColumnIndex;
                    bool bHitSelectedRow = false;

                    // Right-clicking inside an existing selection keeps the whole selection, so
                    // Delete removes all of it.
                    if (this.m_dataGridView.SelectedRows.Count != 0)
                    {
                        for (int i = 0; i < this.m_dataGridView.SelectedRows.Count; i++)
                        {
                            if (this.m_dataGridView.SelectedRows[i].Index == this.m_nCurHitRow)
                            {
                                bHitSelectedRow = true;
                                break;
                            }
                        }
                    }
                    // Otherwise only the clicked row ends up selected; for example, right-clicking
                    // row 3 while rows 0 and 1 are selected leaves row 3 alone selected.
                    if (!bHitSelectedRow)
                    {
                        for (int i = 0; i < this.m_dataGridView.Rows.Count; i++)
                        {
                            this.m_dataGridView.Rows[i].Selected = false;
                        }
                        this.m_dataGridView.Rows[this.m_nCurHitRow].Selected = true;
                    }
                }
            }
            catch
            {
            }
        }

        private void m_dataGridView_CellMouseUp(Object sender, DataGridViewCellMouseEventArgs e)
        {
        }

        /// <summary>
        /// Adds a row with the next number, position 100 and the horizontal type; with two data
        /// rows the new one gets index 2 and number 3.
        /// </summary>
        private void RolerLine_Add(Object sender, EventArgs e)
        {
            try
            {
                int i = this.m_dataGridView.Rows.Add();
                this.m_dataGridView[0, i].Value = (i + 1);
                this.m_dataGridView[1, i].Value = (double)100;
                this.m_dataGridView[2, i].Value = SuperMap.Desktop.Properties.LayoutViewResources.String_RulerLinesManager_ClmItemRulerLineHorizontal;
            }
            catch
            {
            }
        }

        private void RolerLine_Delete(Object sender, EventArgs e)
        {
            try
            {
                // The clicked row is removed first while it is still selected (a menu opened
                // below the rows or from the keyboard leaves an older index), then every row
                // still selected.
                if (this.m_nCurHitRow >= 0 && this.m_nCurHitRow < this.m_dataGridView.RowCount && this.m_dataGridView.Rows[this.m_nCurHitRow].Selected)
                {
                    this.m_dataGridView.Rows.RemoveAt(this.m_nCurHitRow);
                }
                // Walks SelectedRows from its end and removes one row per pass, so the index stays
                // within the collection as each removal shrinks it.
                for (int i = this.m_dataGridView.SelectedRows.Count; i > 0; i--)
                {
                    this.m_dataGridView.Rows.RemoveAt(this.m_dataGridView.SelectedRows[i - 1].Index);
                }
            }
            catch
            {
            }
        }

        private void m_menuStripRulerLines_Closed(Object sender, ToolStripDropDownClosedEventArgs e)
        {
            try
            {
                // Returning focus to the grid after the menu closes lets its LostFocus check close
                // the drop-down once focus later leaves.
                this.m_dataGridView.Focus();
            }
            catch
            {
            }
        }

        private void m_dataGridView_LostFocus(Object sender, EventArgs e)
        {
            try
            {
                // The drop-down closes when focus leaves the grid, unless the context menu is open
                // or a cell editor is active.
                if (!this.m_menuStripRulerLines.Visible && !this.m_bCellEditing)
                {
                    this.Close();
                }
            }
            catch
            {
            }
        }

        private void m_dataGridView_CellBeginEdit(Object sender, DataGridViewCellCancelEventArgs e)
        {
            try
            {
                // Editing controls take focus from the grid, so this flag keeps LostFocus from
                // closing the drop-down meanwhile.
                this.m_bCellEditing = true;
            }
            catch
            {
            }
        }

        private void m_dataGridView_CellEndEdit(Object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                this.m_bCellEditing = false;
                // Returns focus to the grid after the editor closes, so a later focus loss is
                // still seen.
                this.m_dataGridView.Focus();
            }
            catch
            {
            }
        }

        private void m_dataGridView_RowsAdded(Object sender, DataGridViewRowsAddedEventArgs e)
        {
            try
            {
                // Renumbers every data row from 1, skipping the new-row placeholder, so numbers
                // stay continuous after rows are added.
                for (int i = 0; i < this.m_dataGridView.Rows.Count - 1; i++)
                {
                    this.m_dataGridView[0, i].Value = (i + 1);
                }
            }
            catch
            {
            }
        }

        private void m_dataGridView_RowsRemoved(Object sender, DataGridViewRowsRemovedEventArgs e)
        {
            try
            {
                // Same renumbering after removal; deleting the second of four rows turns numbers
                // 1, 2, 3, 4 into 1, 2, 3.
                for (int i = 0; i < this.m_dataGridView.Rows.Count - 1; i++)
                {
                    this.m_dataGridView[0, i].Value = (i + 1);
                }
            }
            catch
            {
            }
        }
        #endregion

        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Disposes the components container when one was created, then lets the base drop-down
        /// release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();

        }
        #endregion
    }
}
