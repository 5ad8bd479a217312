/*
 * Removes what registration installed for one VSVersion by queuing six steps in a fixed order into
 * the inherited m_steps collection. In order these are VisualStudioMustNotRunning,
 * project-template removal together with the machine PATH entry and a per-user registry value,
 * add-in unregistration, item-template removal, toolbox unregistration, and SetupVisualStudio.
 * Each step method turns a RegisterEnvironmentError into StepResult.Failed, or into Success when
 * the error is None. Several steps return Success without doing anything when GetVisualStudioPath
 * yields an empty path.
 */
using System;
using System.Windows.Forms;
using System.IO;
using Microsoft.Win32;
using SuperMap.Tools.Properties;

namespace SuperMap.Tools
{
    /// <summary>
    /// 卸载插件开发模板
    /// </summary>
    internal class UnregisterTemplates : RegisterBase
    {
        private string BIN_DIR = "Bin";
        private string PATH_VARIABLE = "PATH";
        /// <summary>
        /// This names the machine environment variable whose reference and expanded value are
        /// stripped from PATH.
        /// </summary>
        private string DESKTOP_PATH_VARIABLE = "DesktopPath";

        public UnregisterTemplates(VSVersion vsVersion)
            : base(vsVersion)
        {
            InitlizeList();
        }

        /// <summary>
        /// 初始化卸载步骤
        /// </summary>
        private void InitlizeList()
        {
            // The order of these Add calls is the order in which the steps are queued, with the
            // running check first.
            StepInfo stepInfo = new StepInfo(this, StepType.CHECK_RUNNING,
                new StepInfo.StepFunction(VisualStudioMustNotRunning));
            m_steps.Add(stepInfo);

            stepInfo = new StepInfo(this, StepType.UNREGISTER_PROJECT,
                new StepInfo.StepFunction(UnregisterPluginTemplates));
            m_steps.Add(stepInfo);

            stepInfo = new StepInfo(this, StepType.UNINSTALL_ADDIN,
                new StepInfo.StepFunction(UnregisterSuperMapAddin));
            m_steps.Add(stepInfo);

            stepInfo = new StepInfo(this, StepType.UNREGISTER_CTRLACTION,
                new StepInfo.StepFunction(UnregisterCtrlActionTemplates));
            m_steps.Add(stepInfo);

            stepInfo = new StepInfo(this, StepType.UNREGISTER_TOOLBOX,
                new StepInfo.StepFunction(UnregisterToolBox));
            m_steps.Add(stepInfo);

            stepInfo = new StepInfo(this, StepType.SETUP,
                new StepInfo.StepFunction(SetupVisualStudio));
            m_steps.Add(stepInfo);
        }

        /// <summary>
        /// 卸载插件模板
        /// </summary>
        /// <returns></returns>
        internal StepResult UnregisterPluginTemplates()
        {
            // The result starts as Success, so an empty path or a swallowed exception reports the
            // step as succeeded.
            StepResult stepResult = StepResult.Success;
            try
            {
                string vsPath = GetVisualStudioPath(Version);
                if (vsPath.Length > 0)
                {
                    // The PATH and registry cleanup below runs even when template deletion fails;
                    // only the deletion error decides the result.
                    RegisterEnvironmentError errorCode = UnregisterPluginTemplates(vsPath);
                    //卸载相应的环境变量
                    RemoveEnvironmentVariable();

                    UnRegisterCurrentVersionPath();
                    if (errorCode != RegisterEnvironmentError.None)
                    {
                        stepResult = StepResult.Failed;
                    }
                    else
                    {
                        stepResult = StepResult.Success;
                    }
                }
            }
            catch
            {
            }
            return stepResult;
        }

        /// <summary>
        /// Unlike the neighbouring steps, this one does not look up the VS path first.
        /// </summary>
        internal StepResult UnregisterSuperMapAddin()
        {
            StepResult stepResult = StepResult.Success;
            try
            {
                RegisterEnvironmentError errorCode = VSAddin.UnRegister();
                if (errorCode != RegisterEnvironmentError.None)
                {
                    stepResult = StepResult.Failed;
                }
                else
                {
                    stepResult = StepResult.Success;
                }
            }
            catch
            {
            }
            return stepResult;
        }

        /// <summary>
        /// 卸载命令模板
        /// </summary>
        /// <returns></returns>
        internal StepResult UnregisterCtrlActionTemplates()
        {
            StepResult stepResult = StepResult.Success;
            try
            {
                string vsPath = GetVisualStudioPath(Version);
                if (vsPath.Length > 0)
                {
                    RegisterEnvironmentError errorCode = UnregisterCtrlActionTemplates(vsPath);
                    if (errorCode != RegisterEnvironmentError.None)
                    {
                        stepResult = StepResult.Failed;
                    }
                    else
                    {
                        stepResult = StepResult.Success;
                    }
                }
            }
            catch
            {
            }
            return stepResult;
        }

