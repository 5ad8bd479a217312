/*
 * Holds one grid cell's color, name, tooltip, state and position, and paints it as a filled square
 * with a two-tone outline when the cell is Hot or Select. Setting Location rebuilds Bounds at the
 * static default cell size, and the draw methods read those bounds; the owning column and row can
 * be set only by internal code.
 */
using System.Drawing;

namespace SuperMap.Desktop.UI
{
    /// <summary>
    /// 表格单元格
    /// </summary>
    internal class ColorGridCell2
    {
        private string m_name;
        private string m_tooltip;
        private Color m_color;

        /// <summary>
        /// 单元格状态
        /// </summary>
        protected  ColorCellState2 m_state;
        /// <summary>
        /// 单元格边界
        /// </summary>
        protected Rectangle m_bounds;
        private Point m_location;
        /// <summary>
        /// 边框宽度
        /// </summary>
        protected int m_borderWidth;
        private ColorGridColumn2 m_column;
        private ColorGridRow2 m_row;

        /// <summary>
        /// 默认单元格高度
        /// </summary>
        public static int DefaultCellHeight = 13;

        /// <summary>
        /// 默认单元格宽度
        /// </summary>
        public static int DefaultCellWidth = 13;

        /// <summary>
        /// 构造函数
        /// </summary>
        internal ColorGridCell2()
        {
            m_location = Point.Empty;
            // A new cell starts Normal, with a 1 px border width, white, empty name and tooltip,
            // and no owning column or row.
            m_state = ColorCellState2.Normal;
            m_bounds = Rectangle.Empty;
            m_borderWidth = 1;
            m_column = null;
            m_row = null;
            m_tooltip = string.Empty;
            m_name = string.Empty;
            m_color = Color.White;
        }

        /// <summary>
        /// 单元格名称
        /// </summary>
        public string Name
        {
            get
            {
                return this.m_name;
            }
            set
            {
                this.m_name = value;
            }
        }

        /// <summary>
        /// 单元格工具提示
        /// </summary>
        public string Tooltip
        {
            get
            {
                return this.m_tooltip;
            }
            set
            {
                this.m_tooltip = value;
            }
        }

        /// <summary>
        /// 单元格颜色值
        /// </summary>
        public Color Color
        {
            get
            {
                return this.m_color;
            }
            set
            {
                this.m_color = value;
            }
        }

        /// <summary>
        /// 单元格状态
        /// </summary>
        public ColorCellState2 State
        {
            get
            {
                return m_state;
            }
            set
            {
                // Only stores the value; the look changes the next time Draw runs.
                this.m_state = value;
            }
        }

        /// <summary>
        /// 单元格边界
        /// </summary>
        public Rectangle Bounds
        {
            get
            {
                return m_bounds;
            }
            // Internal code can set bounds directly, but the next Location assignment replaces
            // them with the default size.
            internal set
            {
                this.m_bounds = value;
            }
        }

        /// <summary>
        /// 单元格位置
        /// </summary>
        public Point Location
        {
            get
            {
                return m_location;
            }
            set
            {
                // Each assignment resets Bounds to the new point at the default size; with the 13
                // × 13 defaults, (10,20) gives a rectangle from (10,20) to (23,33).
                m_location = value;
                this.RecaculateBounds();
            }
        }

        private void RecaculateBounds()
        {
            // Size always comes from the static defaults, so changing DefaultCellWidth or
            // DefaultCellHeight reaches a cell only when its Location is next set.
            this.m_bounds.Location = m_location;
            this.m_bounds.Width = ColorGridCell2.DefaultCellWidth;
            this.m_bounds.Height = ColorGridCell2.DefaultCellHeight;
        }

        /// <summary>
        /// 边框宽度
        /// </summary>
        public int BorderWidth
        {
            get
            {
                return this.m_borderWidth;
            }
            set
            {
                this.m_borderWidth = value;
            }
        }
        /// <summary>
        /// 绘制边框
        /// </summary>
        /// <param name="graphics"></param>
        public virtual void DrawBorder(Graphics graphics)
        {
            // Normal cells get no border; Hot and Select both get an outer orange rectangle and a
            // lighter one inset by 1 px on each side.
            if (this.m_state == ColorCellState2.Hot || this.m_state == ColorCellState2.Select)
            {
                Pen pen = new Pen(Color.FromArgb(242, 148, 54));
                graphics.DrawRectangle(pen, this.Bounds);
                pen.Dispose();
                Rectangle bounds = new Rectangle(this.Bounds.Left + 1, this.Bounds.Top + 1, this.Bounds.Width - 2, this.Bounds.Height - 2);
                pen = new Pen(Color.FromArgb(255, 226, 148));
                graphics.DrawRectangle(pen, bounds);
                pen.Dispose();
            }
        }

        /// <summary>
        /// 绘制单元格
        /// </summary>
        /// <param name="graphics"></param>
        public virtual void DrawClient(Graphics graphics)
        {
            Rectangle rect = new Rectangle();
            rect.X = this.Bounds.Left + 1;
            rect.Y = this.Bounds.Top + 1;
            // The fill starts 1 px inside the bounds and uses the default size rather than Bounds;
            // e.g. bounds at (10,20) give a fill at (11,21) sized 12 × 13 with the defaults.
            rect.Width = DefaultCellWidth - 1;
            rect.Height = DefaultCellHeight;
            SolidBrush brush = new SolidBrush(this.Color);
            graphics.FillRectangle(brush, rect);
            brush.Dispose();
        }

        /// <summary>
        /// 绘制
        /// </summary>
        /// <param name="graphics"></param>
        public virtual void Draw(Graphics graphics)
        {
            // The fill comes first so the border lines are painted on top of it.
            this.DrawClient(graphics);
            this.DrawBorder(graphics);
        }

        /// <summary>
        /// 当前所在列
        /// </summary>
        public ColorGridColumn2 OwningColumn
        {
            get
            {
                return m_column;
            }
            internal set
            {
                m_column = value;
            }
        }

        /// <summary>
        /// 当前所在行
        /// </summary>
        public ColorGridRow2 OwningRow
        {
            get
            {
                return m_row;
            }
            internal set
            {
                m_row = value;
            }
        }
    }
}
