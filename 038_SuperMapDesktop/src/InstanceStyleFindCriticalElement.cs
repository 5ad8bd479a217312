/*
 * Holds the display styles for a critical element search: start stop, end stop, critical nodes,
 * critical edges and the label text style inherited from the base class. An instance is filled
 * either with hard-coded defaults or by cloning every style of another instance, so two instances
 * never share style objects. Clone goes through the copy constructor. Dispose releases each style
 * that is still set.
 */
using SuperMap.Data;

namespace SuperMap.Desktop
{
    internal class InstanceStyleFindCriticalElement : NetStyle
    {
        /// <summary>
        /// These four styles, together with the base class text style, are owned by this instance
        /// and released in Dispose.
        /// </summary>
        private GeoStyle m_startStopStyle;
        private GeoStyle m_endStopStyle;
        private GeoStyle m_criticalNodeStyle;
        private GeoStyle m_criticalEdgeStyle;

        /// <summary>
        /// 设置或者是获得起点样式
        /// </summary>
        /// <value>The start stop style.</value>
        internal GeoStyle StartStopStyle
        {
            get
            {
                return m_startStopStyle;
            }
            set
            {
                m_startStopStyle = value;
            }
        }

        /// <summary>
        /// 设置或者获得终点样式
        /// </summary>
        /// <value>The end stop style.</value>
        internal GeoStyle EndStopStyle
        {
            get
            {
                return m_endStopStyle;
            }
            set
            {
                m_endStopStyle = value;
            }
        }

        /// <summary>
        /// 设置或者获得关键节点的样式
        /// </summary>
        /// <value>The critical node style.</value>
        internal GeoStyle CriticalNodeStyle
        {
            get
            {
                return m_criticalNodeStyle;
            }
            set
            {
                m_criticalNodeStyle = value;
            }
        }

        /// <summary>
        /// 设置或者获得关键弧段的样式
        /// </summary>
        /// <value>The critical edge style.</value>
        internal GeoStyle CriticalEdgeStyle
        {
            get
            {
                return m_criticalEdgeStyle;
            }
            set
            {
                m_criticalEdgeStyle = value;
            }
        }

        internal InstanceStyleFindCriticalElement()
        {
            this.SetDefaultStyle();
        }

        /// <summary>
        /// A null source falls back to the defaults instead of failing; a non-null source must have
        /// all five styles set, since each one is cloned.
        /// </summary>
        internal InstanceStyleFindCriticalElement(InstanceStyleFindCriticalElement style)
        {
            if (null != style)
            {
                this.m_startStopStyle = style.StartStopStyle.Clone();
                this.m_endStopStyle = style.EndStopStyle.Clone();
                this.m_criticalNodeStyle = style.CriticalNodeStyle.Clone();
                this.m_criticalEdgeStyle = style.CriticalEdgeStyle.Clone();
                // The text style field comes from the base class and is cloned the same way, so
                // label styling is copied along with the geometry styles.
                this.m_textStyle = style.TextStyle.Clone();
            }
            else
            {
                this.SetDefaultStyle();
            }
        }

        /// <summary>
        /// Delegates to the copy constructor, so the result holds its own clones of all five
        /// styles.
        /// </summary>
        internal override NetStyle Clone()
        {
            return new InstanceStyleFindCriticalElement(this);
        }

        internal override void SetDefaultStyle()
        {
            this.m_startStopStyle = new GeoStyle()
            {
                MarkerSize = new Size2D(6, 6),
                LineColor = System.Drawing.Color.Orange
            };

            this.m_endStopStyle = new GeoStyle()
            {
                MarkerSize = new Size2D(6, 6),
                LineColor = System.Drawing.Color.SteelBlue
            };

            this.m_criticalNodeStyle = new GeoStyle()
            {
                MarkerSize = new Size2D(6, 6),
                LineColor = System.Drawing.Color.Red
            };

            this.m_criticalEdgeStyle = new GeoStyle()
            {
                LineWidth = 0.8,
                LineColor = System.Drawing.Color.Green
            };

            m_textStyle = new TextStyle()
            {
                FontHeight = 4
            };
        }

        /// <summary>
        /// Each style is disposed only if it is still set and is then cleared, so a second call
        /// finds null fields and does nothing.
        /// </summary>
        public override void Dispose()
        {
            if (null != this.m_startStopStyle)
            {
                this.m_startStopStyle.Dispose();
                this.m_startStopStyle = null;
            }

            if (null != this.m_endStopStyle)
            {
                this.m_endStopStyle.Dispose();
                this.m_endStopStyle = null;
            }

            if (null != this.m_criticalNodeStyle)
            {
                this.m_criticalNodeStyle.Dispose();
                this.m_criticalNodeStyle = null;
            }

            if (null != this.m_criticalEdgeStyle)
            {
                this.m_criticalEdgeStyle.Dispose();
                this.m_criticalEdgeStyle = null;
            }

            if (null != this.m_textStyle)
            {
                this.m_textStyle.Dispose();
                this.m_textStyle = null;
            }
        }
    }
}
