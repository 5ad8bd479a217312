/*
 * Holds the drawing styles for 3D network trace analysis. The base class carries a text style and
 * overridable clone, default and dispose hooks. The derived class adds five GeoStyle3D styles, for
 * stops, start edges, end edges, result points and result lines. It fills them either from fixed
 * defaults or by cloning each style of another instance, so a copy owns separate style objects.
 * Dispose releases each non-null style and nulls its field, so a second call does nothing more.
 */
using SuperMap.Data;
using System.Drawing;
using DrawingColor = System.Drawing.Color;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 网络样式父类
    /// </summary>
    internal class NetStyle3D
    {
        #region

        /// <summary>
        /// Protected so derived classes can fill it; the base class never assigns it, so it is null
        /// on a plain NetStyle3D.
        /// </summary>
        protected SuperMap.Data.TextStyle m_textStyle;

        internal SuperMap.Data.TextStyle TextStyle
        {
            get
            {
                return m_textStyle;
            }
            set
            {
                m_textStyle = value;
            }
        }

        #endregion

        /// <summary>
        /// The base copy is a fresh empty instance; the text style is not carried over.
        /// </summary>
        internal virtual NetStyle3D Clone()
        {
            return new NetStyle3D();
        }

        internal virtual void SetDefaultStyle()
        {
        }

        /// <summary>
        /// The base version releases nothing, not even the text style; Instance3DStyleTraceElement
        /// disposes it in its override.
        /// </summary>
        public virtual void Dispose()
        {
        }
    }

    #region 追踪相关样式
    /// <summary>
    /// 追踪分析中用到的样式组织在一起的类。如无特殊指定，默认为三维样式
    /// </summary>
    internal class Instance3DStyleTraceElement : NetStyle3D
    {
        #region 私有变量
        /// <summary>
        /// Each of these styles is owned by the instance: it is created in SetDefaultStyle or
        /// cloned in the copy constructor, and disposed in Dispose.
        /// </summary>
        private SuperMap.Data.GeoStyle3D m_stopStyle;
        private SuperMap.Data.GeoStyle3D m_endEdgeStyle;
        private SuperMap.Data.GeoStyle3D m_startEdgeStyle;
        private SuperMap.Data.GeoStyle3D m_resultPointStyle;
        private SuperMap.Data.GeoStyle3D m_resultLineStyle;
        #endregion

        #region 属性
        /// <summary>
        /// Setters store the given object as is, without cloning, so Dispose later disposes
        /// whatever object was passed in.
        /// </summary>
        internal SuperMap.Data.GeoStyle3D StopStyle
        {
            get
            {
                return m_stopStyle;
            }
            set
            {
                m_stopStyle = value;
            }
        }

        internal SuperMap.Data.GeoStyle3D StartEdgeStyle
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

        internal SuperMap.Data.GeoStyle3D EndEdgeStyle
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

        internal SuperMap.Data.GeoStyle3D ResultPointStyle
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

        internal SuperMap.Data.GeoStyle3D ResultLineStyle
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

        #region 构造函数
        /// <summary>
        /// 构造函数
        /// </summary>
        internal Instance3DStyleTraceElement()
        {
            // Without a source, all six styles start from the defaults.
            SetDefaultStyle();
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        internal Instance3DStyleTraceElement(Instance3DStyleTraceElement style)
        {
            // Each style is cloned so the copy and the source can be disposed independently. Every
            // style of the source must be non-null, since each is cloned without a check. A null
            // source falls back to the defaults.
            if (style != null)
            {
                m_stopStyle = style.StopStyle.Clone();
                m_endEdgeStyle = style.EndEdgeStyle.Clone();
                m_startEdgeStyle = style.StartEdgeStyle.Clone();
                m_resultLineStyle = style.ResultLineStyle.Clone();
                m_resultPointStyle = style.ResultPointStyle.Clone();
                m_textStyle = style.TextStyle.Clone();
            }
            else
            {
                SetDefaultStyle();
            }
        }
        #endregion

        #region public virtual 公共虚方法
        /// <summary>
        /// Goes through the copy constructor, so the result is a deep copy of all six styles.
        /// </summary>
        internal override NetStyle3D Clone()
        {
            return new Instance3DStyleTraceElement(this);
        }


        /// <summary>
        /// Overwrites all six fields with new objects. Stops and result points are 15-size markers
        /// (yellow and blue). End, start and result edges are 2-width red, purple and brown lines.
        /// Text is 11 high, yellow-green and outlined.
        /// </summary>
        internal override void SetDefaultStyle()
        {
            //存点标注的样式
            m_stopStyle = new SuperMap.Data.GeoStyle3D()
            {
                MarkerSize = 15,
                MarkerColor = DrawingColor.Yellow,
            };

            m_endEdgeStyle = new SuperMap.Data.GeoStyle3D()
            {
                LineWidth = 2,
                LineColor = DrawingColor.Red
            };
            
            m_startEdgeStyle = new SuperMap.Data.GeoStyle3D()
            {
                LineWidth = 2,
                LineColor = DrawingColor.Purple
            };

            m_resultLineStyle=new SuperMap.Data.GeoStyle3D()
            {
                LineWidth = 2,
                LineColor = DrawingColor.Brown,
            };

            m_resultPointStyle = new SuperMap.Data.GeoStyle3D()
            {
                MarkerSize = 15,
                MarkerColor = DrawingColor.Blue
            };

            m_textStyle = new SuperMap.Data.TextStyle()
            {
                FontHeight = 11,
                ForeColor = DrawingColor.YellowGreen,
                Outline = true
            };
        }

        /// <summary>
        /// Each field is nulled after disposal, so the styles can't be used or disposed again
        /// through this instance.
        /// </summary>
        public override void Dispose()
        {
            if (m_stopStyle != null)
            {
                this.m_stopStyle.Dispose();
                this.m_stopStyle = null;
            }
            if (m_endEdgeStyle != null)
            {
                this.m_endEdgeStyle.Dispose();
                this.m_endEdgeStyle = null;
            }
            if (m_startEdgeStyle != null)
            {
                this.m_startEdgeStyle.Dispose();
                this.m_startEdgeStyle = null;
            }
            if (m_resultLineStyle != null)
            {
                this.m_resultLineStyle.Dispose();
                this.m_resultLineStyle = null;
            }
            if (m_resultPointStyle != null)
            {
                this.m_resultPointStyle.Dispose();
                this.m_resultPointStyle = null;
            }
            if (m_textStyle != null)
            {
                this.m_textStyle.Dispose();
                this.m_textStyle = null;
            }
        }
        #endregion
    }

    #endregion

}
