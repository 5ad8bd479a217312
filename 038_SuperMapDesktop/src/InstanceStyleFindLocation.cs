/*
 * Holds the display styles for location-allocation results: three GeoStyles for fixed, optional
 * and newly added centers, plus the text style field inherited from NetStyle. The default
 * constructor fills them via SetDefaultStyle. The copy constructor, which Clone uses, clones each
 * style from the source. Dispose releases each style and sets it to null.
 */
using SuperMap.Data;
using SuperMap.Mapping;
using SuperMap.Realspace;
using SuperMap.UI;
using System.Drawing;
using System.Windows.Forms;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 实例化的选址分区分析风格设置
    /// </summary>
    internal class InstanceStyleFindLocation : NetStyle
    {
        private GeoStyle m_fixedCenterStyle;
        private GeoStyle m_optionalCenterStyle;
        private GeoStyle m_locationStyle;

        /// <summary>
        /// 固定中心的风格
        /// </summary>
        internal GeoStyle FixedCenterStyle
        {
            get { return m_fixedCenterStyle; }
            set { m_fixedCenterStyle = value; }
        }

        /// <summary>
        /// 可选中心的风格
        /// </summary>
        internal GeoStyle OptionalCenterStyle
        {
            get { return m_optionalCenterStyle; }
            set { m_optionalCenterStyle = value; }
        }

        /// <summary>
        /// 新增中心的风格
        /// </summary>
        internal GeoStyle LocationStyle
        {
            get { return m_locationStyle; }
            set { m_locationStyle = value; }
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        internal InstanceStyleFindLocation()
        {
            SetDefaultStyle();
        }

        /// <summary>
        /// 拷贝构造函数
        /// </summary>
        /// <param name="style"></param>
        internal InstanceStyleFindLocation(InstanceStyleFindLocation style)
        {
            if (style != null)
            {
                // The source must still hold all four styles; after the source's Dispose they are
                // null, and calling Clone on them throws a NullReferenceException.
                m_fixedCenterStyle = style.FixedCenterStyle.Clone();
                m_optionalCenterStyle = style.OptionalCenterStyle.Clone();
                m_locationStyle = style.LocationStyle.Clone();
                m_textStyle = style.TextStyle.Clone();
            }
            else
            {
                // A null source yields the same defaults as the parameterless constructor.
                SetDefaultStyle();
            }
        }

        #region override
        /// <summary>
        /// 克隆当前风格
        /// </summary>
        internal override NetStyle Clone()
        {
            return new InstanceStyleFindLocation(this);
        }

        /// <summary>
        /// 设置风格为默认风格
        /// </summary>
        internal override void SetDefaultStyle()
        {
            // Fixed centers default to red markers and optional centers to green markers, both 6
            // by 6; new centers use smaller 3 by 3 SteelBlue markers.
            m_fixedCenterStyle = new GeoStyle();
            m_fixedCenterStyle.MarkerSize = new Size2D(6, 6);
            m_fixedCenterStyle.LineColor = Color.Red;

            m_optionalCenterStyle = new GeoStyle();
            m_optionalCenterStyle.MarkerSize = new Size2D(6, 6);
            m_optionalCenterStyle.LineColor = Color.Green;

            m_locationStyle = new GeoStyle();
            m_locationStyle.MarkerSize = new Size2D(3, 3);
            m_locationStyle.LineColor = Color.SteelBlue;

            // Writes the inherited text style field, which Dispose releases as well.
            m_textStyle = new TextStyle();
            m_textStyle.FontHeight = 4;
        }

        /// <summary>
        /// 释放风格
        /// </summary>
        public override void Dispose()
        {
            // Each field is checked and then set to null, so a second Dispose call skips every
            // branch.
            if (m_fixedCenterStyle != null)
            {
                m_fixedCenterStyle.Dispose();
                m_fixedCenterStyle = null;
            }

            if (m_optionalCenterStyle != null)
            {
                m_optionalCenterStyle.Dispose();
                m_optionalCenterStyle = null;
            }

            if (m_locationStyle != null)
            {
                m_locationStyle.Dispose();
                m_locationStyle = null;
            }

            if (m_textStyle != null)
            {
                m_textStyle.Dispose();
                m_textStyle = null;
            }
        }
        #endregion
    }
}
