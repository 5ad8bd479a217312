using System;

namespace SuperMap.Desktop
{
    /// <summary>
    /// The desktop products that the licence grants: one edition bit and the module bits, OR-ed together.
    /// </summary>
    [Flags]
    public enum LicenseType
    {
        Desktop_None = 0,
        Desktop_iDesktopAdvance = 1 << 0,
        Desktop_iDesktopProfessional = 1 << 1,
        Desktop_iDesktopStandard = 1 << 2,
        Desktop_Topology = 1 << 3,
        Desktop_TrafficNetwork = 1 << 4,
        Desktop_FacilityNetwork = 1 << 5,
        Desktop_Spatial = 1 << 6,
        Desktop_Chart = 1 << 7,
        Desktop_GeoProcesser = 1 << 8,
        Desktop_RealspaceSpatialAnalyst = 1 << 9,
        Desktop_RealspaceEffect = 1 << 10,
        Desktop_RealspaceNetworkAnalyst = 1 << 11,
        Desktop_CloudAnalyst = 1 << 12,
        // The editions and the desktop-helper grant that the linear referencing plugin's check asks for.
        Professional = Desktop_iDesktopProfessional,
        Premium = 1 << 13,
        Ultimate = 1 << 14,
        IsSupportSMDesktopHelper = 1 << 15,
        // The editions and modules that the data processing plugin's checks ask for.
        Advanced = 1 << 16,
        Standard = 1 << 17,
        DataProcess = 1 << 18,
        ProfessionalAnalyst = 1 << 19,
        UGC = 1 << 20,
        InformationProcessing = 1 << 21,
        ProfessionalRealspace = 1 << 22,
        Platinum = 1 << 23,
        Developer = 1 << 24,
        DesktopPro = 1 << 25,
        DesktopAnalyst = 1 << 26,
        ThreeDExtension = 1 << 27,
        SpatialAnalyst = 1 << 28,
        Server = 1 << 29,
        Plot = 1 << 30,
        Desktop = 1 << 31
    }
}
