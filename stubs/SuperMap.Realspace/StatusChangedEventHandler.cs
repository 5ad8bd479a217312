// Stand-in for the engine's SuperMap.Realspace.StatusChangedEventHandler: plain, only the members that callers use.
using System;
using SuperMap.Data;
using SuperMap.Mapping;

namespace SuperMap.Realspace
{
    public delegate void StatusChangedEventHandler(object sender, StatusChangedEventArgs e);
}
