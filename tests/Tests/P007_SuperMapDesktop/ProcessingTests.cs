using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml;
using SuperMap.Desktop;
using SuperMap.Desktop.UI;
using SuperMap.UI;
using Xunit;
using DesktopApplication = SuperMap.Desktop.Application;
using MainWindow = Tests.P009_SuperMapDesktop.RealspaceEditorTests.MainWindow;
using MapWindow = Tests.P009_SuperMapDesktop.RealspaceEditorTests.MapWindow;
using SceneWindow = Tests.P009_SuperMapDesktop.RealspaceEditorTests.SceneWindow;

namespace Tests.P007_SuperMapDesktop
{
    /// <summary>The processing plugin joined to the desktop by its .config, each check in a domain of its own.</summary>
    [Collection("Windows Forms")]
    public class ProcessingTests
    {
        private static string ConfigFile()
        {
            string folder = AppDomain.CurrentDomain.BaseDirectory;
            while (!File.Exists(Path.Combine(folder, "All.sln")))
            {
                folder = Path.GetDirectoryName(folder.TrimEnd('/'));
            }
            return Path.Combine(folder, "WorkEnvironment", "Default", "SuperMap.Desktop.Processing.config");
        }

        // The command of the .config's ribbon tab <tab>, group <group>, id <id>, built as the ribbon builds it.
        private static ICtrlAction Command(int tab, string group, string id)
        {
            XmlDocument document = new XmlDocument();
            document.Load(ConfigFile());
            XMLRibbon ribbon = new XMLRibbon(PluginInfo.FromConfig(document.DocumentElement.OuterXml));
            ribbon.Load(document);
            XMLCommand command = (XMLCommand)ribbon.Tabs[tab].Items[group].Items[id];
            command.BuildCtrlAction(null, null);
            return command.CtrlAction;
        }

        private static void Start(IForm activeForm, IDockBarManager dockBars)
        {
            DesktopApplication.ActiveApplication = new DesktopApplication();
            DesktopApplication.ActiveApplication.MainForm = new MainWindow(activeForm) { DockBarManager = dockBars };
            DesktopApplication.ActiveApplication.Output = new Support.RecordingOutput();
        }

        [Fact]
        public void ConfigurationNamesThePluginWhichTheLicenceRefusesAndCommandsItHolds()
        {
            Assert.Equal("SuperMap.Desktop._PluginProcessing, default config is the file, not loaded, 2 of 2 commands found, LicenseException",
                Support.DesktopDomain.Run(LoadPlugin));
        }

