// The desktop editions under the name the plugin's licence check reads, on the licence's edition bits.
namespace SuperMap.Desktop
{
    internal static class SuperMapDesktopType
    {
        internal const LicenseType Professional = CommonToolkit.DesktopTypeWrap.Professional;
    }
}
