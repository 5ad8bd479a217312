// Stand-in for the engine's SuperMap.UI.Action3D: plain, only the members that callers use.
using System;
using SuperMap.Data;
using SuperMap.Mapping;

namespace SuperMap.UI
{
    public enum Action3D
    {
        DistanceMeasure3D,
        TerrainDistance,
        HorizontalDistance,
        AreaMeasure3D,
        TerrainArea,
        AltitudeMeasure,
        Pan,
        Select,
        Default,
        Pan3D,
        CreatePoint,
        SelectPoint,
        None,
        Null,
        PanSelect
    }
}
