// Stand-in for the engine's SuperMap.UI.EditHandleEventHandler: plain, only the members that callers use.
using System;
using SuperMap.Data;
using SuperMap.Mapping;

namespace SuperMap.UI
{
    public delegate void EditHandleEventHandler(object sender, EditHandleEventArgs e);
}
