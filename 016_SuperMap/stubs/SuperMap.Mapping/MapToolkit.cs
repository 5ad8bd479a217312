// Stand-in for the engine's SuperMap.Mapping.MapToolkit: plain, only the members that callers use.
using System;
using SuperMap.Data;

namespace SuperMap.Mapping
{
    public class MapToolkit
    {
        public enum ConvertOption
        {
        ThemeLabelOnly,
        TextLayerOnly,
        All,
        }
    }
}
