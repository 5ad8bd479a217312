/*
 * Layout tool for the DrawTextAlongLine action, recorded under ToolsMeasureTextAlongLineText. It
 * keeps the base Run, Enable and Check, so it shows checked whenever the action matches, whatever
 * the TrackMode.
 */
using SuperMap.Layout;
using SuperMap.UI;
using System;
using System.Windows.Forms;

namespace SuperMap.Desktop
{
    internal class _CtrlActionTextAlongLineText : _CtrlActionLayoutDraw
    {
        public _CtrlActionTextAlongLineText()
        {
            this.m_funID = FunctionID.ToolsMeasureTextAlongLineText;
        }

        public _CtrlActionTextAlongLineText(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        {
            this.m_funID = FunctionID.ToolsMeasureTextAlongLineText;
        }

        internal override SuperMap.UI.Action LayoutControlAction
        {
            get
            {
                return SuperMap.UI.Action.DrawTextAlongLine;
            }
        }
    }
}
