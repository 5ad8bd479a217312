/*
 * Carries a changed 3D style to event handlers. Each constructor sets only one of the two styles,
 * so the other property returns null, and handlers must check which one is set.
 */
using System;
using SuperMap.Data;

namespace SuperMap.Desktop.UI
{
    internal class Style3DChangedEventArgs : EventArgs
    {
        private GeoStyle3D m_geoStyle;
        private TextStyle m_textStyle;

        public Style3DChangedEventArgs(GeoStyle3D geoStyle)
        {
            m_geoStyle = geoStyle;

        }

        public Style3DChangedEventArgs(TextStyle textStyle)
        {
            m_textStyle = textStyle;
        }

        public GeoStyle3D GeoStyle
        {
            get { return m_geoStyle; }
        }

        public TextStyle TextStyle
        {
            get { return m_textStyle; }
        }
    }
}
