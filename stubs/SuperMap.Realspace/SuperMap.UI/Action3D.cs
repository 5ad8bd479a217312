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
        // The names part 043 reads.
        AugmentedPan,
        Auto,
        CreateLine,
        CreatePoint,
        CreatePoint2,
        CreateRegion,
        CreateRoute,
        CreateSight,
        Creating,
        Draw3DPoint,
        DrawGeoRegion3D,
        FlyControl,
        FlyFreely,
        FreeLook,
        MultiFeatureSelect,
        MultiPointSelect,
        NULL,
        NoAction,
        Null,
        NullAction,
        Pan2,
        Pan2D,
        PanInertia,
        PanSelect,
        PickGeometry3D,
        QueryGridValueByMouse,
        RectSelectObject3D,
        SceneVisibilityByZ,
        Select3D,
        SelectByCircle,
        SelectElement,
        SelectMulti3D,
        SelectObject3D,
        SelectRegion3D,
        SelectSingle,
        Undefine3D,
        ZoomOut,
    }
}
