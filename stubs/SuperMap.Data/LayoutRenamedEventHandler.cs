// Stand-in for the engine's SuperMap.Data.LayoutRenamedEventHandler: plain, only the members that callers use.
using System;
using SuperMap.Data;

namespace SuperMap.Data
{
    public delegate void LayoutRenamedEventHandler(object sender, LayoutRenamedEventArgs e);
}
