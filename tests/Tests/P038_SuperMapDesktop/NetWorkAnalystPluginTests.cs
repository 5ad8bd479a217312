using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml;
using SuperMap.Desktop;
using Xunit;
using DesktopApplication = SuperMap.Desktop.Application;

namespace Tests.P038_SuperMapDesktop
{
    /// <summary>The network analysis plugin joined to the desktop by its .config, each check in a domain of its own.</summary>
    [Collection("Windows Forms")]
    public class NetWorkAnalystPluginTests
    {
        private static string ConfigFile()
        {
            string folder = AppDomain.CurrentDomain.BaseDirectory;
            while (!File.Exists(Path.Combine(folder, "All.sln")))
            {
                folder = Path.GetDirectoryName(folder.TrimEnd('/'));
            }
            return Path.Combine(folder, "WorkEnvironment", "Default", "SuperMap.Desktop.NetWorkAnalyst.config");
        }

        private static void Start()
        {
            DesktopApplication.ActiveApplication = new DesktopApplication();
            DesktopApplication.ActiveApplication.MainForm = new Tests.P045_SuperMapDesktop.EmptyMainWindow();
            DesktopApplication.ActiveApplication.Output = new Support.RecordingOutput();
        }

        [Fact]
        public void ConfigurationNamesThePluginWhichTheLicenceRefusesAndCommandsItHolds()
        {
            Assert.Equal("SuperMap.Desktop._PluginNetWorkAnalyst, default config is the file, not loaded, 31 of 31 commands found, 3 dock controls found, LicenseException",
                Support.DesktopDomain.Run(LoadPlugin));
        }

