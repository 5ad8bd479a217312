using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using SuperMap.Data;
using SuperMap.Desktop;
using SuperMap.Mapping;
using SuperMap.UI;
using Tests.P002_SuperMapDesktop;
using Tests.P023_SuperMapDesktop;
using Tests.Support;
using Xunit;

namespace Tests.P017_SuperMapDesktop
{
    /// <summary>A saved map renamed on its workspace tree node in the desktop's real main window.</summary>
    [Collection("Windows Forms")]
    public class WorkspaceMapRenameTests
    {
        [Fact]
        public void AMapRenamedOnItsNodeIsBrowsedUnderItsNewNameWithItsLayersAndAnEmptyNameKeepsIt()
        {
            Assert.Equal("Maps: Town map; browsed Town map: New_Point; empty name: Maps: Town map", DesktopDomain.Run(() => MainWindow.Run(Rename)));
        }

        // A point dataset's map from New Map on the Maps node, saved as City map and closed; renamed Town map on its node, browsed, then given no name.
        private static string Rename(_FormMain form)
        {
            WorkspaceTree tree = WorkspaceManagerTests.Manager(form).WorkspaceTree;
            MainWindowSceneTests.NewDataset(form, DatasetType.Point);
            RoundFiveTests.Answer(() => Menu(tree, tree.MapsNode, "New Map"), dialog =>
            {
                ((ListView)dialog.Controls.Find("m_listView", true).Single()).Items[0].Selected = true;
                return WorkspaceManagerTests.Press(dialog, "m_btnOk");
            });
            RoundFiveTests.Answer(() => MainWindowSceneTests.Click(form, "Map", "Map Wnd Save As"), dialog =>
            {
                dialog.Controls.Find("m_textBoxMapName", true).Single().Text = "City map";
                dialog.BeginInvoke((System.Action)((Button)dialog.AcceptButton).PerformClick);
                return null;
            });
            form.ActiveMdiChild.Close();
            Type(tree, "City map", "Town map");
            string result = "Maps: " + string.Join(", ", tree.MapsNode.Nodes.Cast<TreeNode>().Select(node => node.Text));
            Menu(tree, tree.MapsNode.Nodes[0], "Map Browser");
            Map map = _PluginMapView.CurrentFormMap.MapControl.Map;
            result += "; browsed " + map.Name + ": " + string.Join(" ", Enumerable.Range(0, map.Layers.Count).Select(i => map.Layers[i].Name));
            Type(tree, "Town map", "");
            return result + "; empty name: Maps: " + string.Join(", ", tree.MapsNode.Nodes.Cast<TreeNode>().Select(node => node.Text));
        }

        // Rename on the map node's menu, the name typed into the label edit and Enter pressed, as a user does.
        private static void Type(WorkspaceTree tree, string map, string name)
        {
            Menu(tree, tree.MapsNode.Nodes.Cast<TreeNode>().Single(node => node.Text == map), "Workspace Map Rename");
            TextBox box = tree.Controls.OfType<TextBox>().Single(b => b.Visible);
            box.Text = name;
            typeof(Control).GetMethod("OnKeyDown", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(box, new object[] { new KeyEventArgs(Keys.Enter) });
            System.Windows.Forms.Application.DoEvents();
        }

        private static void Menu(WorkspaceTree tree, TreeNode node, string text)
        {
            WorkspaceManagerTests.RightClick(tree, node);
            tree.NodeContextMenuStrips[((WorkspaceTreeNodeBase)node).NodeType].Items.Cast<ToolStripItem>().First(item => item.Text == text).PerformClick();
            System.Windows.Forms.Application.DoEvents();
        }
    }
}
