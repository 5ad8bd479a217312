/*
 * Holds the settings for a map grid: its extent, spacing, line counts, curve smoothness and label
 * style. The extent, the cell sizes and the row and column line counts are kept consistent with
 * one another. Assigning the whole extent keeps the line counts and recomputes the cell sizes.
 * Moving one edge or changing a cell size keeps the spacing and recomputes the line counts through
 * GetCellCount. For a graticule grid, only a whole-extent assignment is clamped to the valid
 * longitude and latitude range.
 */
using System;
using SuperMap.Data;
using SuperMap.Desktop.Properties;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 地图框架shape参数类
    /// </summary>
    internal class MapGridParam
    {
        /// <summary>
        /// The grid type and both line counts are set before Bounds because the Bounds setter reads
        /// them. With 4 rows and 6 columns, the default world extent gives a cell height of 180 / 3
        /// = 60 and a cell width of 360 / 5 = 72.
        /// </summary>
        public MapGridParam()
        {
            m_gridType = MapGridType.Graticule;
            RowLineCount = 4;
            ColumnLineCount = 6;
            Bounds = new SuperMap.Data.Rectangle2D(-180, -90, 180, 90);

            m_hasLabel = true;
            m_smoothness = 2;

            ShowMajorDivision = true;

            // The default labels are aligned bottom-left and use a resource font at height 4.
            m_labelStyle = new SuperMap.Data.TextStyle();
            m_labelStyle.Alignment = TextAlignment.BottomLeft;
            m_labelStyle.FontName = CoreResources.String_Font_Song;
            m_labelStyle.FontHeight = 4;

        }

        /// <summary>
        /// Line counts count lines, not cells, so each side has one more line than it has
        /// intervals.
        /// </summary>
        private Rectangle2D m_bounds;
        private double m_cellWidth;
        private double m_cellHeight;
        private int m_rowLineCount;
        private int m_columnLineCount;

        MapGridType m_gridType;
        int m_smoothness;//平滑度
        bool m_hasLabel;






        #region 公共属性

        public Rectangle2D Bounds
        {
            get
            {
                return m_bounds;
            }
            set
            {
                // Graticule extents are clamped to longitude -180..180 and latitude -90..90. Other
                // grid types keep the given rectangle as is.
                if (m_gridType == MapGridType.Graticule)
                {
                    Rectangle2D rect = new Rectangle2D();
                    rect.Bottom = value.Bottom < -90 ? -90 : value.Bottom;
                    rect.Left = value.Left < -180 ? -180 : value.Left;
                    rect.Right = value.Right > 180 ? 180 : value.Right;
                    rect.Top = value.Top > 90 ? 90 : value.Top;
                    m_bounds = rect;
                }
                else
                {
                    m_bounds = value;
                }
                // The line counts stay fixed here, and the spacing is stretched so the lines fit
                // the new extent.
                m_cellHeight = m_bounds.Height / (m_rowLineCount - 1);
                m_cellWidth = m_bounds.Width / (m_columnLineCount - 1);
            }
        }

        public double Bottom
        {
            get
            {
                return m_bounds.Bottom;
            }
            set
            {
                // Moving a single edge skips the graticule clamping. It keeps the current spacing,
                // so more or fewer lines fit the new span.
                m_bounds.Bottom = value;
                m_rowLineCount = GetCellCount(m_bounds.Height, m_cellHeight);
                m_columnLineCount = GetCellCount(m_bounds.Width, m_cellWidth);
            }
        }

        public double Top
        {
            get
            {
                return m_bounds.Top;
            }
            set
            {
                m_bounds.Top = value;
                m_columnLineCount = GetCellCount(m_bounds.Width, m_cellWidth);
                m_rowLineCount = GetCellCount(m_bounds.Height, m_cellHeight);
            }
        }

        public double Right
        {
            get
            {
                return m_bounds.Right;
            }
            set
            {
                m_bounds.Right = value;
                m_columnLineCount = GetCellCount(m_bounds.Width, m_cellWidth);
                m_rowLineCount = GetCellCount(m_bounds.Height, m_cellHeight);
            }
        }

        public double Left
        {
            get
            {
                return m_bounds.Left;
            }
            set
            {
                m_bounds.Left = value;
                m_columnLineCount = GetCellCount(m_bounds.Width, m_cellWidth);
                m_rowLineCount = GetCellCount(m_bounds.Height, m_cellHeight);
            }
        }

        public double CellWidth
        {
            get
            {
                return m_cellWidth;
            }
            set
            {
                // Changing the width affects only the column count. The row count and the extent
                // stay as they are.
                m_cellWidth = value;
                m_columnLineCount = GetCellCount(m_bounds.Width, m_cellWidth);

            }
        }

        public double CellHeight
        {
            get
            {
                return m_cellHeight;
            }
            set
            {
                // Changing the height affects only the row count. The column count and the extent
                // stay as they are.
                m_cellHeight = value;
                m_rowLineCount = GetCellCount(m_bounds.Height, m_cellHeight);
            }
        }

        public int RowLineCount
        {
            get
            {
                return m_rowLineCount;
            }
            // Setting a count also recomputes the matching cell size from the current extent. This
            // setter is private and is used only by the constructor.
            private set
            {
                m_rowLineCount = value;
                m_cellHeight = m_bounds.Height / (m_rowLineCount - 1);
            }
        }

        public int ColumnLineCount
        {
            get
            {
                return m_columnLineCount;
            }
            private set
            {
                m_columnLineCount = value;
                m_cellWidth = m_bounds.Width / (m_columnLineCount - 1);
            }
        }

        /// <summary>
        /// Shape类型
        /// </summary>
        public MapGridType GridType
        {
            get
            {
                return this.m_gridType;
            }
            // Changing the type does not re-clamp an extent that was already stored. The clamping
            // happens only when Bounds is assigned.
            set
            {
                this.m_gridType = value;
            }
        }
        /// <summary>
        /// 曲线的平滑度
        /// </summary>
        public int Smoothness
        {
            get
            {
                return this.m_smoothness;
            }
            set
            {
                this.m_smoothness = value;
            }
        }

        public bool HasLabel
        {
            get
            {
                return this.m_hasLabel;
            }
            set
            {
                this.m_hasLabel = value;
            }
        }
        TextStyle m_labelStyle;
        public TextStyle LabelStyle
        {
            get
            {
                return this.m_labelStyle;
            }
            set
            {
                this.m_labelStyle = value;
            }
        }
        public bool ShowMajorDivision { get; set; }
        #endregion

        /// <summary>
        /// 根据设定的偏移的经纬度或平面地图坐标的差值，得到内部格网所需的线的位置的个数
        /// </summary>
        /// <param name="smLength">范围的高度或者宽度</param>
        /// <param name="interval">经纬度或平面坐标的差值</param>
        private int GetCellCount(double smLength, double interval)
        {
            // Divides the span by the interval. An exact fit adds one closing line, for example
            // 180 / 60 = 3 gives 4 lines. A partial last cell adds two, for example 180 / 50 = 3.6
            // gives 3 + 2 = 5 lines, so a line still falls past the remainder.
            double tem = smLength / interval;
            return tem - (int)Math.Truncate(smLength / interval) == 0 ? (int)Math.Truncate(smLength / interval) + 1 : (int)Math.Truncate(smLength / interval) + 2;
        }
    }

}
