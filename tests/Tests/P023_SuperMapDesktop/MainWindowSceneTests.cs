using System;
using System.Linq;
using System.Windows.Forms;
using SuperMap.Data;
using SuperMap.Desktop;
using SuperMap.Realspace;
using Tests.Support;
using Xunit;
using DesktopApplication = SuperMap.Desktop.Application;

namespace Tests.P023_SuperMapDesktop
{
    /// <summary>Scenes in the desktop's real main window: made from the workspace tree's Scenes menu, on datasets made in a new memory datasource.</summary>
    [Collection("Windows Forms")]
    public class MainWindowSceneTests
    {
        // Clicks the item of that text in the context menus that the core loaded from the configs.
        internal static void Menu(_FormMain form, string text)
        {
            System.Collections.Generic.List<_ContextMenu> menus = Enumerable.Range(0, form.ContextMenuManager.Count).Select(i => (_ContextMenu)form.ContextMenuManager[i]).ToList();
            menus.ForEach(menu => menu.Build());
            menus.SelectMany(menu => menu.Items.Cast<ToolStripItem>()).First(item => item.Text == text).PerformClick();
            System.Windows.Forms.Application.DoEvents();
        }

        // A new scene from the Scenes menu, showing a new dataset of the type made in a new memory datasource, the layer editable and active.
        internal static FormScene NewScene(_FormMain form, DatasetType type)
        {
            Datasource datasource = DesktopApplication.ActiveApplication.Workspace.Datasources.Create(new DatasourceConnectionInfo { EngineType = EngineType.Memory, Alias = "Memory", Server = ":memory:" });
            DatasetVector dataset = datasource.Datasets.Create(new DatasetVectorInfo { Name = "Data", Type = type });
            Menu(form, "New Scene");
            FormScene scene = (FormScene)form.ActiveMdiChild;
            Layer3DDataset layer = scene.SceneControl.Scene.Layers.Add(dataset, new Layer3DSettingVector { Style = new GeoStyle3D() }, true);
            layer.IsEditable = true;
            scene.SceneControl.ActiveEditableLayer = layer;
            scene.ActiveLayer3Ds = new Layer3D[] { layer };
            // Laid as the scene tools' tests lay it: longitude 10 at pixel 190, latitude 10 at pixel 80.
            scene.SceneControl.Dock = DockStyle.None;
            scene.SceneControl.ClientSize = new System.Drawing.Size(360, 180);
            return scene;
        }

        // Clicks the command of that text on the tab of that text.
        internal static void Click(_FormMain form, string tab, string command)
        {
            MainWindow.TabButtons(form).First(b => b.Text == tab).PerformClick();
            System.Windows.Forms.Application.DoEvents();
            MainWindow.Click(form, command);
        }

        [Fact]
        public void LabelThemeDefaultAddsTheThemeAndShowsItsPanelAndTheProgramGoesOn()
        {
            // The finalizers run between the commands, as they would at any time after the panel is shown.
            Assert.Equal("2 layers, 1 label theme, panel shown; went on", DesktopDomain.Run(() => MainWindow.Run(LabelTheme, form =>
            {
                GC.Collect();
                GC.WaitForPendingFinalizers();
                Click(form, "Scene", "Scene Refresh");
                return "went on";
            })));
        }

        private static string LabelTheme(_FormMain form)
        {
            FormScene scene = NewScene(form, DatasetType.Region);
            Click(form, "3D Style", "Theme Label3D Default");
            IDockBar panel = Enumerable.Range(0, form.DockBarManager.Count).Select(i => form.DockBarManager[i]).Single(bar => bar.ControlName == "SuperMap.Desktop._ControlThemePropertyDockBar");
            return scene.SceneControl.Scene.Layers.Count + " layers, " + scene.SceneControl.Scene.Layers.Cast<Layer3D>().Count(layer => layer is Layer3DDataset && ((Layer3DDataset)layer).Theme is Theme3DLabel)
                + " label theme, panel " + (panel.Visible ? "shown" : "hidden");
        }

        [Fact]
        public void SceneOfThreeLayersSavedClosedAndReopenedFromTheWorkspaceTreeHasThem()
        {
            Assert.Equal("Harbour: Wells@Memory, Roads@Memory, Data@Memory", DesktopDomain.Run(() => MainWindow.Run(SaveAndReopen)));
        }

        private static string SaveAndReopen(_FormMain form)
        {
            FormScene scene = NewScene(form, DatasetType.Region);
            Datasets datasets = DesktopApplication.ActiveApplication.Workspace.Datasources["Memory"].Datasets;
            scene.SceneControl.Scene.Layers.Add(datasets.Create(new DatasetVectorInfo { Name = "Roads", Type = DatasetType.Line }), new Layer3DSettingVector { Style = new GeoStyle3D() }, true);
            scene.SceneControl.Scene.Layers.Add(datasets.Create(new DatasetVectorInfo { Name = "Wells", Type = DatasetType.Point }), new Layer3DSettingVector { Style = new GeoStyle3D() }, true);
            RoundFiveTests.Answer(() => Click(form, "Scene", "Save Scene"), dialog =>
            {
                LayerPageAndOutputTests.Field<Control>(dialog, "m_textBoxSceneName").Text = "Harbour";
                dialog.BeginInvoke((Action)LayerPageAndOutputTests.Field<Button>(dialog, "m_buttonCertain").PerformClick);
                return null;
            });
            scene.Close();
            SuperMap.UI.WorkspaceTree tree = SuperMap.Desktop.UI.CommonToolkit.GetWorkspaceManager().WorkspaceTree;
            tree.SelectedNode = tree.ScenesNode.Nodes.Cast<TreeNode>().Single(node => node.Text == "Harbour");
            Menu(form, "Open Scene");
            FormScene reopened = (FormScene)form.ActiveMdiChild;
            return reopened.Text + ": " + string.Join(", ", reopened.SceneControl.Scene.Layers.Cast<Layer3D>().Select(layer => layer.Name));
        }
    }
}
