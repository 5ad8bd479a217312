// Stand-in for the engine's cloud licence client (SuperMap.Data.CloudLicense), which CloudLicenses (CloudLicense.2.cs)
// drives. No cloud licence service stands behind it: every sign-in, licence list, licence and trial request is refused
// with the empty answer that CloudLicenses already handles (false, null, an empty licence text).
using SuperMap.Licence.NonelementContract;

namespace SuperMap.Data
{
    internal static class CloudLicense
    {
        // The product type that SoftwareInfo reports for the engine.
        internal const string UGO_TYPE_DEFINE = "UGO";

        internal static ProductType ProductType { get; set; }

        internal static bool IsTest { get; set; }

        internal static bool Login(string user, string password)
        {
            return false;
        }

        internal static void Logout(string user, string password)
        {
        }

        internal static FormalLicenseInfo[] GetAvailLicenseInfos()
        {
            return null;
        }

        internal static string GetLicenseXML(string licenseID)
        {
            return string.Empty;
        }

        internal static TrialLicPostResponseData GetTrialLicense()
        {
            return null;
        }

        internal static bool CancelTrialLicense()
        {
            return false;
        }

        internal static bool CancelFormalLicense(string licenseID)
        {
            return false;
        }

        internal class CloudLicenseLoginingEventArgs
        {
            public string Title { get; set; }

            public int Precent { get; set; }
        }
    }
}
