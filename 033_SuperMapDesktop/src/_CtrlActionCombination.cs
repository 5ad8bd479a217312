/*
 * Combines the layout's selected elements through MapLayoutControl.Combination. Run wraps the work
 * in FunctionRun, FunctionStart and FunctionSuccess calls for FunctionID.LayoutJoin, then
 * refreshes the layout. Enable depends on ActiveGeoMapID being -1 and on the control's
 * CanCombination flag, not on a selection count.
 */
using System;
using SuperMap.UI;

namespace SuperMap.Desktop
{
    class _CtrlActionCombination : CtrlAction
    {
        public _CtrlActionCombination()
        {
        }

        public override void Run()
        {
            try
            {
                Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.LayoutJoin);
                // FunctionSuccess further down is reached only when Combination and Refresh both
                // return without throwing. On failure only Run and Start have been recorded, and
                // the exception goes to Output.
                Application.ActiveApplication.UserInfoManage.FunctionStart(FunctionID.LayoutJoin);
                IFormLayout formLayout = Application.ActiveForm as IFormLayout;
                formLayout.MapLayoutControl.Combination();
                // Refresh runs after Combination so the layout shows the combined result.
                formLayout.MapLayoutControl.MapLayout.Refresh();
                Application.ActiveApplication.UserInfoManage.FunctionSuccess(FunctionID.LayoutJoin);
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex, InfoType.Exception, FunctionID.LayoutJoin);
            }
        }

        public override bool Enable()
        {
            bool enable = false;
            try
            {
                IFormLayout formLayout = Application.ActiveForm as IFormLayout;
                // With any ActiveGeoMapID other than -1 the command stays disabled. Otherwise the
                // answer is whatever CanCombination reports.
                if (formLayout != null && formLayout.MapLayoutControl.ActiveGeoMapID == -1)
                {
                    enable = formLayout.MapLayoutControl.CanCombination;
                }
            }
            catch (Exception ex)
            {
            }
            return enable;
        }
    }
}
