using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using SuperMap.Data;
using SuperMap.Desktop;
using SuperMap.Desktop.Properties;
using SuperMap.Desktop.UI;
using SuperMap.Realspace;
using SuperMap.UI;
using Xunit;
using DesktopApplication = SuperMap.Desktop.Application;
using Tests.P006_SuperMapDesktop;
using Tests.P009_SuperMapDesktop;

namespace Tests.P023_SuperMapDesktop
{
    /// <summary>
    /// The scene window plugin's catalogue and cache commands and its iServer dialogs, built from its .config by the core's
    /// XML classes: scenes from the workspace's datasets, the cache filters, the OSGB panel, the route model, the view
    /// entire button and the iServer scene and layer dialogs (the server opens nothing in the stand-in).
    /// </summary>
    [Collection("Windows Forms")]
    public class CatalogueTests
    {
        private static ICtrlAction Command(string name, IBaseItem caller, IForm window)
        {
            return RealspaceViewTests.Command(name, caller, window);
        }

        private static Dataset Dataset(string name, DatasetType type, PrjCoordSysType system)
        {
            Datasource datasource = new Datasource { Alias = "World", ConnectionInfo = new DatasourceConnectionInfo() };
            return new DatasetVector { Name = name, Type = type, Datasource = datasource, PrjCoordSys = new PrjCoordSys { Type = system } };
        }

        private static TreeNode Node(WorkspaceTree tree, object data, WorkspaceTreeNodeDataType type)
        {
            WorkspaceTreeNodeBase node = new WorkspaceTreeNodeBase(data.ToString(), data, type);
            tree.Nodes.Add(node);
            return node;
        }

        private static WorkspaceTree Tree()
        {
            return ((RealspaceViewTests.MainWindow)DesktopApplication.ActiveApplication.MainForm).Workspace.WorkspaceTree;
        }

        private static T Find<T>(Form form, string name) where T : Control
        {
            return (T)form.Controls.Find(name, true).Single();
        }

        [Fact]
        public void NewSceneWindowsAreOfferedForDatasetsADatasourceAndTheWorkspace()
        {
            Assert.Equal("dataset True False, datasource True False, workspace True True, scene False False", Support.DesktopDomain.Run(NewWindowEnabling));
        }

        private static string NewWindowEnabling()
        {
            WorkspaceTree tree = RealspaceViewTests.WorkspaceWithScenes("Globe");
            Dataset roads = Dataset("Roads", DatasetType.Line, PrjCoordSysType.EarthLongitudeLatitude);
            ICtrlAction globe = Command("_CtrlActionNewSceneWindowDataset", null, null), flat = Command("_CtrlActionNewSceneFlatWindowDataset", null, null);
            Func<TreeNode, string> enabled = node => { tree.SelectedNodes = new[] { node }; return globe.Enable() + " " + flat.Enable(); };
            return "dataset " + enabled(Node(tree, roads, WorkspaceTreeNodeDataType.DatasetVector)) + ", datasource " + enabled(Node(tree, roads.Datasource, WorkspaceTreeNodeDataType.Datasource))
                + ", workspace " + enabled(tree.WorkspaceNode) + ", scene " + enabled(tree.ScenesNode.Nodes[0]);
        }

        [Fact]
        public void BrowseSceneStandsOnTheStartTabWhereTheCatalogueCommandsFindIt()
        {
            Assert.Equal("Start: Frame_Windows True, scene group SuperMap.Desktop._CtrlActionBrowserScene", Support.DesktopDomain.Run(StartTab));
        }

        // The work environment's ribbon, merged as the core merges it: the catalogue commands look the browse command up by type on the main tabs.
        private static string StartTab()
        {
            DesktopApplication.ActiveApplication = new DesktopApplication();
            DesktopApplication.ActiveApplication.Output = new Support.RecordingOutput();
            WorkEnvironment environment = new WorkEnvironment("Default");
            environment.InitializePluginInfos();
            XMLRibbonTab start = (XMLRibbonTab)new WorkEnvironment(environment).PluginInfos.ApplicationRibbon.Tabs["Frame_Start"];
            XMLCommand browse = (XMLCommand)start.Items["RealspaceView_StartScene"].Items["RealspaceView_BrowserScene"];
            return start.Label + ": Frame_Windows " + (start.Items["Frame_Windows"] != null) + ", scene group " + browse.CtrlActionClass;
        }

        [Fact]
        public void CurrentSceneWindowTakesDatasetsOfItsSceneTypeOnly()
        {
            Assert.Equal("longitude/latitude True, planar False, tabular False", Support.DesktopDomain.Run(CurrentWindowEnabling));
        }

