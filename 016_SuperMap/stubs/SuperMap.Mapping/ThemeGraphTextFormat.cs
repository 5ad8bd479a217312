// Stand-in for the engine's SuperMap.Mapping.ThemeGraphTextFormat: plain, only the members that callers use.
using System;
using SuperMap.Data;

namespace SuperMap.Mapping
{
    public enum ThemeGraphTextFormat
    {
        Percent,
        Value,
        Caption,
        CaptionPercent,
        CaptionValue,
    }
}
