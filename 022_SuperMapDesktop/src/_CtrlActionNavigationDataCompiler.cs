/*
 * Opens the road navigation data compiler dialog modally. The command is enabled while the
 * workspace holds at least one datasource.
 */
using System;
using System.Windows.Forms;
using SuperMap.UI;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 打开“道路导航数据编译”
    /// </summary>
    internal class _CtrlActionNavigationDataCompiler : CtrlAction
    {
        public _CtrlActionNavigationDataCompiler(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        {
        }
        public override void Run()
        {
            FormNavigationDataCompiler formNavigationDataCompiler = new FormNavigationDataCompiler();
            formNavigationDataCompiler.ShowDialog();
        }

        public override bool Enable()
        {
            bool enable = false;
            try
            {
                // With no datasources the count is zero and the command stays disabled. If reading
                // the workspace throws, the stack trace goes to the output and the command also
                // stays disabled.
                enable = Application.ActiveApplication.Workspace.Datasources.Count > 0;
            }
            catch (System.Exception e)
            {
                Application.ActiveApplication.Output.Output(e.StackTrace, InfoType.Exception);
            }
            return enable;
        }
    }
}
