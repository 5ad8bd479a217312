// Stand-in for the namespace SuperMap.UI.Action2DEx, which _CtrlActionRedo.cs and _CtrlActionDrawingParallelogramByLengthAngle.cs import (`using SuperMap.UI.Action2DEx;`)
// and none of whose members they call: the namespace stands in with this one empty type.
namespace SuperMap.UI.Action2DEx
{
    internal static class Action2DExNamespace
    {
    }
}
