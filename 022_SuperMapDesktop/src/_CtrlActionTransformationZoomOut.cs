/*
 * Transformation-window command that supplies ZoomOut as its action; all other behaviour comes
 * from _CtrlActionTransformationBase.
 */
using System;
using SuperMap.UI;
using SuperMap.Desktop.UI;

namespace SuperMap.Desktop
{
    internal class _CtrlActionTransformationZoomOut : _CtrlActionTransformationBase
    {
        internal override SuperMap.UI.Action ItemAction()
        {
            return SuperMap.UI.Action.ZoomOut;
        }
    }
}
