/*
 * Gives the selected layout elements the same width through MapLayoutControl.MakeSameWidth. Run
 * reports FunctionID.SameWidth first and sends any exception to Output under that id. Enable needs
 * an active layout form with at least two selected elements, and it treats any failure as
 * disabled.
 */
using System;
using SuperMap.UI;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 设置相同宽度
    /// </summary>
    internal class _CtrlActionSameWidth : CtrlAction
    {
        public _CtrlActionSameWidth(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        {
        }

        public override void Run()
        {
            try
            {
                Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.SameWidth);
                IFormLayout formLayout = Application.ActiveForm as IFormLayout;
                // The control performs the whole resize across the current selection. No refresh
                // follows here.
                formLayout.MapLayoutControl.MakeSameWidth();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex, InfoType.Exception, FunctionID.SameWidth);
            }
        }
        public override bool Enable()
        {
            bool enable = false;
            try
            {
                IFormLayout formLayout = Application.ActiveForm as IFormLayout;
                // With a single selected element there is nothing to compare widths against, so
                // Count must exceed 1.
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
