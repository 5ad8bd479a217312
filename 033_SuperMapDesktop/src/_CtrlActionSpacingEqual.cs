/*
 * Spaces the selected layout elements evenly by calling MakeSpacingEqual on the active layout
 * control, after reporting FunctionID.EqualInterval. Enable needs an active layout form with at
 * least three selected elements. Exceptions in Run are logged with that id, and exceptions in
 * Enable leave the command disabled.
 */
using System;
using SuperMap.UI;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 设置均等间距
    /// </summary>
    internal class _CtrlActionSpacingEqual : CtrlAction
    {
        public _CtrlActionSpacingEqual(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        {
        }

        public override void Run()
        {
            try
            {
                Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.EqualInterval);
                IFormLayout formLayout = Application.ActiveForm as IFormLayout;
                formLayout.MapLayoutControl.MakeSpacingEqual();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex, InfoType.Exception, FunctionID.EqualInterval);
            }
        }
        public override bool Enable()
        {
            bool enable = false;
            try
            {
                IFormLayout formLayout = Application.ActiveForm as IFormLayout;
                // Count > 2, so at least three elements are needed. For example, two selected
                // elements return false and three return true.
                if (formLayout != null && formLayout.MapLayoutControl.MapLayout.Selection.Count > 2)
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
