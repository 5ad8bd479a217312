// Stand-in for SuperMap.Desktop.Core.View, which _CtrlActionDeleteGeometry.cs aliases (`using View = SuperMap.Desktop.Core.View;`)
// and of which it calls nothing: one empty type.
namespace SuperMap.Desktop.Core
{
    internal static class View
    {
    }
}