        private static string CurrentWindowEnabling()
        {
            FormScene form = RealspaceViewTests.SceneWindow("Scene1");
            WorkspaceTree tree = Tree();
            ICtrlAction current = Command("_CtrlActionCurrentSceneWindowDataset", null, form);
            Func<Dataset, string> enabled = dataset => { tree.SelectedNodes = new[] { Node(tree, dataset, WorkspaceTreeNodeDataType.DatasetVector) }; return current.Enable().ToString(); };
            return "longitude/latitude " + enabled(Dataset("Roads", DatasetType.Line, PrjCoordSysType.EarthLongitudeLatitude))
                + ", planar " + enabled(Dataset("Plan", DatasetType.Line, PrjCoordSysType.NonEarth))
                + ", tabular " + enabled(Dataset("Owners", DatasetType.Tabular, PrjCoordSysType.EarthLongitudeLatitude));
        }

        [Fact]
        public void BrowseSceneAddsTheActiveDatasetsToTheActiveSceneWindow()
        {
            Assert.Equal("1 layer: Roads@World", Support.DesktopDomain.Run(Browse));
        }

        private static string Browse()
        {
            FormScene form = RealspaceViewTests.SceneWindow("Scene1");
            Dataset roads = Dataset("Roads", DatasetType.Line, PrjCoordSysType.EarthLongitudeLatitude);
            WorkspaceTree tree = Tree();
            tree.SelectedNodes = new[] { Node(tree, roads, WorkspaceTreeNodeDataType.DatasetVector) };
            DesktopApplication.ActiveDatasets = new[] { roads };
            ((_CtrlActionBrowserScene)Command("_CtrlActionBrowserScene", new RealspaceViewTests.Item(), form)).Run(false, SceneType.Globe);
            Layer3Ds layers = form.SceneControl.Scene.Layers;
            return layers.Count + " layer: " + string.Join(", ", Enumerable.Range(0, layers.Count).Select(i => layers[i].Name));
        }

        [Fact]
        public void CacheCommandsPickTheFilterOfTheirCaches()
        {
            Assert.Equal("image *.sci3d;*.sit, map *.sci, model *.scm, vector *.scv, terrain *.sct", Support.DesktopDomain.Run(CacheFilters));
        }

        private static string CacheFilters()
        {
            // The dialog takes the filter as it is; entry n (from 1) is the pattern at 2n - 1.
            string[] filter = RealspaceViewResources.String_SceneFilesCacheFileFilter.Split('|');
            using (OpenFileDialog dialog = new OpenFileDialog { Filter = RealspaceViewResources.String_SceneFilesCacheFileFilter })
            {
                Func<int, string> entry = index => filter[2 * index - 1];
                return "image " + entry(FileCacheIndex.ImageCache) + ", map " + entry(TreeFilterType.DataFile) + ", model " + entry(4)
                    + ", vector " + entry((int)CacheProcessType.VECTOR) + ", terrain " + entry((int)AddFilesCacheType.Terrain);
            }
        }

        [Fact]
        public void OsgbCommandIsEnabledByAnObliqueModelLayerAndShowsItsPanel()
        {
            Assert.Equal("without False, with True; shown True, for the scene True", Support.DesktopDomain.Run(Osgb));
        }

        private static string Osgb()
        {
            // The panel is built while no window is active (the desktop's main window, a form, hands it the scenes activated later).
            Tests.P026_SuperMapDesktop.MapEditorTests.MainWindow main = PropertyDockBarTests.StartWithWorkEnvironmentDockBars();
            IDockBar bar = main.DockBarManager[typeof(_ControlOSGBManager)];
            bar.Build();
            RealspaceEditorTests.SceneWindow scene = new RealspaceEditorTests.SceneWindow { Actived = true, SceneControl = new DesktopSceneControl { Scene = new Scene() } };
            main.ActiveForm = scene;
            ICtrlAction osgb = Command("_CtrlActionOSGB", new RealspaceViewTests.Item(), scene);
            string result = "without " + osgb.Enable();
            scene.SceneControl.Scene.Layers.Add("Tiles.osgb", Layer3DType.OSGBModel, true, "Tiles");
            result += ", with " + osgb.Enable();
            osgb.Run();
            return result + "; shown " + bar.Visible + ", for the scene " + (((_ControlOSGBManager)bar.Control).FormScene == scene);
        }

        [Fact]
        public void RouteModelBoxOffersNoModelAPlaneAndACarAndSetsTheFlightModel()
        {
            Assert.Equal("|Plane|Car, shown Plane; car", Support.DesktopDomain.Run(RouteModel));
        }

