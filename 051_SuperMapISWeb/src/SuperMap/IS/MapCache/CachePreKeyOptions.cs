/*
 * Combinable bit flags, each a distinct power of two, selecting parts to skip; None sets none.
 */
using System;

namespace SuperMap.IS.MapCache
{
    [Flags]
    internal enum CachePreKeyOptions
    {
        None = 0,
        SkipMapScale = 1,
        SkipMinMaxScales = 2,
        SkipThemes = 4,
        SkipStyles = 8,
        SkipDisplayFilters = 0x10,
        SkipImageFormat = 0x20,
        SkipRasterOpaqueRate = 0x40
    }
}
