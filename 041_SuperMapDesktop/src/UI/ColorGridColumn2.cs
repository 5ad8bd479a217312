/*
 * Represents one column of a color grid: it holds a header, a location, and bounds built from a
 * fixed width and the owning grid's column height, and it draws its header, its border and its
 * cells. Setting ColorGrid subscribes to the grid's LocationChanged event. Setting Location
 * recalculates the bounds, and that reads the grid, so ColorGrid must be set before Location. Draw
 * walks every row of the grid and draws the cell at this column's Index.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;
using SuperMap.Desktop.Properties;

namespace SuperMap.Desktop.UI
{
    /// <summary>
    /// 颜色表格的列
    /// </summary>
    internal class ColorGridColumn2
    {
        /// <summary>
        /// Pixel width used for every column's bounds; the field is static and writable, so a
        /// change reaches all columns the next time their bounds are recalculated.
        /// </summary>
        internal static int DefaultWidth = 13;

        private ColorGridColumnHeader2 m_columnHeader;
        private Point m_location;
        private Rectangle m_bounds;
        private int m_index;
        private ColorGrid2 m_colorGrid;

        // construct
        internal ColorGridColumn2()
        {
            m_columnHeader = new ColorGridColumnHeader2();
            m_colorGrid = null;
            // -1 marks a column that is not yet placed; Draw uses Index to fetch cells, so a real
            // index must be set before drawing.
            m_index = -1;
            m_location = Point.Empty;
            m_bounds = Rectangle.Empty;
        }

        public ColorGridColumnHeader2 ColumnHeader
        {
            get
            {
                return this.m_columnHeader;
            }
        }
        public Point Location
        {
            get
            {
                return this.m_location;
            }
            internal set
            {
                this.m_location = value;
                // Bounds are recomputed only here, so a change in the grid's column height appears
                // only after Location is assigned again.
                this.RecaculateBounds();
            }
        }
        /// <summary>
        /// The height is asked from m_colorGrid, so calling this while the grid is null throws
        /// NullReferenceException; the header is then moved to the top-left corner of the new
        /// bounds.
        /// </summary>
        private void RecaculateBounds()
        {
            m_bounds.Location = m_location;
            m_bounds.Width = ColorGridColumn2.DefaultWidth;
            m_bounds.Height = m_colorGrid.CalculateColumnHeight();
            m_columnHeader.Location = this.Bounds.Location;
        }
        public Rectangle Bounds
        {
            get
            {
                return this.m_bounds;
            }
        }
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

        public ColorGrid2 ColorGrid
        {
            get
            {
                return this.m_colorGrid;
            }
            internal set
            {
                this.m_colorGrid = value;
                // Each assignment subscribes to LocationChanged on the new grid; assigning null
                // throws inside Initialize.
                Initialize();
            }
        }

        private void Initialize()
        {
            this.m_colorGrid.LocationChanged += new EventHandler(m_colorGrid_OnLocationChanged);
        }
        void m_colorGrid_OnLocationChanged(object sender, EventArgs e)
        {
        }
        public void Draw(Graphics graphics, Font font)
        {
            // Light gray pen shared by the header outline and the body border; it is disposed
            // before the cells are drawn because they do not use it.
            Pen borderPen = new Pen(Color.FromArgb(197, 197, 197));

            m_columnHeader.Draw(graphics);
            // The outline around the header is added only in the Normal state; in other states the
            // header's own Draw output stands alone.
            if (this.m_columnHeader.State == ColorCellState2.Normal)
            {
                graphics.DrawRectangle(borderPen, m_columnHeader.Bounds);
            }

            // draw boader 
            if (this.m_colorGrid.Rows.Count > 0)
            {
                Rectangle rect = new Rectangle();
                rect.X = this.Location.X;
                // The body border starts at the first row's Y rather than at the column's own
                // location, and its height assumes every row is DefaultHeight tall; for example, 4
                // rows at a height of 20 give an 80-pixel border.
                rect.Y = this.m_colorGrid.Rows[0].Location.Y;
                rect.Width = this.Bounds.Width;
                rect.Height = this.m_colorGrid.Rows.Count * ColorGridRow2.DefaultHeight;
                graphics.DrawRectangle(borderPen, rect);
            }

            // draw row
            borderPen.Dispose();
            for (int i = 0; i < this.m_colorGrid.Rows.Count; i++)
            {
                // The grid indexer takes the column first and the row second.
                m_colorGrid[Index, i].Draw(graphics);
            }
        }

    }
}
