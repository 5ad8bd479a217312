using System;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using SuperMap.Data;
using SuperMap.Desktop;
using SuperMap.UI;
using Tests.P002_SuperMapDesktop;
using Tests.P023_SuperMapDesktop;
using Tests.Support;
using Xunit;
using DesktopApplication = SuperMap.Desktop.Application;

namespace Tests.P017_SuperMapDesktop
{
    /// <summary>The Theme Guide of a map in the real main window.</summary>
    [Collection("Windows Forms")]
    public class ThemeGuideTests
    {
        // A new map of the Wells and a float grid dem; Themes > Theme Guide with the Wells' layer selected, Theme label and its first
        // template, OK: a label theme layer is added over it; with dem's layer, Theme grid unique, OK: the command tells in the output
        // window that it makes no unique theme of dem's float cells, and adds nothing.
        [Fact]
        public void OkBuildsTheThemeChosenInTheGuide()
        {
            Assert.Equal("Wells: layers 3, label theme True; dem: layers 3; output: Theme grid unique message pixel format: dem",
                DesktopDomain.Run(() => MainWindow.Run(Guide)));
        }

        private static string Guide(_FormMain form)
        {
            CityData.Create().Datasets.Create(new DatasetGridInfo { Name = "dem", Width = 10, Height = 5, Bounds = new Rectangle2D(0, 0, 100, 50), PixelFormat = PixelFormat.Single });
            WorkspaceTree workspace = WorkspaceManagerTests.Manager(form).WorkspaceTree;
            WorkspaceManagerTests.RightClick(workspace, workspace.MapsNode);
            RoundFiveTests.Answer(() => workspace.NodeContextMenuStrips[WorkspaceTreeNodeDataType.Maps].Items.Cast<ToolStripItem>().First(item => item.Text == "New Map").PerformClick(), dialog =>
            {
                LabelThemeTests.Lists(dialog).Single().Items.Cast<ListViewItem>().Where(item => item.Text == "Wells" || item.Text == "dem").ToList().ForEach(item => item.Selected = true);
                return WorkspaceManagerTests.Press(dialog, "m_btnOk");
            });
            LayersTree tree = SuperMap.Desktop.UI.CommonToolkit.LayersTreeWarp.GetLayersTree();
            SuperMap.Mapping.Map map = _PluginMapView.CurrentFormMap.MapControl.Map;
            int from = DesktopApplication.ActiveApplication.Output.LineCount;
            Func<string, string, string> guide = (layer, type) =>
            {
                tree.SelectedNode = tree.Nodes.Cast<TreeNode>().Last(node => node.Text == layer);
                RoundFiveTests.Answer(() => MainWindowSceneTests.Click(form, "Themes", "Theme Guide"), dialog =>
                {
                    TreeView types = LayerPageAndOutputTests.Field<TreeView>(dialog, "m_treeViewType");
                    types.SelectedNode = types.Nodes.Cast<TreeNode>().Single(node => node.Text == type);
                    dialog.BeginInvoke((System.Action)(() => WorkspaceManagerTests.Press(dialog, "m_buttonOk")));
                    return null;
                });
                return layer + ": layers " + map.Layers.Count;
            };
            string result = guide("Wells", "Theme label") + ", label theme " + (map.Layers[0].Theme is SuperMap.Mapping.ThemeLabel) + "; " + guide("dem", "Theme grid unique");
            return result + "; output: " + Regex.Replace(MainWindow.Output(from, line => line.Trim().Length > 0), @"\[[-0-9: ]+\] ", "");
        }
    }
}
