/*
 * Gives the shared transformation window action base the ZoomFree2 map action.
 */
using SuperMap.UI;

namespace SuperMap.Desktop
{
    internal class _CtrlActionTransformationZoomFree2 : _CtrlActionTransformationBase
    {
        internal override SuperMap.UI.Action ItemAction()
        {
            return Action.ZoomFree2;
        }
    }
}
