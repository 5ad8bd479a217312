/*
 * A user control for editing the display styles of an Instance3DStyleTraceElement through five
 * style buttons: stop, result node, start edge, result edge and text. Assigning Style stores the
 * object, clears the changed flag and copies the object's styles into the buttons. Each button's
 * StyleChanged handler writes a copy of the new style back into the stored object, calls
 * OnStyleChanged and then sets the changed flag. The constructor must create the designer controls
 * before it sets texts, button types and handlers, because all three act on those controls.
 */
using System;
using SuperMap.Desktop.Properties;
using SuperMap.Desktop.UI;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 三维追踪分析结果风格设置控件
    /// </summary>
    internal partial class ControlNetStyle3DSettingTraceSingle : ControlNetStyle3DSettingBase
    {
        public ControlNetStyle3DSettingTraceSingle()
        {
            InitializeComponent();
            // The designer leaves placeholder texts in the controls, and these are replaced with
            // resource strings here, so this call has to follow InitializeComponent.
            InitializeResources();
            // The designer gives every button the marker style type. Only the two edge buttons are
            // switched to line styles and the text button to text styles, so the stop and
            // result-node buttons keep marker styles.
            m_buttonStartEdgeStyle.Type = StyleType.LineStyle;
            m_buttonResultEdgeStyle.Type = StyleType.LineStyle;
            m_buttonTextStyle.Type = StyleType.TextStyle;
            RegisterEvents();
        }

        internal override NetStyle3D Style
        {
            get
            {
                return m_style;
            }
            set
            {
                // The cast uses 'as', so any other NetStyle3D subtype gives null. Null is then
                // stored, the buttons keep whatever they showed before, and the button handlers do
                // nothing until a trace style is assigned.
                Instance3DStyleTraceElement style = value as Instance3DStyleTraceElement;
                // The flag is cleared on every assignment, so a newly loaded style counts as
                // unchanged until a button handler sets the flag again.
                m_isStyleChanged = false;
                m_style = style;
                UpdateControl(style);
            }
        }

        private void InitializeResources()
        {
            m_groupBoxPointStyleSetting.Text = NetworkAnalystResources.String_GroupBox_PointStyleSetting;
            m_groupBoxLineStyleSetting.Text = NetworkAnalystResources.String_GroupBox_LineStyleSetting;
            m_labelStop.Text = NetworkAnalystResources.String_Label_Stop;
            m_labelResultNode.Text = NetworkAnalystResources.String_Label_ResultNode;
            m_labelEdge.Text = NetworkAnalystResources.String_Label_Edge;
            m_labelResultEdge.Text = NetworkAnalystResources.String_Label_ResultEdge;
            m_groupBoxTextStyleSetting.Text = NetworkAnalystResources.String_GroupBox_TextStyleSetting;
            m_labelText.Text = NetworkAnalystResources.String_Label_LabelText;
        }

        /// <summary>
        /// Pushes the stored style back into the buttons. Nothing happens when m_style is null or
        /// is not a trace style.
        /// </summary>
        internal override void UpdateControl()
        {
            UpdateControl(m_style as Instance3DStyleTraceElement);
        }

        private void m_buttonStopStyle_StyleChanged(object sender, Style3DChangedEventArgs e)
        {
            Instance3DStyleTraceElement style = m_style as Instance3DStyleTraceElement;
            if (style != null)
            {
                // Stores a clone rather than the event's own instance. OnStyleChanged runs before
                // the flag turns true, and the other four handlers use the same order.
                style.StopStyle = e.GeoStyle.Clone();
                OnStyleChanged();
                m_isStyleChanged = true;
            }
        }

        private void m_buttonResultNodeStyle_StyleChanged(object sender, Style3DChangedEventArgs e)
        {
            Instance3DStyleTraceElement style = m_style as Instance3DStyleTraceElement;
            if (style != null)
            {
                style.ResultPointStyle = e.GeoStyle.Clone();
                OnStyleChanged();
                m_isStyleChanged = true;
            }
        }

        private void m_buttonStartEdgeStyle_StyleChanged(object sender, Style3DChangedEventArgs e)
        {
            Instance3DStyleTraceElement style = m_style as Instance3DStyleTraceElement;
            if (style != null)
            {
                style.StartEdgeStyle = e.GeoStyle.Clone();
                OnStyleChanged();
                m_isStyleChanged = true;
            }
        }

        private void m_buttonResultEdgeStyle_StyleChanged(object sender, Style3DChangedEventArgs e)
        {
            Instance3DStyleTraceElement style = m_style as Instance3DStyleTraceElement;
            if (style != null)
            {
                style.ResultLineStyle = e.GeoStyle.Clone();
                OnStyleChanged();
                m_isStyleChanged = true;
            }
        }

        private void m_buttonTextStyle_StyleChanged(object sender, Style3DChangedEventArgs e)
        {
            Instance3DStyleTraceElement style = m_style as Instance3DStyleTraceElement;
            if (style != null)
            {
                // The text button is set to the text style type, so this handler reads e.TextStyle
                // instead of e.GeoStyle.
                style.TextStyle = e.TextStyle.Clone();
                OnStyleChanged();
                m_isStyleChanged = true;
            }
        }

        /// <summary>
        /// The null guard covers an unset style and a style of the wrong type.
        /// </summary>
        private void UpdateControl(Instance3DStyleTraceElement style)
        {
            if (style != null)
            {
                m_buttonStopStyle.GeoStyle = style.StopStyle;
                m_buttonResultNodeStyle.GeoStyle = style.ResultPointStyle;
                m_buttonStartEdgeStyle.GeoStyle = style.StartEdgeStyle;
                m_buttonResultEdgeStyle.GeoStyle = style.ResultLineStyle;
                m_buttonTextStyle.TextStyle = style.TextStyle;
            }
        }

        /// <summary>
        /// Each button is bound to its own handler. This runs once, from the constructor, and a
        /// second call would make every edit apply twice.
        /// </summary>
        private void RegisterEvents()
        {
            m_buttonStopStyle.StyleChanged += new Style3DChangedEventHandler(m_buttonStopStyle_StyleChanged);
            m_buttonResultNodeStyle.StyleChanged += new Style3DChangedEventHandler(m_buttonResultNodeStyle_StyleChanged);
            m_buttonStartEdgeStyle.StyleChanged += new Style3DChangedEventHandler(m_buttonStartEdgeStyle_StyleChanged);
            m_buttonResultEdgeStyle.StyleChanged += new Style3DChangedEventHandler(m_buttonResultEdgeStyle_StyleChanged);
            m_buttonTextStyle.StyleChanged += new Style3DChangedEventHandler(m_buttonTextStyle_StyleChanged);
        }
    }
}
