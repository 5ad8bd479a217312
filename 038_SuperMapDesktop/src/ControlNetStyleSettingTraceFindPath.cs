/*
 * Holds a settings panel that edits an InstanceStyleTraceFindPath: seven style buttons show its
 * stop, edge, result and text styles and write user changes back into it. Assigning Style loads
 * the object and refreshes the buttons through UpdateControl. Each button's StyleChanged handler
 * stores a clone of the picked style in the matching property, raises OnStyleChanged and sets
 * m_isStyleChanged. The constructor must run InitializeComponent first, because the later steps
 * retitle and retype the controls it creates, and it attaches the handlers only at the end.
 */
using System;
using System.Windows.Forms;
using SuperMap.Data;
using SuperMap.Desktop.Properties;
using SuperMap.Desktop.UI;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 追踪分析风格设置界面。
    /// （不同的网络分析类型，界面显示内容不同。）
    /// </summary>
    internal partial class ControlNetStyleSettingTraceFindPath : SuperMap.Desktop.ControlNetStyleSettingBase
    {
        /// <summary>
        /// 构造方法
        /// </summary>
        public ControlNetStyleSettingTraceFindPath()
        {
            this.InitializeComponent();
            // Replaces the designer's placeholder captions with localized strings from
            // NetworkAnalystResources; it has to follow InitializeComponent, which creates these
            // labels and group boxes.
            this.InitializeResources();

            // The designer sets every button to Marker; the three edge buttons are switched to
            // Line here, after InitializeComponent, or the designer values would win.
            this.m_buttonStartEdgeStyle.Type = StyleType.Line;
            this.m_buttonEndEdgeStyle.Type = StyleType.Line;
            this.m_buttonResultEdgeStyle.Type = StyleType.Line;
            // The text button gets the Text type to match its handler, which reads e.TextStyle
            // rather than e.GeoStyle.
            this.m_buttonTextStyle.Type = StyleType.Text;

            // Handlers are attached last, so none of the setup above runs through them or touches
            // m_style.
            this.RegisterEvents();
        }

        /// <summary>
        /// 初始化多语言
        /// </summary>
        private void InitializeResources()
        {
            this.m_groupBoxPointStyleSetting.Text = NetworkAnalystResources.String_GroupBox_PointStyleSetting;
            this.m_groupBoxLineStyleSetting.Text = NetworkAnalystResources.String_GroupBox_LineStyleSetting;
            this.m_labelStartStop.Text = NetworkAnalystResources.String_Label_StartStop;
            this.m_labelEndStop.Text = NetworkAnalystResources.String_Label_EndStop;
            this.m_labelStartEdge.Text = NetworkAnalystResources.String_Label_StartEdge;
            this.m_labelEndEdge.Text = NetworkAnalystResources.String_Label_EndEdge;
            this.m_labelResultPoint.Text = NetworkAnalystResources.String_Label_ResultNode;
            this.m_labelResultEdge.Text = NetworkAnalystResources.String_Label_ResultEdge;
            this.m_groupBoxTextStyleSetting.Text = NetworkAnalystResources.String_GroupBox_TextStyleSetting;
            this.m_labelText.Text = NetworkAnalystResources.String_Label_LabelText;
        }

        /// <summary>
        /// 样式对象。
        /// </summary>
        internal override NetStyle Style
        {
            get
            {
                return this.m_style;
            }
            set
            {
                // The as cast yields null for a NetStyle of any other type, or for null. m_style
                // then becomes null, the buttons keep their old styles, and every handler ignores
                // changes until a matching style is set.
                InstanceStyleTraceFindPath style = value as InstanceStyleTraceFindPath;
                // A newly loaded style starts as unmodified; the flag turns true only after a
                // handler writes into it.
                this.m_isStyleChanged = false;
                this.m_style = style;
                this.UpdateControl(style);
            }
        }

        internal override void UpdateControl()
        {
            // Re-reads the stored style into the buttons; does nothing while m_style is null or of
            // another type.
            this.UpdateControl(this.m_style as InstanceStyleTraceFindPath);
        }

        /// <summary>
        /// 设置起始站点样式。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_buttonStartStopStyle_StyleChanged(object sender, StyleChangedEventArgs e)
        {
            // Each handler recasts m_style; a null result means no trace style is loaded, and the
            // change is dropped without raising OnStyleChanged.
            InstanceStyleTraceFindPath style = this.m_style as InstanceStyleTraceFindPath;

            if (style != null)
            {
                // Stores a clone rather than the object carried by the event, so the saved style
                // is a separate GeoStyle from the one in the event.
                style.StartStopStyle = e.GeoStyle.Clone();
                // Listeners are notified before m_isStyleChanged is set, so a listener that reads
                // the flag during this call still sees its earlier value.
                this.OnStyleChanged();
                this.m_isStyleChanged = true;
            }
        }

        /// <summary>
        /// 设置 EndStop 样式
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_buttonEndStopStyle_StyleChanged(object sender, StyleChangedEventArgs e)
        {
            InstanceStyleTraceFindPath style = this.m_style as InstanceStyleTraceFindPath;

            if (style != null)
            {
                style.EndStopStyle = e.GeoStyle.Clone();
                this.OnStyleChanged();
                this.m_isStyleChanged = true;
            }
        }

        /// <summary>
        /// 设置起始弧段样式。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_buttonStartEdgeStyle_StyleChanged(object sender, StyleChangedEventArgs e)
        {
            InstanceStyleTraceFindPath style = this.m_style as InstanceStyleTraceFindPath;

            if (style != null)
            {
                style.StartEdgeStyle = e.GeoStyle.Clone();
                this.OnStyleChanged();
                this.m_isStyleChanged = true;
            }
        }

        /// <summary>
        /// 设置终止弧段样式。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_buttonEndEdgeStyle_StyleChanged(object sender, StyleChangedEventArgs e)
        {
            InstanceStyleTraceFindPath style = this.m_style as InstanceStyleTraceFindPath;

            if (style != null)
            {
                style.EndEdgeStyle = e.GeoStyle.Clone();
                this.OnStyleChanged();
                this.m_isStyleChanged = true;
            }
        }

        /// <summary>
        /// 设置返回结点样式。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_buttonResultNodeStyle_StyleChanged(object sender, StyleChangedEventArgs e)
        {
            InstanceStyleTraceFindPath style = this.m_style as InstanceStyleTraceFindPath;

            if (style != null)
            {
                // The ResultNode button writes ResultPointStyle, the same property UpdateControl
                // reads back into it.
                style.ResultPointStyle = e.GeoStyle.Clone();
                this.OnStyleChanged();
                this.m_isStyleChanged = true;
            }
        }

        /// <summary>
        /// 设置返回弧段样式。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_buttonResultEdgeStyle_StyleChanged(object sender, StyleChangedEventArgs e)
        {
            InstanceStyleTraceFindPath style = this.m_style as InstanceStyleTraceFindPath;

            if (style != null)
            {
                // The ResultEdge button maps to ResultLineStyle.
                style.ResultLineStyle = e.GeoStyle.Clone();
                this.OnStyleChanged();
                this.m_isStyleChanged = true;
            }
        }

        private void m_buttonTextStyle_StyleChanged(object sender, StyleChangedEventArgs e)
        {
            InstanceStyleTraceFindPath style = this.m_style as InstanceStyleTraceFindPath;

            if (style != null)
            {
                // The text style comes from e.TextStyle, not e.GeoStyle, matching the Text type
                // set in the constructor.
                style.TextStyle = e.TextStyle.Clone();
                this.OnStyleChanged();
                this.m_isStyleChanged = true;
            }
        }

        /// <summary>
        /// 更新各个控制项
        /// </summary>
        /// <param name="style"></param>
        private void UpdateControl(InstanceStyleTraceFindPath style)
        {
            // A null style leaves every button showing what it showed before.
            if (style != null)
            {
                this.m_buttonStartStopStyle.GeoStyle = style.StartStopStyle;
                this.m_buttonEndStopStyle.GeoStyle = style.EndStopStyle;
                this.m_buttonStartEdgeStyle.GeoStyle = style.StartEdgeStyle;
                this.m_buttonEndEdgeStyle.GeoStyle = style.EndEdgeStyle;
                this.m_buttonResultNodeStyle.GeoStyle = style.ResultPointStyle;
                this.m_buttonResultEdgeStyle.GeoStyle = style.ResultLineStyle;
                // The text button is fed through its TextStyle property; the other six buttons go
                // through GeoStyle.
                this.m_buttonTextStyle.TextStyle = style.TextStyle;
            }
        }

        private void RegisterEvents()
        {
            // Each of the seven buttons gets one handler, and each handler writes one property of
            // the trace style. Adding a button needs a line here and a matching line in
            // UpdateControl.
            this.m_buttonStartStopStyle.StyleChanged += new StyleChangedEventHandler(this.m_buttonStartStopStyle_StyleChanged);
            this.m_buttonEndStopStyle.StyleChanged += new StyleChangedEventHandler(this.m_buttonEndStopStyle_StyleChanged);
            this.m_buttonStartEdgeStyle.StyleChanged += new StyleChangedEventHandler(this.m_buttonStartEdgeStyle_StyleChanged);
            this.m_buttonEndEdgeStyle.StyleChanged += new StyleChangedEventHandler(this.m_buttonEndEdgeStyle_StyleChanged);
            this.m_buttonResultNodeStyle.StyleChanged += new StyleChangedEventHandler(this.m_buttonResultNodeStyle_StyleChanged);
            this.m_buttonResultEdgeStyle.StyleChanged += new StyleChangedEventHandler(this.m_buttonResultEdgeStyle_StyleChanged);
            this.m_buttonTextStyle.StyleChanged += new StyleChangedEventHandler(this.m_buttonTextStyle_StyleChanged);
        }

    }
}
