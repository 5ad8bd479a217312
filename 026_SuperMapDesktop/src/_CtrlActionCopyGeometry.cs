/*
 * Copies the map's current selection through the active map window and logs the outcome to the
 * user-usage records. Run reports the run and the start, asks MapControl.Copy for a success flag
 * and records success or failure from it. Enable mirrors MapControl.CanCopy, and Check keeps the
 * button unchecked.
 */
using System;
using SuperMap.UI;
using SuperMap.Mapping;
using System.Windows.Forms;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 复制对象
    /// </summary>
    class _CtrlActionCopyGeometry : CtrlAction
    {
        public _CtrlActionCopyGeometry(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        {
        }

        public override void Run()
        {
            try
            {
                Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.CopyForm);
                Application.ActiveApplication.UserInfoManage.FunctionStart(FunctionID.CopyForm);
                IFormMap formMap = Application.ActiveForm as IFormMap;
                // The boolean result decides which usage record follows; an exception, such as no
                // active map form, skips both and is sent to the output window under the same
                // function ID.
                bool bRet = formMap.MapControl.Copy();
                if (bRet)
                {
                    Application.ActiveApplication.UserInfoManage.FunctionSuccess(FunctionID.CopyForm);
                }
                else
                {
                    Application.ActiveApplication.UserInfoManage.FunctionFailed(FunctionID.CopyForm);
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex, InfoType.Exception, FunctionID.CopyForm);
            }
        }

        public override bool Enable()
        {
            bool bRet = false;
            try
            {
                IFormMap formMap = Application.ActiveForm as IFormMap;
                if (formMap != null)
                {
                    // Enablement follows the control's own CanCopy; with no map form active the
                    // command stays disabled.
                    bRet = formMap.MapControl.CanCopy;
                }
            }
            catch
            {

            }
            return bRet;
        }

        public override CheckState Check()
        {
            return CheckState.Unchecked;
        }
    }
}
