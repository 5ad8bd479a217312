// Stand-in for the namespace SuperMap.Desktop.Core, which part 023's files import and of which they call nothing:
// the namespace stands in with this one empty type.
namespace SuperMap.Desktop.Core
{
    internal static class DesktopCoreNamespace
    {
    }
}
