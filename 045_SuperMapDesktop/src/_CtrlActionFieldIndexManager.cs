/*
 * Opens the field index manager dialog modally. The command is enabled only while the workspace
 * holds at least one writable datasource, whether or not that datasource is selected.
 */
using System;
using SuperMap.Desktop;
using SuperMap.UI;
using SuperMap.Data;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 打开字段索引管理器
    /// </summary>
    internal class _CtrlActionFieldIndexManager : CtrlAction
    {
        public _CtrlActionFieldIndexManager()
        {
        }

        public _CtrlActionFieldIndexManager(IBaseItem caller, IForm formClass)
            :base(caller, formClass)
        {
        }

        /// <summary>
        /// 打开字段索引管理器
        /// </summary>
        public override void Run()
        {
            try
            {
                Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.FieldIndexManager);
                _FormFieldIndexManager fieldFieldIndexManager = new _FormFieldIndexManager();
                fieldFieldIndexManager.ShowDialog();
            }
            catch (System.Exception ex)
            {
                // Exceptions are written to the output as their stack trace only.
                Application.ActiveApplication.Output.Output(ex.StackTrace);
            }
        }

        /// <summary>
        /// 可用性判断
        /// </summary>
        /// <returns></returns>
        public override bool Enable()
        {
            //需要存在可写数据源
            bool bResult = false;
            try
            {
                // Checks every datasource in the workspace, not only the selected ones. Any
                // exception leaves the command disabled.
                Datasources existDatasources = Application.ActiveApplication.Workspace.Datasources;
                foreach (Datasource existDatasource in existDatasources)
                {
                    if (!existDatasource.IsReadOnly)
                    {
                        bResult = true;
                        break;
                    }
                }
            }
            catch
            {
            }
            return bResult;
        }
    }
}
