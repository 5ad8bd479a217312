using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml;
using SuperMap.Data;
using SuperMap.Desktop;
using SuperMap.Desktop.UI;
using SuperMap.UI;
using Xunit;
using DesktopApplication = SuperMap.Desktop.Application;
using DockBars = Tests.P007_SuperMapDesktop.ProcessingTests.DockBars;
using MainWindow = Tests.P009_SuperMapDesktop.RealspaceEditorTests.MainWindow;

namespace Tests.P011_SuperMapDesktop
{
    /// <summary>The map release joined to the desktop by its .config, each check in a domain of its own.</summary>
    [Collection("Windows Forms")]
    public class MapReleaseTests
    {
        private static string ConfigFile()
        {
            string folder = AppDomain.CurrentDomain.BaseDirectory;
            while (!File.Exists(Path.Combine(folder, "All.sln")))
            {
                folder = Path.GetDirectoryName(folder.TrimEnd('/'));
            }
            return Path.Combine(folder, "WorkEnvironment", "Default", "SuperMap.Desktop.NetServices.config");
        }

        private static Support.RecordingOutput Start(IDockBarManager dockBars)
        {
            DesktopApplication.ActiveApplication = new DesktopApplication();
            DesktopApplication.ActiveApplication.MainForm = new MainWindow(null) { DockBarManager = dockBars };
            Support.RecordingOutput output = new Support.RecordingOutput();
            DesktopApplication.ActiveApplication.Output = output;
            return output;
        }

        // The ribbon's map release command, built as the ribbon builds it.
        private static ICtrlAction RibbonCommand()
        {
            XmlDocument document = new XmlDocument();
            document.Load(ConfigFile());
            XMLRibbon ribbon = new XMLRibbon(PluginInfo.FromConfig(document.DocumentElement.OuterXml));
            ribbon.Load(document);
            XMLCommand command = (XMLCommand)ribbon.Tabs[0].Items["NetServicesRelease"].Items["NetServicesMapRelease"];
            command.BuildCtrlAction(null, null);
            return command.CtrlAction;
        }

        [Fact]
        public void ConfigurationNamesThePluginAndTheCommandsItHolds()
        {
            Assert.Equal("SuperMap.Desktop._PluginNetServices, loaded, 3 of 3 commands found, created", Support.DesktopDomain.Run(LoadPlugin));
        }

        private static string LoadPlugin()
        {
            Start(null);
            string text = File.ReadAllText(ConfigFile());
            PluginInfo info = _ProcessPlugin.ProcessConfig().Single(p => p.ClassName == "SuperMap.Desktop._PluginNetServices");
            Assembly assembly = typeof(SuperMap.Desktop.Properties.NetServicesResources).Assembly;
            string[] commands = new XmlDocument { InnerXml = text }.GetElementsByTagName("*").Cast<XmlElement>()
                .Select(e => e.GetAttribute("onAction")).Where(a => a.Length > 0).Distinct().ToArray();
            string result = info.ClassName + (_ProcessPlugin.CreatePluginFromConfigFile(ConfigFile()) == null ? ", not loaded" : ", loaded")
                + ", " + commands.Count(c => assembly.GetType(c) != null) + " of " + commands.Length + " commands found";
            return result + (Plugin.CreatePlugin(info) != null ? ", created" : ", not created");
        }

        [Fact]
        public void ReleaseWithoutASignedInUserIsCancelledAtTheSignInPrompt()
        {
            Assert.Equal("enabled True; I map release cancel", Support.DesktopDomain.Run(Release));
        }

        private static string Release()
        {
            Support.RecordingOutput output = Start(null);
            Workspace workspace = new Workspace { Type = WorkspaceType.SMWU, Datasources = new Datasources(), ConnectionInfo = new WorkspaceConnectionInfo { Type = WorkspaceType.SMWU, Server = "World.smwu" } };
            typeof(DesktopApplication).GetField("m_workspace", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(DesktopApplication.ActiveApplication, workspace);
            ICtrlAction command = RibbonCommand();
            string result = "enabled " + command.Enable();
            command.Run();
            return result + "; " + output.Lines.Last();
        }

        [Fact]
        public void WorkspaceTreeReleaseNeedsTheWorkspaceOrOneMapOrSceneSelected()
        {
            Assert.Equal("workspace True, map True, scene True, maps node False, two maps False", Support.DesktopDomain.Run(TreeRelease));
        }

        private static string TreeRelease()
        {
            DockBars dockBars = new DockBars();
            Start(dockBars);
            Workspace workspace = new Workspace { Maps = new Maps(), Scenes = new Scenes() };
            workspace.Maps.Add("World", "");
            workspace.Maps.Add("China", "");
            workspace.Scenes.Add("Globe", "");
            WorkspaceTree tree = dockBars.Manager.WorkspaceTree;
            tree.Workspace = workspace;
            XmlDocument document = new XmlDocument();
            document.Load(ConfigFile());
            XMLContextMenus menus = new XMLContextMenus(PluginInfo.FromConfig(document.DocumentElement.OuterXml));
            menus.Load(document);
            XMLCommand button = menus.ContextMenus[0].Groups.SelectMany(group => Enumerable.Range(0, group.Items.Count).Select(c => group.Items[c]))
                .OfType<XMLCommand>().Single(c => c.Key == "NetServicesMenuMapRelease");
            button.BuildCtrlAction(null, null);
            ICtrlAction command = button.CtrlAction;
            Func<TreeNode[], bool> enabled = nodes => { tree.SelectedNodes = nodes; return command.Enable(); };
            return "workspace " + enabled(new TreeNode[] { tree.WorkspaceNode })
                + ", map " + enabled(new[] { tree.MapsNode.Nodes[0] })
                + ", scene " + enabled(new[] { tree.ScenesNode.Nodes[0] })
                + ", maps node " + enabled(new TreeNode[] { tree.MapsNode })
                + ", two maps " + enabled(new[] { tree.MapsNode.Nodes[0], tree.MapsNode.Nodes[1] });
        }
    }
}
