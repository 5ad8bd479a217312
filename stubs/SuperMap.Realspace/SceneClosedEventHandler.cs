// Stand-in for the engine's SuperMap.Realspace.SceneClosedEventHandler: plain, only the members that callers use.
using System;
using SuperMap.Data;

namespace SuperMap.Realspace
{
    public delegate void SceneClosedEventHandler(object sender, EventArgs e);
}
