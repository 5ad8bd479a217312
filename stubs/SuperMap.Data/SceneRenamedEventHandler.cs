// Stand-in for the engine's SuperMap.Data.SceneRenamedEventHandler: plain, only the members that callers use.
using System;

namespace SuperMap.Data
{
    public delegate void SceneRenamedEventHandler(object sender, SceneRenamedEventArgs e);
}