        /// <summary>
        /// 卸载VS插件模板
        /// </summary>
        /// <param name="vsPath"></param>
        /// <returns></returns>
        private RegisterEnvironmentError UnregisterPluginTemplates(string vsPath)
        {
            RegisterEnvironmentError errorCode = RegisterEnvironmentError.None;

            // Templates live under ProjectTemplates\CSharp\SuperMap in the folder that contains
            // vsPath; for vsPath C:\X\app.exe this gives C:\X\ProjectTemplates\CSharp\SuperMap\.
            string destDir = Path.GetDirectoryName(vsPath)
                + "\\ProjectTemplates\\CSharp\\SuperMap\\";

            try
            {
                File.Delete(destDir + "SuperMapDesktopPlugin.zip");
                File.Delete(destDir + "SuperMapDesktopStartUp.zip");
                // Directory.Delete is not recursive, so any other file left in the folder, or a
                // missing folder, makes it throw and the step report the delete error; File.Delete
                // above does not throw for absent files.
                Directory.Delete(destDir);
            }
            catch
            {
                errorCode = RegisterEnvironmentError.FailedToDeletePluginTemplateDirectory;
            }

            return errorCode;
        }

        /// <summary>
        /// 卸载VS命令模板
        /// </summary>
        /// <param name="vsPath"></param>
        /// <returns></returns>
        private RegisterEnvironmentError UnregisterCtrlActionTemplates(string vsPath)
        {
            RegisterEnvironmentError errorCode = RegisterEnvironmentError.None;
            try
            {
                string sDestDir = Path.GetDirectoryName(vsPath)
                    + "\\ItemTemplates\\CSharp\\SuperMap\\";
                try
                {
                    File.Delete(sDestDir + "CtrlAction.zip");
                    // This is the same non-recursive delete used for the project templates:
                    // leftover files or a missing folder give the CtrlAction error code.
                    Directory.Delete(sDestDir);
                }
                catch
                {
                    errorCode = RegisterEnvironmentError.FailedToDeleteCtrlActionTemplateDirectory;
                }
            }
            catch
            {
            }
            return errorCode;
        }

        internal StepResult UnregisterToolBox()
        {
            StepResult stepResult = StepResult.Success;
            try
            {
                string vsPath = GetVisualStudioPath(Version);
                if (vsPath.Length > 0)
                {
                    // vsPath serves only as a presence check here; unregistration itself is keyed
                    // on Version.
                    RegisterEnvironmentError errorCode = VSToolBoxRegister.Unregister(Version);
                    if (errorCode != RegisterEnvironmentError.None)
                    {
                        stepResult = StepResult.Failed;
                    }
                    else
                    {
                        stepResult = StepResult.Success;
                    }
                }
            }
            catch
            {
            }
            return stepResult;
        }

        internal void RemoveEnvironmentVariable()
        {
            try
            {
                string sDestkopPath = System.Environment.GetEnvironmentVariable(DESKTOP_PATH_VARIABLE, EnvironmentVariableTarget.Machine);
                // Two forms are removed: the unexpanded reference, such as "%DesktopPath%;", and
                // the expanded value plus separator, such as "D:\Desktop;". Only entries followed
                // by the separator match, so PATH "C:\A;%DesktopPath%;C:\B" becomes "C:\A;C:\B".
                string desktopVS = string.Format("%{0}%{1}", DESKTOP_PATH_VARIABLE, Path.PathSeparator);
                string desktopVSNatvie = string.Format("{0}{1}", sDestkopPath, Path.PathSeparator);

                string pathVariable = System.Environment.GetEnvironmentVariable(PATH_VARIABLE, EnvironmentVariableTarget.Machine);
                if (!String.IsNullOrEmpty(pathVariable))
                {
                    string newPathVariable = pathVariable.Replace(desktopVS, "");
                    // This is skipped when DesktopPath is unset, because desktopVSNatvie would
                    // then be just the separator, and replacing it would strip every separator
                    // from PATH.
                    if (!String.IsNullOrEmpty(sDestkopPath))
                    {
                        newPathVariable = newPathVariable.Replace(desktopVSNatvie, "");
                    }
                    try
                    {
                        System.Environment.SetEnvironmentVariable(PATH_VARIABLE, newPathVariable, System.EnvironmentVariableTarget.Machine);
                    }
                    catch
                    {
                        // If writing the new value fails, this tries to write the original back;
                        // an exception here escapes to the outer catch.
                        System.Environment.SetEnvironmentVariable(PATH_VARIABLE, pathVariable, System.EnvironmentVariableTarget.Machine);
                    }

                }
            }
            catch
            {
            }
        }

        internal void UnRegisterCurrentVersionPath()
        {
            // The key is opened writable under HKEY_CURRENT_USER; if it is missing, OpenSubKey
            // returns null and nothing is deleted.
            RegistryKey Key = Registry.CurrentUser.OpenSubKey(RegisterTemplateResources.String_Registry_SubKey, true);    
            if (Key != null)
            {
                // Passing false makes a missing value a no-op instead of an exception.
                Key.DeleteValue(RegisterTemplateResources.String_Registry_CurrentVersionPathKey, false);
                Key.Close();
            }
        }
    }
}
