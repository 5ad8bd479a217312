/*
 * Two ribbon actions install or remove the plugin's Visual Studio project and item templates for
 * the 2010 and 2012 IDEs. Both actions are enabled only while no devenv process is running. Run
 * checks this again and writes a warning to the output window if one is found. Each action reads
 * the IDE executable path from the registry open-command entry for that IDE's add-in file type. It
 * then creates or deletes the SuperMap folders under ProjectTemplates and ItemTemplates beside
 * that executable, and finally launches the executable with /setup. Registering first runs the
 * unregister action, found through the ribbon manager, so old templates are cleared before new
 * ones are written.
 */
namespace SuperMap.Desktop
{
	using System;
	using System.IO;
	using System.Diagnostics;
	using SuperMap.Desktop.Action;
	using SuperMap.Desktop.Enums;
	using SuperMap.Desktop.UI.Controls;
	using SuperMap.Desktop.UI;
	using SuperMap.Desktop.Properties;
	using Microsoft.Win32;
	using System.Windows.Forms;

	class _CtrlActionUnRegisterTemplate : CtrlAction
	{
		/// <summary>
		/// Returns true only when no process named devenv exists; if listing processes throws, the
		/// action stays disabled.
		/// </summary>
		public override bool Enable()
		{
			bool result = false;
			try
			{
				string strIDEName = "devenv";

				Process[] vs = Process.GetProcessesByName(strIDEName);//获取指定的进程名   

				result = vs.Length == 0;
			}
			catch
			{ }
			return result;
		}

		public override void Run()
		{
			string strIDEName = "devenv";

			Process[] vs = Process.GetProcessesByName(strIDEName);//获取指定的进程名   

			//如果可以得到VS实例对象则关闭并打开  
			if (vs.Length == 0)
			{
				// Stays empty when the key or value is missing, because calling into the null key
				// or null string throws into the empty catch; every later 2010 step sits in its
				// own try, so this does not stop the 2012 steps.
				string vs2010strResult = string.Empty;
				try
				{
					string keyName = "VisualStudio.AddIn.10.0\\shell\\Open\\Command";
					RegistryKey key = Registry.ClassesRoot.OpenSubKey(keyName);

					vs2010strResult = key.GetValue(string.Empty) as string;
					// For a value such as "X:\VS\devenv.exe" "%1", splitting on quotes and
					// dropping empty entries leaves X:\VS\devenv.exe as the first item, which is
					// kept as the executable path.
					string[] _temp = vs2010strResult.Split(new string[] { "\"" }, System.StringSplitOptions.RemoveEmptyEntries);
					vs2010strResult = _temp[0];
					key.Close();
				}
				catch
				{
				}
				string vs2012strResult = string.Empty;
				try
				{
					string keyName = "VisualStudio.AddIn.11.0\\shell\\Open\\Command";
					RegistryKey key = Registry.ClassesRoot.OpenSubKey(keyName);

					vs2012strResult = key.GetValue(string.Empty) as string;
					string[] _temp = vs2012strResult.Split(new string[] { "\"" }, System.StringSplitOptions.RemoveEmptyEntries);
					vs2012strResult = _temp[0];
					key.Close();
				}
				catch
				{
				}

				try
				{
					string vs2010ContentPath = Path.GetDirectoryName(vs2010strResult) + @"\ProjectTemplates\CSharp\SuperMap\";
					// Directory.Delete without the recursive flag removes only an empty folder, so
					// the zip is deleted first; if other files remain it throws, and the
					// ItemTemplates cleanup in the same try is skipped.
					File.Delete(vs2010ContentPath + "SuperMapDesktopPlugin.zip");
					Directory.Delete(vs2010ContentPath);//删除文件夹


					vs2010ContentPath = Path.GetDirectoryName(vs2010strResult) + @"\ItemTemplates\CSharp\SuperMap\";
					File.Delete(vs2010ContentPath + "CtrlAction.zip");
					Directory.Delete(vs2010ContentPath);//删除文件夹
				}
				catch
				{
				}
				try
				{
					string vs2012ContentPath = Path.GetDirectoryName(vs2012strResult) + @"\ProjectTemplates\CSharp\SuperMap\";
					File.Delete(vs2012ContentPath + "SuperMapDesktopPlugin.zip");
					Directory.Delete(vs2012ContentPath);//删除文件夹


					vs2012ContentPath = Path.GetDirectoryName(vs2012strResult) + @"\ItemTemplates\CSharp\SuperMap\";
					File.Delete(vs2012ContentPath + "CtrlAction.zip");
					Directory.Delete(vs2012ContentPath);//删除文件夹
				}
				catch
				{
				}

				try
				{
					// Each launch is wrapped separately so a missing 2010 install does not stop
					// the 2012 one; the echoed command line is written only when Start does not
					// throw.
					Process.Start(vs2010strResult, "/setup");
					Application.ActiveApplication.Output.Output(vs2010strResult + " /setup", InfoType.Message);
				}
				catch
				{
				}
				try
				{
					Process.Start(vs2012strResult, "/setup");
					Application.ActiveApplication.Output.Output(vs2012strResult + " /setup", InfoType.Message);
				}
				catch
				{
				}
			}
			else
			{
				Application.ActiveApplication.Output.Output(HelperResources.String_Warning_Message, InfoType.Message);
			}
		}
	}

