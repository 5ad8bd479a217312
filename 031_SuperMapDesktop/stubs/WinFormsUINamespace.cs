// Stand-in for the namespace SuperMap.WinForms.UI, which GeometryDrawingManager.cs imports (`using SuperMap.WinForms.UI;`)
// and none of whose members it calls: the namespace stands in with this one empty type.
namespace SuperMap.WinForms.UI
{
    internal static class WinFormsUINamespace
    {
    }
}
