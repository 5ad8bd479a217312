// Stand-in for the namespace SuperMap.Desktop.Controls, which GeometryDrawingBSpline.cs and GeometryDrawingEllipticPie.cs
// import (`using SuperMap.Desktop.Controls;`) and none of whose members they call: the namespace stands in with this one empty type.
namespace SuperMap.Desktop.Controls
{
    internal static class ControlsNamespace
    {
    }
}