	class _CtrlActionRegisterTemplate : CtrlAction
	{
		public override bool Enable()
		{
			bool result = false;
			try
			{
				string strIDEName = "devenv";

				Process[] vs = Process.GetProcessesByName(strIDEName);//获取指定的进程名   

				result = vs.Length == 0;
			}
			catch
			{ }
			return result;
		}

		public override void Run()
		{
			string strIDEName = "devenv";

			Process[] vs = Process.GetProcessesByName(strIDEName);//获取指定的进程名   

			try
			{
				// Runs the unregister action first to clear any previous templates; the process
				// list in vs was taken before this call, and a failed lookup or run is ignored.
				IBaseItem unRegisterCtrlAction = Application.ActiveApplication.MainForm.RibbonManager[typeof(_CtrlActionUnRegisterTemplate)];
				unRegisterCtrlAction.CtrlAction.Run();
			}
			catch
			{ }

			//如果可以得到VS实例对象则关闭并打开  
			if (vs.Length == 0)
			{
				string vs2010strResult = string.Empty;
				try
				{
					string keyName = "VisualStudio.AddIn.10.0\\shell\\Open\\Command";
					RegistryKey key = Registry.ClassesRoot.OpenSubKey(keyName);

					vs2010strResult = key.GetValue(string.Empty) as string;
					string[] _temp = vs2010strResult.Split(new string[] { "\"" }, System.StringSplitOptions.RemoveEmptyEntries);
					vs2010strResult = _temp[0];
					key.Close();
				}
				catch
				{
				}
				string vs2012strResult = string.Empty;
				try
				{
					string keyName = "VisualStudio.AddIn.11.0\\shell\\Open\\Command";
					RegistryKey key = Registry.ClassesRoot.OpenSubKey(keyName);

					vs2012strResult = key.GetValue(string.Empty) as string;
					string[] _temp = vs2012strResult.Split(new string[] { "\"" }, System.StringSplitOptions.RemoveEmptyEntries);
					vs2012strResult = _temp[0];
					key.Close();
				}
				catch
				{
				}

				try
				{
					string vs2010ContentPath = Path.GetDirectoryName(vs2010strResult) + @"\ProjectTemplates\CSharp\SuperMap\";
					// CreateDirectory also creates missing parent folders and does nothing if the
					// folder exists; WriteAllBytes then overwrites any existing zip with the
					// embedded resource bytes.
					Directory.CreateDirectory(vs2010ContentPath);
					File.WriteAllBytes(vs2010ContentPath + "SuperMapDesktopPlugin.zip", HelperResources.SuperMapDesktopPlugin);


					vs2010ContentPath = Path.GetDirectoryName(vs2010strResult) + @"\ItemTemplates\CSharp\SuperMap\";
					Directory.CreateDirectory(vs2010ContentPath);

					File.WriteAllBytes(vs2010ContentPath + "CtrlAction.zip", HelperResources.CtrlAction);
				}
				catch
				{
				}
				try
				{
					string vs2012ContentPath = Path.GetDirectoryName(vs2012strResult) + @"\ProjectTemplates\CSharp\SuperMap\";
					Directory.CreateDirectory(vs2012ContentPath);
					File.WriteAllBytes(vs2012ContentPath + "SuperMapDesktopPlugin.zip", HelperResources.SuperMapDesktopPlugin);


					vs2012ContentPath = Path.GetDirectoryName(vs2012strResult) + @"\ItemTemplates\CSharp\SuperMap\";
					Directory.CreateDirectory(vs2012ContentPath);
					File.WriteAllBytes(vs2012ContentPath + "CtrlAction.zip", HelperResources.CtrlAction);
				}
				catch
				{
				}

				try
				{
					Process.Start(vs2010strResult, "/setup");
					Application.ActiveApplication.Output.Output(vs2010strResult + " /setup", InfoType.Message);
				}
				catch
				{
				}
				try
				{
					Process.Start(vs2012strResult, "/setup");
					Application.ActiveApplication.Output.Output(vs2012strResult + " /setup", InfoType.Message);
				}
				catch
				{
				}
			}
			else
			{
				Application.ActiveApplication.Output.Output(HelperResources.String_Warning_Message, InfoType.Message);
			}
		}
	}
}