        private static string LoadPlugin()
        {
            Start(null, null);
            string text = File.ReadAllText(ConfigFile());
            PluginInfo info = _ProcessPlugin.ProcessConfig().Single(p => p.ClassName == "SuperMap.Desktop._PluginProcessing");
            Assembly assembly = typeof(SuperMap.Desktop.Properties.ProcessingResources).Assembly;
            string[] commands = new XmlDocument { InnerXml = text }.GetElementsByTagName("*").Cast<XmlElement>()
                .Select(e => e.GetAttribute("onAction")).Where(a => a.Length > 0).Distinct().ToArray();
            string result = info.ClassName + ", default config is "
                + (SuperMap.Desktop.Properties.ProcessingResources.SuperMap_Desktop_Processing == text ? "the file" : "another text")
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
        public void MapWindowCacheCommandIsEnabledOnAMapWindowOnly()
        {
            Assert.Equal("map True, scene False, none False", Support.DesktopDomain.Run(WindowCommand));
        }

        private static string WindowCommand()
        {
            string result = "";
            foreach (IForm window in new IForm[] { new MapWindow { Actived = true }, new SceneWindow { Actived = true }, null })
            {
                Start(window, null);
                result += (result.Length == 0 ? "" : ", ") + (window == null ? "none" : window is IFormMap ? "map" : "scene") + " "
                    + Command(1, "ProcessingMapCache", "ProcessingWindowMapCacheBuilder").Enable();
            }
            return result;
        }

        [Fact]
        public void MapCacheCommandNeedsAMapCacheNodeSelectedAndNoCacheWindowOpen()
        {
            Assert.Equal("map cache node True, map node False, window open False", Support.DesktopDomain.Run(TreeCommand));
        }

        private static string TreeCommand()
        {
            DockBars dockBars = new DockBars();
            Start(null, dockBars);
            ICtrlAction command = Command(0, "ProcessingCache", "ProcessingMapCacheBuilder");
            WorkspaceTree tree = dockBars.Manager.WorkspaceTree;
            tree.SelectedNodes = new TreeNode[] { new WorkspaceTreeNodeBase("Cache", null, WorkspaceTreeNodeDataType.Map3DCache) };
            string result = "map cache node " + command.Enable();
            tree.SelectedNodes = new TreeNode[] { new WorkspaceTreeNodeBase("World", null, WorkspaceTreeNodeDataType.Map) };
            result += ", map node " + command.Enable();
            tree.SelectedNodes = new TreeNode[] { new WorkspaceTreeNodeBase("Cache", null, WorkspaceTreeNodeDataType.Map3DCache) };
            _CtrlActionCacheBuilderMap.m_formCacheBuilderMap = new Form();
            return result + ", window open " + command.Enable();
        }

        [Fact]
        public void DrawingAClipRegionTakesOverTheMapWindowsUntilOneCloses()
        {
            Assert.Equal("picking Track, dialog hidden; map closed Edit, dialog shown",
                Support.DesktopDomain.Run(PickClipRegion));
        }

        private static string PickClipRegion()
        {
            MapForm map = new MapForm();
            map.MapControl.TrackMode = SuperMap.UI.TrackMode.Edit;
            Start(map, null);
            map.Show();
            FormAllCacheBuilder builder = new FormAllCacheBuilder();
            builder.Show();
            typeof(FormAllCacheBuilder).GetMethod("m_buttonDrawBounds_Click", BindingFlags.Instance | BindingFlags.NonPublic)
                .Invoke(builder, new object[] { null, EventArgs.Empty });
            string result = "picking " + map.MapControl.TrackMode + ", dialog " + (builder.Visible ? "shown" : "hidden");
            map.Close();
            return result + "; map closed " + map.MapControl.TrackMode + ", dialog " + (builder.Visible ? "shown" : "hidden");
        }

        // A map window on the map "World", 1 km square in metres.
        private static MapForm World()
        {
            MapForm map = new MapForm { Actived = true };
            map.MapControl.Map.Name = "World";
            map.MapControl.Map.Bounds = new SuperMap.Data.Rectangle2D(0, 0, 1000, 1000);
            return map;
        }

        private static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(owner);
        }

        private static string Shown(Form window)
        {
            return window == null ? "none" : window.GetType().Name + " on " + Field<TextBox>(window, "m_textBoxCacheName").Text
                + (window.Visible ? " shown" : " hidden");
        }

        [Fact]
        public void BothMapCacheCommandsOpenTheMapCacheWindowOnTheirMapUntilItCloses()
        {
            Assert.Equal("map window: FormMapCacheBuilder on World shown, closed none; map cache node: FormMapCacheBuilder on World shown",
                Support.DesktopDomain.Run(OpenMapCache));
        }

        private static string OpenMapCache()
        {
            MapForm map = World();
            DockBars dockBars = new DockBars();
            Start(map, dockBars);
            map.Show();
            Command(1, "ProcessingMapCache", "ProcessingWindowMapCacheBuilder").Run();
            string result = "map window: " + Shown(_CtrlActionCacheBuilderMap.m_formCacheBuilderMap);
            _CtrlActionCacheBuilderMap.m_formCacheBuilderMap.Close();
            result += ", closed " + Shown(_CtrlActionCacheBuilderMap.m_formCacheBuilderMap);
            dockBars.Manager.WorkspaceTree.SelectedNodes = new TreeNode[] { new WorkspaceTreeNodeBase("World", null, WorkspaceTreeNodeDataType.Map3DCache) };
            Command(0, "ProcessingCache", "ProcessingMapCacheBuilder").Run();
            return result + "; map cache node: " + Shown(_CtrlActionCacheBuilderMap.m_formCacheBuilderMap);
        }

        [Fact]
        public void MapCacheNodeOpensTheMapCacheWindowWhileNoWindowIsActive()
        {
            Assert.Equal("FormMapCacheBuilder on World shown, nothing logged", Support.DesktopDomain.Run(OpenMapCacheWithoutActiveWindow));
        }

