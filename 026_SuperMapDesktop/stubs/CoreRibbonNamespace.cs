// Stand-in for the namespace SuperMap.Desktop.Core.Ribbon, which five of part 026's commands import (`using SuperMap.Desktop.Core.Ribbon;`)
// and none of whose members they call: the namespace stands in with this one empty type.
namespace SuperMap.Desktop.Core.Ribbon
{
    internal static class CoreRibbonNamespace
    {
    }
}
