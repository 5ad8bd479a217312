/*
 * Menu action that opens the map browse settings dialog for the active map window, and is enabled
 * only when that window is a map.
 */
using System;
using System.Diagnostics;
using SuperMap.Desktop.Properties;
using System.Windows.Forms;

namespace SuperMap.Desktop
{
    class _CtrlActionBrowseSetting : CtrlAction
    {
        public _CtrlActionBrowseSetting(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        {
        }

        public override void Run()
        {
            try
            {
                _FormMapBrowseSetting formMapBrowsSetting = new _FormMapBrowseSetting();
                // The dialog is modal, so Run returns only after it closes; an active form that is
                // not an IFormMap gives a null FormMap here.
                formMapBrowsSetting.FormMap = Application.ActiveForm as IFormMap;
                formMapBrowsSetting.ShowDialog();
            }
            catch (Exception ex)
            {
                // Failures are reported as a stack trace in the output window, not rethrown.
                Application.ActiveApplication.Output.Output(ex.StackTrace);
            }
        }

        public override bool Enable()
        {
            bool enable = false;

            try
            {
                if (Application.ActiveForm != null && Application.ActiveForm is IFormMap)
                {
                    enable = true;
                }
            }
            catch { }

            return enable;
        }
    }
}
