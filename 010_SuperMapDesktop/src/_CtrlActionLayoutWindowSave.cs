/*
 * Saves the active layout window. The command is enabled only while the current layout reports
 * IsModified. Run reaches the layout through Application.ActiveForm, while Enable reads
 * _PluginLayoutView.CurrentFormLayout. If Enable throws, for example with no current layout, the
 * exception is swallowed and the command is disabled.
 */
using System;
using System.Windows.Forms;

namespace SuperMap.Desktop
{
    class _CtrlActionLayoutWindowSave : CtrlAction
    {
        public _CtrlActionLayoutWindowSave()
        {
        }

        public override void Run()
        {
            try
            {
                IFormLayout activeMapLayoutWindow = Application.ActiveForm as IFormLayout;
                // A non-layout active form makes this null, and the resulting exception is logged
                // with its stack trace.
                activeMapLayoutWindow.Save();
            }
            catch (System.Exception e)
            {
                Application.ActiveApplication.Output.Output(e.StackTrace, InfoType.Exception);
            }
        }
        public override bool Enable()
        {
            bool enabled = false;
            try
            {
                FormLayout fLayout = _PluginLayoutView.CurrentFormLayout;
                if (fLayout.MapLayoutControl.MapLayout.IsModified == true)
                {
                    enabled = true;
                }
            }
            catch
            {
            }
            return enabled;
        }


    }
}
