/*
 * Binds five ButtonStyle3D controls to five style properties of an
 * Instance3DStyleFindCriticalFacilities held in the inherited m_style field. Data moves both ways:
 * assigning Style, or calling UpdateControl, copies the stored properties into the buttons, and
 * each button's StyleChanged handler writes the edited style back into m_style. The handlers then
 * call OnStyleChanged and set the shared m_isStyleChanged flag, which the Style setter clears
 * again. The constructor fills texts and button types before it attaches the handlers.
 */
using System;
using System.Windows.Forms;
using SuperMap.Desktop.Properties;
using SuperMap.Desktop.UI;
using SuperMap.Desktop.UI.Controls;
using SuperMap.Realspace;
using SuperMap.Realspace.Analyst;

namespace SuperMap.Desktop
{
    internal partial class ControlNetStyle3DSettingFindCriticalFacilities : ControlNetStyle3DSettingBase
    {
        public ControlNetStyle3DSettingFindCriticalFacilities()
        {
            InitializeComponent();
            InitializeResources();

            // The designer gives every button StyleType.Point, so the two edge buttons are
            // switched to line styles and the text button to text styles here.
            m_buttonStartEdgeStyle.Type = StyleType.Line;
            m_buttonResultEdgeStyle.Type = StyleType.Line;
            m_buttonTextStyle.Type = StyleType.Text;

            // Handlers are attached last, so the setup steps above run before any button edit can
            // reach m_style.
            RegisterEvents();
        }

        internal override NetStyle3D Style
        {
            set 
            {
                // The `as` cast yields null for any other NetStyle3D type, so m_style becomes null
                // and every handler below stops writing until a matching style is assigned.
                Instance3DStyleFindCriticalFacilities style = value as Instance3DStyleFindCriticalFacilities;
                // A freshly assigned style counts as unchanged; only a later button edit sets the
                // flag again.
                m_isStyleChanged = false;
                m_style = style;
                UpdateControl(style);
            }
            get
            {
                return m_style;
            }
        }

        /// <summary>
        /// Replaces the placeholder designer texts with localized strings from
        /// NetworkAnalystResources.
        /// </summary>
        private void InitializeResources()
        {
            this.m_groupBoxPointStyleSetting.Text = NetworkAnalystResources.String_GroupBox_PointStyleSetting;
            this.m_groupBoxLineStyleSetting.Text = NetworkAnalystResources.String_GroupBox_LineStyleSetting;
            this.m_labelStop.Text = NetworkAnalystResources.String_Label_Stop;          
            this.m_labelResultNode.Text = NetworkAnalystResources.String_Label_ResultNode;
            this.m_labelEdge.Text = NetworkAnalystResources.String_Label_Edge;
            this.m_labelResultEdge.Text = NetworkAnalystResources.String_Label_ResultEdge;
            this.m_groupBoxTextStyleSetting.Text = NetworkAnalystResources.String_GroupBox_TextStyleSetting;
            this.m_labelText.Text = NetworkAnalystResources.String_Label_LabelText;
        }

        internal override void UpdateControl()
        {
            // Re-reads the current m_style into the buttons, for example after the style object
            // was altered outside this control.
            UpdateControl(this.m_style as Instance3DStyleFindCriticalFacilities);
        }

        /// <summary>
        /// Each of the five handlers follows the same steps: cast m_style, store the Clone() of the
        /// edited style in one property, notify, then mark the style as changed.
        /// </summary>
        private void m_buttonStopStyle_StyleChanged(object sender, Style3DChangedEventArgs e)
        {
            Instance3DStyleFindCriticalFacilities style = this.m_style as Instance3DStyleFindCriticalFacilities;
            if (style != null)
            {
                style.StopStyle = e.GeoStyle.Clone();
                OnStyleChanged();
                // The flag is set only after OnStyleChanged has returned.
                m_isStyleChanged = true;
            }
        }
        private void m_buttonResultNodeStyle_StyleChanged(object sender, Style3DChangedEventArgs e)
        {
            Instance3DStyleFindCriticalFacilities style = this.m_style as Instance3DStyleFindCriticalFacilities;
            if (style != null)
            {
                style.ResultPointStyle = e.GeoStyle.Clone();
                OnStyleChanged();
                m_isStyleChanged = true;
            }
        }

        private void m_buttonStartEdgeStyle_StyleChanged(object sender, Style3DChangedEventArgs e)
        {
            Instance3DStyleFindCriticalFacilities style = this.m_style as Instance3DStyleFindCriticalFacilities;
            if (style != null)
            {
                style.StartEdgeStyle = e.GeoStyle.Clone();
                OnStyleChanged();
                m_isStyleChanged = true;
            }
        }
        private void m_buttonResultEdgeStyle_StyleChanged(object sender, Style3DChangedEventArgs e)
        {
            Instance3DStyleFindCriticalFacilities style = this.m_style as Instance3DStyleFindCriticalFacilities;
            if (style != null)
            {
                style.ResultLineStyle = e.GeoStyle.Clone();
                OnStyleChanged();
                m_isStyleChanged = true;
            }
        }

        private void m_buttonTextStyle_StyleChanged(object sender, Style3DChangedEventArgs e)
        {
            Instance3DStyleFindCriticalFacilities style = this.m_style as Instance3DStyleFindCriticalFacilities;
            if (style != null)
            {
                // The text button reports through TextStyle rather than GeoStyle, matching the
                // StyleType.Text set in the constructor.
                style.TextStyle = e.TextStyle.Clone();
                OnStyleChanged();
                m_isStyleChanged = true;
            }
        }

        private void UpdateControl(Instance3DStyleFindCriticalFacilities style)
        {
            // On a null style the buttons keep whatever they showed before, so a mismatched Style
            // assignment leaves the old values on screen.
            if (style != null)
            {
                m_buttonStopStyle.GeoStyle = style.StopStyle;
                m_buttonResultNodeStyle.GeoStyle = style.ResultPointStyle;
                m_buttonStartEdgeStyle.GeoStyle = style.StartEdgeStyle;
                m_buttonResultEdgeStyle.GeoStyle = style.ResultLineStyle;
                m_buttonTextStyle.TextStyle = style.TextStyle;
            }
        }

        private void RegisterEvents()
        {
            // Handlers are added once per instance; calling this again would attach each one a
            // second time.
            this.m_buttonStopStyle.StyleChanged += new Style3DChangedEventHandler(m_buttonStopStyle_StyleChanged);
            this.m_buttonResultNodeStyle.StyleChanged += new Style3DChangedEventHandler(m_buttonResultNodeStyle_StyleChanged);
            this.m_buttonStartEdgeStyle.StyleChanged += new Style3DChangedEventHandler(m_buttonStartEdgeStyle_StyleChanged);
            this.m_buttonResultEdgeStyle.StyleChanged += new Style3DChangedEventHandler(m_buttonResultEdgeStyle_StyleChanged);
            this.m_buttonTextStyle.StyleChanged += new Style3DChangedEventHandler(m_buttonTextStyle_StyleChanged);
        }
    }
}
