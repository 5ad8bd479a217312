using System;

namespace SuperMap.Desktop
{
    internal partial class CommonToolkit
    {
        /// <summary>
        /// The desktop editions under the names the customising plugin tests them by, on the licence's
        /// edition bits (LicenseType), so that ApplicationInfoWrap.DesktopType answers them.
        /// </summary>
        [Flags]
        internal enum DesktopType
        {
            SdkDeveloper = LicenseType.Desktop_iDesktopAdvance,
            Super = LicenseType.Desktop_iDesktopAdvance,
            SuperMapDesktop = LicenseType.Desktop_iDesktopAdvance,
            Professional = LicenseType.Desktop_iDesktopProfessional,
            SuperMapDesktopMultiply = LicenseType.Desktop_iDesktopProfessional,
            Basic = LicenseType.Desktop_iDesktopStandard
        }
    }
}
