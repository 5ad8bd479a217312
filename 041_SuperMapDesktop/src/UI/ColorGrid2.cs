/*
 * Lays out and paints a color-picking grid made of a caption header, columns of colored cells and
 * rows, all placed in absolute coordinates measured from Location. The column and row collections
 * report changes back through OnCollectionChanged. That handler links each added item to this grid
 * and places it, then reruns RecalculateCellPosition so the overall bounds, the header bounds and
 * every column and row location stay consistent. Cell states such as Normal, Hot and Select live
 * on headers and row cells; HotCell, UnSelectAll and SetSpecialCell walk every column and row to
 * read or rewrite them. HitTest and GetCellByColor search columns in order, checking a column's
 * header before its row cells. Theme changes from the toolkit event recolor the background and the
 * header.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace SuperMap.Desktop.UI
{
    /// <summary>
    /// 表格
    /// </summary>
    internal class ColorGrid2
    {
        /// <summary>
        /// Inner padding of 2 px on each side; its Horizontal and Vertical sums are each 4 and feed
        /// the width, the height and the cell offsets below.
        /// </summary>
        private Padding m_margin;

        /// <summary>
        /// Shared by every grid; it is used as the width when there are no columns, so an empty
        /// grid is still 180 px wide.
        /// </summary>
        private static Size m_defaultSize = new Size(180, 100);

        /// <summary>
        /// 默认列之间的间距
        /// </summary>
        internal static int DefaultColumnInterval = 4;

        private bool m_isMoreColor;
        private bool m_isPickColor;
        private Point m_location;
        /// <summary>
        /// Written only by RecalculateCellPosition; reading Bounds before the first recalculation
        /// gives an empty rectangle.
        /// </summary>
        private Rectangle m_bounds;
        private Color m_backColor;
        private Color m_color;
        private bool m_columnHeadersVisible;
        private ColorGridColumnCollection2 m_columns;
        private ColorGridRowCollection2 m_rows;
        /// <summary>
        /// Caption strip across the top; its Bounds.Height offsets every column and row location,
        /// so it has to be sized before those are computed.
        /// </summary>
        private ColorGridHeader2 m_colorGridHeader;

        /// <summary>
        /// 构造函数
        /// </summary>
        internal ColorGrid2()
        {
            // Both collections share one handler, which tells them apart by the type of the
            // sender.
            m_columns = new ColorGridColumnCollection2(this);
            m_columns.CollectionChanged += new System.ComponentModel.CollectionChangeEventHandler(OnCollectionChanged);
            m_rows = new ColorGridRowCollection2(this);
            m_rows.CollectionChanged += new System.ComponentModel.CollectionChangeEventHandler(OnCollectionChanged);

            m_location = Point.Empty;
            m_margin = new Padding(2, 2, 2, 2);
            m_colorGridHeader = new ColorGridHeader2(this);
            m_backColor = Color.FromArgb(250, 250, 250);

            m_isMoreColor = false;

            // Subscribes to a static toolkit event; the delegate keeps a reference to this grid
            // for as long as it stays subscribed.
            SuperMap.Desktop.CommonToolkit.ThemeStyleChangedEvent += new ThemeStyleChangedEventHandler(ThemeStyleChanged);
        }

        ~ColorGrid2()
        {
            // A new delegate is enough for removal because delegates with the same target and
            // method compare equal.
            SuperMap.Desktop.CommonToolkit.ThemeStyleChangedEvent -= new ThemeStyleChangedEventHandler(ThemeStyleChanged);
        }

        private void ThemeStyleChanged(object sender, ThemeStyleChangedEventArgs e)
        {
            // Nothing changes when the event carries no theme or no panel style.
            if (e.ThemeStyle != null && e.ThemeStyle.PanelStyle != null)
            {
                // With an inner-area style, the background and the header follow the renderer's
                // control color; header text takes the inner-area fore color only for InnerArea1,
                // otherwise the renderer's control text color.
                if (e.ThemeStyle.PanelStyle.InnerAreaStyleType != InnerAreaStyleType.None)
                {
                    this.m_backColor = e.ThemeStyle.PanelStyle.ControlRenderer.ControlColor;
                    this.m_colorGridHeader.BackColor = e.ThemeStyle.PanelStyle.ControlRenderer.ControlColor;
                    if (e.ThemeStyle.PanelStyle.InnerAreaStyleType == InnerAreaStyleType.InnerArea1)
                    {
                        this.m_colorGridHeader.ForeColor = e.ThemeStyle.PanelStyle.InnerAreaStyle.ForeColor;
                    }
                    else
                    {
                        this.m_colorGridHeader.ForeColor = e.ThemeStyle.PanelStyle.ControlRenderer.ControlTextColor;
                    }
                }
                else
                {
                    // Without an inner-area style, everything falls back to the system control
                    // colors.
                    this.m_backColor = SystemColors.Control;
                    this.m_colorGridHeader.BackColor = SystemColors.Control;
                    this.m_colorGridHeader.ForeColor = SystemColors.ControlText;
                }
            }
        }

        private void OnCollectionChanged(object sender, System.ComponentModel.CollectionChangeEventArgs e)
        {
            // On Add, the new column gets its back-reference and an initial location; removals and
            // other actions only trigger the full relayout below.
            if (sender is ColorGridColumnCollection2)
            {
                if (e.Action == System.ComponentModel.CollectionChangeAction.Add)
                {
                    ColorGridColumn2 col = e.Element as ColorGridColumn2;
                    col.ColorGrid = this;
                    col.Location = this.CalculateColumnLocation(col.Index);
                }
            }
            else if (sender is ColorGridRowCollection2)
            {
                if (e.Action == System.ComponentModel.CollectionChangeAction.Add)
                {
                    ColorGridRow2 row = e.Element as ColorGridRow2;
                    row.ColorGrid = this;
                    row.Location = this.CalculateRowLocation(row.Index);
                }
            }

            // Runs for every change, so adding one column also repositions all existing columns
            // and rows and resizes the header to the new width.
            this.RecalculateCellPosition();
        }

        /// <summary>
        /// 表格默认大小
        /// </summary>
        internal static Size DefaultSize
        {
            get { return m_defaultSize; }
            set { m_defaultSize = value; }
        }

        internal bool IsMoreColor
        {
            get
            {
                return m_isMoreColor;
            }
            set
            {
                this.m_isMoreColor = value;
            }
        }

        internal bool IsPickColor
        {
            get
            {
                return m_isPickColor;
            }
            set
            {
                this.m_isPickColor = value;
            }
        }
        /// <summary>
        /// 重新计算表格边界
        /// </summary>
        internal void RecalculateCellPosition()
        {
            // Width starts from the horizontal margin and height from the rows; e.g. 3 columns and
            // 4 rows with headers visible give width 4 + 4·2 + 3·column width and height 4·row
            // height + column header height + caption height + 4.
            this.m_bounds = Rectangle.Empty;
            this.m_bounds.Location = m_location;
            this.m_bounds.Width = m_margin.Horizontal;
            this.m_bounds.Height = m_rows.Count * ColorGridRow2.DefaultHeight;
            // With no columns, the margin-based width is replaced by the default width, and
            // neither the column header height nor the 5 px gap is added.
            if (m_columns.Count > 0)
            {
                this.m_bounds.Width += ColorGrid2.DefaultColumnInterval * (this.m_columns.Count - 1) + ColorGridColumn2.DefaultWidth * this.m_columns.Count; ;
                if (ColumnHeadersVisible)
                {
                    this.m_bounds.Height += ColorGridColumnHeader2.DefaultHeight;
                }
                else
                {
                    // A fixed 5 px gap takes the place of the column header when headers are
                    // hidden.
                    this.m_bounds.Height += 5;
                }
            }
            else
            {
                this.m_bounds.Width = m_defaultSize.Width;
            }
            this.m_bounds.Height += ColorGridHeader2.DefaultHeight;
            // The vertical margin is added only when column headers show and there is at least one
            // column.
            if (this.ColumnHeadersVisible && this.Columns.Count > 0)
            {
                this.m_bounds.Height += m_margin.Vertical;
            }
            // The header's current width, set by the previous pass below, acts as a lower limit
            // for the grid width here.
            if (this.m_bounds.Width < this.m_colorGridHeader.Bounds.Width)
            {
                this.m_bounds.Width = this.m_colorGridHeader.Bounds.Width;
            }

            // The header is resized to the full grid width at the grid's top-left before columns
            // and rows are placed, because their locations read the header height.
            Rectangle rect = new Rectangle();
            rect.X = this.Bounds.Left;
            rect.Y = this.Bounds.Y;
            rect.Width = this.Bounds.Width;
            rect.Height = ColorGridHeader2.DefaultHeight;
            m_colorGridHeader.Bounds = rect;

            // Columns are located by IndexOf, while rows use their own Index property.
            foreach (ColorGridColumn2 col in this.m_columns)
            {
                col.Location = this.CalculateColumnLocation(this.Columns.IndexOf(col));
            }
            foreach (ColorGridRow2 row in this.m_rows)
            {
                row.Location = this.CalculateRowLocation(row.Index);
            }
        }

        /// <summary>
        /// 位置
        /// </summary>
        public Point Location
        {
            get { return m_location; }
            // Every move recalculates all positions before LocationChanged is raised.
            set { m_location = value; this.OnLocationChanged(); }
        }
        /// <summary>
        /// 位置发生改变的时候发生
        /// </summary>
        public event EventHandler LocationChanged;

        private void OnLocationChanged()
        {
            RecalculateCellPosition();
            if (this.LocationChanged != null)
            {
                this.LocationChanged(this, new EventArgs());
            }
        }

        /// <summary>
        /// 计算各行的高度
        /// </summary>
        /// <returns></returns>
        internal int CalculateColumnHeight()
        {
            // Column header height when visible, plus one default row height per row; zero rows
            // with hidden headers gives 0.
            int height = 0;
            if (this.ColumnHeadersVisible)
            {
                height = ColorGridColumnHeader2.DefaultHeight;
            }
            height += m_rows.Count * ColorGridRow2.DefaultHeight;
            return height;
        }

        /// <summary>
        /// 计算行位置
        /// </summary>
        /// <param name="rowIndex"></param>
        /// <returns></returns>
        internal Point CalculateRowLocation(int rowIndex)
        {
            // Rows start below the margin and the caption and are stacked at the default row
            // height; e.g. at location (0,0), with a 20 px caption and 13 px rows, row 2 with
            // headers hidden gets Y = 0 + 2 + 20 + 26 = 48.
            Point point = new Point();
            point.X = m_location.X + m_margin.Left;
            point.Y = this.Location.Y + this.m_margin.Top + this.m_colorGridHeader.Bounds.Height + rowIndex * ColorGridRow2.DefaultHeight;
            // Visible column headers push every row down by one column header height.
            if (this.ColumnHeadersVisible)
            {
                point.Y += ColorGridColumnHeader2.DefaultHeight;
            }
            return point;
        }

        /// <summary>
        /// 计算列位置
        /// </summary>
        /// <param name="columnIndex"></param>
        /// <returns></returns>
        internal Point CalculateColumnLocation(int columnIndex)
        {
            // Columns step by the default width plus the column interval; e.g. index 2 at location
            // (0,0) lands at X = 2 + 2·width + 8. Every column gets the same Y, just below the
            // caption.
            Point point = new Point();
            point.X = m_location.X + m_margin.Left + columnIndex * ColorGridColumn2.DefaultWidth;
            if (columnIndex > 0)
            {
                point.X += columnIndex * ColorGrid2.DefaultColumnInterval;
            }
            point.Y = m_location.Y + m_margin.Top + this.m_colorGridHeader.Bounds.Height;
            return point;
        }
        /// <summary>
        /// 边界
        /// </summary>
        public Rectangle Bounds
        {
            get { return m_bounds; }
        }
        /// <summary>
        /// 背景颜色
        /// </summary>
        private Color BackColor
        {
            get { return m_backColor; }
            set { m_backColor = value; }
        }
        /// <summary>
        /// 颜色
        /// </summary>
        public Color Color
        {
            get { return m_color; }
            set { m_color = value; }
        }
        /// <summary>
        /// 列数量
        /// </summary>
        private int ColumnCount
        {
            get { return m_columns.Count; }
        }
        /// <summary>
        /// 列头是否可见
        /// </summary>
        public bool ColumnHeadersVisible
        {
            get { return m_columnHeadersVisible; }
            set { m_columnHeadersVisible = value; }
        }
        /// <summary>
        /// 列集合
        /// </summary>
        public ColorGridColumnCollection2 Columns
        {
            get { return m_columns; }
        }

        /// <summary>
        /// 行数量
        /// </summary>
        private int RowCount
        {
            get { return m_rows.Count; }
        }
        /// <summary>
        /// 行集合
        /// </summary>
        public ColorGridRowCollection2 Rows
        {
            get { return m_rows; }
        }

        /// <summary>
        /// 表格抬头
        /// </summary>
        public ColorGridHeader2 GridHeader
        {
            get
            {
                return this.m_colorGridHeader;
            }
        }
        /// <summary>
        /// 表格题头
        /// </summary>
        private string Caption
        {
            get
            {
                return this.m_colorGridHeader.Text;
            }
            set
            {
                this.m_colorGridHeader.Text = value;
            }
        }
        /// <summary>
        /// 表格抬头高度
        /// </summary>
        private int CaptionHeight
        {
            get
            {
                return this.m_colorGridHeader.Bounds.Height;
            }
            set
            {
                Rectangle rect = new Rectangle();
                rect.X = this.m_colorGridHeader.Bounds.X;
                rect.Y = this.m_colorGridHeader.Bounds.Y;
                rect.Width = this.m_colorGridHeader.Bounds.Width;
                rect.Height = value;
                this.m_colorGridHeader.Bounds = rect;
                this.RecalculateCellPosition();
            }
        }

        /// <summary>
        /// 绘制
        /// </summary>
        /// <param name="graphics"></param>
        /// <param name="font"></param>
        public void Draw(Graphics graphics, Font font)
        {
            // The background covers the whole Bounds, and the caption and then each column paint
            // over it; rows are not drawn directly here.
            SolidBrush brush = new SolidBrush(this.BackColor);
            graphics.FillRectangle(brush, this.Bounds);
            brush.Dispose();
            this.m_colorGridHeader.Draw(graphics, font);
            foreach (ColorGridColumn2 col in this.Columns)
            {
                col.Draw(graphics, font);
            }
        }

        /// <summary>
        /// 获取指定列和行的单元格
        /// </summary>
        public ColorGridCell2 this[int columnIndex, int rowIndex]
        {
            get
            {
                // The row is looked up first, and the column argument then indexes into that row's
                // Cells.
                return m_rows[rowIndex].Cells[columnIndex];
            }
        }

        internal ColorGridCell2 HotCell
        {
            get
            {
                // Returns the first Hot cell, scanning columns in order and a column's header
                // before its rows; null when nothing is Hot.
                return GetSpecialCell(ColorCellState2.Hot);
            }
            set
            {
                // Assigning null matches no cell, so every header and row cell not in Select is
                // reset to Normal.
                this.SetSpecialCell(ColorCellState2.Hot, value);
            }
        }

        internal void UnSelectAll()
        {
            // Resets every header and row cell to Normal, including cells in Select.
            foreach (ColorGridColumn2 col in this.m_columns)
            {
                col.ColumnHeader.State = ColorCellState2.Normal;
                foreach (ColorGridRow2 row in this.m_rows)
                {
                    row.Cells[col.Index].State = ColorCellState2.Normal;
                }
            }
        }

        /// <summary>
        /// 根据指定颜色获取表格中对应的格子
        /// </summary>
        /// <param name="color"></param>
        /// <returns></returns>
        internal ColorGridCell2 GetCellByColor(Color color)
        {
            // Matches on red, green and blue only, so alpha is ignored; the first match in column
            // order wins, header before rows, and null means no match.
            ColorGridCell2 cell = null;
            foreach (ColorGridColumn2 col in m_columns)
            {
                if (col.ColumnHeader.Color.R == color.R && col.ColumnHeader.Color.G == color.G && col.ColumnHeader.Color.B == color.B)
                {
                    cell = col.ColumnHeader;
                    break;
                }
                foreach (ColorGridRow2 row in m_rows)
                {
                    if (row.Cells[col.Index].Color.R == color.R && row.Cells[col.Index].Color.G == color.G && row.Cells[col.Index].Color.B == color.B)
                    {
                        cell = row.Cells[col.Index];
                        break;
                    }
                }
                if (cell != null)
                {
                    break;
                }
            }
            return cell;
        }

        /// <summary>
        /// Shared scan behind HotCell: in each column the header is tested before the row cells,
        /// and the first cell whose state equals the argument is returned.
        /// </summary>
        private ColorGridCell2 GetSpecialCell(ColorCellState2 spacilCell)
        {
            ColorGridCell2 cell = null;
            foreach (ColorGridColumn2 col in m_columns)
            {
                if (col.ColumnHeader.State == spacilCell)
                {
                    cell = col.ColumnHeader;
                    break;
                }
                foreach (ColorGridRow2 row in m_rows)
                {
                    if (row.Cells[col.Index].State == spacilCell)
                    {
                        cell = row.Cells[col.Index];
                        break;
                    }
                }
                if (cell != null)
                {
                    break;
                }
            }
            return cell;
        }

        private void SetSpecialCell(ColorCellState2 spacilState, ColorGridCell2 cell)
        {
            // Stops the state from being given to more than one row cell if the same cell object
            // is met again.
            bool isSetTrue = false;
            foreach (ColorGridColumn2 col in m_columns)
            {
                // Cells in Select keep their state throughout, so a selected target is not made
                // Hot; when a header is the target, the row cells of that column are not visited
                // in this pass.
                if (col.ColumnHeader == cell && col.ColumnHeader.State != ColorCellState2.Select)
                {
                    col.ColumnHeader.State = spacilState;
                }
                else
                {
                    // Headers and row cells that are not the target and not in Select are reset to
                    // Normal.
                    if (col.ColumnHeader.State != ColorCellState2.Select)
                    {
                        col.ColumnHeader.State = ColorCellState2.Normal;
                    }
                    foreach (ColorGridRow2 row in m_rows)
                    {
                        if (row.Cells[col.Index].State != ColorCellState2.Select)
                        {
                            if (row.Cells[col.Index] == cell && isSetTrue == false)
                            {
                                isSetTrue = true;
                                row.Cells[col.Index].State = spacilState;
                            }
                            else
                            {
                                row.Cells[col.Index].State = ColorCellState2.Normal;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 根据指定位置获取控件区域
        /// </summary>
        /// <param name="point"></param>
        /// <returns></returns>
        public ColorGridCell2 HitTest(Point point)
        {
            // Only columns whose bounds contain the point are searched; when headers are visible
            // the column header is checked first, then that column's row cells; null when the
            // point hits no cell.
            ColorGridCell2 cel = null;
            foreach (ColorGridColumn2 col in m_columns)
            {
                if (col.Bounds.Contains(point))
                {
                    if (m_columnHeadersVisible)
                    {
                        if (col.ColumnHeader.Bounds.Contains(point))
                        {
                            cel = col.ColumnHeader;
                            break;
                        }
                    }
                    foreach (ColorGridRow2 row in m_rows)
                    {
                        if (row.Cells[col.Index].Bounds.Contains(point))
                        {
                            cel = row.Cells[col.Index];
                            break;
                        }
                    }
                }
                if (cel != null)
                {
                    break;
                }
            }

            return cel;
        }
    }
}
