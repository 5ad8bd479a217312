using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using SuperMap.Desktop;
using SuperMap.Realspace;
using Xunit;
using DesktopApplication = SuperMap.Desktop.Application;

namespace Tests.P043_SuperMapDesktop
{
    /// <summary>The plugin's 3D analyses as the desktop joins them: the scene window tab of its .config, its commands and their panel.</summary>
    [Collection("Windows Forms")]
    public class RealspaceAnalystTests
    {
        private static readonly string[] Commands = { "_CtrlActionSlopeAnalyst", "_CtrlActionContourMapAnalyst", "_CtrlActionFloodAnalyst",
            "_CtrlActionSightlineAnalyst", "_CtrlActionViewshed3DAnalyst", "_CtrlActionViewShed3DDynamicAnalyst", "_CtrlActionShadowAnalyst",
            "_CtrlActionProfileAnalyst", "_CtrlActionSkylineAnalyst" };

        private static PluginInfo Config()
        {
            string file = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../WorkEnvironment/Default/SuperMap.Desktop.SpatialAnalyst.config");
            PluginInfo info = PluginInfo.FromConfig(File.ReadAllText(file));
            info.ParseUI();
            return info;
        }

        // The button of the scene windows' tab whose CtrlAction is the class, built as the core builds it.
        private static ICtrlAction Command(string ctrlActionClass)
        {
            XMLRibbonTab tab = Enumerable.Range(0, Config().RibbonDefine.Tabs.Count).Select(t => Config().RibbonDefine.Tabs[t]).Single(t => t.FormClassName == "SuperMap.Desktop.FormScene");
            XMLCommand button = Enumerable.Range(0, tab.Items.Count).Select(g => tab.Items[g])
                .SelectMany(group => Enumerable.Range(0, group.Items.Count).Select(c => group.Items[c])).OfType<XMLCommand>()
                .Single(c => c.CtrlActionClass == "SuperMap.Desktop." + ctrlActionClass);
            button.BuildCtrlAction(null, null);
            return button.CtrlAction;
        }

        [Fact]
        public void ThreeDimensionalCommandsStandOnTheSceneTabBesideTheirPanelAndAreOffBehindTheLicence()
        {
            Assert.Equal(string.Join(", ", Commands.Select(c => c + " False Unchecked")) + "; panel SuperMap.Desktop.RealspaceSpatialAnalystControlsContainer",
                Support.DesktopDomain.Run(CommandsState));
        }

        private static string CommandsState()
        {
            DesktopApplication.ActiveApplication = new DesktopApplication();
            string result = string.Join(", ", Commands.Select(name =>
            {
                ICtrlAction command = Command(name);
                return name + " " + command.Enable() + " " + command.Check();
            }));
            XMLDockBars bars = Config().DockBarDefines;
            return result + "; panel " + string.Join(", ", Enumerable.Range(0, bars.DockBars.Count).Select(i => ((XMLDockBar)bars.DockBars[i]).ControlClass));
        }

        [Fact]
        public void ACommandOpensThePanelOnItsAnalysisForTheActiveSceneWindow()
        {
            Assert.Equal("9 analyses; contour Checked, panel True, window True; slope Unchecked", Support.DesktopDomain.Run(RunContourMap));
        }

        private static string RunContourMap()
        {
            RealspaceSpatialAnalystControlsContainer container = Start(new SceneWindow { Actived = true });
            string result = Tree(container).Nodes.Count + " analyses";
            ICtrlAction contour = Command("_CtrlActionContourMapAnalyst");
            contour.Run();
            Panel panel = (Panel)DesktopApplication.ActiveApplication.MainForm.DockBarManager;
            result += "; contour " + contour.Check() + ", panel " + panel.Visible + ", window " + (container.CurrentFormScene == DesktopApplication.ActiveForm);
            return result + "; slope " + Command("_CtrlActionSlopeAnalyst").Check();
        }

        [Fact]
        public void ThePanelListsTheAnalysesOfTheSceneWindowItIsSwitchedTo()
        {
            Assert.Equal("first: Contour 1, Contour 2; second: none; first again: Contour 1, Contour 2", Support.DesktopDomain.Run(SwitchWindows));
        }

        private static string SwitchWindows()
        {
            SceneWindow first = new SceneWindow { Actived = true };
            RealspaceSpatialAnalystControlsContainer container = Start(first);
            // What the main window's MdiChildActivate hands the panel when the window is activated.
            container.CurrentFormScene = first;
            container.CreateAnalystInstance(RealspaceSpatialAnalystType.ContourMap, "Contour 1");
            container.CreateAnalystInstance(RealspaceSpatialAnalystType.ContourMap, "Contour 2");
            Func<string> listed = () =>
            {
                string[] names = Tree(container).Nodes.Cast<TreeNode>().SelectMany(n => n.Nodes.Cast<TreeNode>()).Select(n => n.Text).ToArray();
                return names.Length == 0 ? "none" : string.Join(", ", names);
            };
            string result = "first: " + listed();
            container.CurrentFormScene = new SceneWindow();
            result += "; second: " + listed();
            container.CurrentFormScene = first;
            return result + "; first again: " + listed();
        }

