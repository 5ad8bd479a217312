// Stand-in for the namespace SuperMap.Desktop.Service, which part 023's files import and of which they call nothing:
// the namespace stands in with this one empty type.
namespace SuperMap.Desktop.Service
{
    internal static class DesktopServiceNamespace
    {
    }
}
