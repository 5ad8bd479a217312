/*
 * The registration job for one Visual Studio version. The constructor queues its steps in run
 * order, and each step is a method returning StepResult. The steps check that this version is not
 * running, write the project templates and install the wizard assembly, write the add-in
 * description, write the item template, add toolbox entries for versions other than VS2008, and
 * finally rerun devenv with /setup. The project-template step also puts the desktop Bin folder at
 * the front of the machine PATH and records the desktop path in the current user's registry. Each
 * step looks up the install path again.
 */
using System;
using System.IO;
using System.Diagnostics;
using System.Reflection;
using Microsoft.Win32;

namespace SuperMap.Tools
{
	/// <summary>
	/// 安装模板
	/// </summary>
	class RegisterTemplates : RegisterBase
	{
		/// <summary>
		/// Hides the base field of the same name. The constructor sets both to the same value, and
		/// this class's methods read this copy.
		/// </summary>
		VSVersion m_vsVersion; 
		private string BIN_DIR = "Bin"; 
		/// <summary>
		/// These names refer to Machine-level environment variables that AddEnvironmentVariable
		/// reads and writes.
		/// </summary>
		private string PATH_VARIABLE = "PATH";
		private string DESKTOP_PATH_VARIABLE = "DesktopPath"; 

		internal RegisterTemplates(VSVersion vsVersion)
			: base(vsVersion)
		{
			m_vsVersion = vsVersion;
			// Runs inside the constructor, so every step is queued before FormPrompt reads the
			// step list in Load.
			InitlizeList();
		} 


		private void InitlizeList()
		{
			// Queued first, ahead of every step that writes files.
			StepInfo checkRunning = new StepInfo(this, StepType.CHECK_RUNNING, VisualStudioMustNotRunning);
			m_steps.Add(checkRunning);

			// 添加工程模板文件，插件向导以及启动界面向导
			StepInfo registerPluginTemplate = new StepInfo(this, StepType.REGISTER_PROJECT, RegisterPluginTemplates);
			m_steps.Add(registerPluginTemplate);

			// 安装添加引用的插件：iDesktopConnect
			StepInfo installAddin = new StepInfo(this, StepType.INSTALL_ADDIN, InstallReferencesAddin);
			m_steps.Add(installAddin);



			// 添加CtrlAction控件项模板文件
			StepInfo registerCtrlActionTemplate = new StepInfo(this, StepType.REGISTER_CTRLACTION, RegisterCtrlActionTemplates);
			m_steps.Add(registerCtrlActionTemplate);

			// 添加工具箱选项
			if (m_vsVersion != VSVersion.VS2008)
			{
				StepInfo registerToolBox = new StepInfo(this, StepType.REGISTER_TOOLBOX, RegisterToolBox);
				m_steps.Add(registerToolBox);
			}



			// Queued last, so the /setup refresh runs after every file has been written.
			StepInfo setup = new StepInfo(this, StepType.SETUP, SetupVisualStudio);
			this.m_steps.Add(setup);
		}

		/// <summary>
		/// The environment and registry updates run whatever the template result is, but only the
		/// template result decides the step's outcome.
		/// </summary>
		internal StepResult RegisterPluginTemplates()
		{
			StepResult result = StepResult.Success;

			try
			{
				string visualStudioPath = GetVisualStudioPath(m_vsVersion);
				if (visualStudioPath.Length > 0)
				{
					RegisterEnvironmentError error = RegisterPluginTemplates(visualStudioPath);
					this.AddEnvironmentVariable();
					//主要为了在桌面端获取当前桌面端路径。
					this.RegisterCurrentVersionPath();
					if (error == RegisterEnvironmentError.None)
					{
						result = StepResult.Success;
					}
					else
					{
						result = StepResult.Failed;
					}
				}
			}
			catch
			{

			}

			return result;
		}

