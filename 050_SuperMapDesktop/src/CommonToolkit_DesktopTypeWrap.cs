using System;

namespace SuperMap.Desktop
{
    internal partial class CommonToolkit
    {
        /// <summary>
        /// The desktop editions that plugins test ApplicationInfoWrap.DesktopType against.
        /// </summary>
        internal static class DesktopTypeWrap
        {
            internal const LicenseType Analyst = LicenseType.Desktop_iDesktopAdvance;
            internal const LicenseType Professional = LicenseType.Desktop_iDesktopProfessional;
            internal const LicenseType CloudAnalyst = LicenseType.Desktop_CloudAnalyst;
            // The editions that may make maps (part 003): the developer edition, as DesktopType.SdkDeveloper, and the runtime (professional) edition.
            internal const LicenseType Developer = LicenseType.Desktop_iDesktopAdvance;
            internal const LicenseType Runtime = LicenseType.Desktop_iDesktopProfessional;
        }
    }
}
