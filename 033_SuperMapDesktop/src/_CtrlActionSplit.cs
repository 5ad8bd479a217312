/*
 * Splits the layout's selected content through MapLayoutControl.Split. Run brackets the work with
 * FunctionRun, FunctionStart and FunctionSuccess for FunctionID.LayoutSplit and refreshes the
 * layout afterwards. Enable depends on ActiveGeoMapID being -1 and on the control's CanSplit flag
 * rather than on a selection count.
 */
using System;
using SuperMap.UI;

namespace SuperMap.Desktop
{
    class _CtrlActionSplit : CtrlAction
    {
        public _CtrlActionSplit()
        {
        }

        public override void Run()
        {
            try
            {
                Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.LayoutSplit);
                // FunctionSuccess is reached only when Split and Refresh both return without
                // throwing. On an exception only Run and Start are recorded, and Output receives
                // the error.
                Application.ActiveApplication.UserInfoManage.FunctionStart(FunctionID.LayoutSplit);
                IFormLayout formLayout = Application.ActiveForm as IFormLayout;
                formLayout.MapLayoutControl.Split();
                // This refresh follows Split so the layout redraws with the split result.
                formLayout.MapLayoutControl.MapLayout.Refresh();
                
                Application.ActiveApplication.UserInfoManage.FunctionSuccess(FunctionID.LayoutSplit);
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex, InfoType.Exception, FunctionID.LayoutSplit);
            }
        }
        public override bool Enable()
        {
            bool enable = false;
            try
            {
                IFormLayout formLayout = Application.ActiveForm as IFormLayout;
                // Any ActiveGeoMapID other than -1 keeps the command disabled. Otherwise CanSplit
                // decides, and exceptions leave false.
                if (formLayout != null && formLayout.MapLayoutControl.ActiveGeoMapID == -1)
                {
                    enable = formLayout.MapLayoutControl.CanSplit;
                }
            }
            catch (Exception ex)
            {
            }
            return enable;
        }
    }
}
