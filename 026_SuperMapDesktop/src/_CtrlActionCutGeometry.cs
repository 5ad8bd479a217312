/*
 * Map command that cuts the current selection in the active map window and reports the function's
 * run, start and success or failure to the user-info manager. Enable follows the map control's
 * CanCut, and Check always reports unchecked.
 */
using System;
using SuperMap.UI;
using System.Windows.Forms;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 剪切
    /// </summary>
    internal class _CtrlActionCutGeometry : CtrlAction
    {
        public _CtrlActionCutGeometry(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        {
        }

        /// <summary>
        /// 剪切 
        /// </summary>
        public override void Run()
        {
            try
            {
                // Run and start are reported before cutting; the boolean from Cut then decides
                // whether success or failure is reported.
                Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.eCutMap);
                Application.ActiveApplication.UserInfoManage.FunctionStart(FunctionID.eCutMap);
                // If the active form is not a map window, formMap is null and the next line
                // throws; the catch reports this under the same function ID.
                IFormMap formMap = Application.ActiveForm as IFormMap;
                bool result = formMap.MapControl.Cut();
                if (result)
                {
                    Application.ActiveApplication.UserInfoManage.FunctionSuccess(FunctionID.eCutMap);
                }
                else
                {
                    Application.ActiveApplication.UserInfoManage.FunctionFailed(FunctionID.eCutMap);
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex, SuperMap.Desktop.InfoType.Exception, FunctionID.eCutMap);
            }
        }

        /// <summary>
        /// 使能状态
        /// </summary>
        /// <returns></returns>
        public override bool Enable()
        {
            bool result = false;
            // Any exception while reading the state leaves the command disabled.
            try
            {
                IFormMap formMap = Application.ActiveForm as IFormMap;
                if (formMap != null)
                {
                    result = formMap.MapControl.CanCut;
                }
            }
            catch
            {
                
            }
            return result;
        }
        public override CheckState Check()
        {
            return CheckState.Unchecked;
        }
    }
}
