/*
 * Delete command for the active layout window. It asks the control to delete, records success or
 * failure from the flag that Delete returns, and is enabled by the control's CanDelete.
 */
using System;

using SuperMap.Layout;
using System.Windows.Forms;

namespace SuperMap.Desktop
{
    internal class _CtrlActionDeleteGeometry : CtrlAction
    {
        public _CtrlActionDeleteGeometry(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        {
        }

        /// <summary>
        /// FunctionRun is recorded on every click. FunctionStart and the success or failure are
        /// recorded only when the active form is a layout window. A false return from Delete counts
        /// as a failure rather than raising an exception; exceptions are reported under EditDelete.
        /// </summary>
        public override void Run()
        {
            try
            {
                Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.EditDelete);
                IFormLayout ifrmLay = Application.ActiveForm as IFormLayout;
                if (ifrmLay != null)
                {
                    Application.ActiveApplication.UserInfoManage.FunctionStart(FunctionID.EditDelete);
                    bool deleted = ifrmLay.MapLayoutControl.Delete();
                    if (deleted)
                    {
                        Application.ActiveApplication.UserInfoManage.FunctionSuccess(FunctionID.EditDelete);
                    }
                    else
                    {
                        Application.ActiveApplication.UserInfoManage.FunctionFailed(FunctionID.EditDelete);
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex, InfoType.Exception, FunctionID.EditDelete);
            }
        }

        /// <summary>
        /// 当前布局可以删除时，此项可用
        /// </summary>
        /// <returns>是否可用</returns>
        public override bool Enable()
        {
            bool bEnable = false;
            try
            {
                IFormLayout ifrmLay = Application.ActiveForm as IFormLayout;
                if (ifrmLay != null)
                {
                    bEnable = ifrmLay.MapLayoutControl.CanDelete;
                }
            }
            catch
            {
            }
            return bEnable;
        }

        /// <summary>
        /// A one-shot command, so the item never shows as checked.
        /// </summary>
        public override CheckState Check()
        {
            return CheckState.Unchecked;
        }
    }
}
