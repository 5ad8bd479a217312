// Stand-in for the engine's SuperMap.UI.GeoStyle3DChangedEventHandler: plain, only the members that callers use.
using System;
using System.Windows.Forms;
using SuperMap.Data;

namespace SuperMap.UI
{
    public delegate void GeoStyle3DChangedEventHandler(object sender, GeoStyle3DChangedEventArgs e);
}
