// Stand-in for the engine's SuperMap.Data.AltitudeMode: plain, only the members that callers use.
using System;

namespace SuperMap.Data
{
    public enum AltitudeMode
    {
        Absolute,
        ClampToGround,
        RelativeToGround,
        ModifyTerrain,
        ClampToObject,
        AbsoluteUnderGround,
        RelativeUnderGround,
        ABSOLUTE,
        RelativeToUnderground,
        AbsoluteAboveGround,
        None,
        Clamp2Terrain,
        AbsoluteUnderground,
        RelativeToGroundUnderground,
        ABSOLUTE_HIGH,
        ABSOLUTE_DEPTH,
        RELATIVE_HIGH,
        RELATIVE_DEPTH,
        CancelClampToTerrain,
        EPOLYGONSBM,
        OUTTERPOLYGON,
        ShapeFile,
        NONE = None
    }
}
