/*
 * Provides a settings panel for a FindMTSPPath display style, with style buttons for center stops,
 * goal stops, barrier nodes, the result route and label text. Assigning Style loads an
 * InstanceStyleFindMTSPPath into the buttons and clears the inherited m_isStyleChanged flag. When
 * the user edits a button, its StyleChanged handler writes a clone of the new style into the held
 * object, raises OnStyleChanged, and then sets the flag.
 */
using System;
using SuperMap.UI;
using System.Windows.Forms;
using SuperMap.Desktop.UI.Controls;
using SuperMap.Analyst.NetworkAnalyst;
using SuperMap.Desktop.Properties;

namespace SuperMap.Desktop
{
    internal partial class ControlNetStyleSettingFindMTSPPath : ControlNetStyleSettingBase
    {
        public ControlNetStyleSettingFindMTSPPath()
        {
            // InitializeComponent must run first because it creates the buttons and labels that
            // every later step touches.
            InitializeComponent();
            this.InitializeResources();

            // The designer gives every button StyleType.Point, so the route button is switched to
            // Line and the text button to Text here.
            this.m_buttonRouteStyle.Type = SuperMap.Desktop.UI.StyleType.Line;
            this.m_buttonTextStyle.Type = SuperMap.Desktop.UI.StyleType.Text;

            // Handlers are attached only after setup, so the designer's property assignments run
            // with no handlers listening.
            this.RegisterEvents();
        }

        /// <summary>
        /// Replaces the designer's placeholder captions with localized resource strings. Only the
        /// center and goal stop labels get a colon appended here; the other labels use their
        /// resource text unchanged.
        /// </summary>
        private void InitializeResources()
        {
            this.m_groupBoxPointStyleSetting.Text = NetworkAnalystResources.String_GroupBox_PointStyleSetting;
            this.m_groupBoxLineStyleSetting.Text = NetworkAnalystResources.String_GroupBox_LineStyleSetting;

            this.m_labelCenterStop.Text = NetworkAnalystResources.String_MTSPCenterStop + ":";
            this.m_labelGoalStop.Text = NetworkAnalystResources.String_MTSPGoalStop + ":";
            this.m_labelBarrierNode.Text = NetworkAnalystResources.String_Label_BarrierNode;
            this.m_labelResultRoute.Text = NetworkAnalystResources.String_Label_ResultRoute;

            this.m_groupBoxTextStyleSetting.Text = NetworkAnalystResources.String_GroupBox_TextStyleSetting;
            this.m_labelText.Text = NetworkAnalystResources.String_Label_LabelText;
        }

        #region 属性
        internal override NetStyle Style
        {
            // A value that is not an InstanceStyleFindMTSPPath, or null, still sets m_style to
            // null. In that case UpdateControl leaves the buttons showing whatever they showed
            // before.
            set
            {
                InstanceStyleFindMTSPPath style = value as InstanceStyleFindMTSPPath;
                // The flag is cleared before the new style is loaded, so a freshly assigned style
                // counts as unchanged.
                this.m_isStyleChanged = false;
                this.m_style = style;
                this.UpdateControl(style);
            }
            get
            {
                return this.m_style;
            }
        }
        #endregion

        #region 方法
        /// <summary>
        /// Pushes the current m_style back into the buttons. This does nothing when m_style is null
        /// or of another type.
        /// </summary>
        internal override void UpdateControl()
        {
            this.UpdateControl(this.m_style as InstanceStyleFindMTSPPath);
        }
        #endregion

        #region 事件
        /// <summary>
        /// Changes are dropped while no matching style is held. Otherwise the held style gets a
        /// clone of the event's style, not the event's own object.
        /// </summary>
        private void m_buttonCenterStopStyle_StyleChanged(object sender, global::SuperMap.Desktop.UI.StyleChangedEventArgs e)
        {
            InstanceStyleFindMTSPPath style = this.m_style as InstanceStyleFindMTSPPath;

            if (style != null)
            {
                style.CenterStopStyle = e.GeoStyle.Clone();
                // OnStyleChanged fires before the flag is set, so code reacting to the event still
                // sees the flag's earlier value.
                this.OnStyleChanged();
                this.m_isStyleChanged = true;
            }
        }

