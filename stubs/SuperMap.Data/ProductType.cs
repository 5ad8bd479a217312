// Stand-in for the engine's SuperMap.Data.ProductType: the licensed products that callers name.
using System;

namespace SuperMap.Data
{
    public enum ProductType
    {
        iDesktopStandard,
        iDesktopProfessional,
        iDesktopAdvance,
        iDesktopXInterpolationAnalyst,
        SpatialAnalyst,
        Topology,
        TrafficNetWork,
        FacilityNetWork,
        Chart,
        GeoProcessing,
        SuperMapImaging,
        RealspaceEffect,
        RealspaceNetworkAnalyst,
        RealspaceSpatialAnalyst,
    }
}
