// Stand-in for the engine's SuperMap.UI.Tracking3DEventHandler: plain, only the members that callers use.
using System;
using SuperMap.Data;
using SuperMap.Mapping;

namespace SuperMap.UI
{
    public delegate void Tracking3DEventHandler(object sender, Tracking3DEventArgs e);
}
