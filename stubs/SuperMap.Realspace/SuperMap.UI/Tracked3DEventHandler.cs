// Stand-in for the engine's SuperMap.UI.Tracked3DEventHandler: plain, only the members that callers use.
using System;
using SuperMap.Data;
using SuperMap.Mapping;

namespace SuperMap.UI
{
    public delegate void Tracked3DEventHandler(object sender, Tracked3DEventArgs e);
}
