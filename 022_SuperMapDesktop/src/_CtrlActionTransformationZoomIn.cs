/*
 * Sets the transformation form's current tool to ZoomIn by overriding ItemAction.
 */
using System;
using System.Windows.Forms;
using SuperMap.UI;

namespace SuperMap.Desktop 
{
    internal class _CtrlActionTransformationZoomIn : _CtrlActionTransformationBase
	{
        internal override SuperMap.UI.Action ItemAction()
        {
            return SuperMap.UI.Action.ZoomIn;
        }
    }
}
