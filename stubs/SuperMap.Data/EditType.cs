// Stand-in for the engine's SuperMap.Data.EditType: plain, only the members that callers use.
using System;

namespace SuperMap.Data
{
    public enum EditType
    {
        AddNew,
        Delete,
        Modify,
        Add,
    }
}
