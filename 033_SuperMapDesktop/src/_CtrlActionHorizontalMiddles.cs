/*
 * Aligns the selected layout elements on their horizontal middles. Run reports
 * FunctionID.AlignVCenter and then calls Align with ElementsAlignment.HorizontalMiddles. Enable
 * checks that a layout form is active and that enough elements are selected. Exceptions in Run go
 * to Output under the same id, and any failure in Enable leaves the command disabled.
 */
using System;
using SuperMap.UI;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 水平居中
    /// </summary>
    internal class _CtrlActionHorizontalMiddles : CtrlAction
    {
        public _CtrlActionHorizontalMiddles(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        {
        }

        public override void Run()
        {
            try
            {
                // The report comes before the alignment, so it is recorded even if Align throws.
                Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.AlignVCenter);
                IFormLayout formLayout = Application.ActiveForm as IFormLayout;
                formLayout.MapLayoutControl.Align(ElementsAlignment.HorizontalMiddles);
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex, InfoType.Exception, FunctionID.AlignVCenter);
            }
        }
        public override bool Enable()
        {
            bool enable = false;
            try
            {
                IFormLayout formLayout = Application.ActiveForm as IFormLayout;
                // Enabled only with two or more selected elements; with one or none the button
                // stays disabled.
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
