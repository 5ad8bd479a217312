using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using SuperMap.Desktop;
using SuperMap.Desktop.UI;
using SuperMap.UI;
using Tests.P002_SuperMapDesktop;
using Tests.P023_SuperMapDesktop;
using Tests.Support;
using Xunit;

namespace Tests.P041_SuperMapDesktop
{
    /// <summary>The layer manager's menus in the real main window, over a map of the kinds of dataset that the Data Editing tab makes.</summary>
    [Collection("Windows Forms")]
    public class LayerMenuTests
    {
        [Fact]
        public void EveryLayerMenuIsDefinedAndARightClickOnAMapLayerShowsItsMenu()
        {
            Assert.Equal("missing: ; Wells: Vector Layer (Attribute Table, Layer View Entire, Layer Visible, Layer Selectable, Rename Layer, Remove Layer, Layer Property); Notes: Text Layer (Layer View Entire, Layer Visible, Layer Selectable, Rename Layer, Remove Layer, Layer Property); "
                + "Plan: CAD Layer (Layer View Entire, Layer Visible, Layer Selectable, Rename Layer, Remove Layer, Layer Property, CAD Selected Geo Style Set, Theme Guide); "
                + "New_Grid: Grid Layer (Layer View Entire, Layer Visible, Rename Layer, Remove Layer, Layer Property, Grid Color Table, Layer Raster Resolution, Theme Guide, Theme Grid Unique Default, Theme Grid Range Default); "
                + "New_Image: Image Layer (Layer View Entire, Layer Visible, Rename Layer, Remove Layer, Layer Property, Display Band Indexes, Layer Raster Resolution)", DesktopDomain.Run(() => MainWindow.Run(form =>
            {
                // Every menu that the layer manager looks up, 2D and 3D, found in the menus the configs define.
                LayersControlManager manager = SuperMap.Desktop.UI.CommonToolkit.LayersTreeWarp.GetLayersControlManager();
                string missing = string.Join(" ", typeof(LayersControlManager).GetFields(BindingFlags.Instance | BindingFlags.NonPublic)
                    .Where(f => f.FieldType == typeof(ContextMenuStrip) && f.GetValue(manager) == null).Select(f => f.Name));
                SuperMap.Data.Datasource data = CityData.Create();
                data.Datasets.Create(new SuperMap.Data.DatasetVectorInfo("Notes", SuperMap.Data.DatasetType.Text));
                data.Datasets.Create(new SuperMap.Data.DatasetVectorInfo("Plan", SuperMap.Data.DatasetType.CAD));
                MainWindow.ShowTab(form, "Data Editing");
                foreach (string kind in new[] { "Grid", "Image" })
                {
                    RoundFiveTests.Answer(() => MainWindow.Click(form, kind), dialog => WorkspaceManagerTests.Press(dialog, "m_buttonOK"));
                }
                // A new map of every dataset from the Maps node; the layer manager follows its layers.
                WorkspaceTree tree = WorkspaceManagerTests.Manager(form).WorkspaceTree;
                WorkspaceManagerTests.RightClick(tree, tree.MapsNode);
                RoundFiveTests.Answer(() => tree.NodeContextMenuStrips[WorkspaceTreeNodeDataType.Maps].Items.Cast<ToolStripItem>().First(item => item.Text == "New Map").PerformClick(), dialog =>
                {
                    foreach (ListViewItem item in Lists(dialog).Single().Items) { item.Selected = true; }
                    return WorkspaceManagerTests.Press(dialog, "m_btnOk");
                });
                LayersTree layers = manager.LayersTree;
                // A menu shows (and stays shown until closed) once it is built for its first right click.
                return "missing: " + missing + "; " + string.Join("; ", new[] { "Wells", "Notes", "Plan", "New_Grid", "New_Image" }.Select(name => Shown(form, layers, layers.Nodes[name])));
            })));
        }

        [Fact]
        public void ARightClickOnASceneLayerShowsItsMenu()
        {
            Assert.Equal("New_Region: 3D Theme Layer (Zoom To Layer, Rename, Remove, Visible, Layer3D Manager Property, Layer3D Manager Theme Modify, Layer3D Manager Save As Theme3D Template, Input Theme 3D XML, Output Theme 3D XML); "
                + "New_Region@MemoryDatasource: 3D Dataset Layer (Attribute Table, Zoom To Layer, Rename, Remove, Visible, Selectable, Editable, Layer3D Manager Property, Display Filter, Input Style 3D XML, Output Style 3D XML, Layer3D Manager Save As Style3D Template, Region Selection Geo Style, Input Theme 3D XML); TerrainLayers: Terrain Layers (Add Terrain, Remove All Terrain, Open iServer Terrain Layer 3D)", DesktopDomain.Run(() => MainWindow.Run(form =>
            {
                // A scene of a region dataset and a label theme of it; their layers and the terrain branch in the layer manager.
                SuperMap.UI.Layer3DsTree tree = MainWindowSceneTests.NewScene(form, SuperMap.Data.DatasetType.Region).Layer3DsTree;
                MainWindowSceneTests.Click(form, "3D Style", "Theme Label3D Default");
                return string.Join("; ", new[] { tree.Layer3DsNode.Nodes[0], tree.Layer3DsNode.Nodes[1], tree.Nodes[1] }.Select(node => Shown(form, tree, node)));
            })));
        }

        [Fact]
        public void ARightClickOnAModelCacheLayerShowsThe3DLayerMenuWhoseVisibleHidesIt()
        {
            Assert.Equal("Town: 3D Layer of 31 commands; visible False", DesktopDomain.Run(() => MainWindow.Run(form =>
            {
                // A new scene and a new model cache added to it by Scene New Model Cache.
                MainWindowSceneTests.Click(form, "Start", "New Scene");
                FormScene scene = (FormScene)form.ActiveMdiChild;
                string file = System.IO.Path.Combine(Programs.NewFolder("ModelCache"), "Town.scm");
                RoundFiveTests.Answer(() => MainWindowSceneTests.Click(form, "Scene", "Scene New Model Cache"), dialog => RoundFiveTests.ChooseFile(dialog, file));
                string shown = Shown(form, scene.Layer3DsTree, scene.Layer3DsTree.Layer3DsNode.Nodes[0]);
                MainWindowSceneTests.LayerMenu(scene, 0, "Visible");
                return shown.Split('(')[0] + "of " + shown.Split(',').Length + " commands; visible " + scene.SceneControl.Scene.Layers[0].IsVisible;
            })));
        }

        // Right-clicks the node (any menu still shown closed first) and gives the menu shown over it (and closes it) with its commands.
        private static string Shown(_FormMain form, TreeView tree, TreeNode node)
        {
            Func<_ContextMenu[]> shown = () => Enumerable.Range(0, form.ContextMenuManager.Count).Select(i => (_ContextMenu)form.ContextMenuManager[i]).Where(m => m.Visible && m.Items.Count > 0).ToArray();
            Array.ForEach(shown(), m => m.Close());
            WorkspaceManagerTests.RightClick(tree, node);
            _ContextMenu menu = shown().Single();
            menu.Close();
            return node.Text + ": " + menu.Text + " (" + string.Join(", ", menu.Items.Cast<ToolStripItem>().Where(i => i.Text != "").Select(i => i.Text)) + ")";
        }

        private static System.Collections.Generic.IEnumerable<ListView> Lists(Control control)
        {
            return control.Controls.Cast<Control>().SelectMany(c => (c is ListView ? new[] { (ListView)c } : new ListView[0]).Concat(Lists(c)));
        }
    }
}
