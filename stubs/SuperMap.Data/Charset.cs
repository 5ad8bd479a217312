// Stand-in for the engine's SuperMap.Data.Charset: plain, only the members that callers use.
using System;

namespace SuperMap.Data
{
    public enum Charset
    {
        UTF8,
        Default,
    }
}