        // The map window open but not active, as when the user works in the workspace tree.
        private static string OpenMapCacheWithoutActiveWindow()
        {
            MapForm map = World();
            map.Actived = false;
            DockBars dockBars = new DockBars();
            Start(map, dockBars);
            map.Show();
            dockBars.Manager.WorkspaceTree.SelectedNodes = new TreeNode[] { new WorkspaceTreeNodeBase("World", null, WorkspaceTreeNodeDataType.Map3DCache) };
            Support.RecordingOutput output = (Support.RecordingOutput)DesktopApplication.ActiveApplication.Output;
            int from = output.Lines.Count;
            Command(0, "ProcessingCache", "ProcessingMapCacheBuilder").Run();
            return Shown(_CtrlActionCacheBuilderMap.m_formCacheBuilderMap) + ", " + (output.Lines.Count == from ? "nothing logged" : string.Join("; ", output.Lines.Skip(from)));
        }

        [Fact]
        public void AScaleTypedInTheNewRowTooShortToReadIsCleared()
        {
            Assert.Equal("typed 5: cell empty, rows 5 -> 5", Support.DesktopDomain.Run(TypeShortScale));
        }

        // "5" typed into the scale cell of the grid's new row ("*"), as a user types it, and the edit ended.
        private static string TypeShortScale()
        {
            MapForm map = World();
            Start(map, null);
            map.Show();
            FormMapCacheBuilder window = new FormMapCacheBuilder("World");
            window.Show();
            DataGridView grid = Field<DataGridView>(window, "m_dataGridViewScalesInfo");
            int before = grid.Rows.Count;
            grid.CurrentCell = grid[Field<DataGridViewColumn>(window, "m_ColumnScale").Index, before - 1];
            grid.BeginEdit(false);
            grid.EditingControl.Text = "5";
            grid.EndEdit();
            object value = grid.Rows[before - 1].Cells[grid.CurrentCell.ColumnIndex].Value;
            return "typed 5: cell " + (value == null || value.ToString().Length == 0 ? "empty" : value) + ", rows " + before + " -> " + grid.Rows.Count;
        }

        [Fact]
        public void BuildingTheMapCacheChecksFolderNameAndPasswordThenWritesAFolderPerScaleAndTheConfigFile()
        {
            Assert.Equal("unmade folder: Map cache fail: TilesFolder un create; no name: Map cache fail: Name empty; "
                + "unconfirmed password: Map cache fail: TilesPasseorf unconfirm; built: Map cache success: Tiles, "
                + "scales 14764 7382 3691 1845, config bounds 0,0,1000,1000",
                Support.DesktopDomain.Run(BuildMapCache));
        }

