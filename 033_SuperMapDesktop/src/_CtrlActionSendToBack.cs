/*
 * Command that calls SendToBack on the active layout's control, enabled only while exactly one
 * element is selected.
 */
using System;
using System.Windows.Forms;

namespace SuperMap.Desktop
{
    internal class _CtrlActionSendToBack : CtrlAction
    {
        public _CtrlActionSendToBack(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        {
        }

        /// <summary>
        /// Usage is recorded after the call here, so an exception from SendToBack or from a
        /// non-layout form skips FunctionRun, and only the error is output.
        /// </summary>
        public override void Run()
        {
            try
            {
                IFormLayout ifrmLay = Application.ActiveForm as IFormLayout;
                ifrmLay.MapLayoutControl.SendToBack();
                Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.GraphicsSendToBack);
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex, InfoType.Exception, FunctionID.GraphicsSendToBack);
            }
        }

        /// <summary>
        /// The command is disabled whenever reading the selection fails.
        /// </summary>
        public override bool Enable()
        {
            bool enable = false;
            try
            {
                IFormLayout ifrmLay = Application.ActiveForm as IFormLayout;
                if (ifrmLay != null)
                {
                    if (ifrmLay.MapLayoutControl.MapLayout.Selection.Count == 1)
                    {
                        enable = true;
                    }
                }
            }
            catch
            {
            }
            return enable;
        }
    }
}
