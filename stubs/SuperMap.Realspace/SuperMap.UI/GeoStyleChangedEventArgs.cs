// Stand-in for the engine's SuperMap.UI.GeoStyleChangedEventArgs: plain, only the members that callers use.
using System;
using System.Windows.Forms;
using SuperMap.Data;

namespace SuperMap.UI
{
    public class GeoStyleChangedEventArgs : EventArgs
    {
        private GeoStyle m_geoStyle;

        public GeoStyleChangedEventArgs(GeoStyle geoStyle)
        {
            m_geoStyle = geoStyle;
        }

        public GeoStyle GeoStyle
        {
            get { return m_geoStyle; }
        }
    }
}
