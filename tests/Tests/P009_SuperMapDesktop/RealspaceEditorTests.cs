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
            // A second press returns the map to Pan.
            Assert.Equal("EditGeoMap, Edit CreateFreePolyline, again Track Pan", Support.DesktopDomain.Run(RunFreePolyline));
        }

        private static string RunFreePolyline()
        {
            DesktopApplication.ActiveApplication = new DesktopApplication();
            MapWindow map = new MapWindow { Actived = true, MapControl = new DesktopMapControl() };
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
            string first = map.MapControl.TrackMode + " " + map.MapControl.Action;
            button.CtrlAction.Run();
            return before + ", " + first + ", again " + map.MapControl.TrackMode + " " + map.MapControl.Action;
        }

        [Fact]
        public void DrawingToolIsEnabledOnlyForAnEditableDatasetLayerOfItsTypes()
        {
            Assert.Equal("Line True, Line3D True, Region False, Point False, not a dataset layer False, none False", Support.DesktopDomain.Run(CheckEnabled));
        }

        private static string CheckEnabled()
        {
            DesktopApplication.ActiveApplication = new DesktopApplication();
            SceneWindow scene = new SceneWindow { Actived = true, SceneControl = new DesktopSceneControl() };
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

        [Fact]
        public void DrawingOptionsOfferParameterInputOnlyForAnEditableLayerAndHandItToTheWindows()
        {
            Assert.Equal("not editable False, editable True; checked True Enable; unchecked False Disable", Support.DesktopDomain.Run(ToggleParameterInput));
        }

        private static string ToggleParameterInput()
        {
            DesktopApplication.ActiveApplication = new DesktopApplication();
            GlobalParameters.ParameterEdit = false;
            Layer3D layer = new Layer3D();
            SceneWindow scene = new SceneWindow { Actived = true, SceneControl = new DesktopSceneControl { ActiveEditableLayer = layer } };
            DesktopApplication.ActiveApplication.MainForm = new MainWindow(scene);
            XMLCommand button = Command("SuperMap.Desktop._CtrlActionSceneEditOption", scene);
            System.Windows.Forms.Control options = (System.Windows.Forms.Control)button.CtrlAction.GetType().GetField("m_optiaonsControl", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(button.CtrlAction);
            System.Windows.Forms.CheckBox parameterInput = (System.Windows.Forms.CheckBox)options.Controls.Find("m_checkBoxKeyBoardParameterInput", true)[0];
            button.CtrlAction.Run();
            string result = "not editable " + parameterInput.Enabled;
            ((System.Windows.Forms.ToolStripDropDown)options.Parent).Close();
            layer.IsEditable = true;
            button.CtrlAction.Run();
            result += ", editable " + parameterInput.Enabled;
            ((System.Windows.Forms.ToolStripDropDown)options.Parent).Close();
            parameterInput.Checked = true;
            result += "; checked " + GlobalParameters.ParameterEdit + " " + scene.GeometryDrawingManager.ParameterInputMode;
            parameterInput.Checked = false;
            return result + "; unchecked " + GlobalParameters.ParameterEdit + " " + scene.GeometryDrawingManager.ParameterInputMode;
        }

        [Fact]
        public void RegularPolygonAsksForTheEdgeCountAndDrawsOnlyWithThreeOrMore()
        {
            Assert.Equal("2: none, Information: The value you input is invalid!; 5: GeometryDrawingRegularPolygon with 5 edges", Support.DesktopDomain.Run(DrawRegularPolygon));
        }

        private static string DrawRegularPolygon()
        {
            DesktopApplication.ActiveApplication = new DesktopApplication();
            Support.RecordingOutput output = new Support.RecordingOutput();
            DesktopApplication.ActiveApplication.Output = output;
            SceneWindow scene = new SceneWindow { Actived = true, SceneControl = new DesktopSceneControl() };
            DesktopApplication.ActiveApplication.MainForm = new MainWindow(scene);
            XMLCommand button = Command("SuperMap.Desktop._CtrlActionDrawingRegularPolygon", scene);
            // The edge count dialog is answered from a timer while it shows, as a user would type and press OK.
            string answer = "2";
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 100 };
            timer.Tick += (sender, e) =>
            {
                System.Windows.Forms.Form form = System.Windows.Forms.Application.OpenForms.Cast<System.Windows.Forms.Form>().FirstOrDefault(f => f.GetType().Name == "_FormRegularPolygonEdgeCount");
                if (form != null)
                {
                    form.Controls.OfType<System.Windows.Forms.TextBox>().Single().Text = answer;
                    form.AcceptButton.PerformClick();
                }
            };
            timer.Start();
            button.CtrlAction.Run();
            string result = "2: " + (scene.GeometryDrawingManager.CurrentGeometryDrawing == null ? "none" : "drawn") + ", " + output.Lines.LastOrDefault();
            answer = "5";
            button.CtrlAction.Run();
            timer.Dispose();
            GeometryDrawingRegularPolygon drawing = scene.GeometryDrawingManager.CurrentGeometryDrawing as GeometryDrawingRegularPolygon;
            return result + "; 5: " + (drawing == null ? "none" : drawing.GetType().Name + " with " + drawing.EdgeCount + " edges");
        }

        [Fact]
        public void PolygonOfThreeClicksIsWrittenIntoTheEditableRegionLayerOnARightClick()
        {
            Assert.Equal("1 record, ID 1: GeoRegion 10,10 20,10 20,20", Support.DesktopDomain.Run(() => Support.MainWindow.Run(DrawPolygon)));
        }

        // In the main window, on a region dataset made in a new memory datasource.
        private static string DrawPolygon(_FormMain form)
        {
            FormScene scene = Tests.P023_SuperMapDesktop.MainWindowSceneTests.NewScene(form, DatasetType.Region);
            Tests.P023_SuperMapDesktop.MainWindowSceneTests.Click(form, "3D Drawing", "Polygon");
            Tests.P023_SuperMapDesktop.SceneToolsTests.Clicks(scene.SceneControl, 190, 80, 200, 80, 200, 70);
            DatasetVector regions = (DatasetVector)((Layer3DDataset)scene.SceneControl.ActiveEditableLayer).Dataset;
            Recordset records = regions.GetRecordset(false, CursorType.Static);
            records.MoveLast();
            GeoRegion region = (GeoRegion)records.GetGeometry();
            return regions.RecordCount + " record, ID " + records.GetID() + ": " + region.GetType().Name + " "
                + string.Join(" ", Enumerable.Range(0, region[0].Count).Select(i => region[0][i].X + "," + region[0][i].Y));
        }

        // The ribbon command of the work environment's .config whose CtrlAction is the class, built for the window.
        private static XMLCommand Command(string ctrlActionClass, IForm window)
        {
            PluginInfo info = PluginInfo.FromConfig(File.ReadAllText(ConfigFile()));
            info.ParseUI();
            XMLCommand button = Enumerable.Range(0, info.RibbonDefine.Tabs.Count).Select(t => info.RibbonDefine.Tabs[t])
                .SelectMany(tab => Enumerable.Range(0, tab.Items.Count).Select(g => tab.Items[g]))
                .SelectMany(group => Enumerable.Range(0, group.Items.Count).Select(c => group.Items[c]))
                .OfType<XMLCommand>().Single(c => c.CtrlActionClass == ctrlActionClass);
            button.BuildCtrlAction(null, window);
            return button;
        }

        /// <summary>The desktop's main window as far as the actions reach it: the one window it holds.</summary>
        internal sealed class MainWindow : IFormMain, IFormManager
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

        internal class Window : IForm
        {
            public bool NeedSave { get; set; }
            public bool Actived { get; set; }
            public bool FullScreen { get; set; }
            public IStatusBar StatusBar { get { return null; } }
            public IGeometryDrawingManager GeometryDrawingManager { get; } = new DrawingManager();
        }

        internal sealed class MapWindow : Window, IFormMap
        {
            public DesktopMapControl MapControl { get; set; }
            public global::SuperMap.Mapping.Layer[] ActiveLayers { get; set; }
            public event ActiveLayersChangingEventHandler ActiveLayersChanging;
            public event EventHandler ActiveLayersChanged;
            public bool Save() { return true; }
            public event SavingEventHandler Saving;
        }

        internal sealed class SceneWindow : Window, IFormScene
        {
            public DesktopSceneControl SceneControl { get; set; }
            public event ActiveLayer3DsChangingEventHandler ActiveLayer3DsChanging;
            public event EventHandler ActiveLayer3DsChanged;
            public global::SuperMap.Realspace.Layer3D[] ActiveLayer3Ds { get; set; }
            public int Saved { get; private set; }
            public bool Save() { Saved++; return true; }
        }

        internal sealed class DrawingManager : IGeometryDrawingManager
        {
            public GeoStyle AssistantLineStyle { get; set; }
            public GeoStyle3D AssistantLineStyle3D { get; set; }
            public GeometryDrawing CurrentGeometryDrawing { get; set; }
            public DrawingTrackMode DrawingTrackMode { get; set; }
            public ParameterInputMode ParameterInputMode { get; set; }
            public event EventHandler<DrawingTrackingEventArgs> DrawingTracking;
            public event EventHandler<DrawingTrackedEventArgs> DrawingTracked;
            public event EventHandler<DrawingChangedEventArgs> DrawingChanged;
        }
    }
}
