// Stand-in for the namespace SuperMap.Desktop.Ctrls, which _CtrlActionDrawingNewOrthogonalPolygon.cs imports (`using SuperMap.Desktop.Ctrls;`)
// and none of whose members they call: the namespace stands in with this one empty type.
namespace SuperMap.Desktop.Ctrls
{
    internal static class CtrlsNamespace
    {
    }
}
