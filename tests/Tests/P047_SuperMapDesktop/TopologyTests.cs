using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml;
using SuperMap.Desktop;
using Xunit;
using DesktopApplication = SuperMap.Desktop.Application;

namespace Tests.P047_SuperMapDesktop
{
    /// <summary>The topology plugin joined to the desktop by its .config, each check in a domain of its own.</summary>
    [Collection("Windows Forms")]
    public class TopologyTests
    {
        private static string ConfigFile()
        {
            string folder = AppDomain.CurrentDomain.BaseDirectory;
            while (!File.Exists(Path.Combine(folder, "All.sln")))
            {
                folder = Path.GetDirectoryName(folder.TrimEnd('/'));
            }
            return Path.Combine(folder, "WorkEnvironment", "Default", "SuperMap.Desktop.Topology.config");
        }

        private static Support.RecordingOutput Start()
        {
            DesktopApplication.ActiveApplication = new DesktopApplication();
            DesktopApplication.ActiveApplication.MainForm = new P045_SuperMapDesktop.EmptyMainWindow();
            Support.RecordingOutput output = new Support.RecordingOutput();
            DesktopApplication.ActiveApplication.Output = output;
            return output;
        }

        // The command of the Topology group under the id Topology<id>, built as the ribbon builds it.
        private static ICtrlAction Command(string id)
        {
            XmlDocument document = new XmlDocument();
            document.Load(ConfigFile());
            XMLRibbon ribbon = new XMLRibbon(PluginInfo.FromConfig(document.DocumentElement.OuterXml));
            ribbon.Load(document);
            XMLCommand command = (XMLCommand)ribbon.Tabs[0].Items["TopologyTopology"].Items["Topology" + id];
            command.BuildCtrlAction(null, null);
            return command.CtrlAction;
        }

        // Runs the command and closes the dialog it shows, answering "dialog type: title".
        private static string RunAndClose(ICtrlAction command)
        {
            string shown = "no dialog";
            Timer timer = new Timer { Interval = 100 };
            timer.Tick += delegate
            {
                Form dialog = System.Windows.Forms.Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Modal);
                if (dialog != null)
                {
                    timer.Stop();
                    shown = dialog.GetType().Name + ": " + dialog.Text;
                    dialog.Close();
                }
            };
            timer.Start();
            command.Run();
            timer.Dispose();
            return shown;
        }

        [Fact]
        public void ConfigurationNamesThePluginWhichTheLicenceRefusesAndCommandsItHolds()
        {
            Assert.Equal("SuperMap.Desktop._PluginTopology, default config is the file, not loaded, 3 of 3 commands found, LicenseException",
                Support.DesktopDomain.Run(LoadPlugin));
        }

        private static string LoadPlugin()
        {
            Start();
            string text = File.ReadAllText(ConfigFile());
            PluginInfo info = _ProcessPlugin.ProcessConfig().Single(p => p.ClassName == "SuperMap.Desktop._PluginTopology");
            Assembly assembly = typeof(SuperMap.Desktop.Properties.TopologyResources).Assembly;
            string[] commands = new XmlDocument { InnerXml = text }.GetElementsByTagName("*").Cast<XmlElement>()
                .Select(e => e.GetAttribute("onAction")).Where(a => a.Length > 0).Distinct().ToArray();
            string result = info.ClassName + ", default config is "
                + (SuperMap.Desktop.Properties.TopologyResources.SuperMap_Desktop_Topology == text ? "the file" : "another text")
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
        public void CommandsOnTheWorkspacesDatasetsStayDisabledWhileTheCoreHoldsNoWorkspace()
        {
            Assert.Equal("check False, regions False, borders False", Support.DesktopDomain.Run(WithoutWorkspace));
        }

        private static string WithoutWorkspace()
        {
            Start();
            return "check " + Command("DatasetTopoCheck").Enable() + ", regions " + Command("DatasetRegionTopo").Enable() + ", borders " + Command("RegionToBorderLine").Enable();
        }

        [Fact]
        public void TheTopologyCheckShowsTheLicenceErrorInsteadOfItsDialog()
        {
            Assert.Equal("MessageBoxForm: License error title", Support.DesktopDomain.Run(CheckBehindLicence));
        }

        private static string CheckBehindLicence()
        {
            Start();
            return RunAndClose(Command("DatasetTopoCheck"));
        }

        // No licence check stands before it: its dialog opens.
        [Fact]
        public void RegionBordersToLinesOpensItsDialog()
        {
            Assert.Equal("_FormRegionToBorderLine: Region to border line", Support.DesktopDomain.Run(BordersDialog));
        }

        private static string BordersDialog()
        {
            Start();
            return RunAndClose(Command("RegionToBorderLine"));
        }

        // In the real main window, with a line dataset to build regions from, the command stops at its licence check and says so.
        [Fact]
        public void InTheMainWindowLinesToRegionsGivesTheLicenceMessage()
        {
            Assert.Equal("MessageBoxForm: License error title", Support.DesktopDomain.Run(() => Support.MainWindow.Run(LinesInMainWindow,
                main => Support.MainWindow.ClickModal(main, "Lines to Regions", dialog => dialog.GetType().Name + ": " + dialog.Text))));
        }

        private static string LinesInMainWindow(_FormMain main)
        {
            SuperMap.Data.Datasource data = DesktopApplication.ActiveApplication.Workspace.Datasources.Create(new SuperMap.Data.DatasourceConnectionInfo { Alias = "data", EngineType = SuperMap.Data.EngineType.Memory });
            data.Datasets.Create(new SuperMap.Data.DatasetVectorInfo("Roads", SuperMap.Data.DatasetType.Line));
            Support.MainWindow.TabButtons(main).Single(b => b.Text == "Topology").PerformClick();
            return null;
        }
    }
}