		/// <summary>
		/// 注册Plugin模板文件。
		/// </summary>
		/// <param name="vsPath">VS路径</param>
		/// <returns>如果返回RegisterEnvironmentError.None表示注册成功。
		/// 其他情况则表示注册失败，错误信息请查看RegisterEnvironmentError</returns>
		private RegisterEnvironmentError RegisterPluginTemplates(string vsPath)
		{
			RegisterEnvironmentError error = RegisterEnvironmentError.None;
			// The templates go under ProjectTemplates next to the executable. For example,
			// ...\IDE\devenv.exe gives ...\IDE\ProjectTemplates\CSharp\SuperMap\.
			string strPluginTemplateDirectory = Path.GetDirectoryName(vsPath) + "\\ProjectTemplates\\CSharp\\SuperMap\\";
			try
			{
				Directory.CreateDirectory(strPluginTemplateDirectory);
				File.WriteAllBytes(strPluginTemplateDirectory + "SuperMapDesktopPlugin.zip", SuperMap.Tools.Properties.RegisterTemplateResources.SuperMapDesktopPlugin);
				File.WriteAllBytes(strPluginTemplateDirectory + "SuperMapDesktopStartUp.zip", SuperMap.Tools.Properties.RegisterTemplateResources.SuperMapDesktopStartUp);
				Microsoft.Win32.RegistryKey localMachine = Microsoft.Win32.Registry.LocalMachine;
				// gacutil.exe is found through the Windows SDK folder recorded under HKLM. It
				// installs the wizard DLL that sits beside this tool's assembly into the GAC with
				// /i. Any exception in this block, including a missing SDK key, yields
				// FailedToCreatePluginTemplateDirectory.
				Microsoft.Win32.RegistryKey sdk = localMachine.OpenSubKey(@"SOFTWARE\Microsoft\Microsoft SDKs\Windows");

				string gacPath = sdk.GetValue(@"CurrentInstallFolder").ToString();
				gacPath += @"bin\gacutil.exe";

				string assemblyPath = Assembly.GetExecutingAssembly().Location;
				assemblyPath = Path.GetDirectoryName(assemblyPath);
				assemblyPath += @"\SuperMap.Tools.PluginWizard.dll";

				string parameters = string.Format("/i \"{0}\"", assemblyPath);
				var process = Process.Start(gacPath, parameters);
				process.WaitForExit();
			}
			catch
			{
				error = RegisterEnvironmentError.FailedToCreatePluginTemplateDirectory;
			}

			return error;
		}

		/// <summary>
		/// Delegates to VSAddin.Register, which writes one add-in file shared by all versions, so
		/// each version's run rewrites it.
		/// </summary>
		internal StepResult InstallReferencesAddin()
		{
			StepResult result = StepResult.Success;

			try
			{
				string visualStudioPath = GetVisualStudioPath(m_vsVersion);
				if (visualStudioPath.Length > 0)
				{
					if (VSAddin.Register(m_vsVersion) == RegisterEnvironmentError.None)
					{
						result = StepResult.Success;
					}
					else
					{
						result = StepResult.Failed;
					}
				}
			}
			catch
			{

			}

			return result;
		}

		internal StepResult RegisterCtrlActionTemplates()
		{
			StepResult result = StepResult.Success;

			try
			{
				string visualStudioPath = GetVisualStudioPath(m_vsVersion);
				if (visualStudioPath.Length > 0)
				{
					RegisterEnvironmentError error = RegisterCtrlActionTemplates(visualStudioPath);
					if (error == RegisterEnvironmentError.None)
					{
						result = StepResult.Success;
					}
					else
					{
						result = StepResult.Failed;
					}
				}
			}
			catch
			{

			}

			return result;
		}

		/// <summary>
		/// 注册CtrlAction模板文件。
		/// </summary>
		/// <param name="vsPath">VS路径</param>
		/// <returns>如果返回RegisterEnvironmentError.None表示注册成功。
		/// 其他情况则表示注册失败，错误信息请查看RegisterEnvironmentError</returns>
		private RegisterEnvironmentError RegisterCtrlActionTemplates(string vsPath)
		{
			RegisterEnvironmentError error = RegisterEnvironmentError.None;

			try
			{
				string directory = Path.GetDirectoryName(vsPath) + "\\ItemTemplates\\CSharp\\SuperMap\\";
				try
				{
					Directory.CreateDirectory(directory);
				}
				catch
				{
					error = RegisterEnvironmentError.FailedToCreateCtrlActionTemplateDirectory;
				}

				try
				{
					File.WriteAllBytes(directory + "CtrlAction.zip", SuperMap.Tools.Properties.RegisterTemplateResources.CtrlAction);
				}
				catch
				{
					error = RegisterEnvironmentError.FailedToCreateCtrlActionTemplateFiles;
				}
			}
			catch
			{

			}

			return error;
		}



