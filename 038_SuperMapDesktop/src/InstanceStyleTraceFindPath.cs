/*
 * Holds the drawing styles for a network trace find-path instance: six GeoStyle objects for the
 * start and end stops, the start and end edges, and the result points and lines, plus the
 * inherited text style. Both constructors leave every style non-null, either by building fixed
 * defaults in SetDefaultStyle or by copying another instance. Clone reuses the copying
 * constructor. Dispose releases each style and clears its field, so the instance should not be
 * read after that.
 */
using SuperMap.Data;

namespace SuperMap.Desktop
{
    /// <summary>
    /// <para>
    /// “网络跟踪查找路径”实例样式类。
    /// </para>
    /// </summary>
    internal class InstanceStyleTraceFindPath : NetStyle
    {
        #region 变量
        /// <summary>
        /// Each field is owned by this instance: Dispose releases whatever object the field holds
        /// at that moment.
        /// </summary>
        GeoStyle m_startStopStyle;
        GeoStyle m_endStopStyle;
        GeoStyle m_endEdgeStyle;
        GeoStyle m_startEdgeStyle;
        GeoStyle m_resultPointStyle;
        GeoStyle m_resultLineStyle;
        #endregion

        #region 属性

        /// <summary>
        /// <para>
        /// 途经起始节点的要素样式控制属性。
        /// </para>
        /// </summary>
        internal GeoStyle StartStopStyle
        {
            get
            {
                return m_startStopStyle;
            }
            // The setter stores the given object itself, not a copy, so a caller that keeps its
            // own reference shares it with this instance and sees it disposed when this instance
            // is disposed.
            set
            {
                m_startStopStyle = value;
            }
        }

        /// <summary>
        /// <para>
        /// 途经结束节点的要素样式控制属性。
        /// </para>
        /// </summary>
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
        /// <para>
        /// 途经起始节点边界的要素样式控制属性。
        /// </para>
        /// </summary>
        internal GeoStyle StartEdgeStyle
        {
            get
            {
                return m_startEdgeStyle;
            }
            set
            {
                m_startEdgeStyle = value;
            }
        }

        /// <summary>
        /// <para>
        /// 途经结束节点边界的要素样式控制属性。
        /// </para>
        /// </summary>
        internal GeoStyle EndEdgeStyle
        {
            get
            {
                return m_endEdgeStyle;
            }
            set
            {
                m_endEdgeStyle = value;
            }
        }

        /// <summary>
        /// <para>
        /// 结果数据节点的要素样式控制属性。
        /// </para>
        /// </summary>
        internal GeoStyle ResultPointStyle
        {
            get
            {
                return m_resultPointStyle;
            }
            set
            {
                m_resultPointStyle = value;
            }
        }

        /// <summary>
        /// <para>
        /// 结果数据的要素样式控制属性。
        /// </para>
        /// </summary>
        internal GeoStyle ResultLineStyle
        {
            get
            {
                return m_resultLineStyle;
            }
            set
            {
                m_resultLineStyle = value;
            }
        }
        #endregion    

        #region 内部方法
        /// <summary>
        /// <para>
        /// “网络跟踪查找路径”实例样式类的构造函数。
        /// </para>
        /// </summary>
        internal InstanceStyleTraceFindPath()
        {
            SetDefaultStyle();
        }

        /// <summary>
        /// <para>
        /// “网络跟踪查找路径”实例样式类的构造函数。
        /// </para>
        /// <para>
        /// 通过指定的样式对象创建一个新的“网络跟踪查找路径”实例样式类的样式对象。
        /// </para>
        /// </summary>
        /// <param name="style">指定的“网络跟踪查找路径”实例样式类。</param>
        internal InstanceStyleTraceFindPath(InstanceStyleTraceFindPath style)
        {
            // A null source falls back to the defaults. Otherwise every style property of the
            // source must be non-null, so a source that has already been disposed makes the first
            // Clone call throw NullReferenceException.
            if (style != null)
            {
                // Each style is cloned rather than assigned, so the new instance does not hold the
                // source's own style objects.
                this.m_startStopStyle = (GeoStyle)style.StartStopStyle.Clone();
                this.m_endStopStyle = (GeoStyle)style.EndStopStyle.Clone();
                this.m_endEdgeStyle = (GeoStyle)style.EndEdgeStyle.Clone();
                this.m_startEdgeStyle = (GeoStyle)style.StartEdgeStyle.Clone();
                this.m_resultLineStyle = (GeoStyle)style.ResultLineStyle.Clone();
                this.m_resultPointStyle = (GeoStyle)style.ResultPointStyle.Clone();
                // The text style is read through the inherited TextStyle property and stored in
                // the base class's m_textStyle field.
                this.m_textStyle = (TextStyle)style.TextStyle.Clone();
            }
            else
            {
                SetDefaultStyle();
            }
        }

