// Stand-in for the engine's SuperMap.Mapping.OverLengthLabelMode: plain, only the members that callers use.
using System;
using SuperMap.Data;

namespace SuperMap.Mapping
{
    public enum OverLengthLabelMode
    {
        None,
        Omit,
        NewLine,
        DEFAULT,
        NEWLINE = NewLine,
        OMIT = Omit
    }
}
