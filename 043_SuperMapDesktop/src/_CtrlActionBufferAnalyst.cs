/*
 * Menu action for buffer analysis. Run records the function use and opens the buffer dialog
 * modally with the main form as its owner. The action is enabled only while at least one
 * datasource is open. Failures are written to the output with the exception info type.
 */
namespace SuperMap.Desktop
{
    using System;
    using System.Windows.Forms;

    using Data=SuperMap.Data;
    using Mapping = SuperMap.Mapping;

    using SuperMap.Desktop;

    /// <summary>
    /// 缓冲区分析菜单按钮
    /// </summary>
    internal class _CtrlActionBufferAnalyst : CtrlAction
    {
        public _CtrlActionBufferAnalyst()
            : base()
        {
        }

        public _CtrlActionBufferAnalyst(IBaseItem caller, IForm formClass) : base(caller, formClass)
        {
        }

        public override void Run()
        {
            try
            {
                Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.BufferAnalyst);
                _FormBufferAnalyst cf = new _FormBufferAnalyst();
                // Passing the main form as owner keeps the modal dialog in front of it.
                cf.ShowDialog((Application.ActiveApplication.MainForm as Form));
            }
            catch(Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        public override bool Enable()
        {
            bool enable = false;
            try
            {
                // An exception raised while reading the datasources leaves the action disabled
                // instead of failing the menu update.
                enable = Application.ActiveApplication.Workspace.Datasources.Count > 0;
            }
            catch
            {
            }
            return enable;
        }
    }
}
