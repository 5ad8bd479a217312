/*
 * Saves the workspace as an Oracle workspace. The action is enabled only while the OraclePlus
 * engine is loaded. Running it first saves all open windows when any forms exist, then shows the
 * save-as dialog in Oracle mode. If the dialog returns OK and the caller passed connection info,
 * that workspace is opened afterwards. The parameterless Run passes null, so from the ribbon the
 * dialog is shown but nothing is reopened. Check always reports unchecked.
 */
using System;
using System.Windows.Forms;
using SuperMap.Data;
using SuperMap.Desktop;
using SuperMap.Desktop.UI;
using SuperMap.UI;

namespace SuperMap.Desktop
{
    class _CtrlActionWorkspaceSaveAsOracle : CtrlAction
    {
        public _CtrlActionWorkspaceSaveAsOracle(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        {
        }

        /// <summary>
        /// 执行方法
        /// </summary>
        public override void Run()
        {
            try
            {
                // Passing null means the dialog runs without reopening a workspace afterwards, and
                // its result is discarded.
                this.Run(null);
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        public DialogResult Run(WorkspaceConnectionInfo info)
        {
            // Cancel is returned when saving open windows fails or an exception occurs before the
            // dialog returns.
            DialogResult dialogResult = DialogResult.Cancel;
            try
            {
                // Starts true so the dialog still opens when no window is open and nothing needs
                // saving.
                bool res = true;
                //保存当前工作空间未保存的操作，再进行另存。
                if (Application.ActiveApplication.MainForm.FormManager.Count > 0)
                {
                    // A false result here skips the dialog entirely, and Cancel is returned.
                    res = CommonToolkit.FormWrap.SaveAllOpenedWindows();
                }

                if (res)
                {
                    _FormWorkspaceSaveAs dlg = new _FormWorkspaceSaveAs(_FormWorkspaceSaveAs.WorkspaceSaveType.Oracle);
                    dialogResult = dlg.ShowDialog();

                    // Reopening needs both an OK from the dialog and connection info supplied by
                    // the caller.
                    if (dialogResult == DialogResult.OK && info != null)
                    {//执行打开另存工作空间的操作。
                        _Toolkit.OpenWorkspace(info, false);
                    }
                }
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }

            return dialogResult;
        }

        public bool OraclePlusLoaded()
        {
            bool isLoaded = false;
            try
            {
                // Stops at the first OraclePlus entry. Any exception while reading the engine list
                // leaves the result false.
                EngineType[] engineType = SuperMap.Data.Environment.CurrentLoadedEngine;
                foreach (EngineType item in engineType)
                {
                    if (item == EngineType.OraclePlus)
                    {
                        isLoaded = true;
                        break;
                    }
                }
            }
            catch
            {
            }

            return isLoaded;
        }

        /// <summary>
        /// 操作使用状态
        /// </summary>
        /// <returns></returns>
        public override bool Enable()
        {
            bool enable = false;
            try
            {
                enable = OraclePlusLoaded();
            }
            catch
            {
            }

            return enable;
        }

        /// <summary>
        /// 操作选中状态
        /// </summary>
        /// <returns></returns>
        public override CheckState Check()
        {
            // This item is never shown as checked.
            CheckState checkState = CheckState.Unchecked;
            return checkState;
        }
    }
}
