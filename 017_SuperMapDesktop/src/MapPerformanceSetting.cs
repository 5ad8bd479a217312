/*
 * Holds the map performance options as plain mutable values: the size of the recent-draw window
 * for the timing chart, whether overlaid layers unify scale, whether two maps move together, and
 * the line colours for render and query times. Both constructors assign every field, so the
 * caller's maxCount replaces the 20 from the field initializer. The shorter constructor takes both
 * colours from the static defaults. No property checks its input, so MaxCount takes zero or
 * negative numbers as given.
 */
using System.Drawing;

namespace SuperMap.Desktop {
    /// <summary>
    /// 地图性能设置类
    /// </summary>
    public class MapPerformanceSetting {
        private bool m_unionSameScale;
        private bool m_linkageMapView;
        private Color m_drawingTimeColor;
        private Color m_queryTimeColor;
        /// <summary>
        /// The 20 here lasts only until a constructor body runs, because both constructors
        /// overwrite m_maxCount with their argument.
        /// </summary>
        private int m_maxCount = 20;


        /// <summary>
        /// 地图渲染时间颜色
        /// </summary>
        private static Color DefaultDrawingTimeColor = Color.FromArgb(255, 137, 206, 102);

        /// <summary>
        /// 数据查询时间颜色
        /// </summary>
        private static Color DefaultQueryTimeColor = Color.FromArgb(255, 12, 173, 183);

        /// <summary>
        /// 地图渲染最大绘制次记录数
        /// <remarks> 
        /// 形成一个滑动窗口，以显示最近<see cref="MaxCount"/>时间段内的地图渲染时间和数据检索时间折线图 
        /// </remarks>
        /// </summary>
        public int MaxCount {
            get {
                return m_maxCount;
            }
            set {
                // Stored with no range check; zero or negative window sizes pass straight through.
                m_maxCount = value;
            }
        }

        /// <summary>
        /// 叠加图层时是否自动统一比例尺
        /// </summary>
        public bool UnionSameScale {
            get {
                return m_unionSameScale;
            }
            set {
                // Plain flag storage; nothing in this class reacts when it changes.
                m_unionSameScale = value;
            }
        }

        /// <summary>
        /// 两个地图是否联动
        /// </summary>
        public bool LinkageMapView {
            get {
                return m_linkageMapView;
            }
            set {
                m_linkageMapView = value;
            }
        }

        /// <summary>
        /// 地图渲染时间颜色
        /// </summary>
        public Color DrawingTimeColor {
            get {
                return m_drawingTimeColor;
            }
            set {
                m_drawingTimeColor = value;
            }
        }

        /// <summary>
        /// 数据查询时间颜色
        /// </summary>
        public Color QueryTimeColor {
            get {
                return m_queryTimeColor;
            }
            set {
                m_queryTimeColor = value;
            }
        }

        /// <summary>
        /// 默认构造函数
        /// </summary>
        /// <param name="maxCount"><see cref="MaxCount"/></param>
        /// <param name="unionSameScale"><see cref="UnionSameScale"/></param>
        /// <param name="linkageMapView"><see cref="LinkageMapView"/></param>
        public MapPerformanceSetting(int maxCount, bool unionSameScale, bool linkageMapView) {
            m_maxCount = maxCount;
            m_unionSameScale = unionSameScale;
            m_linkageMapView = linkageMapView;
            // The short constructor uses the static defaults, both with alpha 255, so the two
            // timing lines are fully opaque unless replaced.
            m_drawingTimeColor = DefaultDrawingTimeColor;
            m_queryTimeColor = DefaultQueryTimeColor;
        }

        /// <summary>
        /// 设置构造函数
        /// </summary>
        /// <param name="maxCount"><see cref="MaxCount"/></param>
        /// <param name="unionSameScale"><see cref="UnionSameScale"/></param>
        /// <param name="linkageMapView"><see cref="LinkageMapView"/> </param>
        /// <param name="drawingTimeColor"><see cref="DrawingTimeColor"/></param>
        /// <param name="queryTimeColor"><see cref="QueryTimeColor"/></param>
        public MapPerformanceSetting(int maxCount, bool unionSameScale, bool linkageMapView, Color drawingTimeColor, Color queryTimeColor) {
            m_maxCount = maxCount;
            m_unionSameScale = unionSameScale;
            m_linkageMapView = linkageMapView;
            // Color is a struct, so these fields hold their own copies of the caller's colours.
            m_drawingTimeColor = drawingTimeColor;
            m_queryTimeColor = queryTimeColor;
        }
        
    }
}