        private void m_buttonGoalStopStyle_StyleChanged(object sender, global::SuperMap.Desktop.UI.StyleChangedEventArgs e)
        {
            InstanceStyleFindMTSPPath style = this.m_style as InstanceStyleFindMTSPPath;
            if (style != null)
            {
                style.GoalStopStyle = e.GeoStyle.Clone();
                this.OnStyleChanged();
                this.m_isStyleChanged = true;
            }
        }

        private void m_buttonBarrierNode_StyleChanged(object sender, global::SuperMap.Desktop.UI.StyleChangedEventArgs e)
        {
            InstanceStyleFindMTSPPath style = this.m_style as InstanceStyleFindMTSPPath;
            if (style != null)
            {
                style.BarrierNodeStyle = e.GeoStyle.Clone();
                this.OnStyleChanged();
                this.m_isStyleChanged = true;
            }
        }

        private void m_buttonRouteStyle_StyleChanged(object sender, global::SuperMap.Desktop.UI.StyleChangedEventArgs e)
        {
            InstanceStyleFindMTSPPath style = this.m_style as InstanceStyleFindMTSPPath;
            if (style != null)
            {
                style.RouteStyle = e.GeoStyle.Clone();
                this.OnStyleChanged();
                this.m_isStyleChanged = true;
            }
        }

        /// <summary>
        /// Unlike the other four handlers, this one reads e.TextStyle, because this button edits
        /// text rather than a geometry style.
        /// </summary>
        private void m_buttonTextStyle_StyleChanged(object sender, global::SuperMap.Desktop.UI.StyleChangedEventArgs e)
        {
            InstanceStyleFindMTSPPath style = this.m_style as InstanceStyleFindMTSPPath;
            if (style != null)
            {
                style.TextStyle = e.TextStyle.Clone();
                this.OnStyleChanged();
                this.m_isStyleChanged = true;
            }
        }

        #endregion

        #region 私有方法
        /// <summary>
        /// Copies each of the five styles from the given object onto its matching button. A null
        /// argument leaves every button unchanged.
        /// </summary>
        private void UpdateControl(InstanceStyleFindMTSPPath style)
        {
            if (style != null)
            {
                this.m_buttonCenterStopStyle.GeoStyle = style.CenterStopStyle;
                this.m_buttonGoalStopStyle.GeoStyle = style.GoalStopStyle;
                this.m_buttonBarrierNode.GeoStyle = style.BarrierNodeStyle;
                this.m_buttonRouteStyle.GeoStyle = style.RouteStyle;
                this.m_buttonTextStyle.TextStyle = style.TextStyle;
            }
        }
        #endregion

        #region 事件处理

        /// <summary>
        /// Wires each of the five buttons to its own handler, so every style field is updated by
        /// exactly one button.
        /// </summary>
        private void RegisterEvents()
        {
            this.m_buttonCenterStopStyle.StyleChanged += new global::SuperMap.Desktop.UI.StyleChangedEventHandler(m_buttonCenterStopStyle_StyleChanged);
            this.m_buttonGoalStopStyle.StyleChanged += new global::SuperMap.Desktop.UI.StyleChangedEventHandler(m_buttonGoalStopStyle_StyleChanged);
            this.m_buttonBarrierNode.StyleChanged += new global::SuperMap.Desktop.UI.StyleChangedEventHandler(m_buttonBarrierNode_StyleChanged);
            this.m_buttonRouteStyle.StyleChanged += new global::SuperMap.Desktop.UI.StyleChangedEventHandler(m_buttonRouteStyle_StyleChanged);
            this.m_buttonTextStyle.StyleChanged += new global::SuperMap.Desktop.UI.StyleChangedEventHandler(m_buttonTextStyle_StyleChanged); 
        }
        #endregion
    }
}
