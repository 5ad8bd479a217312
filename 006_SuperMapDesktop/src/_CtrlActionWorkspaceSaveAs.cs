/*
 * Save-as command for the workspace. When windows are open, it first asks that all of them be
 * saved and stops if that does not succeed. It then shows the workspace save-as dialog. If the
 * dialog ends with OK and connection info was passed in, it opens that workspace. The
 * parameterless Run delegates with null, so the plain command never reopens anything. Enable
 * always returns true.
 */
using System;
using System.Windows.Forms;
using SuperMap.Data;
using SuperMap.Desktop.UI;


namespace SuperMap.Desktop
{
    /// <summary>
    /// 工作空间
    /// </summary>
    internal class _CtrlActionWorkspaceSaveAs : CtrlAction
    {
        #region 初始化
        public _CtrlActionWorkspaceSaveAs(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        {
        }
        #endregion


        #region 基本接口方法实现
        /// <summary>
        /// 执行另存为操作
        /// </summary>
        public override void Run()
        {
            try
            {
                // Passing null means no workspace is opened after a successful save-as.
                Run(null);
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 执行另存为操作
        /// </summary>
        /// <param name="info">另存的工作空间连接信息</param>
        /// <returns></returns>
        public DialogResult Run(WorkspaceConnectionInfo info)
        {
            // Cancel is returned when saving open windows fails, when the dialog is cancelled, or
            // when an exception is logged.
            DialogResult dialogResult = DialogResult.Cancel;
            try
            {
                bool isSaveAll = true;
                if (Application.ActiveApplication.MainForm.FormManager.Count > 0)
                {
                    // A false result, for example from the user declining a save, skips the
                    // save-as dialog entirely.
                    isSaveAll = CommonToolkit.FormWrap.SaveAllOpenedWindows();
                }

                if (isSaveAll == true)
                {
                    _FormWorkspaceSaveAs form = new _FormWorkspaceSaveAs(_FormWorkspaceSaveAs.WorkspaceSaveType.WorkspaceSaveAs);
                    dialogResult = form.ShowDialog();
                    if (dialogResult == DialogResult.OK && info != null)
                    {
                        // The workspace is opened only when a caller supplied connection info and
                        // the user confirmed the dialog.
                        _Toolkit.OpenWorkspace(info, false);
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            return dialogResult;
        }

        public override bool Enable()
        {
            bool enable = false;

            try
            {
                // Always true; the try/catch cannot change the outcome.
                enable = true;
            }
            catch
            {
            }
            return enable;
        }

        public override CheckState Check()
        {
            CheckState checkState = System.Windows.Forms.CheckState.Unchecked;
           
            return checkState;
        }
        #endregion
    }
}
