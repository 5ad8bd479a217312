/*
 * Top-aligns the selected elements of the active layout form. Run reports FunctionID.AlignTop and
 * then calls Align with ElementsAlignment.Top. Enable keeps the command off unless a layout form
 * is active and at least two elements are selected. Exceptions in Run are sent to Output, and
 * exceptions in Enable are swallowed.
 */
using System;
using SuperMap.UI;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 顶端对齐
    /// </summary>
    internal class _CtrlActionAlignTop : CtrlAction
    {
        public _CtrlActionAlignTop(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        {
        }

        public override void Run()
        {
            try
            {
                // This is reported first, so the report is made even when the following Align call
                // throws.
                Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.AlignTop);
                IFormLayout formLayout = Application.ActiveForm as IFormLayout;
                formLayout.MapLayoutControl.Align(ElementsAlignment.Top);
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex, InfoType.Exception, FunctionID.AlignTop);
            }
        }
        public override bool Enable()
        {
            bool enable = false;
            try
            {
                IFormLayout formLayout = Application.ActiveForm as IFormLayout;
                // For example, two selected elements give true and one gives false. A null form or
                // any exception returns false.
                if (formLayout != null && formLayout.MapLayoutControl.MapLayout.Selection.Count > 1)
                {
                    enable = true;
                }
            }
            catch (Exception ex)
            {
            }
            return enable;

        }
    }
}
