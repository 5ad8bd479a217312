// Stand-in for the engine's SuperMap.Mapping.IGridSetting: plain, only the members that callers use.
using System;
using SuperMap.Data;

namespace SuperMap.Mapping
{
    public interface IGridSetting
    {
        void Reset(global::SuperMap.Mapping.GridSetting p0);
        GeoStyle DashStyle { get; set; }
        GeoStyle SolidStyle { get; set; }
        bool IsVisible { get; set; }
        bool IsSnapable { get; set; }
        double HorizontalSpacing { get; set; }
        double VerticalSpacing { get; set; }
        bool IsSizeFixed { get; set; }
        global::SuperMap.Mapping.GridType Type { get; set; }
    }
}
