/*
 * Menu action for the common statistics function. Run records the use through
 * UserInfoManage.FunctionRun and then shows the statistics dialog modally. Enable allows the
 * action only while the workspace holds at least one datasource.
 */
namespace SuperMap.Desktop
{
    using System;
    using System.Windows.Forms;

    using Data=SuperMap.Data;
    using Mapping = SuperMap.Mapping;

    /// <summary>
    /// 分级统计分析菜单按钮
    /// </summary>
    internal class _CtrlAcitonCommonStatistics : CtrlAction
    {
        public _CtrlAcitonCommonStatistics()
            : base()
        {
        }

        public _CtrlAcitonCommonStatistics(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        {

        }

        public override void Run()
        {
            try
            {
                Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.CommonStatistics);
                _FormCommmonStatistics cf = new _FormCommmonStatistics();
                cf.ShowDialog();
            }
            catch (Exception ex)
            {
                // Errors from opening the dialog are written to the output as their stack trace
                // instead of propagating.
                Application.ActiveApplication.Output.Output(ex.StackTrace);
            }
        }

        public override bool Enable()
        {
            bool enable = false;
            try
            {
                // Any exception while reading the workspace leaves the action disabled.
                enable = Application.ActiveApplication.Workspace.Datasources.Count > 0;
            }
            catch
            {
            }
            return enable;
        }
    }
}
