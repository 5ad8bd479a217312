// Stand-in for the engine's SuperMap.Data.DatasetType: plain, only the members that callers use.
using System;

namespace SuperMap.Data
{
    public enum DatasetType
    {
        Image,
        ImageCollection,
        WMS,
        Point,
        Line,
        Region,
        Tabular,
        Network3D,
        Grid,
        GridCollection,
        CAD,
        Line3D,
        Point3D,
        Region3D,
        LineM,
        Network,
        ParametricLine,
        ParametricRegion,
        Text,
        Topology,
        LinkTable,
        TOPO,
        WCS,
        Model,
        Route,
        LineZ,
        PointZ,
        RegionZ,
        Template,
        NetworkPoint,
        Particle,
        LineEPS,
        NetworkModel,
        PointEPS,
        RegionEPS,
        TOPOREGIONZ,
        LINEMTABLURA,
        NETWORKTABULAR,
        TOPOTABULAR,
        PointEllipse,
        LINKTABLE = LinkTable
    }
}