        [Fact]
        public void TheCurrentAnalysisStaysWhenThePanelListsTheWindowAgain()
        {
            Assert.Equal("before: Contour 2; first again: Contour 2", Support.DesktopDomain.Run(CurrentAfterSwitch));
        }

        private static string CurrentAfterSwitch()
        {
            SceneWindow first = new SceneWindow { Actived = true };
            RealspaceSpatialAnalystControlsContainer container = Start(first);
            container.CurrentFormScene = first;
            container.CreateAnalystInstance(RealspaceSpatialAnalystType.ContourMap, "Contour 1");
            container.CreateAnalystInstance(RealspaceSpatialAnalystType.ContourMap, "Contour 2");
            Func<string> current = () =>
            {
                try { return container.CurrentAnalystInstance.Name; }
                catch (Exception e) { return e.GetType().Name; }
            };
            string result = "before: " + current();
            container.CurrentFormScene = new SceneWindow();
            container.CurrentFormScene = first;
            return result + "; first again: " + current();
        }

        [Fact]
        public void ThePanelShowsOnlyThePageOfTheAnalysisItIsSwitchedTo()
        {
            Assert.Equal("contour True; sight line: contour False, sight line True", Support.DesktopDomain.Run(SwitchPages));
        }

        private static string SwitchPages()
        {
            SceneWindow scene = new SceneWindow { Actived = true };
            RealspaceSpatialAnalystControlsContainer container = Start(scene);
            container.CurrentFormScene = scene;
            using (Form form = new Form())
            {
                form.Controls.Add(container);
                form.Show();
                container.ShowParmsControl(RealspaceSpatialAnalystType.ContourMap);
                Control contour = container.GetAnalystControl(RealspaceSpatialAnalystType.ContourMap);
                string result = "contour " + contour.Visible;
                container.ShowParmsControl(RealspaceSpatialAnalystType.SightLine);
                return result + "; sight line: contour " + contour.Visible + ", sight line " + container.GetAnalystControl(RealspaceSpatialAnalystType.SightLine).Visible;
            }
        }

        [Fact]
        public void ASightLineAnalysesOnlyVisibleTargetsAndRefusesAPointItHolds()
        {
            Assert.Equal("visible True, hidden True, again False; analysed 1, held a|b", Support.DesktopDomain.Run(SightlineTargets));
        }

        private static string SightlineTargets()
        {
            SceneWindow scene = new SceneWindow { Actived = true };
            RealspaceSpatialAnalystControlsContainer container = Start(scene);
            container.CurrentFormScene = scene;
            SightlineInstance sightline = (SightlineInstance)container.CreateAnalystInstance(RealspaceSpatialAnalystType.SightLine, "Sight 1");
            string result = "visible " + sightline.AddTargetPoint(new SuperMap.Data.Point3D(1, 2, 3), "a", true);
            result += ", hidden " + sightline.AddTargetPoint(new SuperMap.Data.Point3D(4, 5, 6), "b", false);
            result += ", again " + sightline.AddTargetPoint(new SuperMap.Data.Point3D(1, 2, 3), "c", true);
            result += "; analysed " + sightline.Sightline.GetTargetPointCount() + ", held " + string.Join("|", sightline.TargetPointsInfo.Values);
            return result;
        }

        [Fact]
        public void ExportAsDatasetWritesANewDatasetOfTheTypeInGlobeScenesInSphericalMercator()
        {
            Assert.Equal("Barriers Point3D SphereMercator, Skyline Line3D NonEarth, again none", Support.DesktopDomain.Run(ExportAsDataset));
        }

        private static string ExportAsDataset()
        {
            DesktopApplication.ActiveApplication = new DesktopApplication();
            SuperMap.Data.Datasource datasource = new SuperMap.Data.Datasource { Alias = "results" };
            System.Collections.Generic.List<SuperMap.Data.Geometry> points = new System.Collections.Generic.List<SuperMap.Data.Geometry> { new SuperMap.Data.GeoPoint3D(new SuperMap.Data.Point3D(1, 2, 3)) };
            SuperMap.Data.DatasetVector globe = new FormExportAsDataset(SuperMap.Data.DatasetType.Point3D, SceneType.Globe, points).Export(datasource, "Barriers");
            SuperMap.Data.DatasetVector flat = new FormExportAsDataset(SuperMap.Data.DatasetType.Line3D, SceneType.Flat, points).Export(datasource, "Skyline");
            SuperMap.Data.DatasetVector taken = new FormExportAsDataset(SuperMap.Data.DatasetType.Line3D, SceneType.Flat, points).Export(datasource, "Skyline");
            return globe.Name + " " + globe.Type + " " + globe.PrjCoordSys.Type + ", " + flat.Name + " " + flat.Type + " " + flat.PrjCoordSys.Type + ", again " + (taken == null ? "none" : "made");
        }

