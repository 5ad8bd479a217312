// Stand-in for SuperMap.Realspace.SpatialAnalyst.SpaceConvertor, which part 058 calls and does not hold: turns a native colour (ARGB in one 32-bit value) into a System.Drawing.Color.
using System;
using System.Drawing;

namespace SuperMap.Realspace.SpatialAnalyst
{
    internal static class SpaceConvertor
    {
        internal static Color ToSystemColor(uint color)
        {
            return Color.FromArgb(unchecked((int)color));
        }
    }
}
