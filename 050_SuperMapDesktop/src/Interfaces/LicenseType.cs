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
        // The edition names part 047's checks read, on the licence's edition bits; editions and configurations
        // with bits of their own, which the licence's desktop type sets only when it grants them.
        Professional = Desktop_iDesktopProfessional,
        Ultimate = Desktop_iDesktopAdvance,
        Enterprise = 1 << 28,
        CustomConfig = 1 << 29,
        LicenseTypeTaiyuan = 1 << 13,
        LicenseTypeProfessional = 1 << 14,
        LicenseTypeDeveloper = 1 << 15,
        LicenseTypeAnalyst = 1 << 16,
        LicenseTypeProfessionalMultiViewer = 1 << 17,
        LicenseTypeAnalysisProfessional = 1 << 18,
        GEOEDITNetType = 1 << 19,
        Flash = 1 << 20,
        CommunityBMapSeer = 1 << 22,
        ProductAerial = 1 << 23,
        ProductComplete = 1 << 24,
        DeveloperPackage = 1 << 25,
        RuntimePackage = 1 << 26,
        DevelopmentAddWeb = 1 << 27,
        // The editions and grants that the linear referencing and data processing plugins' checks read: on the licence's
        // edition and module bits where the name says which, else with bits of their own.
        Premium = 1 << 13,
        IsSupportSMDesktopHelper = 1 << 16,
        Advanced = Desktop_iDesktopAdvance,
        Standard = Desktop_iDesktopStandard,
        SpatialAnalyst = Desktop_Spatial,
        DataProcess = 1 << 17,
        ProfessionalAnalyst = 1 << 18,
        UGC = 1 << 19,
        InformationProcessing = 1 << 20,
        ProfessionalRealspace = 1 << 21,
        Platinum = 1 << 22,
        Developer = 1 << 23,
        DesktopPro = 1 << 24,
        DesktopAnalyst = 1 << 25,
        ThreeDExtension = 1 << 26,
        // The name part 032's dissolve form reads for the 3D edition.
        Desktop3D = ThreeDExtension,
        Server = 1 << 27,
        Plot = 1 << 28,
        Desktop = 1 << 29
    }
}
