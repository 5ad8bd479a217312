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
        PanSelect,
        // The names part 043 reads.
        AugmentedPan,
        Auto,
        CreateLine,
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
        NullAction,
        Pan2,
        Pan2D,
        PanInertia,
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
        // The names part 007 reads.
        DrawPolygon,
        SelectVectorObject,
    }
}
