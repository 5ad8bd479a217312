/*
 * A settings control that shows the display styles of one TSP path result in seven style buttons
 * and writes each edit back into the style object. Assigning Style resets the changed flag, stores
 * the object and loads its seven styles into the buttons through UpdateControl. Each button's
 * StyleChanged handler copies the new style into the matching property, raises OnStyleChanged,
 * then sets m_isStyleChanged. When the stored style is not an InstanceStyleFindTSPPath, loading
 * and every handler do nothing.
 */
using System;
using System.Windows.Forms;
using SuperMap.Analyst.NetworkAnalyst;
using SuperMap.Data;
using SuperMap.Desktop.Core.Commom;
using SuperMap.Desktop.Properties;
using SuperMap.Desktop.UI;

namespace SuperMap.Desktop
{
    internal partial class ControlNetStyleSettingFindTSPPath : ControlNetStyleSettingBase
    {
        internal override NetStyle Style
        {
            set
            {
                // The as cast gives null for any other NetStyle type, so m_style is then set to
                // null: the buttons keep their old values and later edits are ignored.
                InstanceStyleFindTSPPath style = value as InstanceStyleFindTSPPath;
                // Cleared before the new style is loaded, so a freshly assigned style starts out
                // as unchanged until a button handler sets the flag.
                m_isStyleChanged = false;
                this.m_style = style;
                UpdateControl(style);
            }
            get
            {
                return this.m_style;
            }
        }
        public ControlNetStyleSettingFindTSPPath()
        {
            InitializeComponent();
            this.InitializeResources();
            // The designer gives every button the point-style type; the route and text buttons are
            // switched here so their editors produce a line style for RouteStyle and a text style
            // for TextStyle.
            this.m_buttonRouteStyle.Type = StyleType.LineStyle;
            this.m_buttonTextStyle.Type = StyleType.TextStyle;
            // Handlers are attached last, after the layout, resource text and button types are in
            // place.
            RegisterEvents();
        }


        private void InitializeResources()
        {
            this.m_groupBoxPointStyleSetting.Text = NetworkAnalystResources.String_GroupBox_PointStyleSetting;
            this.m_groupBoxLineStyleSetting.Text = NetworkAnalystResources.String_GroupBox_LineStyleSetting;
            this.m_labelStop.Text = NetworkAnalystResources.String_Label_MiddleStop;
            this.m_labelBeginStop.Text = NetworkAnalystResources.String_Label_StartStop;
            this.m_labelEndStop.Text = NetworkAnalystResources.String_Label_EndStop;
            this.m_labelBeginAndEndStop.Text = NetworkAnalystResources.String_Label_BeginAndEndStop;
            this.m_labelBarrierNode.Text = NetworkAnalystResources.String_Label_BarrierNode;
            this.m_labelResultRoute.Text = NetworkAnalystResources.String_Label_ResultRoute;
            this.m_groupBoxTextStyleSetting.Text = NetworkAnalystResources.String_GroupBox_TextStyleSetting;
            this.m_labelText.Text = NetworkAnalystResources.String_Label_LabelText;
        }


        #region 继承抽象类ControlNetStyleSetting的方法
        /// <summary>
        /// Reloads the buttons from the stored style, for example after the style object has been
        /// changed elsewhere; it does nothing when m_style is null or of another type.
        /// </summary>
        internal override void UpdateControl()
        {
            UpdateControl(this.m_style as InstanceStyleFindTSPPath);
        }
        #endregion

        #region 事件
        /// <summary>
        /// 经过站点的样式
        /// </summary>
        private void m_buttonStopStyle_StyleChanged(object sender, StyleChangedEventArgs e)
        {
            InstanceStyleFindTSPPath style = this.m_style as InstanceStyleFindTSPPath;
            if (null != style)
            {
                // Stores a clone rather than the GeoStyle instance carried by the event arguments.
                // The other button handlers follow the same pattern, each for its own property.
                style.MiddleStopStyle = e.GeoStyle.Clone();
                // Listeners are notified before the flag is set, so code run inside OnStyleChanged
                // still sees the previous value of m_isStyleChanged.
                OnStyleChanged();
                m_isStyleChanged = true;
            }
        }

        /// <summary>
        /// 起始站点的样式
        /// </summary>
        private void m_buttonBeginStop_StyleChanged(object sender, StyleChangedEventArgs e)
        {
            InstanceStyleFindTSPPath style = this.m_style as InstanceStyleFindTSPPath;
            if (null != style)
            {
                style.StartStopStyle = e.GeoStyle.Clone();
                OnStyleChanged();
                m_isStyleChanged = true;
            }
        }

