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
            Basic = LicenseType.Desktop_iDesktopStandard,
            // The frame plugin's names (part 002): its theme commands' editions, and products with bits of their
            // own, which the licence's desktop type sets only when it grants them.
            Standard = LicenseType.Desktop_iDesktopStandard,
            Internet = 1 << 12,
            Office = 1 << 13
        }
    }
}
