// Stand-in for the engine's SuperMap.Data.SceneRenamedEventArgs: plain, only the members that callers use.
using System;

namespace SuperMap.Data
{
    public class SceneRenamedEventArgs : EventArgs
    {
    }
}
