/*
 * Edits the items of a grid unique-value theme through a three-column grid: a visibility icon, a
 * color swatch and a caption. Grid rows map by index onto the theme's items, and one extra final
 * row stands for the theme's default color. Assigning ThemeGridUnique hands the theme to the add
 * manager and rebuilds the rows. Toolbar buttons, the context menu, cell clicks and double-clicks,
 * and the value text box then write visibility, color, caption and unique value directly into the
 * theme items. Cell images are refreshed lazily in CellPainting, using each cell's Tag as a
 * marker, and every edit raises ThemeGridUniqueItemChanged.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using SuperMap.Data;
using SuperMap.Mapping;
using SuperMap.UI;
using System.Drawing.Drawing2D;
using SuperMap.Desktop.Properties;

namespace SuperMap.Desktop.UI
{
    /// <summary>
    /// 单值专题图统一值项管理界面
    /// </summary>
    internal partial class ThemeGridUniqueItemsManager : UIUserControl
    {
        /// <summary>
        /// Win32 GetKeyState from user32, which reports the up/down and toggle state of a virtual
        /// key.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("user32.dll", CharSet = System.Runtime.InteropServices.CharSet.Auto)]
        private static extern short GetKeyState(int nVirtKey); //操作键盘

        /// <summary>
        /// 可见性列
        /// </summary>
        private int m_nVisibleColumn = 0;

        /// <summary>
        /// 风格列
        /// </summary>
        private int m_nStyleColumn = 1;

        /// <summary>
        /// 名称列
        /// </summary>
        private int m_nCaptionColumn = 2;

        /// <summary>
        /// 存属性表中的值
        /// </summary>
        private List<double> m_listFieldValue = null;

        /// <summary>
        /// 用于添加或删除项时，用来找到影响的项
        /// </summary>
        private ThemeGridUniqueItem m_item = null;

        /// <summary>
        /// 用来存储DataGridView的行坐标
        /// </summary>
        private int m_clickRowIndex = -1;

        /// <summary>
        /// 单击的次数
        /// </summary>
        private int m_clickNumber = 0;

        /// <summary>
        /// 单值统一值项添加管理界面
        /// </summary>
        private ThemeUniqueItemAddManager m_uniqueItemsAddManager = null;

        /// <summary>
        /// 单值专题统一值项改变事件
        /// </summary>
        public event ThemeGridUniqueItemChangedEventHanlder ThemeGridUniqueItemChanged;


        #region 属性

        /// <summary>
        /// 栅格数据集
        /// </summary>
        private DatasetGrid m_datasetGrid;
        /// <summary>
        /// Grid dataset passed to the add manager's ShowThemeUniqueItems when the Add drop-down
        /// opens; a null assignment is ignored, so the previous dataset stays in place.
        /// </summary>
        public DatasetGrid DatasetGrid
        {
            get
            {
                return this.m_datasetGrid;
            }
            set
            {
                try
                {
                    if (value != null)
                    {
                        this.m_datasetGrid = value;
                    }
                }
                catch (Exception ex)
                {
                    // Failures are written to the application's output as an exception stack trace
                    // instead of propagating; most handlers below follow the same pattern.
                    Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
                }
            }
        }

        /// <summary>
        /// 单值专题图对象
        /// </summary>
        private ThemeGridUnique m_themeGridUnique;
        /// <summary>
        /// Setting the theme first hands it to the add manager, so m_uniqueItemsAddManager must not
        /// be null here; the constructor creates one, but the ThemeUniqueItemAddManager setter can
        /// replace it.
        /// </summary>
        public ThemeGridUnique ThemeGridUnique
        {
            get
            {
                return m_themeGridUnique;
            }
            set
            {
                m_themeGridUnique = value;
                this.m_uniqueItemsAddManager.ThemeUnique = value;
                
                if (m_themeGridUnique != null)
                {
                    // Rows are rebuilt only for a non-null theme, so assigning null leaves the
                    // previous rows on screen. BuildDataGridViewRows also recreates
                    // m_listFieldValue.
                    this.BuildDataGridViewRows();
                }
            }
        }

        /// <summary>
        /// 单值专题图统一值项添加管理界面
        /// </summary>
        public ThemeUniqueItemAddManager ThemeUniqueItemAddManager
        {
            get { return this.m_uniqueItemsAddManager; }
            // Replacing the add manager does not give it this control's theme or the grid unique
            // type. Those are set only in the ThemeGridUnique setter and the constructor.
            set { this.m_uniqueItemsAddManager = value; }
        }

        #endregion 属性

        /// <summary>
        /// 构造函数
        /// </summary>
        public ThemeGridUniqueItemsManager()
        {
            // Designer setup must run first, so the grid exists before the three columns are
            // appended to it.
            this.InitializeComponent();

            #region 初始化列

            // Columns.Add returns the new column's position, which replaces the initial values of
            // m_nVisibleColumn, m_nStyleColumn and m_nCaptionColumn. The designer grid has no
            // columns, so these come out as 0, 1 and 2.
            DataGridViewImageColumn visibleColumn = new DataGridViewImageColumn();
            visibleColumn.Name = CoreResources.String_toolStripButtonVisible;
            this.m_nVisibleColumn = this.m_dataGridViewThemeItems.Columns.Add(visibleColumn);
            visibleColumn.ReadOnly = true;
            visibleColumn.SortMode = DataGridViewColumnSortMode.NotSortable;
            visibleColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            // The two image columns use fixed widths of 38 and 40 pixels with autosize turned off.
            // The caption column keeps the grid's Fill mode and takes the remaining width.
            visibleColumn.Width = 38;
            visibleColumn.Resizable = DataGridViewTriState.False;

            DataGridViewImageColumn styleColumn = new DataGridViewImageColumn();
            styleColumn.Name = CoreResources.String_Style;
            this.m_nStyleColumn = this.m_dataGridViewThemeItems.Columns.Add(styleColumn);
            styleColumn.ReadOnly = true;
            styleColumn.SortMode = DataGridViewColumnSortMode.NotSortable;
            styleColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            styleColumn.Width = 40;
            styleColumn.Resizable = DataGridViewTriState.False;
            
            DataGridViewTextBoxColumn captionColumn = new DataGridViewTextBoxColumn();
            captionColumn.Name = CoreResources.String_Caption;
            this.m_nCaptionColumn = this.m_dataGridViewThemeItems.Columns.Add(captionColumn);
            // Only the caption column is editable. Its edits arrive in CellValueChanged, and
            // CellBeginEdit blocks editing on the default row.
            captionColumn.ReadOnly = false;
            captionColumn.SortMode = DataGridViewColumnSortMode.NotSortable;
            styleColumn.Resizable = DataGridViewTriState.False;
            
            // CellPainting is hooked here rather than in the designer. It is what keeps the
            // visibility icons, and the swatches still marked with Tag 0, in step with the theme.
            this.m_dataGridViewThemeItems.CellPainting += this.m_dataGridViewThemeItems_CellPainting;
            m_toolStripButtonVisible.ToolTipText = CoreResources.String_toolStripButtonVisible;
            m_toolStripButtonVisible.Image = Desktop.Properties.Resources.Image_Visible_16;
            m_toolStripButtonColor.Image = Desktop.Properties.Resources.Image_Color_16;
            m_toolStripButtonColor.ToolTipText = CoreResources.String_Style;
            m_labelMaxValue.Text = CoreResources.String_UniqueValue;
            m_toolStripButtonAdd.Image = Desktop.Properties.Resources.Image_ToolButton_AddItem_16;
            m_toolStripButtonDelete.Image = Desktop.Properties.Resources.Image_ToolButton_Delete_16;
            m_toolStripButtonAdd.ToolTipText = Desktop.Properties.Resources.String_ToolBar_Add;
            m_toolStripButtonDelete.ToolTipText = Desktop.Properties.Resources.String_ToolBar_Delete;
            this.m_ToolStripMenuItemRemove.Text = Desktop.Properties.Resources.String_ToolBar_Delete;
            this.m_ToolStripMenuItemModifyStyle.Text = CoreResources.String_ModifyStyle;

            #endregion
            
            // m_listFieldValue is filled only by BuildDataGridViewRows, and m_item is set only by
            // a delete.
            m_listFieldValue = null;
            m_item = null;

            // The add manager is created once and reused by every Add drop-down; GridUnique puts
            // it into its grid-theme mode.
            this.m_uniqueItemsAddManager = new ThemeUniqueItemAddManager();
            this.m_uniqueItemsAddManager.UniqueType = ThemeUniqueItemAddManager.ThemeUniqueType.GridUnique;

            // The Drawn subscription happens only if the active form at construction time is a map
            // form. Otherwise the grid is not repainted after map redraws.
            if (Application.ActiveForm is IFormMap)
            {
                (Application.ActiveForm as IFormMap).MapControl.Map.Drawn += this.Map_Drawn;
            }
        }

        private void Map_Drawn(object sender, MapDrawnEventArgs e)
        {
            // After each map redraw, the whole grid is invalidated so CellPainting re-reads item
            // visibility. Swatches are regenerated only for cells whose Tag is still 0.
            this.m_dataGridViewThemeItems.Invalidate();
        }

        #region 事件

        /// <summary>
        /// 改变专题图某一项是否显示
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_toolStripButtonVisible_Click(object sender, EventArgs e)
        {
            try
            {
                // A pending caption edit is committed first, so it is stored before the visibility
                // change is applied.
                if (this.m_dataGridViewThemeItems.CurrentCell != null && this.m_dataGridViewThemeItems.CurrentCell.IsInEditMode)
                {
                    this.m_dataGridViewThemeItems.EndEdit();
                }

                ThemeGridUniqueItem item = null;
                // CheckOnClick has already flipped the button by the time Click fires. Its Checked
                // state is therefore the new visibility, applied to every selected row except the
                // last (default) row, which has no theme item. The row index is used directly as
                // the theme item index.
                foreach (DataGridViewRow row in this.m_dataGridViewThemeItems.SelectedRows)
                {
                    if (row != this.m_dataGridViewThemeItems.Rows[this.m_dataGridViewThemeItems.Rows.Count - 1])
                    {
                        item = this.m_themeGridUnique[row.Index];
                        item.IsVisible = this.m_toolStripButtonVisible.Checked;
                    }
                }
                // Refresh repaints synchronously. CellPainting then swaps the eye icons, because
                // the cell Tags no longer match the items' visibility.
                this.m_dataGridViewThemeItems.Refresh();
                if (this.ThemeGridUniqueItemChanged != null)
                {
                    this.ThemeGridUniqueItemChanged(this.m_dataGridViewThemeItems, new EventArgs());
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 改变专题图某一项的颜色
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_toolStripButtonColor_Click(object sender, EventArgs e)
        {
            try
            {
                if (this.m_dataGridViewThemeItems.CurrentCell != null && this.m_dataGridViewThemeItems.CurrentCell.IsInEditMode)
                {
                    this.m_dataGridViewThemeItems.EndEdit();
                }

                ThemeGridUniqueItem item = null;
                Color item_color = Color.Transparent;
                // The initial color comes from the first selected row only: DefaultColor for the
                // final row, otherwise that item's Color. With no selected row this indexer throws
                // and the error is logged; SelectionChanged disables the toolbar button in that
                // case.
                DataGridViewRow row = this.m_dataGridViewThemeItems.SelectedRows[0];
                {
                    if (row.Index == this.m_dataGridViewThemeItems.Rows.Count - 1)
                    {
                        item_color = this.m_themeGridUnique.DefaultColor;
                    }
                    else
                    {
                        item = this.m_themeGridUnique[row.Index];
                        item_color = item.Color;
                    }
                }

                // The picker opens at the mouse position. The chosen color is applied in
                // colorDropDown_ColorChanged_ButtonColor to all selected rows, not only the first.
                ColorDropDown colorDropDown = new ColorDropDown(true);
                colorDropDown.Color = item_color;
                colorDropDown.ColorChanged += new EventHandler(colorDropDown_ColorChanged_ButtonColor);
                colorDropDown.Show(Cursor.Position);
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Applies the picked color to every selected row. The final row sets the theme's
        /// DefaultColor, and any other row sets the matching item's Color; each row's style cell
        /// (column 1) gets a new swatch. For example, in a 3-item theme with rows 0 and 2 selected,
        /// items 0 and 2 change; also selecting row 3 would change DefaultColor.
        /// </summary>
        private void colorDropDown_ColorChanged_ButtonColor(object sender, EventArgs e)
        {
            try
            {
                ColorDropDown colorDropDown = sender as ColorDropDown;
                ThemeGridUniqueItem item;
                foreach (DataGridViewRow row in this.m_dataGridViewThemeItems.SelectedRows)
                {
                    if (row.Index == this.m_dataGridViewThemeItems.Rows.Count - 1)
                    {
                        this.m_themeGridUnique.DefaultColor = colorDropDown.Color;
                        row.Cells[1].Value = GetStyleImage(colorDropDown.Color);
                    }
                    else
                    {
                        item = m_themeGridUnique[row.Index];
                        item.Color = colorDropDown.Color;
                        row.Cells[1].Value = GetStyleImage(colorDropDown.Color);
                    }
                }
                if (this.ThemeGridUniqueItemChanged != null)
                {
                    this.ThemeGridUniqueItemChanged(this.m_dataGridViewThemeItems, e);
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }
        /// <summary>
        /// 增加新值项
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_toolStripButtonAdd_Click(object sender, EventArgs e)
        {
            try
            {
                // Each click builds a fresh drop-down that hosts the shared add manager inside an
                // auto-scrolling, non-wrapping, top-down panel.
                FlowLayoutPanel flowLayoutPanel = new FlowLayoutPanel();
                ToolStripDropDown t_dropDown = new ToolStripDropDown();

                flowLayoutPanel.BackColor = Color.Transparent;
                flowLayoutPanel.AutoScroll = true;
                flowLayoutPanel.FlowDirection = FlowDirection.TopDown;
                flowLayoutPanel.WrapContents = false;

                // Closing the drop-down is where additions are picked up: its Closed handler
                // raises the change event and rebuilds the rows.
                t_dropDown.Closed += themeUniqueItemsAddManager_Closed;

                this.m_uniqueItemsAddManager.ToolStripDropDown = t_dropDown;
                // The panel is sized from the manager after ShowThemeUniqueItems has run with
                // m_datasetGrid, so the size reflects the values it was given.
                this.m_uniqueItemsAddManager.ShowThemeUniqueItems(this.m_datasetGrid);
                flowLayoutPanel.Size = this.m_uniqueItemsAddManager.Size;
                flowLayoutPanel.Controls.Add(this.m_uniqueItemsAddManager);
                flowLayoutPanel.Dock = DockStyle.Fill;

                ToolStripControlHost toolStripControlHost = new ToolStripControlHost(flowLayoutPanel);
                toolStripControlHost.Dock = DockStyle.Fill;
                t_dropDown.Items.Add(toolStripControlHost);

                // The drop-down opens just below the Add button, aligned with its left edge, in
                // toolbar coordinates. Any exception while building it is discarded without
                // logging.
                t_dropDown.Show(this.m_toolStripOperation, new Point(this.m_toolStripButtonAdd.Bounds.Left, this.m_toolStripButtonAdd.Height));
            }
            catch
            {
            }
        }

        /// <summary>
        /// The event fires before the grid is rebuilt. Rebuilding clears every row, which resets
        /// the selection and the cached cell Tags.
        /// </summary>
        private void themeUniqueItemsAddManager_Closed(object sender, ToolStripDropDownClosedEventArgs e)
        {
            if (this.ThemeGridUniqueItemChanged != null)
            {
                this.ThemeGridUniqueItemChanged(this, new EventArgs());
            }

            this.BuildDataGridViewRows();
        }

        /// <summary>
        /// 删除值项
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_toolStripButtonDelete_Click(object sender, EventArgs e)
        {
            try
            {
                // The final default row is never removed. Row.Index is read at each step, so after
                // a removal, later selected rows report their shifted positions and still match
                // the theme indices.
                foreach (DataGridViewRow row in this.m_dataGridViewThemeItems.SelectedRows)
                {
                    if (row.Index != this.m_dataGridViewThemeItems.Rows.Count - 1)
                    {
                        //这段代码是为了当值项删除时刷新界面时能够保证添加值的合法性
                        m_item = new ThemeGridUniqueItem(m_themeGridUnique[m_themeGridUnique.Count - 1]);
                        // The theme item and its grid row are removed together, theme first, which
                        // keeps the two index sequences aligned.
                        m_themeGridUnique.Remove(row.Index);
                        this.m_dataGridViewThemeItems.Rows.Remove(row);
                    }
                }
                // UpdataComboBoxValue compares the field values recorded at build time against the
                // items that remain.
                UpdataComboBoxValue();

                // The change event is raised even when only the default row was selected and
                // nothing was removed.
                if (this.ThemeGridUniqueItemChanged != null)
                {
                    this.ThemeGridUniqueItemChanged(this, new EventArgs());
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }
        
        private void m_textBoxValue_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Enter commits the numeric value to the item of the first selected row.
                if (e.KeyCode == Keys.Return)
                {
                    try
                    {
                        this.m_themeGridUnique[this.m_dataGridViewThemeItems.SelectedRows[0].Index].Unique = this.m_textBoxValue.Value;
                        // Reading Unique back after the assignment detects a value the item did
                        // not keep as entered. In that case the box is reset to the number the
                        // item actually holds.
                        if (!this.m_themeGridUnique[this.m_dataGridViewThemeItems.SelectedRows[0].Index].Unique.Equals(this.m_textBoxValue.Value))
                        {
                            this.m_textBoxValue.Value = this.m_themeGridUnique[this.m_dataGridViewThemeItems.SelectedRows[0].Index].Unique;
                        }
                        // The change event is raised whether or not the entered value was kept.
                        if (this.ThemeGridUniqueItemChanged != null)
                        {
                            this.ThemeGridUniqueItemChanged(this, new EventArgs());
                        }
                    }
                    catch
                    {
                        // If the assignment throws, the box reverts to the item's current value
                        // instead of reporting the error.
                        this.m_textBoxValue.Value = this.m_themeGridUnique[this.m_dataGridViewThemeItems.SelectedRows[0].Index].Unique;
                    }

                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        private void m_textBoxValue_LostFocus(object sender, EventArgs e)
        {
            try
            {
                // Uses the same commit-and-verify steps as pressing Enter, so simply leaving the
                // box also commits the edit.
                this.m_themeGridUnique[this.m_dataGridViewThemeItems.SelectedRows[0].Index].Unique = this.m_textBoxValue.Value;
                if (!this.m_themeGridUnique[this.m_dataGridViewThemeItems.SelectedRows[0].Index].Unique.Equals(this.m_textBoxValue.Value))
                {
                    this.m_textBoxValue.Value = this.m_themeGridUnique[this.m_dataGridViewThemeItems.SelectedRows[0].Index].Unique;
                }

                if (this.ThemeGridUniqueItemChanged != null)
                {
                    this.ThemeGridUniqueItemChanged(this, new EventArgs());
                }
            }
            catch
            {
                // On failure, the box is reset to the item's stored value.
                this.m_textBoxValue.Value = this.m_themeGridUnique[this.m_dataGridViewThemeItems.SelectedRows[0].Index].Unique;
            }
        }

        /// <summary>
        /// 改变某项的值
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_dataGridViewThemeItems_SelectionChanged(object sender, EventArgs e)
        {
            try
            {
                //保证当前表格中有选中的行时才实现颜色改变按钮事件
                m_toolStripButtonColor.Enabled = (this.m_dataGridViewThemeItems.SelectedRows.Count >= 1);
                // With exactly one selected row, an index equal to the theme's Count marks the
                // default row. For example, with 3 items, rows 0–2 are items and row 3 is the
                // default. Visibility, delete and value editing are turned off for it.
                if (m_dataGridViewThemeItems.SelectedRows.Count == 1)
                {
                    if (this.m_dataGridViewThemeItems.SelectedRows[0].Index == this.m_themeGridUnique.Count)
                    {
                        m_toolStripButtonVisible.Enabled = false;
                        m_toolStripButtonDelete.Enabled = false;
                        m_ToolStripMenuItemRemove.Enabled = false;
                        this.m_textBoxValue.Enabled = false;
                    }
                    else
                    {
                        this.m_textBoxValue.Text = m_themeGridUnique[this.m_dataGridViewThemeItems.SelectedRows[0].Index].Unique.ToString();
                        m_toolStripButtonVisible.Enabled = true;
                        m_toolStripButtonDelete.Enabled = true;
                        m_ToolStripMenuItemRemove.Enabled = true;
                        this.m_textBoxValue.Enabled = true;
                    }
                }
                else
                {
                    // With several rows selected, or none, the visibility and delete commands stay
                    // available. The value box is disabled because it edits only one item.
                    m_toolStripButtonVisible.Enabled = true;
                    m_toolStripButtonDelete.Enabled = true;
                    m_ToolStripMenuItemRemove.Enabled = true;
                    this.m_textBoxValue.Enabled = false;
                }

                //保证当前表格中有选中的行时才实现可见性改变按钮事件
                this.m_toolStripButtonVisible.Checked = false;
                // The visible button is unchecked first, then mirrors the first selected row's
                // IsVisible. It stays unchecked if that row is the default row or the button is
                // disabled.
                if (this.m_toolStripButtonVisible.Enabled == true)
                {
                    if (this.m_dataGridViewThemeItems.SelectedRows.Count >= 1 && this.m_dataGridViewThemeItems.SelectedRows[0].Index != this.m_dataGridViewThemeItems.Rows.Count - 1)
                    {
                        ThemeGridUniqueItem item = m_themeGridUnique[this.m_dataGridViewThemeItems.SelectedRows[0].Index];
                        this.m_toolStripButtonVisible.Checked = item.IsVisible;
                    }
                }

                // The value box is cleared and refilled only for a single non-default row, so it
                // never shows a value left over from an earlier selection.
                this.m_textBoxValue.Text = String.Empty;
                if (this.m_dataGridViewThemeItems.SelectedRows != null && this.m_dataGridViewThemeItems.SelectedRows.Count == 1 && this.m_dataGridViewThemeItems.SelectedRows[0].Index != this.m_dataGridViewThemeItems.Rows.Count - 1)
                {
                    this.m_textBoxValue.Text = this.m_themeGridUnique[this.m_dataGridViewThemeItems.SelectedRows[0].Index].Unique.ToString();
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 改变某项的名称
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_dataGridViewThemeItems_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // Only caption edits are handled. Image values set in code also raise this event
                // and are ignored here.
                if (e.ColumnIndex == this.m_nCaptionColumn)
                {
                    // If the cell value is null, ToString throws and the error is logged.
                    string caption = this.m_dataGridViewThemeItems[e.ColumnIndex, e.RowIndex].Value.ToString();

                    // The row must be an item row (index below Count) and the caption must
                    // actually differ. This also keeps the event from firing while
                    // BuildDataGridViewRows fills the captions.
                    if (caption != null && e.RowIndex < this.m_themeGridUnique.Count && !this.m_themeGridUnique[e.RowIndex].Caption.Equals(caption))
                    {
                        // The add manager is told about the rename before the item is updated,
                        // because the old caption is read from the item and would be lost after
                        // the assignment.
                        this.m_uniqueItemsAddManager.UpdateThemeUniqueItemCaption(m_themeGridUnique[e.RowIndex].Caption, caption);
                        this.m_themeGridUnique[e.RowIndex].Caption = caption;
                        if (this.ThemeGridUniqueItemChanged != null)
                        {
                            this.ThemeGridUniqueItemChanged(this, new EventArgs());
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
        /// Handles a color picked from a single style cell. The item travels in the drop-down's
        /// Tag, which is null for the default row. The target row is taken from the grid's current
        /// row when the color changes.
        /// </summary>
        private void colorDropDown_ColorChanged(object sender, EventArgs e)
        {
            try
            {
                ColorDropDown colorDropDown = sender as ColorDropDown;
                ThemeGridUniqueItem themeGridUniqueItem = colorDropDown.Tag as ThemeGridUniqueItem;
                int currentIndex = this.m_dataGridViewThemeItems.CurrentRow.Index;
                // The current cell's row decides between DefaultColor and the tagged item, so only
                // that one row's swatch is replaced.
                if (this.m_dataGridViewThemeItems.CurrentCell.RowIndex == this.m_dataGridViewThemeItems.Rows.Count - 1)
                {
                    this.m_themeGridUnique.DefaultColor = colorDropDown.Color;
                    this.m_dataGridViewThemeItems.CurrentRow.Cells[1].Value = GetStyleImage(this.m_themeGridUnique.DefaultColor);
                }
                else
                {
                    themeGridUniqueItem.Color = colorDropDown.Color;
                    this.m_dataGridViewThemeItems.CurrentRow.Cells[1].Value = GetStyleImage(themeGridUniqueItem.Color);
                }
                // Selected cells are invalidated and the grid refreshed, so the new swatch is
                // drawn immediately.
                foreach (DataGridViewCell cell in this.m_dataGridViewThemeItems.SelectedCells)
                {
                    this.m_dataGridViewThemeItems.InvalidateCell(cell);
                }
                this.m_dataGridViewThemeItems.Refresh();
                if (this.ThemeGridUniqueItemChanged != null)
                {
                    this.ThemeGridUniqueItemChanged(this.m_dataGridViewThemeItems, e);
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 单击单值专题中的某一项是进行值改变
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_dataGridViewThemeItems_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // Clicks in the visibility column toggle the item directly, for every row except
                // the default one, and sync the toolbar button to the new state.
                if (e.ColumnIndex == this.m_nVisibleColumn && e.RowIndex < this.m_dataGridViewThemeItems.Rows.Count - 1)
                {
                    ThemeGridUniqueItem item = m_themeGridUnique[e.RowIndex];
                    if (item != null)
                    {
                        item.IsVisible = !item.IsVisible;
                        this.m_dataGridViewThemeItems.InvalidateCell(e.ColumnIndex, e.RowIndex);
                        this.m_toolStripButtonVisible.Checked = item.IsVisible;
                        if (this.ThemeGridUniqueItemChanged != null)
                        {
                            ThemeGridUniqueItemChanged(this.m_dataGridViewThemeItems, e);
                        }
                    }
                }
                else
                {
                    #region 颜色选择

                    // In the style column, a click on a new row only records that row; repeated
                    // clicks on the same row count up and open the picker on every even count.
                    // Example: click row 2, count 1; click row 2 again, count 2, picker opens;
                    // third click, count 3, nothing; fourth click, count 4, it opens again.
                    // Clicking another row restarts the count at 1.
                    if (e.ColumnIndex == this.m_nStyleColumn)
                    {
                        if (e.RowIndex == m_clickRowIndex)
                        {
                            m_clickNumber += 1;
                            if (m_clickNumber % 2 == 0)
                            {
                                ThemeGridUniqueItem item = null;
                                Color item_color = Color.Transparent;
                                {
                                    // The default row opens the picker with DefaultColor and a
                                    // null Tag, which colorDropDown_ColorChanged handles through
                                    // the last-row branch.
                                    if (e.RowIndex == this.m_dataGridViewThemeItems.Rows.Count - 1)
                                    {
                                        item_color = this.m_themeGridUnique.DefaultColor;
                                    }
                                    else  
                                    {
                                        item_color = m_themeGridUnique[e.RowIndex].Color;
                                        item = m_themeGridUnique[e.RowIndex];
                                    }
                                }

                                ColorDropDown colorDropDown = new ColorDropDown(true);
                                colorDropDown.Tag = item;
                                colorDropDown.Color = item_color;
                                colorDropDown.ColorChanged += new EventHandler(colorDropDown_ColorChanged);
                                colorDropDown.Show(Cursor.Position);
                            }
                        }
                        else //不同行单击第一次，只记录行
                        {
                            m_clickRowIndex = e.RowIndex;
                            m_clickNumber = 0;
                            m_clickNumber += 1;
                        }
                    }

                    #endregion
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 防止最后一个特殊项被修改
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_dataGridViewThemeItems_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            try
            {
                // The last row is the default-style row. Its caption is a fixed label, and it has
                // no theme item to store an edit.
                if (e.RowIndex == this.m_dataGridViewThemeItems.Rows.Count - 1)
                {
                    e.Cancel = true;
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Delete按键删除值
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_dataGridViewThemeItems_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Only a bare Delete key, without Ctrl, Shift or Alt, runs the delete command.
                // Null sender and arguments are passed because that handler does not read them.
                if (e.Control == false && e.Shift == false && e.Alt == false)
                {
                    if (e.KeyCode == Keys.Delete)
                    {
                        m_toolStripButtonDelete_Click(null, null);  //Delete键 
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 增加值项
        /// </summary>
        private void m_toolStripComboBoxValue_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Enter opens the Add drop-down in the same way as the Add button.
                if (e.KeyCode == Keys.Return)
                {
                    m_toolStripButtonAdd_Click(null, null);
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        private void m_dataGridViewThemeItems_Scroll(object sender, ScrollEventArgs e)
        {
            try
            {
                // Scrolling invalidates the whole grid, so CellPainting runs for rows that come
                // into view and fills in their images.
                this.m_dataGridViewThemeItems.Invalidate();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Syncs cell images with the theme just before cells are drawn, using each cell's Tag as a
        /// marker. In the visibility column, the Tag records the icon last set (1 hidden, 2
        /// visible), and the image is replaced only when the item's state differs. In the style
        /// column, a Tag of 0 means the swatch must be regenerated, after which the Tag is set to
        /// 1.
        /// </summary>
        private void m_dataGridViewThemeItems_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            // Errors here are discarded without logging, and the cell keeps its previous image.
            try
            {
                // Header cells, with row index −1, are skipped.
                if (e.RowIndex >= 0)
                {
                    #region 1000条处理逻辑
                    // Only the first 1000 items take part in visibility updates. For example, with
                    // 1500 items, rows 1000–1499 keep the icon set when the rows were built.
                    int themeDataCount = this.m_themeGridUnique.Count;
                    if (this.m_themeGridUnique.Count > 1000)
                    {
                        themeDataCount = 1000;
                    }
                    #endregion
                    if (e.ColumnIndex == this.m_nVisibleColumn)
                    {
                        if (e.RowIndex < themeDataCount)
                        {
                            int intResult = 1;
                            Image drawImage = CoreResources.Image_Layer_Unvisible16; 

                            if (m_themeGridUnique[e.RowIndex].IsVisible)
                            {
                                drawImage = CoreResources.Image_Layer_Visible16;
                                intResult = 2;
                            }
                           
                            // Convert.ToInt32 turns a null Tag into 0, which never equals 1 or 2,
                            // so a cell without a Tag always gets its icon set.
                            int dataGridViewTagValue = Convert.ToInt32(this.m_dataGridViewThemeItems[e.ColumnIndex, e.RowIndex].Tag);
                            if (dataGridViewTagValue != intResult)
                            {
                                this.m_dataGridViewThemeItems[e.ColumnIndex, e.RowIndex].Tag = intResult;
                                this.m_dataGridViewThemeItems[e.ColumnIndex, e.RowIndex].Value = drawImage;
                            }
                        }
                    }
                    else if (e.ColumnIndex == this.m_nStyleColumn)
                    {
                        // Item rows take their swatch from the item's Color, and the final row
                        // uses DefaultColor. Both regenerate only while the Tag is 0, so color
                        // changes made here write the cell value themselves, as the color handlers
                        // do.
                        if (e.RowIndex != this.m_dataGridViewThemeItems.Rows.Count - 1)
                        {
                            int dataGridViewTagValue = Convert.ToInt32(this.m_dataGridViewThemeItems[e.ColumnIndex, e.RowIndex].Tag);
                            if (dataGridViewTagValue == 0)
                            {
                                Color color = m_themeGridUnique[e.RowIndex].Color;
                                if (e.RowIndex < themeDataCount)
                                {
                                    color = m_themeGridUnique[e.RowIndex].Color;
                                }
                                this.m_dataGridViewThemeItems[e.ColumnIndex, e.RowIndex].Value = GetStyleImage(color);
                                this.m_dataGridViewThemeItems[e.ColumnIndex, e.RowIndex].Tag = 1;
                            }
                        }
                        else
                        {
                            int dataGridViewTagValue = Convert.ToInt32(this.m_dataGridViewThemeItems[e.ColumnIndex, e.RowIndex].Tag);
                            if (dataGridViewTagValue == 0)
                            {
                                this.m_dataGridViewThemeItems[e.ColumnIndex, e.RowIndex].Value = GetStyleImage(this.m_themeGridUnique.DefaultColor);
                                this.m_dataGridViewThemeItems[e.ColumnIndex, e.RowIndex].Tag = 1;
                            }
                        }
                    }
                }
            }
            catch
            {
            }
        }

        #region 私有函数

        /// <summary>
        /// 根据单值专题图构建表格界面的行
        /// </summary>
        private void BuildDataGridViewRows()
        {
            try
            {
                // Rows are rebuilt from scratch, and m_listFieldValue is recreated alongside them.
                this.m_dataGridViewThemeItems.Rows.Clear();
                Bitmap itemImage = GetStyleImage(this.m_themeGridUnique.DefaultColor);
                this.m_listFieldValue = new List<double>();
                // Null items get no row. Elsewhere, the grid row index is used as the theme index.
                for (int i = 0, count = this.m_themeGridUnique.Count; i < count; i++)
                {
                    //判断是否为空，不为空才添加到界面中
                    if (m_themeGridUnique[i] != null)
                    {
                        int rowIndex = this.m_dataGridViewThemeItems.Rows.Add();
                        // Every item row starts with the visible icon and Tag 2. CellPainting
                        // switches it to the hidden icon for items that are not visible.
                        this.m_dataGridViewThemeItems[this.m_nVisibleColumn, rowIndex].Value = CoreResources.Image_Layer_Visible16;
                        this.m_dataGridViewThemeItems[this.m_nVisibleColumn, rowIndex].Tag = 2;
                        itemImage = GetStyleImage(this.m_themeGridUnique[i].Color);
                        this.m_dataGridViewThemeItems[this.m_nStyleColumn, rowIndex].Value = itemImage;
                        // Style Tag 0 makes the first paint regenerate the swatch from the item's
                        // color.
                        this.m_dataGridViewThemeItems[this.m_nStyleColumn, rowIndex].Tag = 0;
                        this.m_dataGridViewThemeItems[this.m_nCaptionColumn, rowIndex].Value = this.m_themeGridUnique[i].Caption;
                        // The row Tag keeps a reference to the theme item; the handlers here look
                        // items up by index instead.
                        this.m_dataGridViewThemeItems.Rows[rowIndex].Tag = this.m_themeGridUnique[i];
                        // Each item's unique value is recorded for UpdataComboBoxValue.
                        this.m_listFieldValue.Add(this.m_themeGridUnique[i].Unique);
                    }
                }
                int height = CoreResources.Image_Layer_Visible16.Height;
                int width = CoreResources.Image_Layer_Visible16.Width;
                // The extra final row represents the default style, and its visibility cell gets a
                // blank bitmap the size of the eye icon. Its swatch is whatever itemImage holds at
                // this point: the last added item's color, or DefaultColor if no rows were added.
                // Tag 0 then makes CellPainting redraw it from DefaultColor.
                int lastIndex = this.m_dataGridViewThemeItems.Rows.Add();
                this.m_dataGridViewThemeItems[this.m_nVisibleColumn, lastIndex].Value = new Bitmap(width, height);
                this.m_dataGridViewThemeItems[this.m_nStyleColumn, lastIndex].Value = itemImage;
                this.m_dataGridViewThemeItems[this.m_nStyleColumn, lastIndex].Tag = 0;
                this.m_dataGridViewThemeItems[this.m_nCaptionColumn, lastIndex].Value = CoreResources.String_DefaultStyle;
                this.UpdataComboBoxValue();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 更新统一值列表
        /// </summary>
        private void UpdataComboBoxValue()
        {
            try
            {
                ThemeGridUniqueItem themeGridUniqueItem = null;
                // Works on a copy, so m_listFieldValue itself is left unchanged.
                List<double> listItemValue = new List<double>();
                listItemValue.AddRange(m_listFieldValue.ToArray());
                int themeDataCount = this.m_themeGridUnique.Count;
                if (this.m_themeGridUnique.Count > 1000)
                {
                    themeDataCount = 1000;
                }
                // For each of the first 1000 items, one occurrence of its unique value is removed
                // from the copy. With recorded values [1, 2, 2, 5] and items holding 2 and 5, the
                // copy ends as [1, 2]. If m_listFieldValue is still null because no rows were
                // built yet, ToArray throws and the error is logged.
                for (int i = 0; i < themeDataCount; i++)
                {
                    themeGridUniqueItem = this.m_themeGridUnique[i];
                    if (listItemValue.Contains(themeGridUniqueItem.Unique))
                    {
                        listItemValue.Remove(themeGridUniqueItem.Unique);
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 获取颜色Bitmap
        /// </summary>
        /// <param name="color"></param>
        /// <returns></returns>
        private static Bitmap GetStyleImage(Color color)
        {
            // The swatch is a 39×16 bitmap. The fill starts at (2, 2), leaving a transparent
            // two-pixel strip along the top and left, and anything past the bitmap edge is
            // clipped.
            Bitmap bitmap = new Bitmap(39, 16);
            Graphics graphics = null;
            try
            {
                graphics = Graphics.FromImage(bitmap);
                Rectangle rect = new Rectangle(2, 2, 36, 15);
                graphics.FillRectangle(new SolidBrush(color), rect);
            }
            catch (Exception ex)
            {
                // Drawing errors are logged, and the bitmap is still returned, possibly unfilled.
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            finally
            {
                if (graphics != null)
                {
                    graphics.Dispose();
                }
            }
            return bitmap;
        }

        #endregion 私有函数

        /// <summary>
        /// Double-clicking a style cell opens the same picker as the repeated-click path in
        /// CellClick. The item goes in the Tag, null for the default row, and
        /// colorDropDown_ColorChanged applies the choice.
        /// </summary>
        private void m_dataGridViewThemeItems_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (e.ColumnIndex == this.m_nStyleColumn)
                {
                    ThemeGridUniqueItem item = null;
                    Color item_color = Color.Transparent;
                    {
                        if (e.RowIndex == this.m_dataGridViewThemeItems.Rows.Count - 1)
                        {
                            item_color = this.m_themeGridUnique.DefaultColor;
                        }
                        else
                        {
                            item_color = m_themeGridUnique[e.RowIndex].Color;
                            item = m_themeGridUnique[e.RowIndex];
                        }
                    }

                    ColorDropDown colorDropDown = new ColorDropDown(true);
                    colorDropDown.Tag = item;
                    colorDropDown.Color = item_color;
                    colorDropDown.ColorChanged += new EventHandler(colorDropDown_ColorChanged);
                    colorDropDown.Show(Cursor.Position);
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }
    }
}
#endregion
