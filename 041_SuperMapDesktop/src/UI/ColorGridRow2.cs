/*
 * Represents one row of a colour grid, holding one cell per column of the owning grid. Assigning
 * ColorGrid creates the cells at each column's X and the row's Y, and subscribes to the grid's
 * LocationChanged event. Setting Location, or a move of the grid, recomputes the row bounds and
 * moves every cell. ColorGrid must be assigned before Location, because the recompute reads the
 * grid's columns.
 */
using System;
using System.Drawing;

namespace SuperMap.Desktop.UI
{
    internal class ColorGridRow2
    {
        #region 字段

        /// <summary>
        /// Created empty in the constructor with this row as owner, and filled by Initialize.
        /// </summary>
        private ColorGridCellCollection2 m_cells;

        /// <summary>
        /// Rectangle.Empty until the first recompute runs.
        /// </summary>
        private Rectangle m_bounds;

        private ColorGrid2 m_colorGrid;

        /// <summary>
        /// Stays -1 until the owner assigns it through the internal setter.
        /// </summary>
        private int m_index;

        private Point m_location;

        /// <summary>
        /// Static and writable, so a change affects the height of every row at its next recompute.
        /// </summary>
        internal static int DefaultHeight = 13;

        #endregion 字段

        #region 构造函数

        internal ColorGridRow2()
        {
            this.m_colorGrid = null;
            this.m_location = Point.Empty;
            this.m_index = -1;
            this.m_cells = new ColorGridCellCollection2(this);
            this.m_bounds = Rectangle.Empty;
        }

        #endregion 构造函数

        #region 属性设置

        /// <summary>
        /// 行得边界区域
        /// </summary>
        public Rectangle Bounds
        {
            get
            {
                return this.m_bounds;
            }
        }

        /// <summary>
        /// 初始化行
        /// </summary>
        private void Initialize()
        {
            // The cell count is fixed at the number of columns present when ColorGrid is assigned.
            int count = this.m_colorGrid.Columns.Count;
            for (int i = 0; i < count; i++)
            {
                ColorGridCell2 cell = new ColorGridCell2();
                Point location = new Point();
                location.X = this.m_colorGrid.Columns[i].Location.X;
                location.Y = this.m_location.Y;
                cell.Location = location;
                this.m_cells.Add(cell);
            }

            this.m_colorGrid.LocationChanged += new EventHandler(this.m_colorGrid_OnLocationChanged);
        }

        private void m_colorGrid_OnLocationChanged(object sender, EventArgs e)
        {
            // The recompute uses the row's stored location, so only the column X positions can
            // move the cells here.
            this.RecaculateCellBounds();
        }

        /// <summary>
        /// 行所依附的列表
        /// </summary>
        public ColorGrid2 ColorGrid
        {
            get
            {
                return this.m_colorGrid;
            }
            internal set
            {
                this.m_colorGrid = value;
                this.Initialize();
            }
        }

        /// <summary>
        /// 行在Cells集合的索引
        /// </summary>
        public int Index
        {
            get
            {
                return this.m_index;
            }
            internal set
            {
                this.m_index = value;
            }
        }

        /// <summary>
        /// 行的Location
        /// </summary>
        public Point Location
        {
            get
            {
                return this.m_location;
            }
            internal set
            {
                this.m_location = value;
                this.RecaculateCellBounds();
            }
        }

        /// <summary>
        /// 重新计算单元格的位置信息
        /// </summary>
        private void RecaculateCellBounds()
        {
            this.m_bounds.Location = this.m_location;
            this.m_bounds.Height = DefaultHeight;
            // Width runs from the row's X to the right edge of the last column; for example, Right
            // 200 and X 10 give 190. The grid needs at least one column, or the index is -1.
            this.m_bounds.Width = this.m_colorGrid.Columns[this.m_colorGrid.Columns.Count - 1].Bounds.Right - this.m_location.X;

            // Cell i takes the X of column i, which relies on the cells having been created from
            // these same columns.
            for (int i = 0; i < this.m_cells.Count; i++)
            {
                ColorGridCell2 cell = this.m_cells[i];
                Point location = new Point();
                location.X = this.m_colorGrid.Columns[i].Location.X;
                location.Y = this.m_location.Y;
                cell.Location = location;
            }
        }

        /// <summary>
        /// 行上得单元格
        /// </summary>
        public ColorGridCellCollection2 Cells
        {
            get
            {
                return m_cells;
            }
        }

        #endregion 属性设置
    }
}
