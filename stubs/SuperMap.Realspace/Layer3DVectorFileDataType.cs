// Stand-in for the engine's SuperMap.Realspace.Layer3DVectorFileDataType: plain, only the members that callers use.
using System;
using SuperMap.Data;

namespace SuperMap.Realspace
{
    public enum Layer3DVectorFileDataType
    {
        Point,
        Line,
        Region,
        Text,
        Model,
        REGION = Region,
        POINT = Point,
        LINE = Line,
        MODEL = Model,
        Image,
        pnts,
        FILE3D,
        Fill3D,
        Line3D,
        Marker3D,
        PIPELINE,
        SUB_PIPLINE,
        // A vector file over a shapefile data source.
        ShpDataSource,
        Tile,
        CAD
    }
}
