/*
 * Text tool for the DrawText action: its only constructor sets m_funID, and Run, Enable and Check
 * come from the base class.
 */
using SuperMap.Layout;
using SuperMap.UI;
using System;
using System.Windows.Forms;
namespace SuperMap.Desktop
{
    internal class _CtrlActionTextNormal : _CtrlActionLayoutDraw
    {
        public _CtrlActionTextNormal(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        {
            this.m_funID = FunctionID.ToolsMeasureTextNormal;
        }

        internal override SuperMap.UI.Action LayoutControlAction
        {
            get
            {
                return SuperMap.UI.Action.DrawText;
            }
        }
    }
}
