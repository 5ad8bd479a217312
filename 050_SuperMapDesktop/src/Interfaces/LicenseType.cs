using System;
using System.Collections.Generic;
using System.Windows.Forms;
using SuperMap.Data;

namespace SuperMap.Desktop
{
    public enum LicenseType
    {
        Desktop_None,
        Desktop_iDesktopAdvance,
        Desktop_iDesktopProfessional,
        Desktop_iDesktopStandard,
        Desktop_Topology,
        Desktop_TrafficNetwork,
        Desktop_FacilityNetwork,
        Desktop_Spatial,
        Desktop_Chart,
        Desktop_GeoProcesser,
        Desktop_RealspaceSpatialAnalyst,
        Desktop_RealspaceEffect,
        Desktop_RealspaceNetworkAnalyst,
    }
}
