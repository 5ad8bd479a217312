using System.Linq;
using System.Windows.Forms;
using SuperMap.Desktop;
using Tests.P017_SuperMapDesktop;
using Tests.P023_SuperMapDesktop;
using Tests.Support;
using Xunit;
using DesktopApplication = SuperMap.Desktop.Application;

namespace Tests.P041_SuperMapDesktop
{
    /// <summary>The desktop's child windows in the real main window: which one is active, with its Layer Manager, tabs and status bar.</summary>
    [Collection("Windows Forms")]
    public class ChildWindowTests
    {
        // A maximized map window, a second map window opened by New Map and closed: the first is the active window again.
        [Fact]
        public void TheMaximizedMapWindowLeftAfterAnotherMapWindowClosedIsActive()
        {
            Assert.Equal("active New_Point@MemoryDatasource, layers New_Point, tabs Map Layers, status bar shown; written: ", DesktopDomain.Run(() => MainWindow.Run(form =>
            {
                FormMap first = MapStatusBarTests.NewMap(form);
                first.WindowState = FormWindowState.Maximized;
                int from = DesktopApplication.ActiveApplication.Output.LineCount;
                MapStatusBarTests.NewMap(form).Close();
                System.Windows.Forms.Application.DoEvents();
                SuperMap.UI.LayersTree layers = SuperMap.Desktop.UI.CommonToolkit.LayersTreeWarp.GetLayersControlManager().LayersTree;
                IForm active = DesktopApplication.ActiveForm;
                return "active " + (active == null ? "none" : ((Form)active).Text) + ", layers " + string.Join(" ", layers.Nodes.Cast<TreeNode>().Select(node => node.Text))
                    + ", tabs " + string.Join(" ", MainWindow.TabButtons(form).Select(tab => tab.Text).Where(text => text == "Map" || text == "Layers"))
                    + ", status bar " + (first.Controls.OfType<StatusStrip>().Any() ? "shown" : "not shown")
                    + "; written: " + MainWindow.Output(from, line => line.Contains(" at ") || line.Contains("Exception"));
            })));
        }

        // A map and a scene tiled, the scene's layer renamed in the Layer Manager by typing; the pointer clicks the map window, then
        // the scene window: the scene is active, with its 3D tree in the Layer Manager and its tabs.
        [Fact]
        public void AfterARenameInTheLayerManagerTheSceneWindowClickedAfterTheMapWindowIsActive()
        {
            Assert.Equal("active scene, Layer Manager 3D [Layer3Ds Pond TerrainLayers ScreenLayer3Ds], tabs Scene; written: ", DesktopDomain.Run(() => MainWindow.Run(form =>
            {
                form.SetBounds(0, 0, 1280, 1000);
                FormMap map = MapStatusBarTests.NewMap(form);
                FormScene scene = MainWindowSceneTests.NewScene(form, SuperMap.Data.DatasetType.Region);
                int from = DesktopApplication.ActiveApplication.Output.LineCount;
                MainWindowSceneTests.Click(form, "Start", "Tile Vertically");
                MainWindowSceneTests.LayerMenu(scene, 0, "Rename");
                new[] { "key ctrl+a BackSpace", "type --delay 50 Pond", "key Return" }.ToList().ForEach(keys => MouseTipTests.Pointer(keys));
                foreach (Form window in new Form[] { map, scene })
                {
                    System.Drawing.Point center = window.PointToScreen(new System.Drawing.Point(window.ClientSize.Width / 2, window.ClientSize.Height / 2));
                    MouseTipTests.Pointer("mousemove " + center.X + " " + center.Y + " click 1");
                }
                SuperMap.Desktop.UI.LayersControlManager manager = SuperMap.Desktop.UI.CommonToolkit.LayersTreeWarp.GetLayersControlManager();
                TreeView tree = manager.Layer3DsTree != null && manager.Layer3DsTree.Visible ? (TreeView)manager.Layer3DsTree : manager.LayersTree;
                IForm active = DesktopApplication.ActiveForm;
                return "active " + (active == scene ? "scene" : active == map ? "map" : "none") + ", Layer Manager " + (tree is SuperMap.UI.Layer3DsTree ? "3D" : "2D")
                    + " [" + string.Join(" ", tree.Nodes.Cast<TreeNode>().SelectMany(node => new[] { node }.Concat(node.Nodes.Cast<TreeNode>())).Select(node => node.Text)) + "]"
                    + ", tabs " + string.Join(" ", MainWindow.TabButtons(form).Select(tab => tab.Text).Where(text => text == "Map" || text == "Scene"))
                    + "; written: " + MainWindow.Output(from, line => line.Trim().Length > 0);
            })));
        }
    }
}
