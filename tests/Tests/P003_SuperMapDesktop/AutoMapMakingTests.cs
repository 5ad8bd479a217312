using System;
using System.IO;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml;
using SuperMap.Desktop;
using SuperMap.Desktop.UI;
using Xunit;
using DesktopApplication = SuperMap.Desktop.Application;
using MainWindow = Tests.P009_SuperMapDesktop.RealspaceEditorTests.MainWindow;
using MapWindow = Tests.P009_SuperMapDesktop.RealspaceEditorTests.MapWindow;
using SceneWindow = Tests.P009_SuperMapDesktop.RealspaceEditorTests.SceneWindow;

namespace Tests.P003_SuperMapDesktop
{
    /// <summary>The map-making plugin joined to the desktop by its .config, each check in a domain of its own.</summary>
    [Collection("Windows Forms")]
    public class AutoMapMakingTests
    {
        private static string ConfigFile()
        {
            string folder = AppDomain.CurrentDomain.BaseDirectory;
            while (!File.Exists(Path.Combine(folder, "All.sln")))
            {
                folder = Path.GetDirectoryName(folder.TrimEnd('/'));
            }
            return Path.Combine(folder, "WorkEnvironment", "Default", "SuperMap.Desktop.AutoMapMaking.config");
        }

        private static ICtrlAction LabelFieldManager(IForm activeForm)
        {
            return Command(activeForm, "AutoMapMakingLabel", "AutoMapMakingLabelFieldManager");
        }

        private static ICtrlAction Command(IForm activeForm, string group, string button)
        {
            DesktopApplication.ActiveApplication = new DesktopApplication();
            DesktopApplication.ActiveApplication.MainForm = new MainWindow(activeForm);
            DesktopApplication.ActiveApplication.Output = new Support.RecordingOutput();
            XmlDocument document = new XmlDocument();
            document.Load(ConfigFile());
            XMLRibbon ribbon = new XMLRibbon(PluginInfo.FromConfig(document.DocumentElement.OuterXml));
            ribbon.Load(document);
            XMLCommand command = (XMLCommand)ribbon.Tabs[0].Items[group].Items[button];
            command.BuildCtrlAction(null, null);
            return command.CtrlAction;
        }

        [Fact]
        public void ConfigurationNamesThePluginWhichTheLicenceRefusesAndCommandsItHolds()
        {
            Assert.Equal("SuperMap.Desktop._PluginAutoMapMaking, default config is the file, not loaded, 2 of 2 commands found, LicenseException",
                Support.DesktopDomain.Run(LoadPlugin));
        }

