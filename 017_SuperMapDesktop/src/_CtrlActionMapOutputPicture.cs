/*
 * Command that opens the save-picture dialog for the active map window. Enable requires the active
 * form to implement IFormMap. Run reports the function run, hands the window's map to a new
 * _FormSavePicture, and shows it modally, so Run returns only when the dialog closes. Any
 * exception is logged with its stack trace.
 */
using System;
using System.Windows.Forms;
using SuperMap.UI;
using SuperMap.Desktop;

namespace SuperMap.Desktop
{
    internal class _CtrlActionMapOutputPicture : CtrlAction
    {
        public _CtrlActionMapOutputPicture()
        {
        }

        public override void Run()
        {
            try
            {
                Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.FormMapActionOutputPicture);
                IFormMap formMap = Application.ActiveForm as IFormMap;
                _FormSavePicture formSavePicture = new _FormSavePicture();
                formSavePicture.Map = formMap.MapControl.Map;
                formSavePicture.ShowDialog();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        public override bool Enable()
        {
            bool enable = false;
            try
            {
                IFormMap formMap = Application.ActiveForm as IFormMap;
                if (formMap != null)
                {
                    enable = true;
                }
            }
            catch
            {
            }

            return enable;
        }

        public override CheckState Check()
        {
            // Never shown as checked, because this is a one-shot command.
            return CheckState.Unchecked;
        }
    }
}
