using System;
using System.Linq;
using System.Windows.Forms;
using SuperMap.Data;
using SuperMap.Desktop;
using SuperMap.Realspace;
using Tests.P002_SuperMapDesktop;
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

        // A new scene made as a user makes it: a dataset of the type in a new memory datasource (Data Editing), a scene from the Scenes menu and
        // the dataset added by Start > Current Scene Window Dataset; its layer selected in the layer manager and made editable by Editable.
        internal static FormScene NewScene(_FormMain form, DatasetType type)
        {
            NewDataset(form, type);
            Menu(form, "New Scene");
            Click(form, "Start", "Current Scene Window Dataset");
            FormScene scene = (FormScene)form.ActiveMdiChild;
            LayerMenu(scene, 0, "Editable");
            // Laid as the scene tools' tests lay it: longitude 10 at pixel 190, latitude 10 at pixel 80.
            scene.SceneControl.Dock = DockStyle.None;
            scene.SceneControl.ClientSize = new System.Drawing.Size(360, 180);
            return scene;
        }

        // A dataset of the type made in a new memory datasource by the Data Editing commands, then selected in the workspace tree.
        internal static void NewDataset(_FormMain form, DatasetType type)
        {
            MainWindow.ShowTab(form, "Data Editing");
            RoundFiveTests.Answer(() => MainWindow.Click(form, "New Memory Datasource"), dialog => WorkspaceManagerTests.Press(dialog, "m_buttonOK"));
            RoundFiveTests.Answer(() => MainWindow.Click(form, type.ToString()), dialog => WorkspaceManagerTests.Press(dialog, "m_buttonCreate") + WorkspaceManagerTests.Press(dialog, "m_buttonClose"));
            SuperMap.UI.WorkspaceTree workspace = SuperMap.Desktop.UI.CommonToolkit.GetWorkspaceManager().WorkspaceTree;
            MainWindow.Select(((SuperMap.UI.WorkspaceTreeNodeBase)workspace.DatasourcesNode.Nodes[0].Nodes[0]).GetData());
        }

        // Selects the layer manager's node of the scene's layer at the index, right-clicks it and clicks the command of that text on the menu shown.
        internal static void LayerMenu(FormScene scene, int index, string command)
        {
            LayerMenu(scene.Layer3DsTree.Layer3DsNode.Nodes[index], command);
        }

        // Selects the layer manager's node, right-clicks it and clicks the command of that text on the menu shown.
        internal static void LayerMenu(TreeNode node, string command)
        {
            SuperMap.UI.Layer3DsTree tree = (SuperMap.UI.Layer3DsTree)node.TreeView;
            tree.SelectedNode = node;
            _FormMain form = (_FormMain)DesktopApplication.ActiveApplication.MainForm;
            Func<_ContextMenu[]> shown = () => Enumerable.Range(0, form.ContextMenuManager.Count).Select(i => (_ContextMenu)form.ContextMenuManager[i]).Where(m => m.Visible && m.Items.Count > 0).ToArray();
            Array.ForEach(shown(), m => m.Close());
            WorkspaceManagerTests.RightClick(tree, tree.SelectedNode);
            _ContextMenu menu = shown().Single();
            menu.Items.Cast<ToolStripItem>().First(item => item.Text == command).PerformClick();
            System.Windows.Forms.Application.DoEvents();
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

        // Without instant refresh (the start-up file sets none) the theme panel's edits reach the scene through its Apply button.
        [Fact]
        public void TheThemePanelOfANewLabelThemeOffersApplyWithoutInstantRefresh()
        {
            Assert.Equal("instant refresh False, Apply True", DesktopDomain.Run(() => MainWindow.Run(form =>
            {
                NewScene(form, DatasetType.Region);
                Click(form, "3D Style", "Theme Label3D Default");
                Control apply = _Theme3DPropertyContainer.Theme3DPropertyContainer.Controls.Find("m_RefreshButton", true).Single();
                return "instant refresh " + GlobalParameters.ThemeInstantRefresh + ", Apply " + apply.Enabled;
            })));
        }

        // The 3D Style tab's commands read the selected layer's new style (its side texture among them) as the tab shows.
        [Fact]
        public void APointLayerOfASceneSelectedWithThe3DStyleTabShownWritesNoException()
        {
            Assert.Equal("exceptions: ", DesktopDomain.Run(() => MainWindow.Run(form =>
            {
                NewScene(form, DatasetType.Point);
                int from = DesktopApplication.ActiveApplication.Output.LineCount;
                MainWindow.ShowTab(form, "3D Style");
                return "exceptions: " + MainWindow.Output(from, line => line.Contains(" at "));
            })));
        }

        [Fact]
        public void LayerManagerListsTheLayersOfTheSceneAndARemovedOneLeavesIt()
        {
            Assert.Equal("New_Region@MemoryDatasource; removed: none listed, 0 layers", DesktopDomain.Run(() => MainWindow.Run(RemoveLayer)));
        }

        private static string RemoveLayer(_FormMain form)
        {
            FormScene scene = NewScene(form, DatasetType.Region);
            Func<string> listed = () => string.Join(", ", scene.Layer3DsTree.Layer3DsNode.Nodes.Cast<TreeNode>().Select(node => node.Text));
            string result = listed();
            RoundFiveTests.Answer(() => LayerMenu(scene, 0, "Remove"), dialog => { dialog.DialogResult = DialogResult.OK; return null; });
            return result + "; removed: " + (listed() == string.Empty ? "none listed" : listed()) + ", " + scene.SceneControl.Scene.Layers.Count + " layers";
        }

        // A scene of the Wells; Theme Unique3D Default and Theme Range3D Default on its layer; Remove on the range theme layer's node takes that layer out.
        [Fact]
        public void RemoveOnTheSecondThemeLayerOfADatasetTakesItOutAndLeavesTheFirst()
        {
            Assert.Equal("Wells, Wells_1, Wells@Data; removed Wells_1: scene Wells Theme3DUnique, Wells@Data; listed Wells, Wells@Data; written: ", DesktopDomain.Run(() => MainWindow.Run(form =>
            {
                MainWindow.Select(CityData.Create().Datasets["Wells"]);
                Menu(form, "New Scene");
                Click(form, "Start", "Current Scene Window Dataset");
                FormScene scene = (FormScene)form.ActiveMdiChild;
                Layer3Ds layers = scene.SceneControl.Scene.Layers;
                foreach (string command in new[] { "Theme Unique3D Default", "Theme Range3D Default" })
                {
                    scene.Layer3DsTree.SelectedNode = scene.Layer3DsTree.FindNode(layers["Wells@Data"]);
                    Click(form, "3D Style", command);
                }
                Func<string> listed = () => string.Join(", ", scene.Layer3DsTree.Layer3DsNode.Nodes.Cast<TreeNode>().Select(node => node.Text));
                string result = listed();
                Layer3D range = layers.Cast<Layer3D>().Single(layer => layer is Layer3DDataset && ((Layer3DDataset)layer).Theme is Theme3DRange);
                int from = DesktopApplication.ActiveApplication.Output.LineCount;
                RoundFiveTests.Answer(() => LayerMenu(scene.Layer3DsTree.FindNode(range), "Remove"), dialog => { dialog.DialogResult = DialogResult.OK; return null; });
                return result + "; removed " + range.Name + ": scene " + string.Join(", ", layers.Cast<Layer3D>().Select(layer => layer.Name + (((Layer3DDataset)layer).Theme == null ? "" : " " + ((Layer3DDataset)layer).Theme.GetType().Name)))
                    + "; listed " + listed() + "; written: " + MainWindow.Output(from, line => line.Trim() != string.Empty);
            })));
        }

        // Two pictures put on the screen by Scene Screen Picture; Remove Geometry on the second one's node takes it out of the screen layer and the layer manager.
        [Fact]
        public void RemoveGeometryOnAScreenPicturesNodeTakesItOutOfTheScreenLayerAndLeavesTheOther()
        {
            Assert.Equal("Logo, Badge; removed Badge: screen layer Logo, listed Logo; written: ", DesktopDomain.Run(() => MainWindow.Run(RemoveScreenPicture)));
        }

        private static string RemoveScreenPicture(_FormMain form)
        {
            FormScene scene = NewScene(form, DatasetType.Point);
            // Each picture is written once its dialog lists the folder, and gone once it is on the screen: Mono's dialog makes the thumbnails of
            // the pictures that it lists on a thread that deadlocks with a dialog closed or moved meanwhile.
            foreach (string name in new[] { "Logo", "Badge" })
            {
                string file = System.IO.Path.Combine(Programs.NewFolder(name), name + ".png");
                RoundFiveTests.Answer(() => Click(form, "Scene", "Scene Screen Picture"), dialog =>
                {
                    string title = RoundFiveTests.ChooseFile(dialog, file);
                    using (System.Drawing.Bitmap bitmap = new System.Drawing.Bitmap(8, 8)) { bitmap.Save(file); }
                    return title;
                });
                System.IO.File.Delete(file);
            }
            ScreenLayer3D screen = scene.SceneControl.Scene.ScreenLayer;
            TreeNode branch = scene.Layer3DsTree.Nodes[2];
            Func<string> held = () => string.Join(", ", Enumerable.Range(0, screen.Count).Select(screen.GetTag));
            string result = held();
            int from = DesktopApplication.ActiveApplication.Output.LineCount;
            RoundFiveTests.Answer(() => LayerMenu(branch.Nodes[1], "Layer3D Manager Remove Geometry"), dialog => { dialog.DialogResult = DialogResult.OK; return null; });
            return result + "; removed Badge: screen layer " + held() + ", listed " + string.Join(", ", branch.Nodes.Cast<TreeNode>().Select(node => node.Text))
                + "; written: " + MainWindow.Output(from, line => line.Trim() != string.Empty);
        }

        [Fact]
        public void SceneOfThreeLayersSavedClosedAndReopenedFromTheWorkspaceTreeHasThem()
        {
            Assert.Equal("Harbour: Wells@MemoryDatasource, Roads@MemoryDatasource, New_Region@MemoryDatasource", DesktopDomain.Run(() => MainWindow.Run(SaveAndReopen)));
        }

        private static string SaveAndReopen(_FormMain form)
        {
            FormScene scene = NewScene(form, DatasetType.Region);
            Datasets datasets = DesktopApplication.ActiveApplication.Workspace.Datasources[0].Datasets;
            scene.SceneControl.Scene.Layers.Add(datasets.Create(new DatasetVectorInfo { Name = "Roads", Type = DatasetType.Line }), new Layer3DSettingVector { Style = new GeoStyle3D() }, true);
            scene.SceneControl.Scene.Layers.Add(datasets.Create(new DatasetVectorInfo { Name = "Wells", Type = DatasetType.Point }), new Layer3DSettingVector { Style = new GeoStyle3D() }, true);
            SaveAsHarbour(form, scene);
            Menu(form, "Open Scene");
            FormScene reopened = (FormScene)form.ActiveMdiChild;
            return reopened.Text + ": " + string.Join(", ", reopened.SceneControl.Scene.Layers.Cast<Layer3D>().Select(layer => layer.Name));
        }

        // Saves the scene as Harbour by Save Scene, closes its window and selects its node in the workspace tree.
        private static void SaveAsHarbour(_FormMain form, FormScene scene)
        {
            RoundFiveTests.Answer(() => Click(form, "Scene", "Save Scene"), dialog =>
            {
                LayerPageAndOutputTests.Field<Control>(dialog, "m_textBoxSceneName").Text = "Harbour";
                dialog.BeginInvoke((Action)LayerPageAndOutputTests.Field<Button>(dialog, "m_buttonCertain").PerformClick);
                return null;
            });
            scene.Close();
            SuperMap.UI.WorkspaceTree tree = SuperMap.Desktop.UI.CommonToolkit.GetWorkspaceManager().WorkspaceTree;
            tree.SelectedNode = tree.ScenesNode.Nodes.Cast<TreeNode>().Single(node => node.Text == "Harbour");
        }

        // The layer properties bar shows the filter of each layer selected in the layer manager: a filter typed for the point layer shows with it alone.
        [Fact]
        public void EachLayerSelectedWithTheLayerPropertiesBarShownShowsItsFilterAndNothingIsWritten()
        {
            Assert.Equal("New_CAD@MemoryDatasource: , New_Region@MemoryDatasource: , New_Line@MemoryDatasource: , New_Point@MemoryDatasource: SmID > 1; written: ",
                DesktopDomain.Run(() => MainWindow.Run(PropertiesBar)));
        }

        private static string PropertiesBar(_FormMain form)
        {
            FormScene scene = NewScene(form, DatasetType.Point);
            foreach (DatasetType type in new[] { DatasetType.Line, DatasetType.Region, DatasetType.CAD })
            {
                NewDataset(form, type);
                Datasets datasets = DesktopApplication.ActiveApplication.Workspace.Datasources[0].Datasets;
                MainWindow.Select(datasets[datasets.Count - 1]);
                Click(form, "Start", "Current Scene Window Dataset");
            }
            int from = DesktopApplication.ActiveApplication.Output.LineCount;
            Click(form, "Scene", "Layer3D Property");
            Control panel = LayerPageAndOutputTests.Field<Control>(_ControlLayer3DPropertyContainer.Layer3DPropertyContainer, "m_panelContainer");
            // The layers in the manager's order, the point layer (added first) last.
            TreeNode[] nodes = scene.Layer3DsTree.Layer3DsNode.Nodes.Cast<TreeNode>().ToArray();
            Func<TreeNode, string> select = node =>
            {
                scene.Layer3DsTree.SelectedNode = node;
                System.Windows.Forms.Application.DoEvents();
                return node.Text + ": " + LayerPageAndOutputTests.Field<Control>(panel.Controls[0], "m_textBoxDisplayFilter").Text;
            };
            select(nodes.Last());
            LayerPageAndOutputTests.Field<Control>(panel.Controls[0], "m_textBoxDisplayFilter").Text = "SmID > 1";
            return string.Join(", ", nodes.Select(select)) + "; written: " + MainWindow.Output(from, line => line.Trim() != string.Empty);
        }

        // Display Filter on a vector layer's menu opens the SQL expression dialog on its dataset; the sentence written there becomes the layer's filter.
        [Fact]
        public void DisplayFilterOnAVectorLayersMenuSetsTheFilterWrittenInItsDialog()
        {
            Assert.Equal("filter SmID > 1; written: ", DesktopDomain.Run(() => MainWindow.Run(form =>
            {
                FormScene scene = NewScene(form, DatasetType.Point);
                int from = DesktopApplication.ActiveApplication.Output.LineCount;
                RoundFiveTests.Answer(() => LayerMenu(scene, 0, "Display Filter"), dialog =>
                {
                    dialog.Controls.Find("m_textBoxSQLSentence", true).Single().Text = "SmID > 1";
                    return WorkspaceManagerTests.Press(dialog, "m_buttonCertain");
                });
                return "filter " + ((Layer3DDataset)scene.SceneControl.Scene.Layers[0]).DisplayFilter.AttributeFilter + "; written: " + MainWindow.Output(from, line => line.Trim() != string.Empty);
            })));
        }

        // Scene Route New twice makes route 2 the current one, which the route manager shows; Rename on its node renames that route.
        [Fact]
        public void TheRouteManagerShowsTheSecondNewRouteAndRenameRenamesIt()
        {
            Assert.Equal("shown Scene new root name2; routes Scene new root name1, Harbour", DesktopDomain.Run(() => MainWindow.Run(Routes)));
        }

        private static string Routes(_FormMain form)
        {
            FormScene scene = NewScene(form, DatasetType.Point);
            Click(form, "Scene", "Scene Route New");
            Click(form, "Scene", "Scene Route New");
            _ControlSceneRouteManager manager = ((_SceneRouteManagerContainer)form.DockBarManager[typeof(_SceneRouteManagerContainer)].Control).SceneRouteManagerControl;
            TreeView tree = LayerPageAndOutputTests.Field<TreeView>(manager, "m_treeViewRout");
            string shown = tree.Nodes[0].Text;
            tree.SelectedNode = tree.Nodes[0];
            LayerPageAndOutputTests.Field<ToolStripMenuItem>(manager, "m_toolStripMenuItemSRRename").PerformClick();
            tree.Controls.OfType<TextBox>().Single().Text = "Harbour";
            tree.Nodes[0].EndEdit(false);
            string result = "shown " + shown + "; routes " + string.Join(", ", scene.SceneControl.Scene.FlyManager.Routes.Cast<Route>().Select(route => route.Name));
            // Closing the scene asks whether to save its changed routes: No.
            RoundFiveTests.Answer(scene.Close, dialog => { dialog.DialogResult = DialogResult.No; return null; });
            return result;
        }

        // Output Scene Template on a saved scene's node writes the template of its layers, and Load Scene Template on the Scenes node makes a scene of them.
        [Fact]
        public void OutputSceneTemplateWritesTheSavedScenesLayersAndLoadSceneTemplateMakesASceneOfThem()
        {
            Assert.Equal("written New_Region@MemoryDatasource; loaded Harbour1: New_Region@MemoryDatasource over New_Region; written: ", DesktopDomain.Run(() => MainWindow.Run(Template)));
        }

        private static string Template(_FormMain form)
        {
            SaveAsHarbour(form, NewScene(form, DatasetType.Region));
            int from = DesktopApplication.ActiveApplication.Output.LineCount;
            string file = System.IO.Path.Combine(Programs.NewFolder("SceneTemplate"), "Harbour.xml");
            RoundFiveTests.Answer(() => Menu(form, "Output Scene Template"), dialog => RoundFiveTests.ChooseFile(dialog, file));
            string written = System.IO.File.Exists(file) ? System.IO.File.ReadAllText(file) : string.Empty;
            written = string.Join(" ", System.Text.RegularExpressions.Regex.Matches(written, "<sml:LayerName>(.*)</sml:LayerName>").Cast<System.Text.RegularExpressions.Match>().Select(m => m.Groups[1].Value));
            SuperMap.UI.WorkspaceTree tree = SuperMap.Desktop.UI.CommonToolkit.GetWorkspaceManager().WorkspaceTree;
            tree.SelectedNode = tree.ScenesNode;
            RoundFiveTests.Answer(() => Menu(form, "Load Scene Template"), dialog => RoundFiveTests.ChooseFile(dialog, file));
            FormScene loaded = (FormScene)form.ActiveMdiChild;
            return "written " + written + "; loaded " + loaded.Text + ": " + string.Join(", ", loaded.SceneControl.Scene.Layers.Cast<Layer3D>().Select(layer => layer.Name + " over " + ((Layer3DDataset)layer).Dataset.Name))
                + "; written: " + MainWindow.Output(from, line => line.Trim() != string.Empty);
        }
    }
}
