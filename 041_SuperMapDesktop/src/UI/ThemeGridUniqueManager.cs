/*
 * Edits the items of a grid unique-value theme through a toolbar and a virtual-mode DataGridView,
 * in which row 0 stands for the theme's default color and every later row i shows theme item i-1.
 * Cell text comes from CellValueNeeded. The grid's Paint handler draws the visibility icon and the
 * color swatch over the left 64 pixels, and clicks there are hit-tested to toggle visibility or to
 * open a color drop-down. Setting ThemeGridUnique rebuilds the rows and empties the value list;
 * setting DatasetGrid afterwards fills that list with the grid's distinct cell values that no item
 * uses yet, so the theme must be set first. Changes to visibility, color, caption or the item set
 * raise ThemeGridUniqueItemChanged.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Diagnostics;
using System.Drawing;

using SuperMap.Data;
using SuperMap.Mapping;
using SuperMap.Desktop.Properties;
using Resources = SuperMap.Desktop.Properties.Resources;


namespace SuperMap.Desktop.UI
{
    /// <summary>
    /// <para>
    /// 设置栅格单值专题图中每个分段的专题信息的控件.
    /// </para>
    /// <para>
    /// 对栅格数据集以单值的方式制作专题图时，可以通过该控件实现：
    /// 设置各个分段的风格（颜色）；
    /// 设置各个分段的专题可见性；
    /// 添加和删除分段；
    /// 删除单值分段。
    /// </para>
    /// </summary>
    internal class ThemeGridUniqueManager : UIUserControl
    {
        /// <summary>
        /// Scale factor per wheel notch used by Zoom: zooming in multiplies row height and font
        /// size by 1.05 per notch, and zooming out divides by it.
        /// </summary>
        static float Ratio = 1.05F;
        /// <summary>
        /// Lower bound for row height in Zoom and the starting height set in the constructor; it
        /// leaves room for the 32-pixel icon drawn 3 pixels below each row top.
        /// </summary>
        static int MinRowHeight = 35;
        /// <summary>
        /// Upper bound that Zoom applies to row height.
        /// </summary>
        static int MaxRowHeight = 100;
        /// <summary>
        /// Zoomed font size is capped at this multiple of the control's own font size.
        /// </summary>
        static float FontRatio = 3.0f;

        /// <summary>
        /// Sorted distinct cell values of m_datasetGrid; UpdataComboBoxValue offers those that no
        /// item uses yet.
        /// </summary>
        List<Double> m_listValue;
        DatasetGrid m_datasetGrid;

        /// <summary>
        /// Delegate list behind ThemeGridUniqueItemChanged; the handlers below check it for null
        /// and then invoke it directly.
        /// </summary>
        ThemeGridUniqueItemChangedEventHanlder hv;

        /// <summary>
        /// 栅格单值专题图.
        /// </summary>
        private SuperMap.Mapping.ThemeGridUnique m_themeGridUnique;

        private IContainer components;
        private UIPanel m_panelToolbar;
        private UIToolStrip m_toolStrip;
        private ToolStripButton m_toolStripButtonColor;
        private ToolStripSeparator m_toolStripSeparator1;
        private ToolStripButton m_toolStripButtonVisible;
        private UIPanel panel1;
        private DataGridView m_dataGridViewRange;
        private ToolStripButton m_toolStripButtonDelete;
        private DataGridViewTextBoxColumn m_columnRange;
        private DataGridViewTextBoxColumn m_columnUnique;
        private ToolStripButton m_toolStripButtonAdd;
        private ToolStripSeparator m_toolStripSeparator2;
        private ToolStripComboBox m_toolStripComboBoxValue;

        /// <summary>
        /// <para>
        /// 每个专题图子项改变时触发的事件.
        /// </para>
        /// </summary>
        public event ThemeGridUniqueItemChangedEventHanlder ThemeGridUniqueItemChanged
        {
            // Adds the handler without a lock. It combines against a snapshot of hv and swaps the
            // result in with CompareExchange; if another thread changed hv in between, the swap
            // fails and the loop retries with the newer value.
            add
            {
                ThemeGridUniqueItemChangedEventHanlder preHandler = this.hv;                
                ThemeGridUniqueItemChangedEventHanlder compareHandler;

                do
                {
                    compareHandler = preHandler;
                    ThemeGridUniqueItemChangedEventHanlder combineHandler = (ThemeGridUniqueItemChangedEventHanlder)System.Delegate.Combine(compareHandler, value);
                    preHandler = System.Threading.Interlocked.CompareExchange< ThemeGridUniqueItemChangedEventHanlder>(ref this.hv, combineHandler, compareHandler);
                }
                while (preHandler != compareHandler);
            }
            // Removes the handler with the same compare-and-swap retry loop that add uses.
            remove
            {
                ThemeGridUniqueItemChangedEventHanlder preHandler = this.hv;
  
                ThemeGridUniqueItemChangedEventHanlder  compareHandler ;
  
                do
                {
                    compareHandler = preHandler;
                    ThemeGridUniqueItemChangedEventHanlder removeHandler = (ThemeGridUniqueItemChangedEventHanlder)System.Delegate.Remove(compareHandler, value);
                    preHandler = System.Threading.Interlocked.CompareExchange< ThemeGridUniqueItemChangedEventHanlder>(ref this.hv, removeHandler, compareHandler);
                }
                while (preHandler != compareHandler);
            }
        }

        /// <summary>
        /// Reads the state of a virtual key; the mouse-wheel handler uses the sign of the result to
        /// tell whether Ctrl is held.
        /// </summary>
        [DllImport("user32.dll", EntryPoint = "GetKeyState", CharSet = CharSet.Auto)]
        private static extern short GetKeyState(int nVirtKey);		

        /// <summary>
        /// <para>
        /// 栅格数据集.
        /// </para>
        /// </summary>
        public DatasetGrid DatasetGrid
        {
            get
            {
                return this.m_datasetGrid;
            }
            // Replacing the grid rebuilds m_listValue from scratch, so a null grid leaves the list
            // empty and the combo box untouched.
            set
            {
                this.m_datasetGrid = value;
                this.m_listValue = new List<double>();
                if (value != null)
                {
                    try
                    {
                        // Cells are scanned only when CalculateExtremum reports success; otherwise
                        // the list stays empty but is still sorted and pushed to the combo box.
                        if (this.m_datasetGrid.CalculateExtremum())
                        {
                            // Every cell is visited, and List.Contains is a linear search, so the
                            // cost grows with the cell count times the number of distinct values.
                            // Example: cell values 3, 1, 3, 2 give [3, 1, 2], which the Sort below
                            // turns into [1, 2, 3].
                            for (int i = 0; i < this.m_datasetGrid.Width; i++)
                            {
                                for (int j = 0; j < this.m_datasetGrid.Height; j++)
                                {
                                    double value1 = this.m_datasetGrid.GetValue(i, j);
                                    if (!this.m_listValue.Contains(value1))
                                    {
                                        this.m_listValue.Add(value1);
                                    } 
                                }
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        // A failure partway through the scan keeps the values gathered so far;
                        // they are still sorted and shown.
                        Application.ActiveApplication.Output.Output(ex.Message, InfoType.Exception);
                    }
                    this.m_listValue.Sort();
                    UpdataComboBoxValue();
                }
            }
        }

        /// <summary>
        /// 更新在ComboBox里面要显示的分段值
        /// </summary>
        private void UpdataComboBoxValue()
        {  
            // Copies the distinct values, drops each one that an item already uses, and lists the
            // rest. Example: values [1, 2, 3] with one item whose Unique is 2 leave [1, 3]. If the
            // theme is not set yet, reading its Count throws, and the empty catch leaves the combo
            // box as it was.
            try
            {
                ThemeGridUniqueItem item = null;
                List<Double> ListTemp = new List<double>();
                ListTemp.AddRange(m_listValue.ToArray());
                for (int i = 0; i < this.m_themeGridUnique.Count; i++)
                {
                    item = this.m_themeGridUnique[i];
                    if (ListTemp.Contains(item.Unique))
                    {
                        // Remove drops only the first match, which is enough because the list
                        // holds each value once.
                        ListTemp.Remove(item.Unique);
                    }
                }

                this.m_toolStripComboBoxValue.Items.Clear();
                // Clearing the text also discards any value the user has typed.
                this.m_toolStripComboBoxValue.Text = string.Empty;
                for (int i = 0; i < ListTemp.Count; i++)
                {
                    this.m_toolStripComboBoxValue.Items.Add(ListTemp[i]);
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// 初始化类.
        /// </summary>
        public ThemeGridUniqueManager()
        {
            // ProcessUIImage must run after InitializeComponent, because it writes to the buttons
            // created there.
            InitializeComponent();
            ProcessUIImage();

            // Overrides the designer's template height of 23, so new rows start at MinRowHeight.
            m_dataGridViewRange.RowTemplate.Height = MinRowHeight;
            m_dataGridViewRange.MouseWheel += new MouseEventHandler(m_dataGridViewRange_MouseWheel);
            m_dataGridViewRange.CellBeginEdit += new DataGridViewCellCancelEventHandler(m_dataGridViewRange_CellBeginEdit);
            m_dataGridViewRange.SelectionChanged += new EventHandler(m_dataGridViewRange_SelectionChanged);
            m_dataGridViewRange.Scroll += new ScrollEventHandler(m_dataGridViewRange_Scroll);
            // Paint draws the icons and swatches over the grid; together with the full
            // invalidation on Scroll, this keeps them in step with the rows.
            m_dataGridViewRange.Paint += new PaintEventHandler(m_dataGridViewRange_Paint);
            m_dataGridViewRange.CellClick += new DataGridViewCellEventHandler(m_dataGridViewRange_CellClick);
        }

        /// <summary>
        /// Replaces the designer images and texts with shared resources; if any assignment fails,
        /// the remaining ones are skipped silently.
        /// </summary>
        private void ProcessUIImage()
        {
            try
            {
                this.m_toolStripButtonColor.Image = Resources.Image_Color_16;
                this.m_toolStripButtonVisible.Image = Resources.Image_Visible_16;
                this.m_toolStripButtonAdd.Image = Resources.Image_ToolButton_AddItem_16;
                this.m_toolStripButtonDelete.Image = Resources.Image_ToolButton_Delete_16;
                this.m_toolStripButtonColor.Text = CoreResources.String_toolStripButtonColor;
                this.m_toolStripButtonVisible.Text = CoreResources.String_toolStripButtonVisible;
                this.m_toolStripButtonAdd.Text = Resources.String_ToolBar_Add;
                this.m_toolStripButtonDelete.Text = Resources.String_ToolBar_Delete;
                this.m_toolStripButtonColor.ToolTipText = CoreResources.String_toolStripButtonColor;
                this.m_toolStripButtonVisible.ToolTipText = CoreResources.String_toolStripButtonVisible;
                this.m_toolStripButtonAdd.ToolTipText = Resources.String_ToolBar_Add;
                this.m_toolStripButtonDelete.ToolTipText = Resources.String_ToolBar_Delete;
            }
            catch
            {
            }
        }

        /// <summary>
        /// Repaints the whole grid, because Paint places icons by a row's order among the visible
        /// rows, and scrolling changes that order.
        /// </summary>
        void m_dataGridViewRange_Scroll(object sender, ScrollEventArgs e)
        {
            m_dataGridViewRange.Invalidate();
        }

        void m_dataGridViewRange_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            // The default-color row is never editable.
            if (e.RowIndex == 0) 
            {
                e.Cancel = true;
                return;
            }
            Point p = Cursor.Position;
            p = this.m_dataGridViewRange.PointToClient(p);
            DataGridViewRow row = this.m_dataGridViewRange.Rows[e.RowIndex];

            // Cancels the edit when the cursor is in the 64-pixel icon band, where clicks belong
            // to CellClick, or outside the grid. The band runs from the client top down to
            // row.Height × (RowIndex + 1); for example, row 2 with height 35 gives 105.
            Rectangle rtColor = new Rectangle(0, 0, 64, row.Height * (e.RowIndex + 1));

            Rectangle rt = this.m_dataGridViewRange.ClientRectangle;
            e.Cancel = rtColor.Contains(p) || (!rt.Contains(p));
        }

        private void m_dataGridViewRange_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                Point p = Cursor.Position;
                p = this.m_dataGridViewRange.PointToClient(p);

                // item stays null for the default row, so only that row's color can change, never
                // its visibility.
                ThemeGridUniqueItem item = null;
                Color color = Color.Transparent;
                if (e.RowIndex == 0)
                {
                    color = this.m_themeGridUnique.DefaultColor;
                }
                else
                {
                    item = this.m_themeGridUnique[e.RowIndex - 1];
                    color = item.Color;
                }              

                DataGridViewRow row = this.m_dataGridViewRange.Rows[e.RowIndex];
                // Pixels 0 to 31 hold the visibility icon. A click there flips the item's
                // IsVisible, repaints the cell, mirrors the state on the toolbar button and raises
                // the change event.
                Rectangle rtVisible = new Rectangle(0, 0, 32, row.Height * (e.RowIndex + 1));
                if (rtVisible.Contains(p))
                {
                    if (item != null)
                    {
                        item.IsVisible = !item.IsVisible;
                        this.m_dataGridViewRange.InvalidateCell(e.ColumnIndex, e.RowIndex);
                        this.m_toolStripButtonVisible.Checked = item.IsVisible;
                        if (this.hv != null)
                        {
                            this.hv(sender, e);
                        }
                    }
                }
                else
                {
                    // Pixels 32 to 63 hold the color swatch. A click there opens a color drop-down
                    // that carries the item in Tag (null for the default row) and is handled by
                    // colorDropDown_SelectedColorChanged.
                    rtVisible = new Rectangle(32, 0, 32, row.Height * (e.RowIndex + 1));
                    if (rtVisible.Contains(p))
                    {
                        //弹出颜色选择
                        SuperMap.Desktop.UI.ColorDropDown2 col = new ColorDropDown2(true);                        
                        col.Tag = item;
                        col.SelectedColor = color;
                        col.SelectedColorChanged += new EventHandler(colorDropDown_SelectedColorChanged);
                        col.Show(Cursor.Position);
                    }
                }
            
            }
            catch   
            {
            }
        }

        /// <summary>
        /// Applies the chosen color to the default color when the current cell is in row 0, and
        /// otherwise to the item held in the drop-down's Tag. It then repaints the selected cells
        /// and raises the change event; errors go to the application output as a stack trace.
        /// </summary>
        private void colorDropDown_SelectedColorChanged(object sender, EventArgs e)
        {
            try
            {
                ColorDropDown2 col = sender as ColorDropDown2;
                ThemeGridUniqueItem item = col.Tag as ThemeGridUniqueItem;
                // Row 0 is detected from the current cell rather than from Tag, which is null for
                // the default row.
                if (this.m_dataGridViewRange.CurrentCell.RowIndex == 0)
                {
                    this.m_themeGridUnique.DefaultColor = col.SelectedColor;
                }
                else
                {                    
                    item.Color = col.SelectedColor;
                }
                foreach (DataGridViewCell cell in this.m_dataGridViewRange.SelectedCells)
                {
                    this.m_dataGridViewRange.InvalidateCell(cell);
                }
                if (hv != null)
                {
                    hv(this.m_dataGridViewRange, e);
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        ///  重绘
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void m_dataGridViewRange_Paint(object sender, PaintEventArgs e)
        {
            // Draws, for each visible row, the visibility icon at x 0 to 31 (item rows only) and a
            // 28-pixel color swatch at x 34. The y position is the row's place among the visible
            // rows times its height.
            try
            {
                Image img = null;
                ThemeGridUniqueItem item = null;
                DataGridViewRow row = null;
                int height = this.m_dataGridViewRange.Rows[0].Height;
                Rectangle rtClient = this.m_dataGridViewRange.ClientRectangle;
                int firstIndex = this.m_dataGridViewRange.FirstDisplayedScrollingRowIndex;
                if (firstIndex < 0) 
                {
                    firstIndex = 0;
                }
                // Counts the rows that fit in the client area, plus one for a partly shown row,
                // clipped to the row count. Example: client height 300, row height 35 and first
                // row 0 give 300 / 35 + 0 + 1 = 9.
                int endIndex = rtClient.Height / height + firstIndex + 1;
                endIndex = Math.Min(this.m_dataGridViewRange.Rows.Count, endIndex);
                int displayRowCount = endIndex - firstIndex;
                Color color = Color.Transparent;
                for (int i = 0; i < displayRowCount; i++)
                {                    
                    row = this.m_dataGridViewRange.Rows[firstIndex + i];                   
                    // Row 0 shows the theme's default color and gets no visibility icon.
                    if(row.Index == 0)
                    {
                        color = this.m_themeGridUnique.DefaultColor;
                    }
                    else
                    {
                        item = this.m_themeGridUnique[firstIndex + i - 1];
                        color = item.Color;

                        //绘制
                        if (item.IsVisible)
                        {
                            img = CoreResources.Image_Layer_Visible;
                        }
                        else
                        {
                            img = CoreResources.Image_Layer_Unvisible;
                        }  
                        Rectangle rtImg = new Rectangle(0, i * row.Height + 3, 32, 32);
                        e.Graphics.DrawImage(img, rtImg);
                    }
                    Rectangle imgRect = new Rectangle(34, i * row.Height + 1 + 2, 28, 28);
                    e.Graphics.FillRectangle(new SolidBrush(color), imgRect);   

                }  
            }
            catch
            {
            }
        }

        /// <summary>
        ///  DataGridViewRange选中改变
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void m_dataGridViewRange_SelectionChanged(object sender, EventArgs e)
        {
            try
            {
                // The color and visibility buttons need at least one selected row; delete also
                // needs the first selected row not to be the default row. For an item row, the
                // visibility button then shows that item's IsVisible.
                this.m_toolStripButtonColor.Enabled = this.m_dataGridViewRange.SelectedRows.Count >= 1;
                //如果选择的行索引==0,默认的不让删除
                this.m_toolStripButtonDelete.Enabled = this.m_dataGridViewRange.SelectedRows.Count >= 1 && this.m_dataGridViewRange.SelectedRows[0].Index != 0;
                this.m_toolStripButtonVisible.Checked = false;
                this.m_toolStripButtonVisible.Enabled = this.m_dataGridViewRange.SelectedRows.Count >= 1;
                if (this.m_toolStripButtonVisible.Enabled)
                {
                    ThemeGridUniqueItem item = this.m_themeGridUnique[m_dataGridViewRange.SelectedRows[0].Index - 1];
                    this.m_toolStripButtonVisible.Checked = item.IsVisible;   
                }
                
            }
            catch
            {
            }
        }

        /// <summary>
        /// <para>
        /// 栅格单值专题图.
        /// </para>
        /// </summary>
        public SuperMap.Mapping.ThemeGridUnique ThemeGridUnique
        {
            get
            {
                return this.m_themeGridUnique;
            }
            // Setting the theme rebuilds the grid rows at once.
            set
            {
                this.m_themeGridUnique = value;
                RefreshThemeGridUnique();
            }
        }

        /// <summary>
        /// 主动刷新
        /// </summary>
        private void RefreshThemeGridUnique()
        {
            try
            {
                // Remembers the selected row so the grid can scroll back to it after the rebuild;
                // if nothing is selected, SelectedRows[0] throws, the inner catch swallows it, and
                // 0 is used.
                int selectedRowIndex = 0;
                try
                {
                    selectedRowIndex = this.m_dataGridViewRange.SelectedRows[0].Index;
                }
                catch
                {
                }

                this.m_dataGridViewRange.Rows.Clear();
                // One row per item, plus row 0 for the default color; in virtual mode the grid
                // then asks for each cell's text through CellValueNeeded.
                this.m_dataGridViewRange.RowCount = this.m_themeGridUnique.Count + 1;
                // Clears the value list, so DatasetGrid has to be set after the theme to refill
                // it.
                this.m_toolStripComboBoxValue.Items.Clear();

                try
                {
                    // Scrolling to a row that no longer exists throws, and the exception is
                    // ignored.
                    this.m_dataGridViewRange.FirstDisplayedScrollingRowIndex = selectedRowIndex;
                }
                catch
                {
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Resizes every row and the font of column 0 by Ratio per step of delta. Row height is
        /// kept between MinRowHeight and MaxRowHeight, and the font between the control's font size
        /// and FontRatio times it.
        /// </summary>
        void Zoom(int delta)
        {
            int Height = 0;
            float Size = 0.0f;

            foreach (DataGridViewRow row in this.m_dataGridViewRange.Rows)
            {
                if (delta > 0)
                {                    
                    // Example: height 35 with delta 1 gives (int)36.75 = 36, and with delta 2
                    // gives (int)(35 × 2.1) = 73. A font size of 9 grows to 9.45, capped at 27.
                    Height = (int)(row.Height * Ratio * delta);                    
                    row.Height = Math.Min(Height, MaxRowHeight);

                    Size = (row.Cells[0].Style.Font != null ? row.Cells[0].Style.Font.Size : this.Font.Size) * Ratio * delta;
                    Size = Math.Min(Size, this.Font.Size * FontRatio);
                    row.Cells[0].Style.Font = new Font(this.Font.FontFamily, Size);
                }
                else
                {                    
                    // Divides by Ratio × |delta| and truncates. Example: height 36 with delta -1
                    // gives (int)34.28 = 34, which is then raised to MinRowHeight, 35.
                    Height = (int)(row.Height * 1.0 / (Ratio * delta * -1));
                    row.Height = Math.Max(Height, MinRowHeight);
                    
                    Size = (float)((row.Cells[0].Style.Font != null ? row.Cells[0].Style.Font.Size : this.Font.Size) * 1.0 / (Ratio * delta * -1));
                    // The font never shrinks below the control's own font size.
                    Size = Math.Max(Size, this.Font.Size);
                    row.Cells[0].Style.Font = new Font(this.Font.FontFamily, Size);
                }
            }
        }

        private void m_dataGridViewRange_MouseWheel(object sender, MouseEventArgs e)
        {
            try
            {
                // A negative value means the high bit is set, i.e. the key is down; without Ctrl,
                // the wheel only scrolls.
                short state =  GetKeyState(17);//判断Ctrl键状态
                if (state < 0)
                {                    
                    // 120 is the standard wheel delta per notch. A partial delta under 120 gives
                    // 0, which is ignored.
                    int delta = e.Delta / 120;
                    if (delta != 0)
                    {
                        Zoom(delta);
                    }
                }
            }
            catch 
            {
            }
        }

        /// <summary>
        /// m_toolStripButtonZoomIn_Click
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void m_toolStripButtonZoomIn_Click(object sender, EventArgs e)
        {
             // Enlarges rows and font by one step.
             Zoom(1);
        }

        /// <summary>
        ///  m_toolStripButtonZoomOut_Click
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void m_toolStripButtonZoomOut_Click(object sender, EventArgs e)
        {
              // Shrinks rows and font by one step.
              Zoom(-1);
        }

        /// <summary>
        /// Copies the toggle button's Checked state, already flipped by CheckOnClick, to every
        /// selected item row, skipping the default row. Refresh repaints the icons before the
        /// change event fires.
        /// </summary>
        private void m_toolStripButtonVisible_Click(object sender, EventArgs e)
        {
            ThemeGridUniqueItem item = null;
            foreach (DataGridViewRow row in this.m_dataGridViewRange.SelectedRows)
            {
                if(row.Index!=0)
                {
                    item = this.m_themeGridUnique[row.Index - 1];
                    item.IsVisible = this.m_toolStripButtonVisible.Checked;
                }
            }
            this.m_dataGridViewRange.Refresh();
            if (hv != null)
            {
                hv(sender, e);
            }
        }

        /// <summary>
        /// Opens a color drop-down that starts from the color of the first selected row;
        /// colorDropDown_SelectedColorChanged_ButtonColor applies the result to every selected row.
        /// </summary>
        private void m_toolStripButtonColor_Click(object sender, EventArgs e)
        {
            try
            {
                ThemeGridUniqueItem item = null;
                Color color = Color.Transparent;
                // Throws when no row is selected, and the empty catch then shows no drop-down.
                DataGridViewRow row = this.m_dataGridViewRange.SelectedRows[0];
                if (row.Index == 0)
                {
                    color = this.m_themeGridUnique.DefaultColor;
                }
                else
                {
                    item = this.m_themeGridUnique[row.Index - 1];
                    color = item.Color;
                } 
                SuperMap.Desktop.UI.ColorDropDown2 col = new ColorDropDown2(true);                
                col.SelectedColor = color;
                col.SelectedColorChanged += new EventHandler(colorDropDown_SelectedColorChanged_ButtonColor);
                col.Show(Cursor.Position);
            }
            catch
            { 
            }
        }

        /// <summary>
        /// Writes the chosen color to each selected row, with row 0 meaning the theme's default
        /// color, then raises the change event. Errors go to the application output as a stack
        /// trace.
        /// </summary>
        private void colorDropDown_SelectedColorChanged_ButtonColor(object sender, EventArgs e)
        {
            try
            {
                ColorDropDown2 col = sender as ColorDropDown2;
                foreach (DataGridViewRow row in this.m_dataGridViewRange.SelectedRows)
                {
                    if (row.Index == 0)
                    {
                        this.m_themeGridUnique.DefaultColor = col.SelectedColor;
                    }
                    else
                    {
                        ThemeGridUniqueItem item = this.m_themeGridUnique[row.Index - 1];
                        item.Color = col.SelectedColor;
                    }
                }
                if (hv != null)
                {
                    hv(this.m_dataGridViewRange, e);
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Removes the item behind each selected row except the default row and drops the grid row
        /// with it. It then raises the change event with this control as sender and refreshes the
        /// value list, so freed values can be added again.
        /// </summary>
        private void m_toolStripButtonDelete_Click(object sender, EventArgs e)
        {
            try
            {
                foreach (DataGridViewRow row in this.m_dataGridViewRange.SelectedRows)
                {
                    if (row.Index != 0)
                    {
                        // The item index is the row index minus one, because row 0 holds the
                        // default color.
                        this.m_themeGridUnique.Remove(row.Index - 1);
                        this.m_dataGridViewRange.Rows.Remove(row);
                    }
                }
                if (hv != null)
                {
                    hv(this, new EventArgs());
                }
                UpdataComboBoxValue();
            }
            catch
            {
            }
        }

        /// <summary>
        /// Parses the combo text as the new item's Unique; text that is not a number throws, and
        /// the empty catch adds nothing. New items start visible and light blue, with the entered
        /// text as their caption.
        /// </summary>
        private void m_toolStripButtonAdd_Click(object sender, EventArgs e)
        {
            try
            {
                string valueText = this.m_toolStripComboBoxValue.Text;
                ThemeGridUniqueItem item = new ThemeGridUniqueItem();
                item.Unique = Double.Parse(valueText);
                item.Color = Color.LightBlue;
                item.IsVisible = true;
                item.Caption = valueText.Trim().Length == 0 ? "item" : valueText;
                this.m_themeGridUnique.Add(item);

                // Appends the matching grid row at index equal to the new item count, so row index
                // minus one stays the item index.
                int index = this.m_dataGridViewRange.Rows.Add();
                DataGridViewRow row = this.m_dataGridViewRange.Rows[index];
                row.Cells[0].Value = item.Caption;
                row.Cells[1].Value = item.Unique;
                if (hv != null)
                {
                    hv(this, new EventArgs());
                }
                UpdataComboBoxValue();
            }
            catch
            {
            }
        }

        /// <summary>
        /// 限制用户输入的为浮点数
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void m_toolStripTextBoxAddValue_TextChanged(object sender, EventArgs e)
        {
            // Rewrites the combo text in the number's default format, or as "0" when it does not
            // parse. Example: "1.50" becomes "1.5", and "abc" becomes "0".
            double choosed = 0;
            try
            {
                choosed = Double.Parse(this.m_toolStripComboBoxValue.Text);
                this.m_toolStripComboBoxValue.Text = choosed.ToString();
            }
            catch
            {
                this.m_toolStripComboBoxValue.Text = choosed.ToString();
            }
        }

        /// <summary>
        /// Supplies cell text in virtual mode. Row 0 shows the default-color label with an empty
        /// value; every other row shows the Caption and Unique of item row index minus one.
        /// </summary>
        private void m_dataGridViewRange_CellValueNeeded(object sender, DataGridViewCellValueEventArgs e)
        {
            try
            {
                if (e.RowIndex == 0)
                {
                    if (e.ColumnIndex == 0)
                    {
                        e.Value = CoreResources.String_DefaultColor;
                    }
                    else if (e.ColumnIndex == 1)
                    {
                        e.Value = string.Empty;
                    }
                }
                else
                {
                    if (e.ColumnIndex == 0)
                    {
                        e.Value = this.m_themeGridUnique[e.RowIndex - 1].Caption;
                    }
                    else if (e.ColumnIndex == 1)
                    {
                        e.Value = this.m_themeGridUnique[e.RowIndex - 1].Unique;
                    }
                }                
            }
            catch
            {
            }
        }

        /// <summary>
        /// Stores an edited value as the caption of the row's item, ignoring row 0. If converting
        /// the value fails, the cell is reset to the current caption, and the change event fires
        /// only when the caption differs from the old one.
        /// </summary>
        private void m_dataGridViewRange_CellValuePushed(object sender, DataGridViewCellValueEventArgs e)
        {
            try
            {
                if (e.RowIndex != 0)
                {
                    ThemeGridUniqueItem item = this.m_themeGridUnique[e.RowIndex - 1];
                    string oldCaption = item.Caption;
                    try
                    {
                        item.Caption = e.Value.ToString();
                    }
                    catch
                    {
                        this.m_dataGridViewRange.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = item.Caption;
                    }
                    if (this.hv != null && !oldCaption.Equals(item.Caption))
                    {
                        this.hv(sender, e);
                    }
                }
            }
            catch
            {
            }
        }  

        /// <summary>
        /// Disposes the designer container's components before the base control.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds a toolbar holding the color, visibility, value combo, add and delete items, plus
        /// a two-column virtual-mode grid with no column or row headers and full-row selection. The
        /// unique column is read-only, so only captions can be edited in the grid.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(ThemeGridUniqueManager));
            DataGridViewCellStyle rangeCellStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle uniqueCellStyle = new DataGridViewCellStyle();
            this.m_panelToolbar = new UIPanel();
            this.m_toolStrip = new UIToolStrip();
            this.m_toolStripButtonColor = new ToolStripButton();
            this.m_toolStripSeparator1 = new ToolStripSeparator();
            this.m_toolStripButtonVisible = new ToolStripButton();
            this.m_toolStripSeparator2 = new ToolStripSeparator();
            this.m_toolStripComboBoxValue = new ToolStripComboBox();
            this.m_toolStripButtonAdd = new ToolStripButton();
            this.m_toolStripButtonDelete = new ToolStripButton();
            this.panel1 = new UIPanel();
            this.m_dataGridViewRange = new DataGridView();
            this.m_columnRange = new DataGridViewTextBoxColumn();
            this.m_columnUnique = new DataGridViewTextBoxColumn();
            this.m_panelToolbar.SuspendLayout();
            this.m_toolStrip.SuspendLayout();
            this.panel1.SuspendLayout();
            ((ISupportInitialize)this.m_dataGridViewRange).BeginInit();
            this.SuspendLayout();
            // 
            // m_panelToolbar
            // 
            this.m_panelToolbar.BackColor = Color.Transparent;
            this.m_panelToolbar.Controls.Add(this.m_toolStrip);
            this.m_panelToolbar.Dock = DockStyle.Top;
            this.m_panelToolbar.Location = new Point(0, 0);
            this.m_panelToolbar.Name = "m_panelToolbar";
            this.m_panelToolbar.Size = new Size(260, 25);
            this.m_panelToolbar.TabIndex = 7;
            // 
            // m_toolStrip
            // 
            this.m_toolStrip.GripStyle = ToolStripGripStyle.Hidden;
            this.m_toolStrip.Items.AddRange(new ToolStripItem[] {
                this.m_toolStripButtonColor,
                this.m_toolStripSeparator1,
                this.m_toolStripButtonVisible,
                this.m_toolStripSeparator2,
                this.m_toolStripComboBoxValue,
                this.m_toolStripButtonAdd,
                this.m_toolStripButtonDelete});
            this.m_toolStrip.Location = new Point(0, 0);
            this.m_toolStrip.Name = "m_toolStrip";
            this.m_toolStrip.Size = new Size(260, 25);
            this.m_toolStrip.TabIndex = 0;
            // 
            // m_toolStripButtonColor
            // 
            this.m_toolStripButtonColor.AutoToolTip = false;
            this.m_toolStripButtonColor.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.m_toolStripButtonColor.ImageTransparentColor = Color.Magenta;
            this.m_toolStripButtonColor.Name = "m_toolStripButtonColor";
            this.m_toolStripButtonColor.Size = new Size(23, 22);
            this.m_toolStripButtonColor.Text = "Color";
            this.m_toolStripButtonColor.ToolTipText = "\r\n";
            this.m_toolStripButtonColor.Click += new EventHandler(this.m_toolStripButtonColor_Click);
            // 
            // m_toolStripSeparator1
            // 
            this.m_toolStripSeparator1.Name = "m_toolStripSeparator1";
            this.m_toolStripSeparator1.Size = new Size(6, 25);
            // 
            // m_toolStripButtonVisible
            // 
            this.m_toolStripButtonVisible.AutoToolTip = false;
            this.m_toolStripButtonVisible.CheckOnClick = true;
            this.m_toolStripButtonVisible.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.m_toolStripButtonVisible.ImageTransparentColor = Color.Magenta;
            this.m_toolStripButtonVisible.Name = "m_toolStripButtonVisible";
            this.m_toolStripButtonVisible.Size = new Size(23, 22);
            this.m_toolStripButtonVisible.Text = "Visible";
            this.m_toolStripButtonVisible.Click += new EventHandler(this.m_toolStripButtonVisible_Click);
            // 
            // m_toolStripSeparator2
            // 
            this.m_toolStripSeparator2.Name = "m_toolStripSeparator2";
            this.m_toolStripSeparator2.Size = new Size(6, 25);
            // 
            // m_toolStripComboBoxValue
            // 
            this.m_toolStripComboBoxValue.Name = "m_toolStripComboBoxValue";
            this.m_toolStripComboBoxValue.Size = new Size(90, 25);
            // 
            // m_toolStripButtonAdd
            // 
            this.m_toolStripButtonAdd.AutoToolTip = false;
            this.m_toolStripButtonAdd.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.m_toolStripButtonAdd.ImageTransparentColor = Color.Magenta;
            this.m_toolStripButtonAdd.Name = "m_toolStripButtonAdd";
            this.m_toolStripButtonAdd.Size = new Size(23, 22);
            this.m_toolStripButtonAdd.Text = "Add";
            this.m_toolStripButtonAdd.ToolTipText = " ";
            this.m_toolStripButtonAdd.Click += new EventHandler(this.m_toolStripButtonAdd_Click);
            // 
            // m_toolStripButtonDelete
            // 
            this.m_toolStripButtonDelete.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.m_toolStripButtonDelete.Image = (Image)resources.GetObject("m_toolStripButtonDelete.Image");
            this.m_toolStripButtonDelete.ImageTransparentColor = Color.Magenta;
            this.m_toolStripButtonDelete.Name = "m_toolStripButtonDelete";
            this.m_toolStripButtonDelete.Size = new Size(23, 22);
            this.m_toolStripButtonDelete.Text = "Delete";
            this.m_toolStripButtonDelete.Click += new EventHandler(this.m_toolStripButtonDelete_Click);
            // 
            // panel1
            // 
            this.panel1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.panel1.Controls.Add(this.m_dataGridViewRange);
            this.panel1.Location = new Point(3, 30);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(254, 298);
            this.panel1.TabIndex = 8;
            // 
            // m_dataGridViewRange
            // 
            this.m_dataGridViewRange.AllowUserToAddRows = false;
            this.m_dataGridViewRange.AllowUserToDeleteRows = false;
            this.m_dataGridViewRange.AllowUserToResizeColumns = false;
            this.m_dataGridViewRange.AllowUserToResizeRows = false;
            this.m_dataGridViewRange.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.m_dataGridViewRange.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            this.m_dataGridViewRange.BackgroundColor = SystemColors.Window;
            this.m_dataGridViewRange.BorderStyle = BorderStyle.None;
            this.m_dataGridViewRange.CausesValidation = false;
            this.m_dataGridViewRange.CellBorderStyle = DataGridViewCellBorderStyle.Sunken;
            this.m_dataGridViewRange.ClipboardCopyMode = DataGridViewClipboardCopyMode.Disable;
            this.m_dataGridViewRange.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.m_dataGridViewRange.ColumnHeadersVisible = false;
            this.m_dataGridViewRange.Columns.AddRange(new DataGridViewColumn[] {
                this.m_columnRange,
                this.m_columnUnique});
            this.m_dataGridViewRange.Location = new Point(-3, -3);
            this.m_dataGridViewRange.Name = "m_dataGridViewRange";
            this.m_dataGridViewRange.RowHeadersVisible = false;
            this.m_dataGridViewRange.RowHeadersWidth = 4;
            this.m_dataGridViewRange.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.m_dataGridViewRange.RowTemplate.Height = 23;
            this.m_dataGridViewRange.ScrollBars = ScrollBars.Vertical;
            this.m_dataGridViewRange.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.m_dataGridViewRange.ShowCellErrors = false;
            this.m_dataGridViewRange.ShowCellToolTips = false;
            this.m_dataGridViewRange.ShowEditingIcon = false;
            this.m_dataGridViewRange.ShowRowErrors = false;
            this.m_dataGridViewRange.Size = new Size(260, 301);
            this.m_dataGridViewRange.StandardTab = true;
            this.m_dataGridViewRange.TabIndex = 9;
            this.m_dataGridViewRange.VirtualMode = true;
            this.m_dataGridViewRange.CellValueNeeded += new DataGridViewCellValueEventHandler(this.m_dataGridViewRange_CellValueNeeded);
            this.m_dataGridViewRange.CellValuePushed += new DataGridViewCellValueEventHandler(this.m_dataGridViewRange_CellValuePushed);
            // 
            // m_columnRange
            // 
            rangeCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            this.m_columnRange.DefaultCellStyle = rangeCellStyle;
            this.m_columnRange.FillWeight = 70F;
            this.m_columnRange.HeaderText = "颜色";
            this.m_columnRange.Name = "m_columnRange";
            // 
            // m_columnUnique
            // 
            uniqueCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            this.m_columnUnique.DefaultCellStyle = uniqueCellStyle;
            this.m_columnUnique.FillWeight = 30F;
            this.m_columnUnique.HeaderText = "单值";
            this.m_columnUnique.Name = "m_columnUnique";
            this.m_columnUnique.ReadOnly = true;
            // 
            // ThemeGridUniqueManager
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = SystemColors.Control;
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.m_panelToolbar);
            this.Name = "ThemeGridUniqueManager";
            this.Size = new Size(260, 331);
            this.m_panelToolbar.ResumeLayout(false);
            this.m_panelToolbar.PerformLayout();
            this.m_toolStrip.ResumeLayout(false);
            this.m_toolStrip.PerformLayout();
            this.panel1.ResumeLayout(false);
            ((ISupportInitialize)this.m_dataGridViewRange).EndInit();
            this.ResumeLayout(false);
        }

    }
}
