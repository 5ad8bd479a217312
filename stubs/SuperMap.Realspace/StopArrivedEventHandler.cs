// Stand-in for the engine's SuperMap.Realspace.StopArrivedEventHandler: plain, only the members that callers use.
using System;
using SuperMap.Data;
using SuperMap.Mapping;

namespace SuperMap.Realspace
{
    public delegate void StopArrivedEventHandler(object sender, StopArrivedEventArgs e);
}
