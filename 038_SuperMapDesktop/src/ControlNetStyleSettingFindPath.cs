/*
 * Lets the user edit the display styles of a path-finding result: stop and barrier point symbols,
 * route line and label text. The Style setter keeps the given style in m_style and pushes its four
 * styles into the style buttons. Each button's StyleChanged handler writes a clone of the picked
 * style back into that object, raises OnStyleChanged and sets m_isStyleChanged.
 */
using System;
using System.Windows.Forms;
using SuperMap.Data;
using SuperMap.Desktop.Properties;
using SuperMap.Desktop.UI;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 查找路径的风格设置。
    /// </summary>
    internal partial class ControlNetStyleSettingFindPath : ControlNetStyleSettingBase
    {
        public ControlNetStyleSettingFindPath()
        {
            InitializeComponent();
            InitializeResources();
            // The designer creates every style button with the Point type, so the route and text
            // buttons are switched to Line and Text here, before their handlers are attached.
            this.m_buttonRouteStyle.Type = StyleType.Line;
            this.m_buttonTextStyle.Type = StyleType.Text;
            RegisterEvents();
        }

        /// <summary>
        /// Replaces the designer's placeholder English captions with strings from
        /// NetworkAnalystResources.
        /// </summary>
        private void InitializeResources()
        {
            this.m_groupBoxPointStyleSetting.Text = NetworkAnalystResources.String_GroupBox_PointStyleSetting;
            this.m_groupBoxLineStyleSetting.Text = NetworkAnalystResources.String_GroupBox_LineStyleSetting;
            this.m_labelStop.Text = NetworkAnalystResources.String_Label_Stop;
            this.m_labelBarrierNode.Text = NetworkAnalystResources.String_Label_BarrierNode;
            this.m_labelResultRoute.Text = NetworkAnalystResources.String_Label_ResultRoute;
            this.m_groupBoxTextStyleSetting.Text = NetworkAnalystResources.String_GroupBox_TextStyleSetting;
            this.m_labelText.Text = NetworkAnalystResources.String_Label_LabelText;
        }

        internal override NetStyle Style
        {
            get
            {
                return this.m_style;
            }
            set
            {
                // A NetStyle of any other type gives null here, so m_style becomes null, the
                // buttons keep what they showed, and the edit handlers ignore changes.
                InstanceStyleFindPath style = value as InstanceStyleFindPath;

                // Assigning a style clears the flag, so it reflects only edits made after this
                // assignment.
                this.m_isStyleChanged = false;
                this.m_style = style;
                this.UpdateControl(style);
            }
        }

        internal override void UpdateControl()
        {
            this.UpdateControl(this.m_style as InstanceStyleFindPath);
        }

        private void m_buttonStopStyle_StyleChanged(object sender, StyleChangedEventArgs e)
        {
            InstanceStyleFindPath style = this.m_style as InstanceStyleFindPath;
            if (style != null)
            {
                // Stores a clone rather than the event's own object. OnStyleChanged runs before
                // the flag is set, so listeners still see its previous value.
                style.StopStyle = e.GeoStyle.Clone();
                this.OnStyleChanged();

                this.m_isStyleChanged = true;
            }
        }

        private void m_buttonBarrierNode_StyleChanged(object sender, StyleChangedEventArgs e)
        {
            InstanceStyleFindPath style = this.m_style as InstanceStyleFindPath;
            if (style != null)
            {
                style.BarrierNodeStyle = e.GeoStyle.Clone();
                this.OnStyleChanged();

                this.m_isStyleChanged = true;
            }
        }

        private void m_buttonRouteStyle_StyleChanged(object sender, StyleChangedEventArgs e)
        {
            InstanceStyleFindPath style = this.m_style as InstanceStyleFindPath;
            if (style != null)
            {
                style.RouteStyle = e.GeoStyle.Clone();
                this.OnStyleChanged();

                this.m_isStyleChanged = true;
            }
        }

        private void m_buttonTextStyle_StyleChanged(object sender, StyleChangedEventArgs e)
        {
            InstanceStyleFindPath style = this.m_style as InstanceStyleFindPath;
            if (style != null)
            {
                // Text edits arrive through e.TextStyle, not e.GeoStyle, matching this button's
                // Text type.
                style.TextStyle = e.TextStyle.Clone();
                this.OnStyleChanged();

                this.m_isStyleChanged = true;
            }
        }


        private void RegisterEvents()
        {
            this.m_buttonStopStyle.StyleChanged += new StyleChangedEventHandler(m_buttonStopStyle_StyleChanged);
            this.m_buttonBarrierNode.StyleChanged += new StyleChangedEventHandler(m_buttonBarrierNode_StyleChanged);
            this.m_buttonRouteStyle.StyleChanged += new StyleChangedEventHandler(m_buttonRouteStyle_StyleChanged);
            this.m_buttonTextStyle.StyleChanged += new StyleChangedEventHandler(m_buttonTextStyle_StyleChanged);
        }

        /// <summary>
        /// With null nothing is written, so the buttons keep their previous styles.
        /// </summary>
        private void UpdateControl(InstanceStyleFindPath style)
        {
            if (style != null)
            {
                this.m_buttonStopStyle.GeoStyle = style.StopStyle;
                this.m_buttonBarrierNode.GeoStyle = style.BarrierNodeStyle;
                this.m_buttonRouteStyle.GeoStyle = style.RouteStyle;
                this.m_buttonTextStyle.TextStyle = style.TextStyle;
            }
        }
    }
}
