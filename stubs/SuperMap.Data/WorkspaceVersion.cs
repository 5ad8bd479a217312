// Stand-in for the engine's SuperMap.Data.WorkspaceVersion: plain, only the members that callers use.
using System;

namespace SuperMap.Data
{
    public enum WorkspaceVersion
    {
        UGC60,
        UGC70,
        SFC50,
        SFC60,
    }
}