        /// <summary>
        /// <para>
        /// 根据本实例样式类创建一个副本。
        /// </para>
        /// </summary>
        /// <returns>返回本实例样式类的副本。</returns>
        internal override NetStyle Clone()
        {
            // Goes through the copying constructor, so the result gets its own cloned styles
            // rather than references to this instance's styles.
            return new InstanceStyleTraceFindPath(this);
        }

        /// <summary>
        /// <para>
        /// 根据本实例样式类设置默认的样式。
        /// </para>
        /// </summary>
        internal override void SetDefaultStyle()
        {
            // Every call replaces all seven styles with fresh objects, so any style set earlier
            // through the properties is dropped.
            m_startStopStyle = new GeoStyle();
            // The point-like styles (both stops and the result points) get a 6 by 6 marker and are
            // told apart by LineColor: orange for the start, red for the end and blue for the
            // result.
            m_startStopStyle.MarkerSize = new Size2D(6, 6);
            m_startStopStyle.LineColor = System.Drawing.Color.Orange;

            m_endStopStyle = new GeoStyle();
            m_endStopStyle.MarkerSize = new Size2D(6, 6);
            m_endStopStyle.LineColor = System.Drawing.Color.Red;


            // The line-like styles (both edges and the result line) use width 1 and differ only by
            // color: red for the end edge, purple for the start edge and green for the result
            // line.
            m_endEdgeStyle = new GeoStyle();
            m_endEdgeStyle.LineWidth = 1;
            m_endEdgeStyle.LineColor = System.Drawing.Color.Red;

            m_startEdgeStyle = new GeoStyle();
            m_startEdgeStyle.LineWidth = 1;
            m_startEdgeStyle.LineColor = System.Drawing.Color.Purple;

            m_resultLineStyle = new GeoStyle();
            m_resultLineStyle.LineWidth = 1;
            m_resultLineStyle.LineColor = System.Drawing.Color.Green;

            m_resultPointStyle = new GeoStyle();
            m_resultPointStyle.MarkerSize = new Size2D(6, 6);
            m_resultPointStyle.LineColor = System.Drawing.Color.Blue;

            // Labels use a font height of 4, and the rest of the text style keeps the TextStyle
            // defaults.
            m_textStyle = new TextStyle();
            m_textStyle.FontHeight = 4;
        }
        #endregion


        #region 公共方法
        /// <summary>
        /// <para>
        /// 释放“网络跟踪查找路径”实例样式类中所占用的资源。
        /// </para>
        /// </summary>
        public override void Dispose()
        {
            // Each field is checked and then set to null after disposal, so a second call to
            // Dispose skips every field.
            if (m_startStopStyle != null)
            {
                m_startStopStyle.Dispose();
                m_startStopStyle = null;
            }
            if (m_endStopStyle != null)
            {
                m_endStopStyle.Dispose();
                m_endStopStyle = null;
            }
            if (m_endEdgeStyle != null)
            {
                m_endEdgeStyle.Dispose();
                m_endEdgeStyle = null;
            }
            if (m_startEdgeStyle != null)
            {
                m_startEdgeStyle.Dispose();
                m_startEdgeStyle = null;
            }
            if (m_resultLineStyle != null)
            {
                m_resultLineStyle.Dispose();
                m_resultLineStyle = null;
            }
            if (m_resultPointStyle != null)
            {
                m_resultPointStyle.Dispose();
                m_resultPointStyle = null;
            }
            // The text style is released here as well, even though its field belongs to the base
            // class.
            if (m_textStyle != null)
            {
                m_textStyle.Dispose();
                m_textStyle = null;
            }
        }
        #endregion
    }
}
