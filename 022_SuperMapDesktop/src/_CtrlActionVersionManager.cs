/*
 * Opens the version manager dialog modally. The command is enabled only when the workspace
 * contains an OraclePlus or SQLPlus datasource.
 */
using SuperMap.Data;
using SuperMap.UI;
using System;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 版本管理
    /// </summary>
    internal class _CtrlActionVersionManager : CtrlAction
    {
        public _CtrlActionVersionManager()
        {
        }
        public _CtrlActionVersionManager(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        {
        }
        /// <summary>
        /// 重写基类的方法
        /// </summary>
        public override void Run()
        {
            try
            {
                _FormVersionManager formVersionManager = new _FormVersionManager();
                // Exceptions from creating or showing the dialog are caught, and only their stack
                // trace is written to the output.
                formVersionManager.ShowDialog();
            }
            catch (System.Exception e)
            {
                Application.ActiveApplication.Output.Output(e.StackTrace);
            }
        }

        /// <summary>
        /// 对数据源引擎进行有效性检查
        /// </summary>
        /// <returns></returns>
        public override bool Enable()
        {
            bool enable = false;
            try
            {
                // The loop stops at the first matching engine. An empty workspace, or an exception
                // while reading the datasources, leaves the command disabled.
                foreach (Datasource datasource in Application.ActiveApplication.Workspace.Datasources)
                {
                    if (datasource.EngineType == EngineType.OraclePlus || datasource.EngineType == EngineType.SQLPlus)
                    {
                        enable = true;
                        break;
                    }
                }
            }
            catch
            { }
            return enable;
        }
    }
}
