// Stand-in for the namespace SuperMap.Desktop.Controls, which part 023's files import and of which they call nothing:
// the namespace stands in with this one empty type.
namespace SuperMap.Desktop.Controls
{
    internal static class DesktopControlsNamespace
    {
    }
}