        private static string LoadPlugin()
        {
            LabelFieldManager(null);
            string text = File.ReadAllText(ConfigFile());
            PluginInfo info = _ProcessPlugin.ProcessConfig().Single(p => p.ClassName == "SuperMap.Desktop._PluginAutoMapMaking");
            Assembly assembly = typeof(SuperMap.Desktop.Properties.AutoMapMakingResources).Assembly;
            string[] commands = new XmlDocument { InnerXml = text }.GetElementsByTagName("*").Cast<XmlElement>()
                .Select(e => e.GetAttribute("onAction")).Where(a => a.Length > 0).Distinct().ToArray();
            string result = info.ClassName + ", default config is "
                + (SuperMap.Desktop.Properties.AutoMapMakingResources.SuperMap_Desktop_AutoMapMaking == text ? "the file" : "another text")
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
        public void LabelFieldManagerIsEnabledOnAMapWindowOnly()
        {
            Assert.Equal("map True, scene False, none False", Support.DesktopDomain.Run(() =>
                "map " + LabelFieldManager(new MapWindow { Actived = true }).Enable()
                + ", scene " + LabelFieldManager(new SceneWindow { Actived = true }).Enable()
                + ", none " + LabelFieldManager(null).Enable()));
        }

        [Fact]
        public void LabelFieldManagerOpensOnTheWindowsMapAndHasNothingToApplyWithoutLabelLayers()
        {
            Assert.Equal("opened on the window's map, 0 label layers, apply False, ok False", Support.DesktopDomain.Run(OpenLabelFieldManager));
        }

        private static string OpenLabelFieldManager()
        {
            MapWindow window = new MapWindow { Actived = true, MapControl = new DesktopMapControl() };
            LabelFieldManager(window).Run();
            _FormLabelFieldManager form = System.Windows.Forms.Application.OpenForms.OfType<_FormLabelFieldManager>().Single();
            try
            {
                DataGridView layers = (DataGridView)Field(form, "m_dataGridViewLayers");
                return (form.CurrentMap == window.MapControl.Map ? "opened on the window's map" : "opened on another map")
                    + ", " + layers.RowCount + " label layers, apply " + ((Control)Field(form, "m_buttonApply")).Enabled
                    + ", ok " + ((Control)Field(form, "m_buttonOK")).Enabled;
            }
            finally
            {
                form.Dispose();
            }
        }

        // On a map the wizard made, its label layer's field in its dataset: show-all unticked empties the list, ticked fills it; Apply follows.
        [Fact]
        public void LabelFieldManagerOfAMadeMapEnablesApplyAsShowAllListsItsLabelLayers()
        {
            Assert.Equal("unticked 0 apply False, ticked 1 apply True", Support.DesktopDomain.Run(ToggleShowAll));
        }

        private static string ToggleShowAll()
        {
            MapWindow window = new MapWindow { Actived = true, MapControl = new DesktopMapControl() };
            LabelFieldManager(window).Run();
            _FormLabelFieldManager form = System.Windows.Forms.Application.OpenForms.OfType<_FormLabelFieldManager>().Single();
            try
            {
                SuperMap.Data.Workspace workspace = new SuperMap.Data.Workspace { Datasources = new SuperMap.Data.Datasources() };
                SuperMap.Data.DatasetVector towns = workspace.Datasources.Create(new SuperMap.Data.DatasourceConnectionInfo { Alias = "Topo", EngineType = SuperMap.Data.EngineType.Memory })
                    .Datasets.Create(new SuperMap.Data.DatasetVectorInfo("Towns", SuperMap.Data.DatasetType.Point));
                towns.FieldInfos.Add(new SuperMap.Data.FieldInfo("NAME") { Type = SuperMap.Data.FieldType.Text });
                SuperMap.Mapping.Layer layer = window.MapControl.Map.Layers.Add(towns, new SuperMap.Mapping.ThemeLabel { LabelExpression = "NAME" }, true);
                form.AutoMap = new AutoMap(window.MapControl.Map) { ThemeLabelLayers = { new ThemeLabelLayer { MapLayer = layer } } };
                CheckBox all = (CheckBox)Field(form, "m_checkBoxIsAllLabelLayerVisible");
                DataGridView layers = (DataGridView)Field(form, "m_dataGridViewLayers");
                all.Checked = false;
                string result = "unticked " + layers.RowCount + " apply " + ((Control)Field(form, "m_buttonApply")).Enabled;
                all.Checked = true;
                return result + ", ticked " + layers.RowCount + " apply " + ((Control)Field(form, "m_buttonApply")).Enabled;
            }
            finally
            {
                form.Dispose();
            }
        }

        [Fact]
        public void MapMakingWizardStepsFromTheScalePageToPreProcessingWhichHoldsNextWithoutData()
        {
            Assert.Equal("command found, page 0 of 4, back False; page 1, back True, next False", Support.DesktopDomain.Run(StepWizard));
        }

        private static string StepWizard()
        {
            string found = Command(null, "AutoMapMakingWizard", "AutoMapMakingMapMakingWizard") is _CtrlActionAutoMapMaking ? "command found" : "command missing";
            using (_FormMapMakingWizard wizard = new _FormMapMakingWizard())
            {
                wizard.Show();
                Control.ControlCollection pages = ((Control)Field(wizard, "m_panelWizard")).Controls;
                string result = found + ", page " + pages.Cast<Control>().ToList().FindIndex(c => c.Visible) + " of " + pages.Count
                    + ", back " + ((Control)Field(wizard, "m_buttonBack")).Enabled;
                typeof(_FormMapMakingWizard).GetMethod("m_buttonNext_Click", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(wizard, new object[] { null, EventArgs.Empty });
                return result + "; page " + pages.Cast<Control>().ToList().FindIndex(c => c.Visible)
                    + ", back " + ((Control)Field(wizard, "m_buttonBack")).Enabled + ", next " + ((Control)Field(wizard, "m_buttonNext")).Enabled;
            }
        }

        [Fact]
        public void MapMakingWizardReadsItsDictionariesAndItsMatchingPageListsTheirFeatureClassesForTheGivenDatasource()
        {
            Assert.Equal("no exception; Topo: Feature type base location, Feature type river, Feature type settlement place and facilities, Feature type transportation, "
                + "Feature type piple line, Feature type boundary and political, Feature type landform, Feature type vegetation and soil property, 未识别 (Rivers, Towns)",
                Support.DesktopDomain.Run(MatchDatasets));
        }

        private static string MatchDatasets()
        {
            Command(null, "AutoMapMakingWizard", "AutoMapMakingMapMakingWizard");
            Support.RecordingOutput output = (Support.RecordingOutput)DesktopApplication.ActiveApplication.Output;
            SuperMap.Data.Workspace workspace = new SuperMap.Data.Workspace { Datasources = new SuperMap.Data.Datasources() };
            SuperMap.Data.Datasource datasource = workspace.Datasources.Create(new SuperMap.Data.DatasourceConnectionInfo { Alias = "Topo", EngineType = SuperMap.Data.EngineType.Memory });
            foreach (var dataset in new[] { ("Rivers", SuperMap.Data.DatasetType.Line), ("Towns", SuperMap.Data.DatasetType.Point) })
            {
                datasource.Datasets.Create(new SuperMap.Data.DatasetVectorInfo(dataset.Item1, dataset.Item2)).FieldInfos.Add(new SuperMap.Data.FieldInfo("GB") { Type = SuperMap.Data.FieldType.Int32 });
            }
            typeof(DesktopApplication).GetField("m_workspace", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(DesktopApplication.ActiveApplication, workspace);
            // The desktop starts in its program folder, where the build lays out the dictionaries.
            string directory = System.Environment.CurrentDirectory;
            System.Environment.CurrentDirectory = AppDomain.CurrentDomain.BaseDirectory;
            try
            {
                using (_FormMapMakingWizard wizard = new _FormMapMakingWizard())
                {
                    wizard.Show();
                    DataGridView scales = (DataGridView)Field(Field(wizard, "m_setScaleAndSelectData"), "m_dataGridViewSelectData");
                    scales[1, 0].Value = "Topo";
                    for (int page = 1; page <= 2; page++)
                    {
                        typeof(_FormMapMakingWizard).GetMethod("m_buttonNext_Click", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(wizard, new object[] { null, EventArgs.Empty });
                    }
                    TreeNode node = ((TreeView)Field(Field(wizard, "m_dataMatchingAndCheck"), "m_treeViewData")).Nodes[0];
                    return (output.Lines.Any(l => l.StartsWith("Exception")) ? string.Join("; ", output.Lines) : "no exception") + "; " + node.Name + ": "
                        + string.Join(", ", node.Nodes.Cast<TreeNode>().Select(c => c.Text + (c.Nodes.Count > 0 ? " (" + string.Join(", ", c.Nodes.Cast<TreeNode>().Select(d => d.Text)) + ")" : string.Empty)));
                }
            }
            finally
            {
                System.Environment.CurrentDirectory = directory;
            }
        }

        // Each display grade's visible scales, maximum first: grade 1 reaches down to no lower bound.
        [Fact]
        public void TheFixedScalesOfADisplayGradeComeMaximumFirst()
        {
            Assert.Equal("1: 3.38E-09 0, 2: 6.76E-09 3.38E-09", Support.DesktopDomain.Run(() => string.Join(", ", new[] { 1, 2 }.Select(grade => grade + ": "
                + string.Join(" ", _PluginAutoMapMaking.GetMaxAndMinFixedScale(grade).Select(scale => scale.ToString("G3", System.Globalization.CultureInfo.InvariantCulture)))))));
        }

        // A datasource whose codes are six digits long is taken as the 2006 standard; adding the new field copies each listed code.
        [Fact]
        public void PreProcessingCopiesSixDigitCodesIntoTheNewField()
        {
            Assert.Equal("2006, FeatureID 210100", Support.DesktopDomain.Run(PreProcessSixDigitCodes));
        }

        private static string PreProcessSixDigitCodes()
        {
            Command(null, "AutoMapMakingWizard", "AutoMapMakingMapMakingWizard");
            SuperMap.Data.Workspace workspace = new SuperMap.Data.Workspace { Datasources = new SuperMap.Data.Datasources() };
            SuperMap.Data.Datasource datasource = workspace.Datasources.Create(new SuperMap.Data.DatasourceConnectionInfo { Alias = "Topo", EngineType = SuperMap.Data.EngineType.Memory });
            SuperMap.Data.DatasetVector rivers = datasource.Datasets.Create(new SuperMap.Data.DatasetVectorInfo("Rivers", SuperMap.Data.DatasetType.Line));
            rivers.FieldInfos.Add(new SuperMap.Data.FieldInfo("GB") { Type = SuperMap.Data.FieldType.Int32 });
            rivers.Records.Add(((SuperMap.Data.Geometry)new SuperMap.Data.GeoLine(new SuperMap.Data.Point2Ds(new[] { new SuperMap.Data.Point2D(0, 0), new SuperMap.Data.Point2D(1, 1) })), new Dictionary<string, object> { { "GB", 210100 } }));
            typeof(DesktopApplication).GetField("m_workspace", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(DesktopApplication.ActiveApplication, workspace);
            string directory = System.Environment.CurrentDirectory;
            System.Environment.CurrentDirectory = AppDomain.CurrentDomain.BaseDirectory;
            try
            {
                using (_FormMapMakingWizard wizard = new _FormMapMakingWizard())
                {
                    wizard.Show();
                    ((DataGridView)Field(Field(wizard, "m_setScaleAndSelectData"), "m_dataGridViewSelectData"))[1, 0].Value = "Topo";
                    typeof(_FormMapMakingWizard).GetMethod("m_buttonNext_Click", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(wizard, new object[] { null, EventArgs.Empty });
                    object preProcess = Field(wizard, "m_dataPreProcess");
                    DataGridView datasources = (DataGridView)Field(preProcess, "m_dataGridViewDatasource");
                    string type = datasources[((DataGridViewColumn)Field(preProcess, "m_columnGBType")).Index, 0].Value.Equals(SuperMap.Desktop.Properties.AutoMapMakingResources.String_Mapping_Standard2006) ? "2006" : "1992";
                    preProcess.GetType().GetMethod("DoCreate", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(preProcess, null);
                    using (SuperMap.Data.Recordset record = rivers.GetRecordset(false, SuperMap.Data.CursorType.Static))
                    {
                        record.MoveFirst();
                        return type + ", FeatureID " + record.GetFieldValue("FeatureID");
                    }
                }
            }
            finally
            {
                System.Environment.CurrentDirectory = directory;
            }
        }

        // In the real main window: a map window's Map Making Wizard on datasets whose codes the dictionary holds, No to the symbol
        // libraries, the datasource picked, Next twice, Finish; the map it made opens under the render page's name, a layer a dataset a display scale,
        // each with its unique theme and its grade's visible scales.
        [Fact]
        public void MapMakingWizardFinishesOnMatchingCodesAndOpensItsMap()
        {
            Assert.Equal("Finish True; Rivers, Towns; opened NewMap, workspace maps 1, layers Towns unique of 1 3.46E-06-0, Rivers unique of 0 3.46E-06-0, Towns unique of 1 0-3.46E-06, Rivers unique of 0 0-3.46E-06",
                Support.DesktopDomain.Run(() => MakeMap(System.Environment.CurrentDirectory, false)));
        }

        // The same, with a town's code on a second river: Check on the matching page lists it, and Finish with no listed code ticked.
        [Fact]
        public void MapMakingWizardFinishesWhenTheCheckListsACodeOfAnotherClassAndNoneIsTicked()
        {
            Assert.Equal("Finish True; Rivers, Towns; check lists 1; opened NewMap, workspace maps 1, layers Towns unique of 1 3.46E-06-0, Rivers unique of 0 3.46E-06-0, Towns unique of 1 0-3.46E-06, Rivers unique of 0 0-3.46E-06",
                Support.DesktopDomain.Run(() => MakeMap(System.Environment.CurrentDirectory, true)));
        }

        private static string MakeMap(string directory, bool townOnRiver)
        {
            return Support.MainWindow.Run(
                form =>
                {
                    // The desktop starts in its program folder, where the build lays out the dictionaries.
                    System.Environment.CurrentDirectory = AppDomain.CurrentDomain.BaseDirectory;
                    SuperMap.Data.Datasource datasource = DesktopApplication.ActiveApplication.Workspace.Datasources.Create(new SuperMap.Data.DatasourceConnectionInfo { Alias = "Topo", EngineType = SuperMap.Data.EngineType.Memory });
                    foreach (var item in new[] { ("Rivers", SuperMap.Data.DatasetType.Line, 21010, 210100), ("Towns", SuperMap.Data.DatasetType.Point, 32010, 320100) })
                    {
                        SuperMap.Data.DatasetVector dataset = datasource.Datasets.Create(new SuperMap.Data.DatasetVectorInfo(item.Item1, item.Item2));
                        dataset.FieldInfos.Add(new SuperMap.Data.FieldInfo("GB") { Type = SuperMap.Data.FieldType.Int32 });
                        dataset.FieldInfos.Add(new SuperMap.Data.FieldInfo("FeatureID") { Type = SuperMap.Data.FieldType.Int32 });
                        dataset.Records.Add((item.Item2 == SuperMap.Data.DatasetType.Point ? (SuperMap.Data.Geometry)new SuperMap.Data.GeoPoint { X = 1, Y = 1 } : new SuperMap.Data.GeoLine(new SuperMap.Data.Point2Ds(new[] { new SuperMap.Data.Point2D(0, 0), new SuperMap.Data.Point2D(1, 1) })),
                            new Dictionary<string, object> { { "GB", item.Item3 }, { "FeatureID", item.Item4 } }));
                        if (townOnRiver && item.Item2 == SuperMap.Data.DatasetType.Line)
                        {
                            dataset.Records.Add(((SuperMap.Data.Geometry)new SuperMap.Data.GeoLine(new SuperMap.Data.Point2Ds(new[] { new SuperMap.Data.Point2D(1, 1), new SuperMap.Data.Point2D(2, 2) })),
                                new Dictionary<string, object> { { "GB", 32010 }, { "FeatureID", 320100 } }));
                        }
                    }
                    _PluginMapView.ShowMap("Map1");
                    return null;
                },
                form => Answer(() => P010_SuperMapDesktop.LayoutViewTests.Press(form, "Map Making", "Map Making Wizard"),
                    confirm => Click(confirm, "m_buttonNo"),
                    wizard =>
                    {
                        ((DataGridView)Field(Field(wizard, "m_setScaleAndSelectData"), "m_dataGridViewSelectData"))[1, 0].Value = "Topo";
                        Click(wizard, "m_buttonNext");
                        return Click(wizard, "m_buttonNext");
                    },
                    wizard =>
                    {
                        TreeNode node = ((TreeView)Field(Field(wizard, "m_dataMatchingAndCheck"), "m_treeViewData")).Nodes[0];
                        string result = "Finish " + ((Control)Field(wizard, "m_buttonNext")).Enabled + "; " + string.Join(", ", node.Nodes.Cast<TreeNode>().SelectMany(c => c.Nodes.Cast<TreeNode>()).Select(d => d.Text));
                        if (townOnRiver)
                        {
                            Click((Control)Field(wizard, "m_dataMatchingAndCheck"), "m_buttonCheck");
                            result += "; check lists " + ((DataGridView)Field(Field(wizard, "m_dataMatchingAndCheck"), "m_gridEX")).RowCount;
                        }
                        Click(wizard, "m_buttonNext");
                        return result;
                    }),
                form =>
                {
                    System.Environment.CurrentDirectory = directory;
                    FormMap made = System.Windows.Forms.Application.OpenForms.OfType<FormMap>().LastOrDefault(map => map.MapControl.Map.Name != "Map1");
                    // Each layer, as the map reopens from the workspace: its theme (a unique theme's item count) and its visible scales.
                    return made == null ? "no map opened" : "opened " + made.MapControl.Map.Name + ", workspace maps " + DesktopApplication.ActiveApplication.Workspace.Maps.Count + ", layers "
                        + string.Join(", ", made.MapControl.Map.Layers.Cast<SuperMap.Mapping.Layer>().Select(layer => layer.Dataset.Name + " " + (layer.Theme is SuperMap.Mapping.ThemeUnique ? "unique of " + ((SuperMap.Mapping.ThemeUnique)layer.Theme).Count
                        : layer.Theme == null ? "no theme" : layer.Theme.GetType().Name) + string.Format(System.Globalization.CultureInfo.InvariantCulture, " {0:G3}-{1:G3}", layer.MinVisibleScale, layer.MaxVisibleScale)));
                });
        }

        // Runs the command and takes the steps on the modal windows it shows, in turn, as a user does; gives what they give.
        private static string Answer(Func<string> command, params Func<Form, string>[] steps)
        {
            List<string> results = new List<string>();
            Timer timer = new Timer { Interval = 300 };
            timer.Tick += delegate
            {
                Form modal = System.Windows.Forms.Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Modal);
                if (modal != null && results.Count < steps.Length)
                {
                    results.Add(steps[results.Count](modal));
                }
            };
            timer.Start();
            command();
            timer.Dispose();
            return string.Join("", results.Where(r => r != null));
        }

        // Clicks the form's button, as a user does; gives nothing.
        private static string Click(Control form, string button)
        {
            ((Button)Field(form, button)).PerformClick();
            return null;
        }

        private static object Field(object owner, string name)
        {
            return owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(owner);
        }
    }
}
