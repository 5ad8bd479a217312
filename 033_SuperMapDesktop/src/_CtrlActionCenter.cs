/*
 * Centres the selected layout elements on both axes with two successive Align calls, Middle first
 * and then Center. Run reports FunctionID.AlignCenters beforehand. Enable accepts a single
 * selected element, unlike the two-element minimum of the edge alignments.
 */
using System;
using SuperMap.UI;

namespace SuperMap.Desktop
{
    class _CtrlActionCenter : CtrlAction
    {
        public _CtrlActionCenter(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        {
        }

        public override void Run()
        {
            try
            {
                Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.AlignCenters);
                IFormLayout formLayout = Application.ActiveForm as IFormLayout;
                // If the Middle call throws, the Center call is skipped and the exception is
                // logged below.
                formLayout.MapLayoutControl.Align(ElementsAlignment.Middle);
                formLayout.MapLayoutControl.Align(ElementsAlignment.Center);
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex, InfoType.Exception, FunctionID.AlignCenters);
            }
        }
        public override bool Enable()
        {
            bool enable = false;
            try
            {
                IFormLayout formLayout = Application.ActiveForm as IFormLayout;
                // Count > 0, so one selected element is enough. An empty selection or no layout
                // form disables the command.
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
