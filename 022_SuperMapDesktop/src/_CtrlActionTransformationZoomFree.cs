/*
 * Gives the shared transformation window action base the ZoomFree map action.
 */
using SuperMap.UI;

namespace SuperMap.Desktop
{
    internal class _CtrlActionTransformationZoomFree : _CtrlActionTransformationBase
    {
        internal override SuperMap.UI.Action ItemAction()
        {
            return Action.ZoomFree;
        }
    }
}
