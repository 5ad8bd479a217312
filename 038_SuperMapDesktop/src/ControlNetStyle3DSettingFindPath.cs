/*
 * Edits a find-path 3D style through four style buttons. Assigning Style casts the value to
 * Instance3DStyleFindPath, clears the change flag and loads its stop, barrier, route and text
 * styles into the buttons. Each button's StyleChanged handler clones the new style into the
 * matching property, raises NetStyleChanged through the base class, then marks the style as
 * changed.
 */
using System;
using System.Windows.Forms;
using SuperMap.Desktop.Properties;
using SuperMap.Desktop.UI;
namespace SuperMap.Desktop
{
    partial class ControlNetStyle3DSettingFindPath : ControlNetStyle3DSettingBase
    {
        #region 定义属性

        internal override NetStyle3D Style
        {
            get
            {
                return m_style;
            }
            set
            {
                // A value of any other type casts to null. m_style then becomes null and the
                // buttons keep whatever styles they showed before.
                Instance3DStyleFindPath style = value as Instance3DStyleFindPath;
                // A newly assigned style starts unchanged; only a button edit sets the flag again.
                m_isStyleChanged = false;
                m_style = style;
                UpdateControl(style);
            }
        }

        #endregion

        #region 构造函数

        public ControlNetStyle3DSettingFindPath()
        {
            InitializeComponent();

            InitializeResources();
            // The designer gives every button the Marker type. Route and text are switched to Line
            // and Text here, after InitializeComponent, so the designer value does not override
            // them.
            m_buttonRouteStyle.Type = StyleType.Line;
            m_buttonTextStyle.Type = StyleType.Text;

            RegisterEvents();
        }

        #endregion

        #region 方法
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

        internal override void UpdateControl()
        {
            // Reloads the buttons from the stored style and does nothing while m_style is null.
            UpdateControl(m_style as Instance3DStyleFindPath);
        }

        private void m_buttonStopStyle_StyleChanged(object sender, Style3DChangedEventArgs e)
        {
            Instance3DStyleFindPath style = m_style as Instance3DStyleFindPath; 
            if (style != null)
            {
                // Stores a clone of the button's style rather than the instance carried by the
                // event args.
                style.StopStyle = e.GeoStyle.Clone();
                OnStyleChanged(); 
                // The flag is set after OnStyleChanged, so a NetStyleChanged listener that reads
                // IsStyleChanged during the event still sees the earlier value.
                m_isStyleChanged = true;
            }
        }

        private void m_buttonBarrierNode_StyleChanged(object sender, Style3DChangedEventArgs e)
        {
            Instance3DStyleFindPath style = m_style as Instance3DStyleFindPath;
            if (style != null)
            {
                style.BarrierNodeStyle = e.GeoStyle.Clone();
                OnStyleChanged();
                m_isStyleChanged = true;
            }
        }

        private void m_buttonRouteStyle_StyleChanged(object sender, Style3DChangedEventArgs e)
        {
            Instance3DStyleFindPath style = m_style as Instance3DStyleFindPath;
            if (style != null)
            {
                style.RouteStyle = e.GeoStyle.Clone();
                OnStyleChanged();
                m_isStyleChanged = true;
            }
        }

        private void m_buttonTextStyle_StyleChanged(object sender, Style3DChangedEventArgs e)
        {
            Instance3DStyleFindPath style = m_style as Instance3DStyleFindPath;
            if (style != null)
            {
                // The text button reports its result through TextStyle, not GeoStyle.
                style.TextStyle = e.TextStyle.Clone();
                OnStyleChanged();
                m_isStyleChanged = true;
            }
        }

        private void RegisterEvents()
        {
            m_buttonStopStyle.StyleChanged += new Style3DChangedEventHandler(m_buttonStopStyle_StyleChanged);
            m_buttonBarrierNode.StyleChanged += new Style3DChangedEventHandler(m_buttonBarrierNode_StyleChanged);
            m_buttonRouteStyle.StyleChanged += new Style3DChangedEventHandler(m_buttonRouteStyle_StyleChanged);
            m_buttonTextStyle.StyleChanged += new Style3DChangedEventHandler(m_buttonTextStyle_StyleChanged);
        }

        /// <summary>
        /// Pushes the style's four sub-styles into their buttons. A null style leaves every button
        /// unchanged.
        /// </summary>
        private void UpdateControl(Instance3DStyleFindPath style)
        {
            if (style != null)
            {
                m_buttonStopStyle.GeoStyle = style.StopStyle;
                m_buttonBarrierNode.GeoStyle = style.BarrierNodeStyle;
                m_buttonRouteStyle.GeoStyle = style.RouteStyle;
                m_buttonTextStyle.TextStyle = style.TextStyle;
            }
        }

        #endregion
    }

}
