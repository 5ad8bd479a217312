// Stand-in for the namespace SuperMap.Desktop.Core, which GeometryDrawingBSpline.cs imports (`using SuperMap.Desktop.Core;`)
// and none of whose members it calls: the namespace stands in with this one empty type.
namespace SuperMap.Desktop.Core
{
    internal static class CoreNamespace
    {
    }
}
