// Stand-in for the engine's SuperMap.UI.Action3DChangedEventHandler: plain, only the members that callers use.
using System;
using SuperMap.Data;
using SuperMap.Mapping;

namespace SuperMap.UI
{
    public delegate void Action3DChangedEventHandler(object sender, Action3DChangedEventArgs e);
}
