/*
 * Menu action that opens the page-setting dialog. It is enabled only while a layout window is
 * current, and Check always reports it as unchecked.
 */
using System;
using System.Windows.Forms;

namespace SuperMap.Desktop
{
    internal class _CtrlActionPaperSize : CtrlAction
    {
        public _CtrlActionPaperSize()
        {

        }

        public _CtrlActionPaperSize(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        {

        }

        public override void Run()
        {
            try
            {
                // The run is recorded under PageSetting before the dialog opens, so it is counted
                // even if the dialog then throws. Exceptions are reported to the output under the
                // same ID.
                Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.PageSetting);
                _FormPaperSetting formPaperStyle = new _FormPaperSetting(0);
                formPaperStyle.ShowDialog();
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception, InfoType.Exception, FunctionID.PageSetting);
            }
        }

        public override bool Enable()
        {
            bool enable = false;

            try
            {
                FormLayout formLayout = _PluginLayoutView.CurrentFormLayout;
                if (formLayout != null)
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
            CheckState state = CheckState.Unchecked;
            return state;
        }
    }
}
