// Stand-in for the engine's SuperMap.Layout.PrintFileType: plain, only the members that callers use.
using System;
using SuperMap.Data;
using SuperMap.Mapping;

namespace SuperMap.Layout
{
    public enum PrintFileType
    {
        PNG,
        JPG,
        BMP,
        TIFF,
        PDF,
    }
}