        [Fact]
        public void ASkylineStandsOnItsTypeNodeAndTheFirstOneStays()
        {
            Assert.Equal("children 0, on the node Sky 1", Support.DesktopDomain.Run(Skylines));
        }

        private static string Skylines()
        {
            SceneWindow scene = new SceneWindow { Actived = true };
            RealspaceSpatialAnalystControlsContainer container = Start(scene);
            container.CurrentFormScene = scene;
            container.CreateAnalystInstance(RealspaceSpatialAnalystType.SkyLine, "Sky 1");
            container.CreateAnalystInstance(RealspaceSpatialAnalystType.SkyLine, "Sky 2");
            TreeNode node = container.GetAnalaystTypeNode(RealspaceSpatialAnalystType.SkyLine);
            return "children " + node.Nodes.Count + ", on the node " + ((RealspaceAnalystInstance)node.Tag).Name;
        }

        [Fact]
        public void TheFloodRegionImportOpensOnAWorkspaceWithoutDatasources()
        {
            Assert.Equal("opened, OK False", Support.DesktopDomain.Run(ImportFloodRegionWithoutDatasources));
        }

        private static string ImportFloodRegionWithoutDatasources()
        {
            DesktopApplication.ActiveApplication = new DesktopApplication();
            using (FormImportFloodRegion form = new FormImportFloodRegion())
            {
                return "opened, OK " + form.Controls.Find("m_buttonOK", true).Single().Enabled;
            }
        }

        // The desktop with a main window holding the scene window and the 3D analysis panel as its dock bar.
        private static RealspaceSpatialAnalystControlsContainer Start(SceneWindow scene)
        {
            DesktopApplication.ActiveApplication = new DesktopApplication();
            DesktopApplication.ActiveApplication.Output = new Support.RecordingOutput();
            Tests.P019_SuperMapDesktop.TestMainForm main = new Tests.P019_SuperMapDesktop.TestMainForm(scene);
            DesktopApplication.ActiveApplication.MainForm = main;
            Panel panel = new Panel();
            main.DockBarManager = panel;
            panel.Control = new RealspaceSpatialAnalystControlsContainer();
            return (RealspaceSpatialAnalystControlsContainer)panel.Control;
        }

        private static TreeView Tree(RealspaceSpatialAnalystControlsContainer container)
        {
            return (TreeView)container.Controls.Find("m_treeViewInstances", true)[0];
        }

        /// <summary>A scene window: a form holding the core's scene control.</summary>
        private sealed class SceneWindow : Form, IFormScene
        {
            public DesktopSceneControl SceneControl { get; set; } = new DesktopSceneControl();
            public IGeometryDrawingManager GeometryDrawingManager { get { return null; } }
            public event ActiveLayer3DsChangingEventHandler ActiveLayer3DsChanging { add { } remove { } }
            public event EventHandler ActiveLayer3DsChanged { add { } remove { } }
            public Layer3D[] ActiveLayer3Ds { get; set; }
            public bool Save() { return true; }
            public bool NeedSave { get; set; }
            public bool Actived { get; set; }
            public bool FullScreen { get; set; }
            public IStatusBar StatusBar { get { return null; } }
        }

        /// <summary>The main window's dock bars: the 3D analysis panel alone.</summary>
        private sealed class Panel : IDockBarManager, IDockBar
        {
            public int Count { get { return 1; } }
            public IDockBar this[int index] { get { return this; } }
            public IDockBar this[Type controlType] { get { return controlType == typeof(RealspaceSpatialAnalystControlsContainer) ? this : null; } }
            public event EventHandler<System.ComponentModel.CancelEventArgs> DockBarClosingEvent { add { } remove { } }
            public string Text { get; set; }
            public bool Visible { get; set; }
            public System.Drawing.Point FloatingLocation { get; set; }
            public string ControlName { get { return typeof(RealspaceSpatialAnalystControlsContainer).FullName; } }
            public string AssemblyName { get; set; }
            public string HelpURL { get; set; }
            public PluginInfo PluginInfo { get { return null; } }
            public Janus.Windows.UI.Dock.PanelDockState DockState { get; set; }
            public DockStyle DockStyle { get; set; }
            public bool AutoHide { get; set; }
            public Control Control { get; set; }
            public void Build() { }
            public void Active() { }
        }
    }
}
