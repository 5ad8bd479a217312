/*
 * Aligns the selected layout elements with ElementsAlignment.Center only, a single Align call,
 * after reporting FunctionID.AlignCenter. Enable turns the command on as soon as a layout form has
 * at least one selected element. Exceptions from Run are written to Output, and those from Enable
 * are dropped so the command reads as disabled.
 */
using System;
using SuperMap.UI;

namespace SuperMap.Desktop
{
    class _CtrlActionCenterVertical : CtrlAction
    {
        public _CtrlActionCenterVertical(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        {
        }

        public override void Run()
        {
            try
            {
                Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.AlignCenter);
                IFormLayout formLayout = Application.ActiveForm as IFormLayout;
                formLayout.MapLayoutControl.Align(ElementsAlignment.Center);
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex, InfoType.Exception, FunctionID.AlignCenter);
            }
        }
        public override bool Enable()
        {
            bool enable = false;
            try
            {
                IFormLayout formLayout = Application.ActiveForm as IFormLayout;
                // One selected element suffices here, for example Count 1 returns true.
                if (formLayout != null && formLayout.MapLayoutControl.MapLayout.Selection.Count > 0)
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
