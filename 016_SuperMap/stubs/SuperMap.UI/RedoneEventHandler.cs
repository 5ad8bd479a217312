// Stand-in for the engine's SuperMap.UI.RedoneEventHandler: plain, only the members that callers use.
using System;
using SuperMap.Data;
using SuperMap.Mapping;

namespace SuperMap.UI
{
    public delegate void RedoneEventHandler(object sender, EventArgs e);
}