        /// <summary>
        /// 终止站点的样式
        /// </summary>
        private void m_buttonEndStop_StyleChanged(object sender, StyleChangedEventArgs e)
        {
            InstanceStyleFindTSPPath style = this.m_style as InstanceStyleFindTSPPath;
            if (null != style)
            {
                style.EndStopStyle = e.GeoStyle.Clone();
                OnStyleChanged();
                m_isStyleChanged = true;
            }
        }

        /// <summary>
        /// 起始和结束按钮样式
        /// </summary>
        private void m_buttonBeginAndEndStop_StyleChanged(object sender, StyleChangedEventArgs e)
        {
            InstanceStyleFindTSPPath style = this.m_style as InstanceStyleFindTSPPath;
            if (null != style)
            {
                style.StartEndStopStyle = e.GeoStyle.Clone();
                OnStyleChanged();
                m_isStyleChanged = true;
            }
        }

        /// <summary>
        /// 障碍点样式
        /// </summary>
        private void m_buttonBarrierNode_StyleChanged(object sender, StyleChangedEventArgs e)
        {
            InstanceStyleFindTSPPath style = this.m_style as InstanceStyleFindTSPPath;
            if (null != style)
            {
                style.BarrierNodeStyle = e.GeoStyle.Clone();
                OnStyleChanged();
                m_isStyleChanged = true;
            }
        }

        /// <summary>
        /// 线样式
        /// </summary>
        private void m_buttonRouteStyle_StyleChanged(object sender, StyleChangedEventArgs e)
        {
            InstanceStyleFindTSPPath style = this.m_style as InstanceStyleFindTSPPath;
            if (null != style)
            {
                style.RouteStyle = e.GeoStyle.Clone();
                OnStyleChanged();
                m_isStyleChanged = true;
            }
        }

        /// <summary>
        /// 文本样式
        /// </summary>
        private void m_buttonTextStyle_StyleChanged(object sender, StyleChangedEventArgs e)
        {
            InstanceStyleFindTSPPath style = this.m_style as InstanceStyleFindTSPPath;
            if (null != style)
            {
                // This handler reads e.TextStyle instead of e.GeoStyle, because the constructor
                // set this button's type to text style.
                style.TextStyle = e.TextStyle.Clone();
                OnStyleChanged();
                m_isStyleChanged = true;
            }
        }
        #endregion


        #region 内部方法

        /// <summary>
        /// 更新控件
        /// </summary>
        private void UpdateControl(InstanceStyleFindTSPPath style)
        {
            // With a null style nothing is assigned, and the buttons keep whatever they showed
            // before.
            if (null != style)
            {
                this.m_buttonStopStyle.GeoStyle = style.MiddleStopStyle;
                this.m_buttonBeginStop.GeoStyle = style.StartStopStyle;
                this.m_buttonEndStop.GeoStyle = style.EndStopStyle;
                this.m_buttonBeginAndEndStop.GeoStyle = style.StartEndStopStyle;
                this.m_buttonBarrierNode.GeoStyle = style.BarrierNodeStyle;
                this.m_buttonRouteStyle.GeoStyle = style.RouteStyle;
                // The text button is loaded through its TextStyle property; the six other buttons
                // take a GeoStyle.
                this.m_buttonTextStyle.TextStyle = style.TextStyle;
            }
        }

        /// <summary>
        /// Each of the seven buttons is wired to exactly one handler, and each handler writes one
        /// property of the style. A new button needs both a handler here and a matching line in
        /// UpdateControl.
        /// </summary>
        private void RegisterEvents()
        {
            this.m_buttonStopStyle.StyleChanged += new StyleChangedEventHandler(m_buttonStopStyle_StyleChanged);
            this.m_buttonBeginStop.StyleChanged += new StyleChangedEventHandler(m_buttonBeginStop_StyleChanged);
            this.m_buttonEndStop.StyleChanged += new StyleChangedEventHandler(m_buttonEndStop_StyleChanged);
            this.m_buttonBeginAndEndStop.StyleChanged += new StyleChangedEventHandler(m_buttonBeginAndEndStop_StyleChanged);
            this.m_buttonBarrierNode.StyleChanged += new StyleChangedEventHandler(m_buttonBarrierNode_StyleChanged);
            this.m_buttonRouteStyle.StyleChanged += new StyleChangedEventHandler(m_buttonRouteStyle_StyleChanged);
            this.m_buttonTextStyle.StyleChanged += new StyleChangedEventHandler(m_buttonTextStyle_StyleChanged);
        }
        #endregion
    }
}
