// Stand-in for the engine's SuperMap.Data.WorkspaceType: plain, only the members that callers use.
using System;

namespace SuperMap.Data
{
    public enum WorkspaceType
    {
        Default,
        DEFAULT = Default,
        Oracle,
        SQL,
        SMW,
        SXW,
        SMWU,
        SXWU,
        UDB,
        UDBX,
        UDD,
        UDDX,
        ORACLE,
    }
}
