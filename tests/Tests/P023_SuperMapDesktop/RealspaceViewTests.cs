using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using SuperMap.Desktop;
using SuperMap.Desktop.UI;
using SuperMap.Realspace;
using SuperMap.UI;
using Xunit;
using DesktopApplication = SuperMap.Desktop.Application;
using Tests.P009_SuperMapDesktop;

namespace Tests.P023_SuperMapDesktop
{
    /// <summary>The 3D scene window plugin as the desktop joins it: its .config in the work environment, its ribbon and context menu commands.</summary>
    [Collection("Windows Forms")]
    public class RealspaceViewTests
    {
        internal static PluginInfo Config()
        {
            PluginInfo info = PluginInfo.FromConfig(File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../WorkEnvironment/Default/SuperMap.Desktop.RealspaceView.config")));
            info.ParseUI();
            return info;
        }

        // Every command of the .config, ribbon and context menus, as the core's XML classes read them.
        internal static List<XMLCommand> Commands(PluginInfo info)
        {
            List<XMLCommand> commands = Enumerable.Range(0, info.RibbonDefine.Tabs.Count).Select(t => info.RibbonDefine.Tabs[t])
                .SelectMany(tab => Enumerable.Range(0, tab.Items.Count).Select(g => tab.Items[g]))
                .SelectMany(group => Enumerable.Range(0, group.Items.Count).Select(c => group.Items[c])).OfType<XMLCommand>().ToList();
            XMLContextMenuCollection menus = info.ContextMenuDefines.ContextMenus;
            commands.AddRange(Enumerable.Range(0, menus.Count).SelectMany(m => menus[m].Groups)
                .SelectMany(group => Enumerable.Range(0, group.Items.Count).Select(c => group.Items[c])).OfType<XMLCommand>());
            return commands;
        }

        internal static ICtrlAction Command(string ctrlActionClass, IBaseItem caller, IForm window)
        {
            XMLCommand command = Commands(Config()).First(c => c.CtrlActionClass == "SuperMap.Desktop." + ctrlActionClass);
            command.BuildCtrlAction(caller, window);
            return command.CtrlAction;
        }

        internal static RealspaceEditorTests.SceneWindow Scene(bool withLayers)
        {
            DesktopApplication.ActiveApplication = new DesktopApplication();
            RealspaceEditorTests.SceneWindow scene = new RealspaceEditorTests.SceneWindow
            {
                Actived = true,
                SceneControl = new DesktopSceneControl { Scene = new Scene() }
            };
            DesktopApplication.ActiveApplication.MainForm = new MainWindow(scene, withLayers);
            return scene;
        }

        [Fact]
        public void WorkEnvironmentConfigNamesThePluginWhichTheLicenceRefuses()
        {
            Assert.Equal("SuperMap.Desktop.RealspaceView.dll, default config names it, LicenseException", Support.DesktopDomain.Run(LoadPlugin));
        }

        private static string LoadPlugin()
        {
            DesktopApplication.ActiveApplication = new DesktopApplication();
            PluginInfo info = _ProcessPlugin.ProcessConfig().Single(p => p.ClassName == "SuperMap.Desktop._PluginRealspaceView");
            string defaultConfig = PluginInfo.FromConfig(SuperMap.Desktop.Properties.RealspaceViewResources.SuperMap_Desktop_RealspaceView).ClassName == info.ClassName ? "names it" : "names another";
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
        public void EveryCommandOfTheConfigIsBuiltByTheCoresXmlClasses()
        {
            Assert.Equal("281 commands, not built: ", Support.DesktopDomain.Run(BuildAll));
        }

        private static string BuildAll()
        {
            RealspaceEditorTests.SceneWindow scene = Scene(false);
            List<XMLCommand> commands = Commands(Config());
            // Each command gets a caller of its kind, as the ribbon hands its own items: combo boxes the desktop's status bar box, holding the config's items.
            Func<XMLCommand, IBaseItem> caller = c =>
            {
                XMLRibbonComboBox config = c as XMLRibbonComboBox;
                if (config == null)
                {
                    return new Item();
                }
                _ComboBoxStatusBar box = new _ComboBoxStatusBar(Janus.Windows.EditControls.ComboStyle.DropDownList, "combo");
                foreach (XMLRibbonComboBoxItem item in config.Items)
                {
                    ((IComboBox)box).Items.Add(item.Text);
                }
                return box;
            };
            string[] failed = commands.Where(c => !c.BuildCtrlAction(caller(c), scene) || c.CtrlAction == null).Select(c => c.CtrlActionClass).ToArray();
            return commands.Count + " commands, not built: " + string.Join(", ", failed);
        }

        internal static FormScene SceneWindow(string name)
        {
            DesktopApplication.ActiveApplication = new DesktopApplication();
            FormScene form = new FormScene(name);
            DesktopApplication.ActiveApplication.MainForm = new MainWindow(form, false);
            return form;
        }

        [Fact]
        public void NewRouteIsNamedAfterTheTakenNamesAndBecomesCurrent()
        {
            Assert.Equal("2 routes, current 1, new name taken False", Support.DesktopDomain.Run(NewRoutes));
        }

        private static string NewRoutes()
        {
            FormScene form = SceneWindow("Scene1");
            ICtrlAction action = Command("_CtrlActionSceneRouteNew", new Item(), form);
            action.Run();
            action.Run();
            Routes routes = form.SceneControl.Scene.FlyManager.Routes;
            return routes.Count + " routes, current " + routes.CurrentRouteIndex + ", new name taken " + (routes[0].Name == routes[1].Name);
        }

        [Fact]
        public void SunButtonTogglesTheSunOfTheActiveScene()
        {
            Assert.Equal("True False", Support.DesktopDomain.Run(ToggleSun));
        }

        private static string ToggleSun()
        {
            FormScene form = SceneWindow("Scene1");
            ICtrlAction action = Command("_CtrlActionSceneSunVisible", new Item(), form);
            action.Run();
            string result = form.SceneControl.Scene.Sun.IsVisible.ToString();
            action.Run();
            return result + " " + form.SceneControl.Scene.Sun.IsVisible;
        }

        [Fact]
        public void UndergroundDepthTakesANumberNotBelowZero()
        {
            Assert.Equal("120; -5 kept 120 shown 120; abc shown 120", Support.DesktopDomain.Run(SetDepth));
        }

        private static string SetDepth()
        {
            FormScene form = SceneWindow("Scene1");
            Item box = new Item { Text = "120" };
            ICtrlAction action = Command("_CtrlActionSceneUndergroundDepth", box, form);
            action.Run();
            string result = form.SceneControl.Scene.Underground.Depth.ToString();
            box.Text = "-5";
            action.Run();
            result += "; -5 kept " + form.SceneControl.Scene.Underground.Depth + " shown " + box.Text;
            box.Text = "abc";
            action.Run();
            return result + "; abc shown " + box.Text;
        }

        [Fact]
        public void DigAndWindyAreEnabledOnlyWhileTheUndergroundShows()
        {
            Assert.Equal("hidden False False, shown True True", Support.DesktopDomain.Run(ExcavationEnabling));
        }

        private static string ExcavationEnabling()
        {
            FormScene form = SceneWindow("Scene1");
            ICtrlAction dig = Command("_CtrlActionSceneDig", null, form), windy = Command("_CtrlActionSceneWindy", null, form);
            form.SceneControl.Scene.Underground.IsVisible = false;
            string result = "hidden " + dig.Enable() + " " + windy.Enable();
            form.SceneControl.Scene.Underground.IsVisible = true;
            return result + ", shown " + dig.Enable() + " " + windy.Enable();
        }

        [Fact]
        public void DisplayModeSketchesTheSelectedLayersAndShowsTheFocusedOne()
        {
            Assert.Equal("True True False; shown 0", Support.DesktopDomain.Run(SketchLayers));
        }

        private static string SketchLayers()
        {
            Scene(true);
            Layer3DsTree tree = SuperMap.Desktop.UI.CommonToolkit.LayersTreeWarp.GetLayer3DsTree();
            Layer3D[] layers = Enumerable.Range(0, 3).Select(i => new Layer3D()).ToArray();
            TreeNode[] nodes = layers.Select(layer => LayerNode(tree, layer)).ToArray();
            tree.SelectedNodes = new TreeNode[] { nodes[0], nodes[1] };
            _ComboBoxStatusBar box = new _ComboBoxStatusBar(Janus.Windows.EditControls.ComboStyle.DropDownList, "combo");
            ((IComboBox)box).Items.Add("Normal");
            ((IComboBox)box).Items.Add("Sketch");
            ((IComboBox)box).SelectedIndex = 1;
            ICtrlAction mode = Command("_CtrlActionLayer3DDisplayMode", box, null);
            mode.Run();
            string result = string.Join(" ", layers.Select(layer => layer.IsSketchMode));
            ((_CtrlActionLayer3DDisplayMode)mode).UpdateControl(layers[2]);
            return result + "; shown " + ((IComboBox)box).SelectedIndex;
        }

        [Fact]
        public void ShadowTypeCommandsSetAndCheckTheSelectedLayers()
        {
            Assert.Equal("All All, all Checked, none Unchecked; None None Checked", Support.DesktopDomain.Run(SetShadows));
        }

        private static string SetShadows()
        {
            Scene(true);
            Layer3DsTree tree = SuperMap.Desktop.UI.CommonToolkit.LayersTreeWarp.GetLayer3DsTree();
            Layer3D first = new Layer3D(), second = new Layer3D();
            tree.SelectedNodes = new TreeNode[] { LayerNode(tree, first), LayerNode(tree, second) };
            tree.SelectedNode = tree.SelectedNodes[0];
            ICtrlAction all = Command("_CtrlActionLayer3DShadowTypeAll", null, null);
            ICtrlAction none = Command("_CtrlActionLayer3DShadowTypeNone", null, null);
            // ShadowType names its first value twice (ShadowTypeNone, NONE): the values are printed by name here.
            Func<Layer3D, string> shadow = layer => layer.ShadowType == ShadowType.All ? "All" : layer.ShadowType == ShadowType.Selection ? "Selection" : "None";
            all.Run();
            string result = shadow(first) + " " + shadow(second) + ", all " + all.Check() + ", none " + none.Check();
            none.Run();
            return result + "; " + shadow(first) + " " + shadow(second) + " " + none.Check();
        }

        [Fact]
        public void ClearVisibleAltitudeResetsTheSelectedLayersOnly()
        {
            Assert.Equal("0-0, 0-0, 100-5000", Support.DesktopDomain.Run(ClearAltitudes));
        }

        private static string ClearAltitudes()
        {
            Scene(true);
            Layer3DsTree tree = SuperMap.Desktop.UI.CommonToolkit.LayersTreeWarp.GetLayer3DsTree();
            Layer3D[] layers = Enumerable.Range(0, 3).Select(i => new Layer3D { MinVisibleAltitude = 100, MaxVisibleAltitude = 5000 }).ToArray();
            TreeNode[] nodes = layers.Select(layer => LayerNode(tree, layer)).ToArray();
            tree.SelectedNodes = new TreeNode[] { nodes[0], nodes[1] };
            Command("_CtrlActionLayer3DManagerClearVisibleAltitude", null, null).Run();
            return string.Join(", ", layers.Select(layer => layer.MinVisibleAltitude + "-" + layer.MaxVisibleAltitude));
        }

        [Fact]
        public void KmlCopyKeepsCopiesOfTheSelectedFeaturesForPasting()
        {
            Assert.Equal("1 copied: Feature3D Tower, a copy True", Support.DesktopDomain.Run(CopyFeature));
        }

        private static string CopyFeature()
        {
            Scene(true);
            Layer3DsTree tree = SuperMap.Desktop.UI.CommonToolkit.LayersTreeWarp.GetLayer3DsTree();
            Feature3D feature = new Feature3D { ID = 7, Name = "Tower" };
            Layer3DsTreeNodeFeature3D node = new Layer3DsTreeNodeFeature3D(feature);
            tree.Nodes.Add(node);
            tree.SelectedNodes = new TreeNode[] { node };
            Command("_CtrlActionLayer3DManagerLayer3DKMLCopy", null, null).Run();
            Layer3DsTreeNodeBase[] copied = _Toolkit.CopyLayer3DsTreeNodes;
            Feature3D copy = copied[0].GetData() as Feature3D;
            return copied.Length + " copied: " + copied[0].Type + " " + copy.Name + ", a copy " + (copy != feature && copy.ID == feature.ID);
        }

        [Fact]
        public void GlobalImageTransparencyFollowsItsBoxOnlyWhileTheUndergroundShows()
        {
            Assert.Equal("hidden False, shown True; 40 40; activated 25", Support.DesktopDomain.Run(SetTransparency));
        }

        private static string SetTransparency()
        {
            RealspaceEditorTests.SceneWindow scene = Scene(false);
            Item box = new Item();
            ICtrlAction action = Command("_CtrlActionGlobalImageTransparency", box, scene);
            string result = "hidden " + action.Enable();
            scene.SceneControl.Scene.Underground.IsVisible = true;
            result += ", shown " + action.Enable();
            box.Value = 40;
            action.Run();
            result += "; " + box.Value + " " + scene.SceneControl.Scene.GlobalImage.Transparency;
            scene.SceneControl.Scene.GlobalImage.Transparency = 25;
            ((CtrlAction)action).Activated(scene, EventArgs.Empty);
            return result + "; activated " + box.Value;
        }

        [Fact]
        public void SaveSceneSavesTheActiveSceneWindow()
        {
            Assert.Equal("enabled True, saved 1", Support.DesktopDomain.Run(SaveScene));
        }

        private static string SaveScene()
        {
            RealspaceEditorTests.SceneWindow scene = Scene(false);
            ICtrlAction action = Command("_CtrlActionSceneSave", new Item(), scene);
            string result = "enabled " + action.Enable();
            action.Run();
            return result + ", saved " + scene.Saved;
        }

        [Fact]
        public void CameraPositionCheckBoxShowsTheSceneCross()
        {
            Assert.Equal("True Checked, False Unchecked", Support.DesktopDomain.Run(ShowCross));
        }

        private static string ShowCross()
        {
            RealspaceEditorTests.SceneWindow scene = Scene(false);
            Item box = new Item { CheckState = CheckState.Checked };
            ICtrlAction action = Command("_CtrlActionSceneRouteShowCameraPostion", box, scene);
            action.Run();
            string result = scene.SceneControl.Scene.IsCrossVisible + " " + action.Check();
            box.CheckState = CheckState.Unchecked;
            action.Run();
            return result + ", " + scene.SceneControl.Scene.IsCrossVisible + " " + action.Check();
        }

        [Fact]
        public void FillColourIsOfferedForRegionLayersAndKeepsTheFillAlpha()
        {
            Assert.Equal("point False, region True; shown 128 0,0,255; run 128 255,0,0, button 128 255,0,0", Support.DesktopDomain.Run(SetFillColour));
        }

        private static string SetFillColour()
        {
            RealspaceEditorTests.SceneWindow scene = Scene(false);
            Item button = new Item();
            CtrlAction action = (CtrlAction)Command("_CtrlActionFill3DColor", button, scene);
            Func<SuperMap.Data.DatasetType, GeoStyle3DLayer> show = type =>
            {
                GeoStyle3DLayer layer = new GeoStyle3DLayer(type);
                scene.ActiveLayer3Ds = new Layer3D[] { layer };
                action.Activated(scene, EventArgs.Empty);
                return layer;
            };
            show(SuperMap.Data.DatasetType.Point);
            string result = "point " + action.Enable();
            GeoStyle3DLayer region = show(SuperMap.Data.DatasetType.Region);
            result += ", region " + action.Enable() + "; shown " + Argb(button.Color);
            button.Color = System.Drawing.Color.Red;
            action.Run();
            System.Drawing.Color fill = region.Style.FillForeColor;
            button.Color = System.Drawing.Color.Empty;
            action.Activated(scene, EventArgs.Empty);
            return result + "; run " + Argb(fill) + ", button " + Argb(button.Color);
        }

        [Fact]
        public void TilingVAndTopTextureAreOfferedForRegionLayers()
        {
            Assert.Equal("Tiling V True, Top Texture File True", Support.DesktopDomain.Run(TextureOfRegion));
        }

        private static string TextureOfRegion()
        {
            RealspaceEditorTests.SceneWindow scene = Scene(false);
            scene.ActiveLayer3Ds = new Layer3D[] { new GeoStyle3DLayer(SuperMap.Data.DatasetType.Region) };
            Func<string, string> offered = name =>
            {
                CtrlAction action = (CtrlAction)Command(name, new Item(), scene);
                action.Activated(scene, EventArgs.Empty);
                return action.Enable().ToString();
            };
            return "Tiling V " + offered("_CtrlActionTilingV") + ", Top Texture File " + offered("_CtrlActionTopTextureFile");
        }

        private static string Argb(System.Drawing.Color color)
        {
            return color.A + " " + color.R + "," + color.G + "," + color.B;
        }

        /// <summary>A 3D layer over a vector dataset of the given type, drawn with a half-transparent blue fill.</summary>
        private sealed class GeoStyle3DLayer : Layer3DDataset
        {
            public GeoStyle3DLayer(SuperMap.Data.DatasetType type)
            {
                Type = Layer3DType.Dataset;
                Dataset = new SuperMap.Data.DatasetVector { Type = type };
                Style = new SuperMap.Data.GeoStyle3D { FillForeColor = System.Drawing.Color.FromArgb(128, System.Drawing.Color.Blue) };
                AdditionalSetting = new Layer3DSettingVector { Style = Style };
            }

            public SuperMap.Data.GeoStyle3D Style { get; private set; }
        }

        [Fact]
        public void SceneNodeCommandsAreEnabledOnTheirWorkspaceNodesOnly()
        {
            Assert.Equal("scene True True True True True False, scenes node False False False False False True", Support.DesktopDomain.Run(SceneNodeEnabling));
        }

        private static string SceneNodeEnabling()
        {
            WorkspaceTree tree = WorkspaceWithScenes("Globe", "City");
            ICtrlAction[] commands = new[] { "NewSceneWindow", "WorkspaceSceneRename", "SceneDelete", "SaveAsScene", "SceneTemplateFromSceneNode", "LoadSceneTemplate" }
                .Select(name => Command("_CtrlAction" + name, null, null)).ToArray();
            Func<TreeNode, string> enabled = node => { tree.SelectedNodes = new[] { node }; return string.Join(" ", commands.Select(c => c.Enable())); };
            return "scene " + enabled(tree.ScenesNode.Nodes[0]) + ", scenes node " + enabled(tree.ScenesNode);
        }

        [Fact]
        public void WorkspaceSceneRenameDropsSpacesAndRefusesATakenOrUnchangedName()
        {
            Assert.Equal("True False False; NewGlobe City", Support.DesktopDomain.Run(RenameScene));
        }

        private static string RenameScene()
        {
            WorkspaceTree tree = WorkspaceWithScenes("Globe", "City");
            WorkspaceTreeNodeBase node = (WorkspaceTreeNodeBase)tree.ScenesNode.Nodes[0];
            string result = _CtrlActionWorkspaceSceneRename.Rename("New Globe", node) + " "
                + _CtrlActionWorkspaceSceneRename.Rename("City", new WorkspaceTreeNodeBase("NewGlobe", "NewGlobe", WorkspaceTreeNodeDataType.Scene)) + " "
                + _CtrlActionWorkspaceSceneRename.Rename("City ", new WorkspaceTreeNodeBase("City", "City", WorkspaceTreeNodeDataType.Scene));
            SuperMap.Data.Scenes scenes = DesktopApplication.ActiveApplication.Workspace.Scenes;
            return result + "; " + scenes[0] + " " + scenes[1];
        }

        // A workspace holding the scenes (set as the core sets it past the licence) in the workspace manager's tree.
        internal static WorkspaceTree WorkspaceWithScenes(params string[] names)
        {
            Scene(false);
            Support.RecordingOutput output = new Support.RecordingOutput();
            DesktopApplication.ActiveApplication.Output = output;
            SuperMap.Data.Workspace workspace = new SuperMap.Data.Workspace { Maps = new SuperMap.Data.Maps(), Scenes = new SuperMap.Data.Scenes(), Layouts = new SuperMap.Data.Layouts(), Datasources = new SuperMap.Data.Datasources() };
            foreach (string name in names) { workspace.Scenes.Add(name, string.Empty); }
            typeof(DesktopApplication).GetField("m_workspace", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(DesktopApplication.ActiveApplication, workspace);
            WorkspaceTree tree = ((MainWindow)DesktopApplication.ActiveApplication.MainForm).Workspace.WorkspaceTree;
            tree.Workspace = workspace;
            return tree;
        }

        [Fact]
        public void VisibilityFollowsTheFocusedNodeForTheWholeSelection()
        {
            Assert.Equal("False False; True True", Support.DesktopDomain.Run(ToggleVisibility));
        }

        private static string ToggleVisibility()
        {
            Scene(true);
            Layer3DsTree tree = SuperMap.Desktop.UI.CommonToolkit.LayersTreeWarp.GetLayer3DsTree();
            Layer3D shown = new Layer3D { IsVisible = true }, hidden = new Layer3D { IsVisible = false };
            tree.SelectedNodes = new TreeNode[] { LayerNode(tree, shown), LayerNode(tree, hidden) };
            tree.SelectedNode = tree.SelectedNodes[0];
            ICtrlAction visible = Command("_CtrlActionLayer3DManagerVisible", null, null);
            visible.Run();
            string result = shown.IsVisible + " " + hidden.IsVisible;
            visible.Run();
            return result + "; " + shown.IsVisible + " " + hidden.IsVisible;
        }

        internal static TreeNode LayerNode(Layer3DsTree tree, Layer3D layer)
        {
            Layer3DsTreeNodeBase node = new Layer3DsTreeNodeBase("layer", layer, Layer3DsTreeNodeDataType.Layer3D);
            tree.Nodes.Add(node);
            return node;
        }

        /// <summary>A ribbon item as the commands read their caller: a whole-number box, a check box, a drop-down or a colour button.</summary>
        internal sealed class Item : IBaseItem, IIntegerUpDown, ICheckBox, IButtonDropDown, IColorButton, ITextBox, IButton
        {
            public bool ReadOnly { get; set; }
            public event EventHandler TextChanged { add { } remove { } }
            public TextType TextType { get; set; }
            public DisplayStyle DisplayStyle { get; set; }
            public System.Drawing.Bitmap LargeImage { get; set; }
            public SizeStyle SizeStyle { get; set; }
            public ICtrlAction CtrlAction { get; set; }
            public string ID { get; set; } = "item";
            public int Index { get; set; }
            public IBaseItem RibbonContainer { get { return null; } }
            public IRibbonTip Tip { get; set; }
            public string Text { get; set; }
            public bool Enabled { get; set; }
            public bool Visible { get; set; }
            public System.Drawing.Rectangle DesktopBounds { get { return System.Drawing.Rectangle.Empty; } }
            public int Maximum { get; set; } = 100;
            public int Minimum { get; set; }
            public int Value { get; set; }
            public CheckState CheckState { get; set; }
            public void Initialize(int minValue, int maxValue, int value) { Minimum = minValue; Maximum = maxValue; Value = value; }
            public DropDownButtonStyle DropDownStyle { get; set; }
            public IButtonDropdownItemCollection Items { get { return null; } }
            public System.Drawing.Bitmap Image { get; set; }
            public System.Drawing.Color Color { get; set; }
            public event EventHandler DropDown { add { } remove { } }
        }

        /// <summary>The main window as far as the commands reach it: one scene window, no context menus and, when asked, the layer manager docked.</summary>
        internal sealed class MainWindow : IFormMain, IFormManager, IDockBarManager, IContextMenuManager
        {
            private readonly IForm m_form;
            private readonly bool m_withLayers;
            private LayersControlManager m_layers;

            // Made when first asked for, as the desktop builds its dock bars: it reads the main window's context menus.
            private LayersControlManager Layers
            {
                get { return m_withLayers ? m_layers ?? (m_layers = new LayersControlManager()) : null; }
            }

            private WorkspaceControlManager m_workspace;
            public WorkspaceControlManager Workspace { get { return m_workspace ?? (m_workspace = new WorkspaceControlManager()); } }

            public MainWindow(IForm form, bool withLayers)
            {
                m_form = form;
                m_withLayers = withLayers;
            }

            public event EventHandler Loaded;
            public event EventHandler<System.ComponentModel.CancelEventArgs> DockBarClosingEvent { add { } remove { } }
            public IFormManager FormManager { get { return this; } set { } }
            public IDockBarManager DockBarManager { get { return this; } set { } }
            public SuperMap.Desktop.UI.ThemeStyle ThemeStyle { get; set; }
            public IRecentFileManager RecentFileManager { get { return null; } }
            public MdiFormType MdiFormType { get; set; }
            public IMdiTabGroupManager MdiTabGroupManager { get { return null; } }
            public IStatusBarManager StatusBarManager { get { return null; } }
            public IRibbonManager RibbonManager { get { return null; } }
            public IContextMenuManager ContextMenuManager { get { return this; } }
            int IContextMenuManager.Count { get { return 0; } }
            IContextMenu IContextMenuManager.this[string id] { get { return null; } }
            IContextMenu IContextMenuManager.this[int index] { get { return null; } }
            public int Count { get { return 1; } set { } }
            public bool NeedSave { get; set; }
            public bool Actived { get; set; }
            public bool FullScreen { get; set; }
            public IStatusBar StatusBar { get { return null; } }
            IForm IFormManager.this[int index] { get { return m_form; } }
            public IForm ActiveForm { get { return m_form; } set { } }
            public bool SaveAll(bool p0) { return true; }
            public bool CloseAll(bool p0) { return true; }
            public bool CloseAll() { return true; }
            public void BindForms(IForm[] forms, bool autoLayoutWindows) { }
            public void LayoutMdi(MdiLayout mdiLayout) { }
            int IDockBarManager.Count { get { return m_withLayers ? 1 : 0; } }
            IDockBar IDockBarManager.this[int index] { get { return new DockBar(Layers); } }
            IDockBar IDockBarManager.this[Type controlType] { get { return controlType == typeof(WorkspaceControlManager) ? new DockBar(Workspace) : controlType == typeof(LayersControlManager) && m_withLayers ? new DockBar(Layers) : null; } }
        }

        private sealed class DockBar : IDockBar
        {
            public DockBar(Control control) { Control = control; }
            public string Text { get; set; }
            public bool Visible { get; set; } = true;
            public System.Drawing.Point FloatingLocation { get; set; }
            public string ControlName { get { return Control.GetType().FullName; } }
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
