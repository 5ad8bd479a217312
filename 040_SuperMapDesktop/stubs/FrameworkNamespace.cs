// Stand-in for the namespace SuperMap.Desktop.Framework, which Import.cs and Export.cs import (`using SuperMap.Desktop.Framework;`)
// and none of whose members they call: the namespace stands in with this one empty type.
namespace SuperMap.Desktop.Framework
{
    internal static class FrameworkNamespace
    {
    }
}
