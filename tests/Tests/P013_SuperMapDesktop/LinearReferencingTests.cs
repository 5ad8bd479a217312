using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml;
using SuperMap.Desktop;
using Xunit;
using DesktopApplication = SuperMap.Desktop.Application;

namespace Tests.P013_SuperMapDesktop
{
    /// <summary>The linear referencing plugin joined to the desktop by its .config, each check in a domain of its own.</summary>
    [Collection("Windows Forms")]
    public class LinearReferencingTests
    {
        private static string ConfigFile()
        {
            string folder = AppDomain.CurrentDomain.BaseDirectory;
            while (!File.Exists(Path.Combine(folder, "All.sln")))
            {
                folder = Path.GetDirectoryName(folder.TrimEnd('/'));
            }
            return Path.Combine(folder, "WorkEnvironment", "Default", "SuperMap.Desktop.LinearReferencing.config");
        }

        private static Support.RecordingOutput Start()
        {
            DesktopApplication.ActiveApplication = new DesktopApplication();
            DesktopApplication.ActiveApplication.MainForm = new P045_SuperMapDesktop.EmptyMainWindow();
            Support.RecordingOutput output = new Support.RecordingOutput();
            DesktopApplication.ActiveApplication.Output = output;
            return output;
        }

        private static XmlDocument Document()
        {
            XmlDocument document = new XmlDocument();
            document.Load(ConfigFile());
            return document;
        }

        [Fact]
        public void LoadingTheWorkEnvironmentJoinsTheManagersProcessNodeToItsGroup()
        {
            Assert.Equal("Linear Referencing > Dynamic Segment Management (SuperMap.Desktop.ControlProcessDynamicSegmentManager)", Support.DesktopDomain.Run(LoadProcesses));
        }

        private static string LoadProcesses()
        {
            Start();
            new WorkEnvironment("Default").InitializePluginInfos();
            IProcess node = SuperMap.Desktop.Application.ActiveApplication.ProcessManager.ProcessNodes.Single(p => p.ProcessType == "DynamicSegementManagement");
            return node.GroupProcess.NodeText + " > " + node.NodeText + " (" + node.ClassName + ")";
        }

        [Fact]
        public void ConfigurationNamesThePluginWhichTheLicenceRefusesAndCommandsItHolds()
        {
            Assert.Equal("SuperMap.Desktop._PluginLinearReferencing, default config is the file, not loaded, 6 of 6 commands found, LicenseException",
                Support.DesktopDomain.Run(LoadPlugin));
        }

        private static string LoadPlugin()
        {
            Start();
            string text = File.ReadAllText(ConfigFile());
            PluginInfo info = _ProcessPlugin.ProcessConfig().Single(p => p.ClassName == "SuperMap.Desktop._PluginLinearReferencing");
            Assembly assembly = Assembly.Load("SuperMap.Desktop.LinearReferencing");
            string defaultConfig = new System.Resources.ResourceManager("SuperMap.Desktop.Properties.LinearReferencingResources", assembly).GetString("SuperMap_Desktop_LinearReferencing");
            string[] commands = new XmlDocument { InnerXml = text }.GetElementsByTagName("*").Cast<XmlElement>()
                .Select(e => e.GetAttribute("onAction")).Where(a => a.Length > 0).Distinct().ToArray();
            string result = info.ClassName + ", default config is "
                + (defaultConfig == text ? "the file" : "another text")
                + (_ProcessPlugin.CreatePluginFromConfigFile(ConfigFile()) == null ? ", not loaded" : ", loaded")
                + ", " + commands.Count(c => assembly.GetType(c) != null) + " of " + commands.Length + " commands found";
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
        public void DynamicSegmentationStaysDisabledWhileTheCoreHoldsNoWorkspace()
        {
            Assert.Equal("False", Support.DesktopDomain.Run(DynamicSegmentation));
        }

        private static string DynamicSegmentation()
        {
            Start();
            XmlDocument document = Document();
            XMLRibbon ribbon = new XMLRibbon(PluginInfo.FromConfig(document.DocumentElement.OuterXml));
            ribbon.Load(document);
            XMLCommand command = (XMLCommand)ribbon.Tabs["LinearReferencing"].Items["LinearReferencingDynamicSegment"].Items["LinearReferencingDynamicSegmentManagement"];
            command.BuildCtrlAction(null, null);
            return command.CtrlAction.Enable().ToString();
        }

        [Fact]
        public void LinkWindowMenuCommandsStayUncheckedAndOnlyReportWithoutALinkWindow()
        {
            Assert.Equal("_CtrlActionLinkSpatialPan True Unchecked, _CtrlActionLinkSpatialZoomIn True Unchecked, _CtrlActionLinkSpatialZoomOut True Unchecked, "
                + "_CtrlActionLinkSpatialViewEntire True Unchecked, _CtrlActionLinkSpatialShowRoute True Unchecked; 5 failures reported",
                Support.DesktopDomain.Run(LinkWindowCommands));
        }

        private static string LinkWindowCommands()
        {
            Support.RecordingOutput output = Start();
            XmlDocument document = Document();
            XMLContextMenus menus = new XMLContextMenus(PluginInfo.FromConfig(document.DocumentElement.OuterXml));
            menus.Load(document);
            string[] results = document.GetElementsByTagName("button").Cast<XmlElement>()
                .Where(e => e.ParentNode.ParentNode.Name == "contextMenu")
                .Select(e =>
                {
                    XMLCommand command = (XMLCommand)menus.ContextMenus[0].Groups[0].Items[e.GetAttribute("id")];
                    command.BuildCtrlAction(null, null);
                    ICtrlAction action = command.CtrlAction;
                    string state = action.GetType().Name + " " + action.Enable() + " " + action.Check();
                    action.Run();
                    return state;
                }).ToArray();
            return string.Join(", ", results) + "; " + output.Lines.Count(l => l.StartsWith("Exception: ")) + " failures reported";
        }
    }
}
