// Stand-in for the namespace SuperMap.Desktop.Core, which _CtrlAction.Designer.cs and four import setting panels import (`using SuperMap.Desktop.Core;`)
// and none of whose members they call: the namespace stands in with this one empty type.
namespace SuperMap.Desktop.Core
{
    internal static class CoreNamespace
    {
    }
}
