/*
 * Lets the user edit the display styles of a find-closest-element result: the event stop point,
 * the closest node and edge, and the label text. A style object passed in through Style is shown
 * in four style buttons by UpdateControl. When the user changes a button, its handler clones the
 * new style into that same object, raises OnStyleChanged and sets m_isStyleChanged. The object is
 * edited in place, not replaced, so the caller sees every change. Edits are ignored while the
 * current style is not an InstanceStyleFindClosestElement.
 */
using SuperMap.Analyst.NetworkAnalyst;
using SuperMap.Data;
using SuperMap.Desktop;
using SuperMap.Desktop.UI;
using SuperMap.Desktop.Properties;

namespace SuperMap.Desktop
{

    internal partial class ControlNetStyleSettingFindClosestElement : ControlNetStyleSettingBase
    {
        public ControlNetStyleSettingFindClosestElement()
        {
            InitializeComponent();
            InitializeResources();
            //设置类型
            this.m_buttonConnectedEdgeStyle.Type = StyleType.Line;
            this.m_buttonTextStyle.Type = StyleType.Text;
            // Handlers are attached last, once the button types are final.
            this.RegisterEvents();
        }
        internal override NetStyle Style
        {

            set
            {
                // Any other NetStyle subtype casts to null and is stored as null. The handlers
                // then ignore edits, and UpdateControl leaves the buttons showing the previous
                // style.
                InstanceStyleFindClosestElement style = value as InstanceStyleFindClosestElement;
                // Clears the dirty flag for the newly assigned style.
                m_isStyleChanged = false;
                this.m_style = style;
                this.UpdateControl(style);
            }

            get
            {
                return this.m_style;
            }
        }
        private void InitializeResources()
        {
            this.m_groupBoxPointStyleSetting.Text = NetworkAnalystResources.String_GroupBox_PointStyleSetting;
            this.m_groupBoxLineStyleSetting.Text = NetworkAnalystResources.String_GroupBox_LineStyleSetting;
            this.m_labelEventStop.Text = NetworkAnalystResources.String_Label_EventStop;
            // A colon is appended only to the node and edge labels; the other labels use their
            // resource strings as they are.
            this.m_labelConnectedEdge.Text = NetworkAnalystResources.String_ClosestEdge + ":";
            this.m_labelConnectedNode.Text = NetworkAnalystResources.String_ClosestNode + ":";
            this.m_groupBoxTextStyleSetting.Text = NetworkAnalystResources.String_GroupBox_TextStyleSetting;
            this.m_labelText.Text = NetworkAnalystResources.String_Label_LabelText;
        }
        internal override void UpdateControl()
        {
            InstanceStyleFindClosestElement style = this.m_style as InstanceStyleFindClosestElement;
            this.UpdateControl(style);
        }

        private void m_buttonEventStopStyle_StyleChanged(object sender, StyleChangedEventArgs e)
        {
            InstanceStyleFindClosestElement style = this.m_style as InstanceStyleFindClosestElement;
            if (style != null)
            {
                // Cloning keeps the stored style from sharing an object with the button. The flag
                // is set after OnStyleChanged, so listeners on a first edit still read false.
                style.EventStopStyle = e.GeoStyle.Clone();
                this.OnStyleChanged();
                this.m_isStyleChanged = true;
            }
        }

        private void m_buttonConnectedNodeStyle_StyleChanged(object sender, StyleChangedEventArgs e)
        {
            InstanceStyleFindClosestElement style = this.m_style as InstanceStyleFindClosestElement;
            if (style != null)
            {
                style.ClosestNodeStyle = e.GeoStyle.Clone();
                this.OnStyleChanged();
                this.m_isStyleChanged = true;
            }
        }

        private void m_buttonConnectedEdgeStyle_StyleChanged(object sender, StyleChangedEventArgs e)
        {
            InstanceStyleFindClosestElement style = this.m_style as InstanceStyleFindClosestElement;
            if (style != null)
            {
                style.ClosestEdgeStyle = e.GeoStyle.Clone();
                this.OnStyleChanged();
                this.m_isStyleChanged = true;
            }
        }

        private void m_buttonTextStyle_StyleChanged(object sender, StyleChangedEventArgs e)
        {
            InstanceStyleFindClosestElement style = this.m_style as InstanceStyleFindClosestElement;
            if (style != null)
            {
                // Text takes e.TextStyle, not e.GeoStyle, because this button was retyped to a
                // text picker in the constructor.
                style.TextStyle = e.TextStyle.Clone();
                this.OnStyleChanged();
                this.m_isStyleChanged = true;
            }
        }
        private void RegisterEvents()
        {
            this.m_buttonEventStopStyle.StyleChanged += new StyleChangedEventHandler(m_buttonEventStopStyle_StyleChanged);
            this.m_buttonConnectedNodeStyle.StyleChanged += new StyleChangedEventHandler(m_buttonConnectedNodeStyle_StyleChanged);
            this.m_buttonConnectedEdgeStyle.StyleChanged += new StyleChangedEventHandler(m_buttonConnectedEdgeStyle_StyleChanged);
            this.m_buttonTextStyle.StyleChanged += new StyleChangedEventHandler(m_buttonTextStyle_StyleChanged);
        }

        private void UpdateControl(InstanceStyleFindClosestElement style)
        {
            // With a null style the buttons keep whatever they showed before.
            if (style != null)
            {
                this.m_buttonEventStopStyle.GeoStyle = style.EventStopStyle;
                this.m_buttonConnectedNodeStyle.GeoStyle = style.ClosestNodeStyle;
                this.m_buttonConnectedEdgeStyle.GeoStyle = style.ClosestEdgeStyle;
                this.m_buttonTextStyle.TextStyle = style.TextStyle;
            }
        }
    }
}
