// Stand-in for the engine's SuperMap.Data.ErrorLevel: plain, only the members that callers use.
using System;

namespace SuperMap.Data
{
    public enum ErrorLevel
    {
        Serious,
        Warning,
        Information,
    }
}
