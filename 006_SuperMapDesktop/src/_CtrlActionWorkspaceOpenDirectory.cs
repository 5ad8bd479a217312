/*
 * Starts an external program on the workspace file of a file-based workspace. IsFileWorkspace
 * accepts only the SMW, SMWU, SXW and SXWU workspace types. Enable reports exactly that test. Run
 * repeats the test and also requires the file named by the connection's Server to exist before it
 * starts the process.
 */
using System;
using System.Diagnostics;
using SuperMap.Data;
using System.IO;
using SuperMap.Desktop.Properties;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 打开工作空间目录
    /// </summary>
    internal class _CtrlActionWorkspaceOpenDirectory : CtrlAction
    {
        public _CtrlActionWorkspaceOpenDirectory()
            : base()
        {
        }

        /// <summary>
        /// 评估是否是桌面的文件工作空间类型
        /// </summary>
        /// <returns></returns>
        private bool IsFileWorkspace()
        {
            bool result = false;
            try
            {
                // Any other workspace type, or an exception while reading the type, yields false.
                if (Application.ActiveApplication.Workspace.Type == WorkspaceType.SMW || Application.ActiveApplication.Workspace.Type == WorkspaceType.SMWU || Application.ActiveApplication.Workspace.Type == WorkspaceType.SXW || Application.ActiveApplication.Workspace.Type == WorkspaceType.SXWU)
                {
                    result = true;
                }
            }
            catch
            {
                // ignored
            }
            return result;
        }

        public override void Run()
        {
            try
            {
                // Enable does not check for the file, so the command can be enabled while Run
                // finds no file and does nothing.
                if (IsFileWorkspace() && System.IO.File.Exists(Application.ActiveApplication.Workspace.ConnectionInfo.Server))
                {
                    // The Server path is placed into an argument string built from a resource
                    // format, and the program to start is also taken from a resource.
                    string arguments = string.Format(DataViewResources.String_exploerFormat, Application.ActiveApplication.Workspace.ConnectionInfo.Server);
                    Process.Start(DataViewResources.String_Explorer, arguments);
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        public override bool Enable()
        {
            bool result = false;
            try
            {
                result = IsFileWorkspace();
            }
            catch
            {
                // ignored
            }
            return result;
        }
    }
}
