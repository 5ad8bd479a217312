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
        }
    }
}