        private static string BuildMapCache()
        {
            MapForm map = World();
            Start(map, null);
            map.Show();
            FormMapCacheBuilder window = new FormMapCacheBuilder("World");
            window.Show();
            string folder = Path.Combine(Path.GetTempPath(), "p007-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            File.WriteAllText(Path.Combine(folder, "file"), "");
            _CacheBuilderMap parameters = Field<_CacheBuilderMap>(window, "m_params");
            Support.RecordingOutput output = (Support.RecordingOutput)DesktopApplication.ActiveApplication.Output;
            Func<string, string> build = name =>
            {
                typeof(FormMapCacheBuilder).GetMethod("BuildMapCache", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(window, null);
                return name + ": " + output.Lines.Last().Substring("Information: ".Length);
            };
            try
            {
                Field<TextBox>(window, "m_textBoxCacheName").Text = "Tiles";
                Field<Control>(window, "m_textBoxOutputFolder").Text = Path.Combine(folder, "file", "cache");
                string result = build("unmade folder");
                Field<Control>(window, "m_textBoxOutputFolder").Text = folder;
                Field<TextBox>(window, "m_textBoxCacheName").Text = "";
                result += "; " + build("no name");
                Field<TextBox>(window, "m_textBoxCacheName").Text = "Tiles";
                parameters.Password = "secret";
                result += "; " + build("unconfirmed password");
                parameters.Confirm = "secret";
                // The build runs without its progress window.
                Field<CheckBox>(window, "m_checkBoxDisplayProgressForm").Checked = false;
                result += "; " + build("built") + ", scales " + string.Join(" ", Directory.GetDirectories(Path.Combine(folder, "Tiles"))
                    .Select(d => Path.GetFileName(d)).OrderByDescending(d => int.Parse(d)));
                XmlDocument config = new XmlDocument();
                config.Load(Path.Combine(folder, "Tiles", "Tiles.sci"));
                return result + ", config bounds " + config.DocumentElement["Bounds"].InnerText;
            }
            finally
            {
                Directory.Delete(folder, true);
            }
        }

        [Fact]
        public void ARectangleDrawnOnTheMapBecomesTheCacheBoundsAndHandsTheMapBack()
        {
            Assert.Equal("drawing Track, window hidden; drawn bounds 100,100,400,300, map Edit, window shown",
                Support.DesktopDomain.Run(DrawCacheBounds));
        }

        private static string DrawCacheBounds()
        {
            MapForm map = World();
            map.MapControl.TrackMode = SuperMap.UI.TrackMode.Edit;
            Start(map, null);
            map.Show();
            FormMapCacheBuilder window = new FormMapCacheBuilder("World");
            window.Show();
            typeof(FormMapCacheBuilder).GetMethod("m_buttonDrawBounds_Click", BindingFlags.Instance | BindingFlags.NonPublic)
                .Invoke(window, new object[] { null, EventArgs.Empty });
            string result = "drawing " + map.MapControl.TrackMode + ", window " + (window.Visible ? "shown" : "hidden");
            SuperMap.Data.GeoRegion rectangle = _CacheBuilderBase.GeometryFromRect(new SuperMap.Data.Rectangle2D(100, 100, 400, 300));
            ((SuperMap.Data.Geometry)rectangle).Bounds = new SuperMap.Data.Rectangle2D(100, 100, 400, 300);
            typeof(SuperMap.UI.MapControl).GetMethod("OnTracked", BindingFlags.Instance | BindingFlags.NonPublic)
                .Invoke(map.MapControl, new object[] { new SuperMap.UI.TrackedEventArgs(rectangle, 0, 0, 0, 0) });
            SuperMap.Data.Rectangle2D bounds = Field<_CacheBuilderMap>(window, "m_params").Bounds;
            return result + "; drawn bounds " + bounds.Left + "," + bounds.Bottom + "," + bounds.Right + "," + bounds.Top
                + ", map " + map.MapControl.TrackMode + ", window " + (window.Visible ? "shown" : "hidden");
        }

        /// <summary>A map window that is a form, as the desktop's are.</summary>
        internal sealed class MapForm : Form, IFormMap
        {
            public DesktopMapControl MapControl { get; } = new DesktopMapControl();
            public SuperMap.Mapping.Layer[] ActiveLayers { get; set; }
            public event ActiveLayersChangingEventHandler ActiveLayersChanging { add { } remove { } }
            public event EventHandler ActiveLayersChanged { add { } remove { } }
            public IGeometryDrawingManager GeometryDrawingManager { get { return null; } }
            public bool Save() { return true; }
            public event SavingEventHandler Saving { add { } remove { } }
            public bool NeedSave { get; set; }
            public bool Actived { get; set; }
            public bool FullScreen { get; set; }
            public IStatusBar StatusBar { get { return null; } }
        }

        /// <summary>The main window's dock bars: the workspace manager alone.</summary>
        internal sealed class DockBars : IDockBarManager, IDockBar
        {
            private WorkspaceControlManager m_manager;
            public WorkspaceControlManager Manager { get { return m_manager ?? (m_manager = new WorkspaceControlManager()); } }
            public int Count { get { return 1; } }
            public IDockBar this[int index] { get { return this; } }
            public IDockBar this[Type controlType] { get { return controlType == typeof(WorkspaceControlManager) ? this : null; } }
            public event EventHandler<System.ComponentModel.CancelEventArgs> DockBarClosingEvent { add { } remove { } }
            public string Text { get; set; }
            public bool Visible { get; set; }
            public System.Drawing.Point FloatingLocation { get; set; }
            public string ControlName { get { return typeof(WorkspaceControlManager).FullName; } }
            public string AssemblyName { get; set; }
            public string HelpURL { get; set; }
            public PluginInfo PluginInfo { get { return null; } }
            public Janus.Windows.UI.Dock.PanelDockState DockState { get; set; }
            public DockStyle DockStyle { get; set; }
            public bool AutoHide { get; set; }
            public Control Control { get { return Manager; } set { } }
            public void Build() { }
            public void Active() { }
        }
    }
}
