/*
 * Toolbar action on the coordinate transformation window that computes errors through the active
 * _FormTransformation, recording the function's run, start and success.
 */
using System;

using SuperMap.Realspace;
using SuperMap.UI;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 坐标设置->计算误差
    /// </summary>
    internal class _CtrlActionComputeError : CtrlAction
    {
        public _CtrlActionComputeError()
        {
        }
        public _CtrlActionComputeError(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        {
        }
        public override void Run()
        {
            try
            {
                // 在应用程序中记录ActionID
                Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.COMMON_TRANSFORMWINDOW_COMPUTEERROR);
                // Run and start are recorded before the form is looked up, so they are logged even
                // if the call below fails. Success is recorded only after ComputeErrors returns.
                Application.ActiveApplication.UserInfoManage.FunctionStart(FunctionID.COMMON_TRANSFORMWINDOW_COMPUTEERROR);

                _FormTransformation mapCoordinatesFrame = Application.ActiveForm as _FormTransformation;
                // If the active form is not a _FormTransformation, the cast gives null and this
                // call throws. The catch then logs the exception under the same function ID, with
                // no success record.
                mapCoordinatesFrame.ComputeErrors();
                // 功能ID结束运行
                Application.ActiveApplication.UserInfoManage.FunctionSuccess(FunctionID.COMMON_TRANSFORMWINDOW_COMPUTEERROR);
            }
            catch (Exception e)
            {
                Application.ActiveApplication.Output.Output(e, InfoType.Exception, FunctionID.COMMON_TRANSFORMWINDOW_COMPUTEERROR);
            }
        }
        public override bool Enable()
        {
            bool enable = false;
            try
            {
                _FormTransformation mapCoordinatesFrame = Application.ActiveForm as _FormTransformation;
                // Enabled only while a transformation window is active and its CanComputeErrors is
                // true; an exception leaves the action disabled.
                if (mapCoordinatesFrame != null && mapCoordinatesFrame.CanComputeErrors == true)
                {
                    enable = true;
                }
            }
            catch { }
            return enable;
        }
    }
}
