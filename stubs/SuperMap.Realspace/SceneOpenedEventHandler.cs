// Stand-in for the engine's SuperMap.Realspace.SceneOpenedEventHandler: plain, only the members that callers use.
using System;
using SuperMap.Data;

namespace SuperMap.Realspace
{
    public delegate void SceneOpenedEventHandler(object sender, EventArgs e);
}