		/// <summary>
		/// Delegates to VSToolBoxRegister.Register for this version after confirming the install
		/// path.
		/// </summary>
		internal StepResult RegisterToolBox()
		{
			StepResult result = StepResult.Success;

			try
			{
				string visualStudioPath = GetVisualStudioPath(m_vsVersion);
				if (visualStudioPath.Length > 0)
				{
					if (VSToolBoxRegister.Register(m_vsVersion) == RegisterEnvironmentError.None)
					{
						result = StepResult.Success;
					}
					else
					{
						result = StepResult.Failed;
					}
				}
			}
			catch
			{

			}

			return result;
		}
		 
		/// <summary> 
		/// 添加桌面环境变量，主要是工具需要使用桌面端启动备份应用程序。
		/// 这里同时需要添加两个环境变量，一应用于替代原始的环境变量，另外一个添加到环境变量的Path最前面。
		/// </summary>
		internal void AddEnvironmentVariable()
		{
			try
			{
				string desktopPath = GetDesktopPath();
				if (!string.IsNullOrEmpty(desktopPath))
				{
					string binPath = Path.GetFullPath(Path.Combine(desktopPath, BIN_DIR));

					string desktopPath7c = System.Environment.GetEnvironmentVariable(DESKTOP_PATH_VARIABLE, EnvironmentVariableTarget.Machine);
					string path = Environment.GetEnvironmentVariable(PATH_VARIABLE, EnvironmentVariableTarget.Machine);
					string newPath = path;
					if (desktopPath7c != null && desktopPath7c != "")
					{
						newPath = path.Replace(desktopPath7c + Path.PathSeparator, "");
						newPath = newPath.Replace(binPath + Path.PathSeparator, ""); 
					}
					// DesktopPath is updated before PATH, so it keeps the new value even if the
					// PATH write fails.
					Environment.SetEnvironmentVariable(DESKTOP_PATH_VARIABLE, binPath, EnvironmentVariableTarget.Machine);
					try
					{ 
							newPath = string.Format("{0}{1}{2}", binPath, Path.PathSeparator, newPath);
							Environment.SetEnvironmentVariable(PATH_VARIABLE, newPath, EnvironmentVariableTarget.Machine);
					}
					catch
					{ 
						// If writing the new PATH fails, the original machine PATH is written
						// back.
						Environment.SetEnvironmentVariable(PATH_VARIABLE, path, EnvironmentVariableTarget.Machine);
					}
				}
			}
			catch
			{

			}
		}

		/// <summary>
		/// 注册桌面端安装路径至注册表，以便快速启动。
		/// </summary>
		internal void RegisterCurrentVersionPath()
		{

			// Has no try block, so a registry exception here propagates to the caller.
			string subKey = SuperMap.Tools.Properties.RegisterTemplateResources.String_Registry_SubKey;
			RegistryKey softKey = Registry.CurrentUser.OpenSubKey(subKey, true);
			if (softKey != null)
			{
				// The false argument means a missing value is not an error. The key was opened
				// with write access so this delete and the SetValue below can run.
				softKey.DeleteValue(SuperMap.Tools.Properties.RegisterTemplateResources.String_Registry_CurrentVersionPathKey, false);
			}
			else
			{
				// CreateSubKey returns a writable key, so the SetValue below works on either
				// branch.
				softKey = Registry.CurrentUser.CreateSubKey(subKey);
			}
			softKey.SetValue(SuperMap.Tools.Properties.RegisterTemplateResources.String_Registry_CurrentVersionPathKey, GetDesktopPath());
			softKey.Close();
		}
	}
}
