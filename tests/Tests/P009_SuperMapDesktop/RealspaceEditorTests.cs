using System;
using System.IO;
using System.Linq;
using System.Reflection;
using SuperMap.Data;
using SuperMap.Desktop;
using SuperMap.Realspace;
using SuperMap.UI;
using Xunit;
using DesktopApplication = SuperMap.Desktop.Application;

namespace Tests.P009_SuperMapDesktop
{
    /// <summary>The 3D drawing plugin as the desktop joins it: its .config in the work environment, its ribbon commands.</summary>
    [Collection("Windows Forms")]
    public class RealspaceEditorTests
    {
        private const string FreePolyline = "SuperMap.Desktop._CtrlActionDrawingFreePolyline";

        private static string ConfigFile()
        {
            return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../WorkEnvironment/Default/SuperMap.Desktop.RealspaceEditor.config");
        }

        [Fact]
        public void WorkEnvironmentConfigNamesThePluginWhichTheLicenceStandInRefuses()
        {
            Assert.Equal("SuperMap.Desktop.RealspaceEditor.dll, default config names it, LicenseException", Support.DesktopDomain.Run(LoadPlugin));
        }

        private static string LoadPlugin()
        {
            DesktopApplication.ActiveApplication = new DesktopApplication();
            PluginInfo info = _ProcessPlugin.ProcessConfig().Single(p => p.ClassName == "SuperMap.Desktop._PluginRealspaceEditor");
            string defaultConfig = PluginInfo.FromConfig(SuperMap.Desktop.Properties.RealspaceEditorResources.SuperMap_Desktop_RealspaceEditor).ClassName == info.ClassName ? "names it" : "names another";
            try
            {
                Plugin.CreatePlugin(info);
                return "plugin made";
            }
            catch (TargetInvocationException e)
            {
                return info.AssemblyName + ", default config " + defaultConfig + ", " + e.InnerException.GetType().Name;
            }
        }

        [Fact]
        public void FreePolylineButtonPutsTheMapIntoEditTracking()
        {
            // The map control stand-in reads its action back from a native side that keeps none, so
            // the action set here (CreateMultiPolygon) is not seen again, nor the press that returns to Pan.
            Assert.Equal("EditGeoMap, Edit", Support.DesktopDomain.Run(RunFreePolyline));
        }

        private static string RunFreePolyline()
        {
            DesktopApplication.ActiveApplication = new DesktopApplication();
            MapWindow map = new MapWindow { Actived = true, MapControl = new MapControl() };
            DesktopApplication.ActiveApplication.MainForm = new MainWindow(map);
            PluginInfo info = PluginInfo.FromConfig(File.ReadAllText(ConfigFile()));
            info.ParseUI();
            XMLCommand button = Enumerable.Range(0, info.RibbonDefine.Tabs.Count).Select(t => info.RibbonDefine.Tabs[t])
                .SelectMany(tab => Enumerable.Range(0, tab.Items.Count).Select(g => tab.Items[g]))
                .SelectMany(group => Enumerable.Range(0, group.Items.Count).Select(c => group.Items[c]))
                .OfType<XMLCommand>().Single(c => c.CtrlActionClass == FreePolyline);
            button.BuildCtrlAction(null, map);
            string before = map.MapControl.TrackMode.ToString();
            button.CtrlAction.Run();
            return before + ", " + map.MapControl.TrackMode;
        }

        [Fact]
        public void DrawingToolIsEnabledOnlyForAnEditableDatasetLayerOfItsTypes()
        {
            Assert.Equal("Line True, Line3D True, Region False, Point False, not a dataset layer False, none False", Support.DesktopDomain.Run(CheckEnabled));
        }

        private static string CheckEnabled()
        {
            DesktopApplication.ActiveApplication = new DesktopApplication();
            SceneWindow scene = new SceneWindow { Actived = true, SceneControl = new SceneControl() };
            DesktopApplication.ActiveApplication.MainForm = new MainWindow(scene);
            _CtrlActionDrawingBase action = new _CtrlActionDrawingFreePolyline(null, scene);
            Func<string, Layer3D, string> enabled = (name, layer) =>
            {
                scene.SceneControl.ActiveEditableLayer = layer;
                return name + " " + action.Enable();
            };
            Func<DatasetType, string> ofType = type => enabled(type.ToString(), new Layer3DDataset { Dataset = new DatasetVector { Type = type } });
            return string.Join(", ", ofType(DatasetType.Line), ofType(DatasetType.Line3D), ofType(DatasetType.Region), ofType(DatasetType.Point),
                enabled("not a dataset layer", new Layer3D()), enabled("none", null));
        }

        /// <summary>The desktop's main window as far as the actions reach it: the one window it holds.</summary>
        private sealed class MainWindow : IFormMain, IFormManager
        {
            private readonly IForm m_form;

            public MainWindow(IForm form) { m_form = form; }

            public event EventHandler Loaded;
            public IFormManager FormManager { get { return this; } set { } }
            public IDockBarManager DockBarManager { get; set; }
            public SuperMap.Desktop.UI.ThemeStyle ThemeStyle { get; set; }
            public IRecentFileManager RecentFileManager { get { return null; } }
            public MdiFormType MdiFormType { get; set; }
            public IMdiTabGroupManager MdiTabGroupManager { get { return null; } }
            public IStatusBarManager StatusBarManager { get { return null; } }
            public IRibbonManager RibbonManager { get { return null; } }
            public IContextMenuManager ContextMenuManager { get { return null; } }
            public int Count { get { return 1; } set { } }
            public bool NeedSave { get; set; }
            public bool Actived { get; set; }
            public bool FullScreen { get; set; }
            public IStatusBar StatusBar { get { return null; } }
            public IForm this[int index] { get { return m_form; } }
            public IForm ActiveForm { get { return m_form; } set { } }
            public bool SaveAll(bool p0) { return true; }
            public bool CloseAll(bool p0) { return true; }
            public bool CloseAll() { return true; }
            public void BindForms(IForm[] forms, bool autoLayoutWindows) { }
            public void LayoutMdi(System.Windows.Forms.MdiLayout mdiLayout) { }
        }

        private class Window : IForm
        {
            public bool NeedSave { get; set; }
            public bool Actived { get; set; }
            public bool FullScreen { get; set; }
            public IStatusBar StatusBar { get { return null; } }
            public IGeometryDrawingManager GeometryDrawingManager { get; } = new DrawingManager();
        }

        private sealed class MapWindow : Window, IFormMap
        {
            public MapControl MapControl { get; set; }
            public global::SuperMap.Mapping.Layer[] ActiveLayers { get; set; }
            public ActiveLayersChangingEventHandler ActiveLayersChanging { get; set; }
            public EventHandler ActiveLayersChanged { get; set; }
        }

        private sealed class SceneWindow : Window, IFormScene
        {
            public SceneControl SceneControl { get; set; }
            public ActiveLayer3DsChangingEventHandler ActiveLayer3DsChanging { get; set; }
            public EventHandler ActiveLayer3DsChanged { get; set; }
            public global::SuperMap.Realspace.Layer3D[] ActiveLayer3Ds { get; set; }
        }

        private sealed class DrawingManager : IGeometryDrawingManager
        {
            public GeoStyle AssistantLineStyle { get; set; }
            public GeoStyle3D AssistantLineStyle3D { get; set; }
            public GeometryDrawing CurrentGeometryDrawing { get; set; }
            public DrawingTrackMode DrawingTrackMode { get; set; }
        }
    }
}
