/*
 * Declares the enumerations StepInfo keys on: step lifecycle status, step kind, step outcome and
 * target Visual Studio version.
 */
namespace SuperMap.Tools
{
    internal enum StepStatus
    {
        Idle,
        Running,
        Interrupted,
        Done
    }

    internal enum StepType
    {
        NONE = 0,
        CHECK_RUNNING = 1,
        REGISTER_PROJECT = 2,
        INSTALL_ADDIN = 3,
        REGISTER_CTRLACTION = 4,
        REGISTER_TOOLBOX = 5,
        SETUP = 6,

        /// <summary>
        /// Each unregister kind is its register counterpart plus ten, from 2 to 12 through 5 to 15.
        /// </summary>
        UNREGISTER_PROJECT = 12,
        UNINSTALL_ADDIN = 13,
        UNREGISTER_CTRLACTION = 14,
        UNREGISTER_TOOLBOX = 15
    }

    internal enum StepResult
    {
        Success = 0,
        Failed = 1
    }

	internal enum VSVersion
	{
		None = 0,
		VS2008 = 9,
		VS2010 = 10,
		VS2012 = 11
	}
}
