// Stand-in for the namespace SuperMap.UI.ObjectsOperator, which _CtrlActionFindCriticalElement.cs, _CtrlActionFindLocation.cs, _CtrlActionFindPath3D.cs import(s) and of which nothing is called:
// the namespace stands in with this one empty type.
namespace SuperMap.UI.ObjectsOperator
{
    internal static class UIObjectsOperatorNamespace
    {
    }
}