        private static string RouteModel()
        {
            // The ribbon's own combo box, made from the .config's entry as the ribbon makes it.
            FormScene form = RealspaceViewTests.SceneWindow("Scene1");
            XmlDocument document = new XmlDocument();
            document.Load(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../WorkEnvironment/Default/SuperMap.Desktop.RealspaceView.config"));
            XMLRibbon ribbon = new XMLRibbon(PluginInfo.FromConfig(document.DocumentElement.OuterXml));
            ribbon.Load(document);
            XMLRibbonComboBox xml = (XMLRibbonComboBox)ribbon.Tabs["RealspaceView_Scene"].Items["RealspaceView_SceneRoute"].Items["RealspaceView_SceneRouteModel"];
            IComboBox box = new _ComboBox(xml, null);
            xml.BuildCtrlAction((IBaseItem)box, form);
            string result = string.Join("|", box.Items.Cast<IComboBoxItem>().Select(item => item.Text)) + ", shown " + box.SelectedItem.Text;
            box.SelectedIndex = 2;
            xml.CtrlAction.Run();
            return result + "; " + _CtrlActionSceneRouteCurrent.CurrentModelType;
        }

        [Fact]
        public void ViewEntireButtonNamesTheFlatOrTheGlobeView()
        {
            Assert.Equal("View entir flat text / View entir flat text / View entir flat screen tip; View entir globe text / View entir globe screen tip", Support.DesktopDomain.Run(ViewEntire));
        }

        private static string ViewEntire()
        {
            RealspaceEditorTests.SceneWindow scene = RealspaceViewTests.Scene(false);
            RealspaceViewTests.Item button = new RealspaceViewTests.Item { Tip = new Tip() };
            CtrlAction action = (CtrlAction)Command("_CtrlActionSceneViewEntire", button, scene);
            scene.SceneControl.Scene.Type = SceneType.Flat;
            action.Activated(scene, EventArgs.Empty);
            string result = button.Text + " / " + button.Tip.HeaderText + " / " + button.Tip.Text;
            scene.SceneControl.Scene.Type = SceneType.Globe;
            action.Activated(scene, EventArgs.Empty);
            return result + "; " + button.Text + " / " + button.Tip.Text;
        }

        private sealed class Tip : IRibbonTip
        {
            public string HeaderText { get; set; }
            public string Text { get; set; }
            public System.Drawing.Image Image { get; set; }
        }

        [Fact]
        public void IServerSceneIsLoadedFromTheWorkspaceNodeWithAUrlAndANameAndAFailedOpenIsReported()
        {
            Assert.Equal("workspace True, scenes False; OK False False True; None, I server scene open failed: City", Support.DesktopDomain.Run(LoadIServerScene));
        }

        private static string LoadIServerScene()
        {
            WorkspaceTree tree = RealspaceViewTests.WorkspaceWithScenes("Globe");
            Support.RecordingOutput output = (Support.RecordingOutput)DesktopApplication.ActiveApplication.Output;
            ICtrlAction load = Command("_CtrlActionLoadIServerScene", null, null);
            tree.SelectedNodes = new TreeNode[] { tree.WorkspaceNode };
            string result = "workspace " + load.Enable();
            tree.SelectedNodes = new TreeNode[] { tree.ScenesNode };
            result += ", scenes " + load.Enable();
            using (_FormLoadIServerScene form = new _FormLoadIServerScene())
            {
                form.Show();
                Button ok = Find<Button>(form, "m_buttonOk");
                result += "; OK " + ok.Enabled;
                Find<TextBox>(form, "m_textBoxIServerURL").Text = "http://localhost:8090/iserver/services/3D-City/rest/realspace";
                result += " " + ok.Enabled;
                Find<TextBox>(form, "m_textBoxSceneName").Text = "City";
                result += " " + ok.Enabled;
                ok.PerformClick();
                return result + "; " + form.DialogResult + ", " + output.Lines.Last();
            }
        }

        [Fact]
        public void IServerLayerDialogsNameTheLayerAfterTheUrlAndReportAServerThatDoesNotOpenIt()
        {
            Assert.Equal("Buildings: 0 layers, Open i server layer 3 d failed: Buildings; Terrain: 0 terrain layers, Open i server layer 3 d failed: Terrain",
                Support.DesktopDomain.Run(OpenIServerLayers));
        }

        private static string OpenIServerLayers()
        {
            FormScene scene = RealspaceViewTests.SceneWindow("Scene1");
            Support.RecordingOutput output = new Support.RecordingOutput();
            DesktopApplication.ActiveApplication.Output = output;
            string url = "http://localhost:8090/iserver/services/3D-City/rest/realspace/datas/";
            Func<Form, string, string> open = (form, name) =>
            {
                using (form)
                {
                    form.Show();
                    Find<TextBox>(form, "m_textBoxIServerURL").Text = url + name;
                    Find<Button>(form, "m_buttonOk").PerformClick();
                    return Find<TextBox>(form, "m_textBoxLayer3DName").Text;
                }
            };
            string result = open(new _FormOpenIServerLayer3D(), "Buildings") + ": " + scene.SceneControl.Scene.Layers.Count + " layers, " + output.Lines.Last();
            return result + "; " + open(new _FormOpenIServerTerrainLayer3D(), "Terrain") + ": " + scene.SceneControl.Scene.TerrainLayers.Count + " terrain layers, " + output.Lines.Last();
        }
    }
}
