// Stand-in for the engine's SuperMap.Data.Workspace: plain, only the members that callers use.
using System;

namespace SuperMap.Data
{
    public class Workspace
    {
        internal IntPtr ugcHandle { get; set; }
    }
}
