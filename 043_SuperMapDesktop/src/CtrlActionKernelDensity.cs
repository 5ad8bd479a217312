/*
 * Menu action that opens the kernel density dialog modally and is enabled only while the workspace
 * holds at least one datasource.
 */
using System;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 核密度分析
    /// </summary>
    internal   class CtrlActionKernelDensity : CtrlAction
    {
        public CtrlActionKernelDensity()
        {

        }
        public override void Run()
        {
            FormKernelDensityAnalyst form = new FormKernelDensityAnalyst();
            form.ShowDialog();
        }
        public override bool Enable()
        {
            bool result = false;
            try
            {
                result = Application.ActiveApplication.Workspace.Datasources.Count > 0;
            }
            catch (Exception ex)
            {
                // If reading the workspace throws, the stack trace goes to the output window as an
                // exception and the action stays disabled.
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            return result;

        }

    }
}
