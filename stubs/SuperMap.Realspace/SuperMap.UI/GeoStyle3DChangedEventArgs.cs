// Stand-in for the engine's SuperMap.UI.GeoStyle3DChangedEventArgs: plain, only the members that callers use.
using System;
using System.Windows.Forms;
using SuperMap.Data;

namespace SuperMap.UI
{
    public class GeoStyle3DChangedEventArgs : EventArgs
    {
        private GeoStyle3D m_geoStyle3D;

        public GeoStyle3DChangedEventArgs(GeoStyle3D geoStyle3D)
        {
            m_geoStyle3D = geoStyle3D;
        }

        public GeoStyle3D GeoStyle3D
        {
            get { return m_geoStyle3D; }
        }
    }
}
