/*
 * Opens a workspace stored in Oracle through the modal _FormWorkspaceOpenOracle dialog. The
 * command is enabled only while the OraclePlus engine appears in
 * SuperMap.Data.Environment.CurrentLoadedEngine, and this is checked anew each time Enable runs.
 */
using System;
using System.Windows.Forms;
using SuperMap.Data;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 通过Oracle打开工作空间
    /// </summary>
    class _CtrlActionWorkspaceOpenOracle : CtrlAction
    {
        public _CtrlActionWorkspaceOpenOracle(SuperMap.Desktop.IBaseItem caller, SuperMap.Desktop.IForm formClass)
            : base(caller, formClass)
        {

        }

        public _CtrlActionWorkspaceOpenOracle()
            : base()
        {
        }

        public override void Run()
        {
            try
            {
                // The run is recorded under WorkspaceOpenOracle before the dialog is created. An
                // exception from either step only writes its stack trace to the output window.
                Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.WorkspaceOpenOracle);
                UI._FormWorkspaceOpenOracle form = new UI._FormWorkspaceOpenOracle();
                form.ShowDialog();
            }
            catch (Exception e)
            {
                Application.ActiveApplication.Output.Output(e.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 是否加载了OraclePlus引擎
        /// </summary>
        /// <returns></returns>
        public bool OraclePlusLoaded()
        {
            bool result = false;
            try
            {
                // Scans the loaded engines and stops at the first OraclePlus entry. An empty list,
                // or any exception while reading it, gives false.
                foreach (EngineType item in SuperMap.Data.Environment.CurrentLoadedEngine)
                {
                    if (item == EngineType.OraclePlus)
                    {
                        result = true;
                        break;
                    }
                }
            }
            catch
            {
            }
            return result;
        }

        public override bool Enable()
        {
            bool result = false;
            try
            {
                result = OraclePlusLoaded();
            }
            catch
            {
            }
            return result;
        }
    }
}