        private static string LoadPlugin()
        {
            Start();
            string text = File.ReadAllText(ConfigFile());
            PluginInfo info = _ProcessPlugin.ProcessConfig().Single(p => p.ClassName == "SuperMap.Desktop._PluginNetWorkAnalyst");
            Assembly assembly = typeof(SuperMap.Desktop.Properties.NetworkAnalystResources).Assembly;
            XmlElement[] elements = new XmlDocument { InnerXml = text }.GetElementsByTagName("*").Cast<XmlElement>().ToArray();
            string[] commands = elements.Select(e => e.GetAttribute("onAction")).Where(a => a.Length > 0).Distinct().ToArray();
            string[] controls = elements.Select(e => e.GetAttribute("control")).Where(a => a.Length > 0).ToArray();
            string result = info.ClassName + ", default config is "
                + (SuperMap.Desktop.Properties.NetworkAnalystResources.SuperMap_Desktop_NetWorkAnalyst == text ? "the file" : "another text")
                + (_ProcessPlugin.CreatePluginFromConfigFile(ConfigFile()) == null ? ", not loaded" : ", loaded")
                + ", " + commands.Count(c => assembly.GetType(c) != null) + " of " + commands.Length + " commands found"
                + ", " + controls.Count(c => typeof(System.Windows.Forms.Control).IsAssignableFrom(assembly.GetType(c))) + " dock controls found";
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
        public void EveryCommandBuildsAndOnlyTheNetworkIndependentOnesAreEnabledWithoutAMapWindow()
        {
            Assert.Equal("2 tabs, 31 built, enabled: SetTurnTable UpdateEdgeWeight UpdateNodeWeight AnalystParameterControl AnalystParameter AnalystSetting",
                Support.DesktopDomain.Run(BuildCommands));
        }

        // The commands' analysis manager starts with the first command and follows the main window's
        // active map or scene window: with none, the commands that need a network layer wait.
        private static string BuildCommands()
        {
            DesktopApplication.ActiveApplication = new DesktopApplication();
            DesktopApplication.ActiveApplication.MainForm = new Tests.P019_SuperMapDesktop.TestMainForm();
            DesktopApplication.ActiveApplication.Output = new Support.RecordingOutput();
            XmlDocument document = new XmlDocument();
            document.Load(ConfigFile());
            XMLRibbon ribbon = new XMLRibbon(PluginInfo.FromConfig(document.DocumentElement.OuterXml));
            ribbon.Load(document);
            XMLCommand[] commands = Enumerable.Range(0, ribbon.Tabs.Count).Select(t => ribbon.Tabs[t])
                .SelectMany(tab => Enumerable.Range(0, tab.Items.Count).Select(g => tab.Items[g]))
                .SelectMany(group => Enumerable.Range(0, group.Items.Count).Select(c => group.Items[c]))
                .OfType<XMLCommand>().ToArray();
            foreach (XMLCommand command in commands)
            {
                command.BuildCtrlAction(null, null);
            }
            return ribbon.Tabs.Count + " tabs, " + commands.Count(c => c.CtrlAction != null) + " built, enabled: "
                + string.Join(" ", commands.Where(c => c.CtrlAction != null && c.CtrlAction.Enable()).Select(c => c.CtrlActionClass.Replace("SuperMap.Desktop._CtrlAction", "")));
        }

        [Fact]
        public void InTheMainWindowAMapOfANetworkOpensTheTurnTableAndEdgeWeightDialogsAndEnablesBestPath()
        {
            Assert.Equal("Best Path enabled True, Turn Table opens FormSetTurnTable, Edge Weights opens FormUpdateEdgeWeight",
                Support.DesktopDomain.Run(() => Support.MainWindow.Run(NetworkMap, NetworkCommands)));
        }

        // A memory datasource's network dataset shown in a map window; the user picks the map's Network Analysis tab.
        private static string NetworkMap(_FormMain main)
        {
            SuperMap.Data.Datasource data = DesktopApplication.ActiveApplication.Workspace.Datasources.Create(new SuperMap.Data.DatasourceConnectionInfo { Alias = "data", EngineType = SuperMap.Data.EngineType.Memory });
            SuperMap.Data.DatasetVector roads = data.Datasets.Create(new SuperMap.Data.DatasetVectorInfo("Roads", SuperMap.Data.DatasetType.Network));
            ((FormMap)_PluginMapView.ShowMap("Roads")).MapControl.Map.Layers.Add(roads, true);
            System.Windows.Forms.Application.DoEvents();
            Support.MainWindow.TabButtons(main).Single(b => b.Text == "Network Analysis").PerformClick();
            return null;
        }

        private static string NetworkCommands(_FormMain main)
        {
            string result = "Best Path enabled " + main.Ribbon.Controls.OfType<System.Windows.Forms.FlowLayoutPanel>().Single().Controls.Cast<System.Windows.Forms.Control>()
                .SelectMany(box => box.Controls.OfType<System.Windows.Forms.ToolStrip>()).SelectMany(strip => strip.Items.Cast<System.Windows.Forms.ToolStripItem>()).First(item => item.Text == "Best Path").Enabled;
            string shown = Support.MainWindow.ClickModal(main, "Turn Table", dialog => dialog.GetType().Name);
            Support.MainWindow.Click(main, "Edge Weights");
            System.Windows.Forms.Form weights = System.Windows.Forms.Application.OpenForms.OfType<FormUpdateEdgeWeight>().SingleOrDefault();
            return result + ", Turn Table opens " + shown + ", Edge Weights opens " + (weights == null ? "nothing" : weights.GetType().Name);
        }

        [Fact]
        public void TheTurnTableDialogShowsAgainTheFieldsSavedWithItsTable()
        {
            Assert.Equal("saved FromEdge ToEdge AtNode Cost; shown again FromEdge ToEdge AtNode Cost",
                Support.DesktopDomain.Run(() => Support.MainWindow.Run(NetworkMap, SaveTurnTable)));
        }

        // Two tables beside the network; the user takes the second as the turn table with fields of its own names, presses OK
        // and opens Turn Table again.
        private static string SaveTurnTable(_FormMain main)
        {
            SuperMap.Data.Datasource data = DesktopApplication.ActiveApplication.Workspace.Datasources["data"];
            data.Datasets.Create(new SuperMap.Data.DatasetVectorInfo("Costs", SuperMap.Data.DatasetType.Tabular));
            SuperMap.Data.DatasetVector turns = (SuperMap.Data.DatasetVector)data.Datasets.Create(new SuperMap.Data.DatasetVectorInfo("Turns", SuperMap.Data.DatasetType.Tabular));
            string[] names = { "FromEdge", "ToEdge", "AtNode", "Cost" };
            foreach (string name in names)
            {
                turns.FieldInfos.Add(new SuperMap.Data.FieldInfo(name, SuperMap.Data.FieldType.Int32));
            }
            string[] boxes = { "m_comboBoxStartEdgeField", "m_comboBoxEndEdgeField", "m_comboBoxNodeIDDield", "m_comboBoxNodeCostField" };
            Func<System.Windows.Forms.Form, string> fields = dialog => string.Join(" ", boxes.Select(box => dialog.Controls.Find(box, true).Single().Text));
            string saved = Support.MainWindow.ClickModal(main, "Turn Table", dialog =>
            {
                ((System.Windows.Forms.CheckBox)dialog.Controls.Find("m_checkBoxUsingTurnDataset", true).Single()).Checked = true;
                ((SuperMap.Desktop.UI.ComboBoxDataset)dialog.Controls.Find("m_comboBoxDataset", true).Single()).SelectedDataset = turns;
                for (int i = 0; i < boxes.Length; i++)
                {
                    ((System.Windows.Forms.ComboBox)dialog.Controls.Find(boxes[i], true).Single()).SelectedItem = names[i];
                }
                string chosen = fields(dialog);
                ((System.Windows.Forms.Button)dialog.Controls.Find("m_buttonOK", true).Single()).PerformClick();
                return chosen;
            });
            return "saved " + saved + "; shown again " + Support.MainWindow.ClickModal(main, "Turn Table", fields);
        }

        [Fact]
        public void TheCriticalElementStylePanelOpensTheMarkerSymbolsForItsPointsAndTheLineSymbolsForItsEdge()
        {
            Assert.Equal("start stop Marker, end stop Marker, critical node Marker, critical edge Line", Support.DesktopDomain.Run(CriticalElementStyles));
        }

        // The user clicks each point and line style button of the critical element analysis' style panel.
        private static string CriticalElementStyles()
        {
            Start();
            typeof(DesktopApplication).GetField("m_workspace", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(DesktopApplication.ActiveApplication, new SuperMap.Data.Workspace());
            FieldInfo symbols = typeof(CommonToolkit.FormWrap).GetField("m_symbolDialog", BindingFlags.Static | BindingFlags.NonPublic);
            using (System.Windows.Forms.Form form = new System.Windows.Forms.Form())
            {
                ControlNetStyleSettingFindCriticalElement panel = new ControlNetStyleSettingFindCriticalElement();
                form.Controls.Add(panel);
                form.Show();
                Func<string, string> click = name =>
                {
                    ((System.Windows.Forms.Button)panel.Controls.Find(name, true).Single()).PerformClick();
                    return ((SuperMap.UI.SymbolDialog)symbols.GetValue(null)).Type.ToString();
                };
                return "start stop " + click("m_buttonStartStopStyle") + ", end stop " + click("m_buttonEndStopStyle")
                    + ", critical node " + click("m_buttonCriticalPointStyle") + ", critical edge " + click("m_buttonCriticalEdgeStyle");
            }
        }

        [Fact]
        public void ClosingTheEdgeWeightsWindowReleasesItsIDList()
        {
            Assert.Equal("ID list released True", Support.DesktopDomain.Run(() => Support.MainWindow.Run(NetworkMap, CloseEdgeWeights)));
        }

        // The user opens Edge Weights and closes its window: the window's ID list goes with it.
        private static string CloseEdgeWeights(_FormMain main)
        {
            Support.MainWindow.Click(main, "Edge Weights");
            System.Windows.Forms.Form weights = System.Windows.Forms.Application.OpenForms.OfType<FormUpdateEdgeWeight>().Single();
            IDListControl list = weights.Controls.Find("m_panelNodeIDs", true).OfType<IDListControl>().Single();
            weights.Close();
            System.Windows.Forms.Application.DoEvents();
            return "ID list released " + list.IsDisposed;
        }

        [Fact]
        public void ANetworkModelTheEngineDoesNotWriteLeavesItsDialogOpen()
        {
            Assert.Equal("model dialog after OK: None", Support.DesktopDomain.Run(() => Support.MainWindow.Run(NetworkMap, CreateNetModel)));
        }

        // The user opens Environment Settings, picks its Create net model file and presses OK; the engine writes no model.
        private static string CreateNetModel(_FormMain main)
        {
            Support.MainWindow.Click(main, "Environment Settings");
            System.Windows.Forms.ToolStripItem create = ((System.Windows.Forms.Control)main.DockBarManager[typeof(_AnalystSetting)].Control).Controls.OfType<System.Windows.Forms.ToolStrip>()
                .SelectMany(strip => strip.Items.Cast<System.Windows.Forms.ToolStripItem>()).Single(item => item.Text == "Create net model file");
            string answer = "no dialog";
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 100 };
            timer.Tick += (sender, e) =>
            {
                FormCreateNetModel dialog = System.Windows.Forms.Application.OpenForms.OfType<FormCreateNetModel>().FirstOrDefault();
                if (dialog != null)
                {
                    timer.Stop();
                    ((System.Windows.Forms.Button)dialog.Controls.Find("m_buttonOK", true).Single()).PerformClick();
                    answer = dialog.DialogResult.ToString();
                    dialog.Close();
                }
            };
            timer.Start();
            create.PerformClick();
            timer.Dispose();
            return "model dialog after OK: " + answer;
        }

        [Fact]
        public void AResultExportWhoseNodeSaveFailsLeavesItsDialogOpen()
        {
            Assert.Equal("export dialog after OK: None", Support.DesktopDomain.Run(() => Support.MainWindow.Run(NetworkMap, ExportResult)));
        }

        // The map shows the network without its node layer; the user saves a result edge and a result node: the node save fails.
        private static string ExportResult(_FormMain main)
        {
            NetInstance instance = new NetInstance(NetworkAnalyst.NetworkAnalystManager.CreateNetForm(DesktopApplication.ActiveForm).ActiveNetLayer);
            NetElementCollection edges = new NetElementCollection { new NetElement("edge", instance) }, nodes = new NetElementCollection { new NetElement("node", instance) };
            using (FormExportFacilityAnalystResult form = new FormExportFacilityAnalystResult(edges, "Edges", nodes, "Nodes", instance))
            {
                form.Show();
                ((System.Windows.Forms.Button)form.Controls.Find("m_buttonOK", true).Single()).PerformClick();
                return "export dialog after OK: " + form.DialogResult;
            }
        }
    }
}
