// Stand-in for the engine's SuperMap.Realspace.PropertiesChangedEventHandler: plain, only the members that callers use.
using System;
using SuperMap.Data;
using SuperMap.Mapping;

namespace SuperMap.Realspace
{
    public delegate void PropertiesChangedEventHandler(object sender, PropertiesChangedEventArgs e);
}
