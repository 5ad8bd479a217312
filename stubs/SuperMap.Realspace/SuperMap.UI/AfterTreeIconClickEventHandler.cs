// Stand-in for the engine's SuperMap.UI.AfterTreeIconClickEventHandler: plain, only the members that callers use.
using System;
using SuperMap.Data;
using SuperMap.Mapping;

namespace SuperMap.UI
{
    public delegate void AfterTreeIconClickEventHandler(object sender, AfterIconClickEventArgs e);
}
