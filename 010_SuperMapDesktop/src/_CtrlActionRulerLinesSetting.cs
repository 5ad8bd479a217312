/*
 * Menu action that opens the ruler-lines dialog. It is available only while a layout window is
 * current, and Check always reports it as unchecked.
 */
using System;
using System.Windows.Forms;

namespace SuperMap.Desktop
{
    internal class _CtrlActionRulerLinesSetting : CtrlAction
    {
        public _CtrlActionRulerLinesSetting(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        {
        }

        public override void Run()
        {
            try
            {
                // Start and success are recorded separately under RulerSettingButton. FunctionRun
                // is called on every click, and FunctionSuccess only when the dialog closes with
                // OK, so a cancelled dialog counts as run but not succeeded.
                Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.RulerSettingButton);
                _FormRulerLinesManager rulerManager = new _FormRulerLinesManager();
                if (rulerManager.ShowDialog() == DialogResult.OK)
                {
                    Application.ActiveApplication.UserInfoManage.FunctionSuccess(FunctionID.RulerSettingButton);
                }
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception, InfoType.Exception, FunctionID.RulerSettingButton);
            }
        }

        public override bool Enable()
        {
            bool enable = false;

            try
            {
                // CurrentFormLayout being null means no layout window is current, which leaves the
                // action disabled.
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
