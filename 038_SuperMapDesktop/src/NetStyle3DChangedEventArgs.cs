/*
 * Event argument carrying a 3D network style, which is set once in the constructor and read-only
 * afterwards.
 */
using System;

namespace SuperMap.Desktop
{
    internal class NetStyle3DChangedEventArgs : System.EventArgs
    {
        NetStyle3D m_style;
        public NetStyle3DChangedEventArgs(NetStyle3D style)
        {
            m_style = style;
        }

        public NetStyle3D Style
        {
            get { return m_style; }
        }
    }
}
