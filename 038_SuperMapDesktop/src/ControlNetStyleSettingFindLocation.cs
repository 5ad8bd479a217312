/*
 * Edits the display styles of a find-location network analysis: assigning Style stores the value
 * as an InstanceStyleFindLocation and loads its optional-center, fixed-center, location and text
 * styles into four style buttons. When the user picks a new style on a button, its handler copies
 * a clone into the matching property of the held style, raises OnStyleChanged and then marks the
 * style as changed. The constructor must switch the text button to the Text type before wiring the
 * handlers, because that handler reads the event's TextStyle. A value of any other type is stored
 * as null, so the buttons keep their old styles and later edits are dropped.
 */
using System;
using System.Windows.Forms;
using SuperMap.Desktop.Properties;
using SuperMap.Desktop.UI;
using SuperMap.Mapping;
using SuperMap.Realspace;
using SuperMap.Realspace.NetworkAnalyst;
using SuperMap.UI;

namespace SuperMap.Desktop
{
    internal partial class ControlNetStyleSettingFindLocation : ControlNetStyleSettingBase
    {
        internal override NetStyle Style
        {
            get
            {
                return this.m_style;
            }
            set
            {
                // The `as` cast gives null for a null value or another style type, and every
                // handler and UpdateControl then skip their work.
                InstanceStyleFindLocation findLocationstyle = value as InstanceStyleFindLocation;

                // Resetting the flag marks a newly loaded style as unedited; only the four button
                // handlers set it back to true.
                m_isStyleChanged = false;
                this.m_style = findLocationstyle;
                this.UpdateControl(findLocationstyle);
            }
        }

        public ControlNetStyleSettingFindLocation()
        {
            this.InitializeComponent();
            this.InitializeResources();
            // The designer creates this button as a Marker button, so this line is what lets it
            // edit a text style instead.
            this.m_buttonTextStyle.Type = StyleType.Text;

            RegisterEvents();
        }

        void InitializeResources()
        {
            this.m_groupBoxPointStyleSetting.Text = NetworkAnalystResources.String_GroupBox_PointStyleSetting;
            this.m_labelOptionalCenter.Text = NetworkAnalystResources.String_Label_OptionalCenter;
            this.m_labelFixedCenter.Text = NetworkAnalystResources.String_Label_FixedCenter;
            this.m_labelResultRoute.Text = NetworkAnalystResources.String_Label_LocationResult;
            this.m_groupBoxTextStyleSetting.Text = NetworkAnalystResources.String_GroupBox_TextStyleSetting;
            this.m_labelText.Text = NetworkAnalystResources.String_Label_LabelText;
        }

        internal override void UpdateControl()
        {
            UpdateControl(m_style as InstanceStyleFindLocation);
        }

        private void m_buttonStopStyle_StyleChanged(object sender, StyleChangedEventArgs e)
        {
            InstanceStyleFindLocation findLocationstyle = this.m_style as InstanceStyleFindLocation;

            if (findLocationstyle != null)
            {
                // A clone is stored instead of the event's own style object. The flag is set only
                // after OnStyleChanged returns, so listeners still see its earlier value.
                findLocationstyle.OptionalCenterStyle = e.GeoStyle.Clone();
                OnStyleChanged();
                m_isStyleChanged = true;
            }
        }

        private void m_buttonFixedCenterStyle_StyleChanged(object sender, StyleChangedEventArgs e)
        {
            InstanceStyleFindLocation findLocationstyle = this.m_style as InstanceStyleFindLocation;

            if (findLocationstyle != null)
            {
                findLocationstyle.FixedCenterStyle = e.GeoStyle.Clone();
                OnStyleChanged();
                m_isStyleChanged = true;
            }
        }

        private void m_buttonRouteStyle_StyleChanged(object sender, StyleChangedEventArgs e)
        {
            InstanceStyleFindLocation findLocationstyle = this.m_style as InstanceStyleFindLocation;

            if (findLocationstyle != null)
            {
                // The button named for a route edits LocationStyle, the result marker whose label
                // reads Location.
                findLocationstyle.LocationStyle = e.GeoStyle.Clone();
                OnStyleChanged();
                m_isStyleChanged = true;
            }
        }

        private void m_buttonTextStyle_StyleChanged(object sender, StyleChangedEventArgs e)
        {
            InstanceStyleFindLocation findLocationstyle = this.m_style as InstanceStyleFindLocation;

            if (findLocationstyle != null)
            {
                findLocationstyle.TextStyle = e.TextStyle.Clone();
                OnStyleChanged();
                m_isStyleChanged = true;
            }
        }

        private void RegisterEvents()
        {
            // The optional-center button uses the handler named for a stop, and that handler
            // writes OptionalCenterStyle.
            this.m_buttonOptionalCenterStyle.StyleChanged += this.m_buttonStopStyle_StyleChanged;
            this.m_buttonFixedCenterStyle.StyleChanged += this.m_buttonFixedCenterStyle_StyleChanged;
            this.m_buttonRouteStyle.StyleChanged += this.m_buttonRouteStyle_StyleChanged;
            this.m_buttonTextStyle.StyleChanged += this.m_buttonTextStyle_StyleChanged;
        }

        private void UpdateControl(InstanceStyleFindLocation style)
        {
            // With a null style, the buttons keep whatever styles they showed before.
            if (style != null)
            {
                this.m_buttonOptionalCenterStyle.GeoStyle = style.OptionalCenterStyle;
                this.m_buttonFixedCenterStyle.GeoStyle = style.FixedCenterStyle;
                this.m_buttonRouteStyle.GeoStyle = style.LocationStyle;
                this.m_buttonTextStyle.TextStyle = style.TextStyle;
            }
        }
    }
}
