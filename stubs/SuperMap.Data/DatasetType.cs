// Stand-in for the engine's SuperMap.Data.DatasetType: plain, only the members that callers use.
using System;

namespace SuperMap.Data
{
    public enum DatasetType
    {
        Image,
        ImageCollection,
        WMS,
        Grid,
        GridCollection,
        Point,
        Tabular,
        CAD,
        Line3D,
        Point3D,
        Region3D,
        Line,
        LineM,
        Network,
        ParametricLine,
        ParametricRegion,
        Region,
        Text,
        Topology,
        LinkTable,
        TOPO,
        Network3D,
        WCS,
        Model,
    }
}
