using System;
using System.IO;
using System.Reflection;
using System.Xml;
using Microsoft.Win32;
using SuperMap.Desktop;
using Xunit;

namespace Tests.P005_SuperMapDesktop
{
    /// <summary>The help plugin joined to the desktop by its .config, each check in a domain of its own.</summary>
    [Collection("Windows Forms")]
    public class HelperTests
    {
        private const string IdeKey = "VisualStudio.AddIn.10.0\\shell\\Open\\Command";

        private static string ConfigFile()
        {
            string folder = AppDomain.CurrentDomain.BaseDirectory;
            while (!File.Exists(Path.Combine(folder, "All.sln")))
            {
                folder = Path.GetDirectoryName(folder.TrimEnd('/'));
            }
            return Path.Combine(folder, "WorkEnvironment", "Default", "SuperMap.Desktop.Helper.config");
        }

        private static ICtrlAction Command(string id)
        {
            SuperMap.Desktop.Application.ActiveApplication = new SuperMap.Desktop.Application();
            SuperMap.Desktop.Application.ActiveApplication.Output = new Support.RecordingOutput();
            XmlDocument document = new XmlDocument();
            document.Load(ConfigFile());
            XMLRibbon ribbon = new XMLRibbon(PluginInfo.FromConfig(document.DocumentElement.OuterXml));
            ribbon.Load(document);
            XMLCommand command = (XMLCommand)ribbon.Tabs[0].Items["Development"].Items[id];
            command.BuildCtrlAction(null, null);
            return command.CtrlAction;
        }

        [Fact]
        public void ConfigurationNamesThePluginWhichTheLicenceRefuses()
        {
            Assert.Equal("SuperMap.Desktop._PluginHelper, loaded by the core: no, LicenseException", Support.DesktopDomain.Run(LoadPlugin));
        }

        private static string LoadPlugin()
        {
            SuperMap.Desktop.Application.ActiveApplication = new SuperMap.Desktop.Application();
            PluginInfo info = PluginInfo.FromConfig(File.ReadAllText(ConfigFile()));
            string result = info.ClassName + ", loaded by the core: " + (_ProcessPlugin.CreatePluginFromConfigFile(ConfigFile()) == null ? "no" : "yes");
            try
            {
                Plugin.CreatePlugin(info);
                return result + ", created";
            }
            catch (TargetInvocationException e)
            {
                return result + ", " + e.InnerException.GetType().Name;
            }
        }

        [Fact]
        public void TemplatesAreInstalledBesideTheRegisteredIdeWhichIsSetUpAndRemovedAgain()
        {
            string ide = Ide();
            Directory.CreateDirectory(ide);
            string program = Path.Combine(ide, "devenv");
            File.WriteAllText(program, "#!/bin/sh\n");
            System.Diagnostics.Process.Start("chmod", "+x " + program).WaitForExit();
            using (RegistryKey key = Registry.ClassesRoot.CreateSubKey(IdeKey))
            {
                key.SetValue(string.Empty, "\"" + program + "\" \"%1\"");
            }
            try
            {
                Assert.Equal("True|Information: " + program + " /setup|True True|False False", Support.DesktopDomain.Run(InstallAndRemove));
            }
            finally
            {
                Registry.ClassesRoot.DeleteSubKeyTree("VisualStudio.AddIn.10.0", false);
                Directory.Delete(ide, true);
            }
        }

        // The folder a development environment is installed in, as the registry names it.
        private static string Ide()
        {
            return Path.Combine(Path.GetTempPath(), "HelperTestsIde");
        }

        private static string InstallAndRemove()
        {
            string ide = Ide();
            string project = Path.Combine(ide, "ProjectTemplates", "CSharp", "SuperMap", "SuperMapDesktopPlugin.zip");
            string item = Path.Combine(ide, "ItemTemplates", "CSharp", "SuperMap", "CtrlAction.zip");
            ICtrlAction register = Command("RegisterTemplate");
            string result = register.Enable() + "|";
            register.Run();
            result += string.Join(",", ((Support.RecordingOutput)SuperMap.Desktop.Application.ActiveApplication.Output).Lines) + "|";
            result += File.Exists(project) + " " + File.Exists(item) + "|";
            Command("UnRegisterTemplate").Run();
            return result + File.Exists(project) + " " + File.Exists(item);
        }
    }
}
