/*
 * Base for the per-version register jobs. It owns the ordered step list that Run executes and
 * supplies shared steps and helpers that subclasses queue. A Visual Studio install is found by
 * reading the shell open command of its add-in file type under HKEY_CLASSES_ROOT, and a version
 * counts as installed when that lookup yields a path. It can also check for running devenv
 * processes of its version and rerun devenv with /setup. Most helpers catch exceptions and return
 * an empty string or a fallback result instead of throwing. A static table maps
 * RegisterEnvironmentError values to localised messages.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Diagnostics; 

namespace SuperMap.Tools
{
	class RegisterBase
	{
		/// <summary>
		/// Filled once by the static constructor. Any value not added there has no message.
		/// </summary>
		private static Dictionary<RegisterEnvironmentError, string> g_errorMessage = new Dictionary<RegisterEnvironmentError,string>();
		static RegisterBase()
		{
			g_errorMessage.Add(RegisterEnvironmentError.Unknown, SuperMap.Tools.Properties.RegisterTemplateResources.String_Error_Unknown);
			g_errorMessage.Add(RegisterEnvironmentError.NoVisualStudio, SuperMap.Tools.Properties.RegisterTemplateResources.String_Error_NoVisualStudio);
			g_errorMessage.Add(RegisterEnvironmentError.FailedToCreatePluginTemplateDirectory, SuperMap.Tools.Properties.RegisterTemplateResources.String_Error_FailedToCreatePluginTemplateDirectory);
			g_errorMessage.Add(RegisterEnvironmentError.FailedToCreateCtrlActionTemplateDirectory, SuperMap.Tools.Properties.RegisterTemplateResources.String_Error_FailedToCreateCtrlActionTemplateDirectory);
			g_errorMessage.Add(RegisterEnvironmentError.FailedToCreateCtrlActionTemplateFiles, SuperMap.Tools.Properties.RegisterTemplateResources.String_Error_FailedToCreateCtrlActionTemplateFiles);
			g_errorMessage.Add(RegisterEnvironmentError.VisualStudioRunning, SuperMap.Tools.Properties.RegisterTemplateResources.String_Error_Running_VS2008);
			g_errorMessage.Add(RegisterEnvironmentError.FailedToDeletePluginTemplateDirectory, SuperMap.Tools.Properties.RegisterTemplateResources.String_Error_FailedToDeletePluginTemplateDirectory);
			g_errorMessage.Add(RegisterEnvironmentError.FailedToDeleteCtrlActionTemplateDirectory, SuperMap.Tools.Properties.RegisterTemplateResources.String_Error_FailedToDeleteCtrlActionTemplateDirectory);
		}

		/// <summary>
		/// Returns an empty string for a value with no entry, such as None, because the failed
		/// lookup throws and is caught.
		/// </summary>
		internal static string GetErrorMessage(RegisterEnvironmentError rer)
		{ 
			string errorMessage = string.Empty; 
			try
			{
				errorMessage = g_errorMessage[rer];
			}
			catch
			{

			}
			return errorMessage;
		}
         
		protected VSVersion m_vsVersion;
		public VSVersion Version { get { return m_vsVersion; } }
		/// <summary>
		/// Created in the constructor with this register as its owner. Subclasses append steps to
		/// it in run order.
		/// </summary>
		protected StepInfoManager m_steps;

        public RegisterBase(VSVersion vsVersion)
		{
			m_vsVersion = vsVersion;
			m_steps = new StepInfoManager(this);
		}

		internal StepInfoManager StepInfoManager { get { return m_steps; } }

		/// <summary>
		/// If m_steps.Run throws, the exception ends this register's run here, and the caller goes
		/// on with the next register.
		/// </summary>
		internal virtual void Run()
		{
			try
			{
				m_steps.Run();
			}
			catch
			{

			}
		}
         
		/// <summary>
		/// 获取桌面端安装路径。
		/// </summary>
		/// <returns>返回桌面端安装路径。如果未找到，则返回值为空字符串。</returns>
		public static string GetDesktopPath()
		{
			string desktopPath = string.Empty;
			try
			{
				// Takes the folder above the one that holds the executing assembly. For example,
				// an assembly in C:\App\Tools gives C:\App\.
				string tempPath = Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().Location);
				desktopPath = Path.GetFullPath(Path.Combine(tempPath, @"..\"));
			}
			catch
			{

			}

			return desktopPath;
		}

        /// <summary> 
        /// 获取Microsoft Visual Studio安装路径。 
        /// </summary>
        /// <param name="majorVersion">主版本号</param>
        /// <returns>返回Microsoft Visual Studio安装路径。如果未找到，则返回值为空字符串。</returns>
		protected static string GetVisualStudioPath(VSVersion majorVersion)
		{
			string visualStudioPath = string.Empty;
			try
			{ 
				// The key uses the enum's integer value. For example, a value of 10 gives
				// VisualStudio.AddIn.10.0\shell\Open\Command.
				string KeyAddin = string.Format(@"VisualStudio.AddIn.{0}.0\shell\Open\Command", (int)majorVersion); 
				Microsoft.Win32.RegistryKey vsRegistryKey = Microsoft.Win32.Registry.ClassesRoot.OpenSubKey(KeyAddin);
				// A command line such as "C:\VS\devenv.exe" "%1", split on quotes with empty
				// entries removed, leaves the executable first. If the key is missing, the
				// exception from the null key is caught and the path stays empty.
				visualStudioPath = vsRegistryKey.GetValue(string.Empty) as string ?? string.Empty;
                string[] tempStrs = visualStudioPath.Split(new string[] { "\"" }, StringSplitOptions.RemoveEmptyEntries);
				visualStudioPath = tempStrs[0]; 
                vsRegistryKey.Close();
			}
			catch
			{

			}

			return visualStudioPath;
		}

		/// <summary>
		/// Step delegate that succeeds only when no devenv process of this register's major version
		/// is found.
		/// </summary>
		internal StepResult VisualStudioMustNotRunning()
		{
			if (!IsVisualStudioRunning())
			{
				return StepResult.Success;
			}
			else
			{
				return StepResult.Failed;
			}
		}

		internal bool IsVisualStudioRunning()
		{
			bool running = false;

			string vsRunning = "devenv";
			// Processes are matched first by name, then by the main module's major file version
			// compared with the enum's integer value.
			Process[] vsRunningProcesses = Process.GetProcessesByName(vsRunning); //首先筛选出名字相同的。 
            if (vsRunningProcesses.Length > 0)
			{
				int vsVersion = (int)m_vsVersion;
				foreach (var p in vsRunningProcesses)
				{
					if (p.MainModule != null && p.MainModule.FileVersionInfo.FileMajorPart == vsVersion)
					{
						running = true;
						break;
					}
				}
			}

			return running;
		}

		/// <summary>
		/// Step delegate that fails when no install path is found. Otherwise the result depends on
		/// running devenv with /setup.
		/// </summary>
		internal StepResult SetupVisualStudio()
		{
			StepResult result = StepResult.Success;
			try
			{
				string visualStudioPath = GetVisualStudioPath(m_vsVersion);
				if (visualStudioPath.Length > 0)
				{
					result = (SetupVisualStudio(visualStudioPath) == RegisterEnvironmentError.None) ? StepResult.Success : StepResult.Failed;
				}
				else
				{
					result = StepResult.Failed;
				}
			}
			catch
			{

			}

			return result;
		}

		/// <summary>
		/// 以/setup参数运行Microsoft Visual Studio，刷新其运行环境。
		/// </summary>
		/// <returns>
		/// 如果返回RegisterEnvironmentError.None表示刷新成功。
		/// 其他情况则表示刷新失败。
		/// </returns>
		private RegisterEnvironmentError SetupVisualStudio(string vsPath)
		{
			RegisterEnvironmentError error = RegisterEnvironmentError.None;

			try
			{
				// Blocks the step until devenv exits. A failure to start the process becomes
				// Unknown.
				var process = System.Diagnostics.Process.Start(vsPath, "/setup");
				process.WaitForExit();
			}
			catch
			{
				error = RegisterEnvironmentError.Unknown;
			}

			return error;
		}


		/// <summary>
		/// 判断对应的VS.NET是否已安装
		/// </summary>
		internal static bool IsVSInstalled(VSVersion version)
		{
			// Installed means only that the registry lookup produced a path. The executable file
			// itself is not checked.
			string path = GetVisualStudioPath(version);

			return path.Length == 0 ? false : true;
		}
	}
}
