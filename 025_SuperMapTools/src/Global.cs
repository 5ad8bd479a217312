/*
 * Declares shared enumerations: whether to register or unregister, and error codes for preparing
 * the registration environment. Each failure area takes a multiple of ten and a finer failure
 * within it takes an offset. The last enum lists the template registration steps, with Idle at -1
 * before the first step.
 */
using System;
using System.Windows.Forms;

namespace SuperMap.Tools
{
    public enum Action
    {
        Register,
        Unregister
    }
    internal enum RegisterEnvironmentError
    {
        Unknown = -1,

        None = 0,

        NoVisualStudio = 1 * 10,

        FailedToCreatePluginTemplateDirectory = 2 * 10,

        FailedToCreateCtrlActionTemplateDirectory = 3 * 10,

        /// <summary>
        /// 3 * 10 + 1 gives 31, which falls in the 30 group of the directory failure just above it.
        /// </summary>
        FailedToCreateCtrlActionTemplateFiles = 3 * 10 + 1,

        VisualStudioRunning = 4 * 10,

        FailedToDeletePluginTemplateDirectory = 5 * 10,

        FailedToDeleteCtrlActionTemplateDirectory = 6 * 10,

        FailedToInstallAddin = 7 * 10,

        FailedToUnstallAddin = 8 * 10,

        FailedToRegisterToolBox = 9 * 10,

        FailedToUnregisterToolBox = 10 * 10,

    }

    internal enum RegisterTemplatesStep
    {
        Idle = -1,
        CheckRegisterEnvironment = 0,
        FindVisualStudioPath = 1,
        RegisterPluginTemplate = 2,
        RegisterCtrlActionTemplate = 3,
        RegisterToolBox = 4,
        UnregisterPluginTemplate = 5,
        UnregisterCtrlActionTemplate = 6,
        UnregisterToolBox = 7,
        SaveVisualStudioEnvironment = 8,
    }

}
