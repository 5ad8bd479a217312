using System;

namespace SuperMap.Desktop
{
    /// <summary>
    /// The desktop editions and products that commands test the licence's desktop type against.
    /// The edition bits are those of <see cref="LicenseType"/>; the products have bits of their own,
    /// which the licence's desktop type sets only when it grants them.
    /// </summary>
    [Flags]
    public enum DesktopType
    {
        Professional = LicenseType.Desktop_iDesktopProfessional,
        Standard = LicenseType.Desktop_iDesktopStandard,
        Internet = 1 << 12,
        Office = 1 << 13
    }
}
