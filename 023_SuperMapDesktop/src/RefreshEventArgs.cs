/*
 * Event data that carries one Layer3DDataset, stored once by the constructor and exposed read-only
 * through ThemeLayer. A null layer is kept as given.
 */
using SuperMap.Realspace;
using System;
namespace SuperMap.Desktop
{
    public class RefreshEventArgs : EventArgs
    {
        private Layer3DDataset m_themeLayer;
        public RefreshEventArgs(Layer3DDataset themeLayer)
        {
            this.m_themeLayer = themeLayer;
        }
        public Layer3DDataset ThemeLayer
        {
            get
            {
                return this.m_themeLayer;
            }
        }

    }
}
