/*
 * On Run, switches the active work environment to "ChartEditor" only when
 * FormManager.CloseAll(true) returns true.
 */
using SuperMap.Desktop;

namespace SuperMap.Desktop
{
    internal class _CtrlActionSwitchChartEditMode : CtrlAction
    {
        public override void Run()
        {
            if (Application.ActiveApplication.MainForm.FormManager.CloseAll(true))
            {
                Application.ActiveApplication.WorkEnvironmentManager.ActiveWorkEnvironmentName = "ChartEditor";
            }
        }
    }

}
