// Stand-in for the engine's SuperMap.Layout.PaperSize: plain, only the members that callers use.
using System;
using SuperMap.Data;
using SuperMap.Mapping;

namespace SuperMap.Layout
{
    public enum PaperSize
    {
        A3,
        A4,
        A5,
        B4,
        B5,
        Letter,
        Legal,
        Tabloid,
        UserDefined,
    }
}
