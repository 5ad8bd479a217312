/*
 * Keeps the drawing styles for three kinds of shown geometry plus the text style inherited from
 * NetStyle. It builds them either as defaults or as clones of another instance, and releases them
 * in Dispose. Construction always sets all four styles, so the properties return non-null values
 * until Dispose has run.
 */
using SuperMap.Data;
using System.Drawing;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 获取连通元素工具相关的样式类
    /// </summary>
    class InstanceStyleFindConnectedElement : NetStyle
    {
        /// <summary>
        /// Style for event stop points. It sits with the connected node and edge styles below, and
        /// each is owned by this instance and released in Dispose.
        /// </summary>
        private GeoStyle m_eventStopStyle;
        private GeoStyle m_connectedNodeStyle;
        private GeoStyle m_connectedEdgeStyle;

        internal GeoStyle EventStopStyle
        {
            get
            {
                return m_eventStopStyle;
            }
            set
            {
                m_eventStopStyle = value;
            }
        }

        internal GeoStyle ConnectedNodeStyle
        {
            get
            {
                return m_connectedNodeStyle;
            }
            set
            {
                m_connectedNodeStyle = value;
            }
        }

        internal GeoStyle ConnectedEdgeStyle
        {
            get
            {
                return m_connectedEdgeStyle;
            }
            set
            {
                m_connectedEdgeStyle = value;
            }
        }

        /// <summary>
        /// Default construction fills every style with the values from SetDefaultStyle.
        /// </summary>
        internal InstanceStyleFindConnectedElement()
        {
            SetDefaultStyle();
        }

        /// <summary>
        /// Copies by cloning each style from the source, so this instance holds its own style
        /// objects. A null source falls back to the defaults instead of throwing.
        /// </summary>
        internal InstanceStyleFindConnectedElement(InstanceStyleFindConnectedElement style)
        {
            if (style != null)
            {
                this.m_eventStopStyle = style.EventStopStyle.Clone();
                this.m_connectedNodeStyle = style.ConnectedNodeStyle.Clone();
                this.m_connectedEdgeStyle = style.ConnectedEdgeStyle.Clone();
                this.m_textStyle = style.TextStyle.Clone();
            }
            else
            {
                SetDefaultStyle();
            }
        }

        /// <summary>
        /// Returns a new instance built through the copy constructor, so its styles are cloned
        /// rather than shared with this one.
        /// </summary>
        internal override NetStyle Clone()
        {
            return new InstanceStyleFindConnectedElement(this);
        }

        /// <summary>
        /// Both point styles use a 6 by 6 marker and differ only by line color. The edge style is a
        /// line of width 0.8, and text gets font height 4.
        /// </summary>
        internal override void SetDefaultStyle()
        {
            this.m_eventStopStyle = new GeoStyle();
            this.m_eventStopStyle.MarkerSize = new Size2D(6, 6);
            this.m_eventStopStyle.LineColor = Color.BlueViolet;

            this.m_connectedNodeStyle = new GeoStyle();
            this.m_connectedNodeStyle.MarkerSize = new Size2D(6, 6);
            this.m_connectedNodeStyle.LineColor = Color.MediumSeaGreen;

            this.m_connectedEdgeStyle = new GeoStyle();
            this.m_connectedEdgeStyle.LineWidth = 0.8;
            this.m_connectedEdgeStyle.LineColor = Color.SteelBlue;

            this.m_textStyle = new TextStyle();
            this.m_textStyle.FontHeight = 4;
        }

        /// <summary>
        /// Each style is disposed and then set to null, so a second call skips it instead of
        /// disposing it again.
        /// </summary>
        public override void Dispose()
        {
            if (this.m_eventStopStyle != null)
            {
                m_eventStopStyle.Dispose();
                this.m_eventStopStyle = null;
            }

            if (this.m_connectedNodeStyle != null)
            {
                m_connectedNodeStyle.Dispose();
                this.m_connectedNodeStyle = null;
            }

            if (this.m_connectedEdgeStyle != null)
            {
                m_connectedEdgeStyle.Dispose();
                this.m_connectedEdgeStyle = null;
            }

            if (this.m_textStyle != null)
            {
                m_textStyle.Dispose();
                this.m_textStyle = null;
            }
        }
    }
}
