/*
 * Installs or removes the description file for the Visual Studio add-in used for adding
 * references. Register generates the XML, points its Assembly element at the add-in DLL beside
 * this tool, and writes it in UTF-16 to the shared Addins folder under common application data.
 * GetInstallPath creates that folder if it is absent. All versions share this one file, so each
 * version's run replaces it, and UnRegister deletes it. Results come back as
 * RegisterEnvironmentError values.
 */
using System;
using System.Text;
using System.IO;

namespace SuperMap.Tools
{
    /// <summary>
    /// 部署Addin To VisualStudio Common/Addins
    /// 用于代码的快速引用
    /// </summary>
	class VSAddin
	{
		/// <summary>
		/// The name of the generated description file, used by both Register and UnRegister.
		/// </summary>
		private const string FILE_NAME_XML = "SuperMap.Tools.VSAddin.AddIn";
		private const string FILE_NAME_DLL = "SuperMap.Tools.VSAddin.dll";
		/// <summary>
		/// Builds CommonApplicationData\Microsoft\MSEnvShared\Addins and creates it when missing,
		/// so callers can write there directly.
		/// </summary>
		private static string GetInstallPath()
		{
			string installPath = System.Environment.GetFolderPath(System.Environment.SpecialFolder.CommonApplicationData);
			installPath = Path.Combine(installPath, "Microsoft");
			installPath = Path.Combine(installPath, "MSEnvShared");
			installPath = Path.Combine(installPath, "Addins");
			if (!Directory.Exists(installPath))
			{
				Directory.CreateDirectory(installPath);
			}

			return installPath;
		}

		public static RegisterEnvironmentError Register(VSVersion vsVersion)
		{

			SuperMap.Tools.Program.SetCurrentUICulture();
			// Starts as a failure and becomes None only after the file is written. An unlisted
			// version or any caught exception therefore reports FailedToInstallAddin.
			RegisterEnvironmentError error = RegisterEnvironmentError.FailedToInstallAddin;
			string installPath = Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().Location);
			installPath = Path.Combine(installPath, FILE_NAME_DLL);
			try
			{
				// The file lists all three host versions, so the same content serves whichever of
				// these versions is being registered.
				if(vsVersion == VSVersion.VS2010 || vsVersion == VSVersion.VS2008 || vsVersion == VSVersion.VS2012)
				{
					System.Text.StringBuilder strXml = new StringBuilder();
					// The declared UTF-16 matches the Encoding.Unicode writer used below.
					strXml.AppendLine("<?xml version=\"1.0\" encoding=\"UTF-16\" standalone=\"no\"?>");
					strXml.AppendLine("<Extensibility xmlns=\"http://schemas.microsoft.com/AutomationExtensibility\">");
					strXml.AppendLine("<HostApplication>");
					strXml.AppendLine("<Name>Microsoft Visual Studio</Name>");
                    strXml.AppendLine("<Version>9.0</Version>"); 
                    strXml.AppendLine("<Version>10.0</Version>"); 
                    strXml.AppendLine("<Version>11.0</Version>");
					strXml.AppendLine("</HostApplication>");
					strXml.AppendLine("<Addin>");
                    strXml.AppendLine("<FriendlyName>" + SuperMap.Tools.Properties.RegisterTemplateResources.String_AddReferences_Name + "</FriendlyName>");
                    strXml.AppendLine("<Description>" + SuperMap.Tools.Properties.RegisterTemplateResources.String_AddReferences_Description + "</Description>");
                    
                    strXml.Append("<Assembly>");
                    strXml.Append(installPath);
                    strXml.AppendLine("</Assembly>");
                    
					strXml.AppendLine("<FullClassName>SuperMap.Tools.iDesktopConnect</FullClassName>"); 
					strXml.AppendLine("<LoadBehavior>1</LoadBehavior>");
					strXml.AppendLine("<CommandPreload>1</CommandPreload>");
					strXml.AppendLine("<CommandLineSafe>0</CommandLineSafe>");
					strXml.AppendLine("</Addin>");
					strXml.AppendLine("</Extensibility>");

					string installPath1 = GetInstallPath();
					installPath1 = Path.Combine(installPath1, FILE_NAME_XML);
					// The existing file is removed first, and the writer is also opened with
					// append set to false.
					if (File.Exists(installPath1))
					{
						File.Delete(installPath1);
					}
					StreamWriter writer = new StreamWriter(installPath1, false, System.Text.Encoding.Unicode);
					writer.Write(strXml.ToString());
					writer.Close();
					writer.Dispose();

					error = RegisterEnvironmentError.None;
				}
			}
			catch
			{

			}

			return error;
		}

		/// <summary>
		/// Succeeds when the file is already absent. Only an exception, such as a failed delete,
		/// gives FailedToUnstallAddin. GetInstallPath still creates the Addins folder if it is
		/// missing.
		/// </summary>
		public static RegisterEnvironmentError UnRegister()
		{
			RegisterEnvironmentError error = RegisterEnvironmentError.None;
			try
			{
				string installPath = GetInstallPath();
				string xmlPath = Path.Combine(installPath, FILE_NAME_XML);
				if (File.Exists(xmlPath))
				{
					File.Delete(xmlPath);
				}
			}
			catch
			{
				error = RegisterEnvironmentError.FailedToUnstallAddin;
			}

			return error;
		}
	}
}
