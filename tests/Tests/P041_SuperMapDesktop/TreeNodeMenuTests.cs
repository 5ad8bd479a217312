using System.Linq;
using System.Windows.Forms;
using SuperMap.Desktop;
using SuperMap.UI;
using Tests.Support;
using Xunit;
using Answers = Tests.P023_SuperMapDesktop.RoundFiveTests;
using Tree = Tests.P002_SuperMapDesktop.WorkspaceManagerTests;

namespace Tests.P041_SuperMapDesktop
{
    /// <summary>
    /// The workspace tree's node menus in the real main window, on data made through the desktop's commands.
    /// </summary>
    [Collection("Windows Forms")]
    public class TreeNodeMenuTests
    {
        [Fact]
        public void TreeNodeMenus()
        {
            Assert.Equal("Datasources: Open File Datasource, Open Database Datasource, Open Web Datasource, New File Datasource, New Memory Datasource, New Database Datasource, "
                + "Sort Datasources by Name (off), Sort Datasources by Type (off), Sort Datasources by Opening Order (off), Close All Datasources; Resources: Marker Symbols, Line Symbols, Fill Symbols; "
                + "Marker Symbol Library: Marker Symbols; Line Symbol Library: Line Symbols; Fill Symbol Library: Fill Symbols; "
                + "Maps: New Map, Maps Sort Name (off); City map: Map Browser, Map Save As, Workspace Map Rename, Workspace Map Delete, Workspace Map Template, Map Grading; reopened City map: New_Point; "
                + "Layouts: New Layout, Sort by Name; City layout: Open Layout, Rename, Delete, Save As, Save As Template; reopened City layout: A5 Landscape; "
                + "New_Tabular: Browse Attribute Table; table New_Tabular@MemoryDatasource; NewImageCollection: Image Collection Manager, Synchronize Image Collection; "
                + "topology: Dataset Add To New Map, Dataset Add To Current Map", DesktopDomain.Run(() => MainWindow.Run(Data, Map, Layout, Table)));
        }

        // The display's own pointer right-clicks the Maps node, the first menu shown, and clicks New Map on it.
        [Fact]
        public void FirstRightClickOnANodeShowsItsMenuOnTopAndAPointerClickRunsItsCommand()
        {
            Assert.Equal("New Map: Form dataset browse form text; output: ", DesktopDomain.Run(() => MainWindow.Run(form =>
            {
                int from = SuperMap.Desktop.Application.ActiveApplication.Output.LineCount;
                CityData.Create();
                WorkspaceTree tree = Tree.Manager(form).WorkspaceTree;
                System.Drawing.Point node = tree.PointToScreen(new System.Drawing.Point(tree.MapsNode.Bounds.X + 10, tree.MapsNode.Bounds.Y + 5));
                MouseTipTests.Pointer("mousemove " + node.X + " " + node.Y + " click 3");
                ContextMenuStrip menu = tree.NodeContextMenuStrips[WorkspaceTreeNodeDataType.Maps];
                ToolStripItem item = menu.Items.Cast<ToolStripItem>().First(i => i.Text == "New Map");
                string shown = Answers.Answer(() => MouseTipTests.Pointer("mousemove " + (menu.Left + item.Bounds.X + 20) + " " + (menu.Top + item.Bounds.Y + 5) + " click 1"), dialog => { dialog.Close(); return dialog.Text; });
                return item.Text + ": " + shown + "; output: " + MainWindow.Output(from, line => line.Trim().Length > 0);
            })));
        }

        // A right click on the node: the commands of the menu it shows (a click on the one named), then the menu closed.
        private static string Menu(_FormMain form, TreeNode node, string click = null)
        {
            WorkspaceTree tree = Tree.Manager(form).WorkspaceTree;
            Tree.RightClick(tree, node);
            ContextMenuStrip menu = tree.NodeContextMenuStrips[((WorkspaceTreeNodeBase)node).NodeType];
            string shown = menu == null || !menu.Visible ? "no menu" : string.Join(", ", menu.Items.Cast<ToolStripItem>().Where(item => item.Text != string.Empty).Select(item => item.Text + (item.Enabled ? "" : " (off)")));
            if (click != null)
            {
                menu.Items.Cast<ToolStripItem>().First(item => item.Text == click).PerformClick();
            }
            if (menu != null)
            {
                menu.Close();
            }
            System.Windows.Forms.Application.DoEvents();
            return node.Text + ": " + shown;
        }

        private static TreeNode Node(_FormMain form, string text)
        {
            return All(Tree.Manager(form).WorkspaceTree.Nodes).First(node => node.Text == text);
        }

        private static System.Collections.Generic.IEnumerable<TreeNode> All(TreeNodeCollection nodes)
        {
            return nodes.Cast<TreeNode>().SelectMany(node => new[] { node }.Concat(All(node.Nodes)));
        }

        // A memory datasource with a point, a tabular and an image collection dataset; the menus of the datasources, resources and symbol libraries.
        private static string Data(_FormMain form)
        {
            MainWindow.ShowTab(form, "Data Editing");
            Answers.Answer(() => MainWindow.Click(form, "New Memory Datasource"), dialog => Tree.Press(dialog, "m_buttonOK"));
            Answers.Answer(() => MainWindow.Click(form, "Point"), dialog => Tree.Press(dialog, "m_buttonCreate") + Tree.Press(dialog, "m_buttonClose"));
            Answers.Answer(() => MainWindow.Click(form, "Tabular"), dialog => Tree.Press(dialog, "m_buttonCreate") + Tree.Press(dialog, "m_buttonClose"));
            Answers.Answer(() => MainWindow.Click(form, "Image Collection"), dialog => Tree.Press(dialog, "m_uiButtonOK"));
            WorkspaceTree tree = Tree.Manager(form).WorkspaceTree;
            return string.Join("; ", new[] { tree.DatasourcesNode, tree.ResourcesNode }.Concat(tree.ResourcesNode.Nodes.Cast<TreeNode>()).Select(node => Menu(form, node)));
        }

        // A map of the point dataset saved as City map and closed: the menus of the maps and of its node, whose Map Browser reopens it.
        private static string Map(_FormMain form)
        {
            Answers.Answer(() => Menu(form, Tree.Manager(form).WorkspaceTree.MapsNode, "New Map"), dialog =>
            {
                All(dialog.Controls).OfType<ListView>().Single().Items.Cast<ListViewItem>().First(item => item.Text == "New_Point").Selected = true;
                return Tree.Press(dialog, "m_btnOk");
            });
            MainWindow.ShowTab(form, "Map");
            Answers.Answer(() => MainWindow.Click(form, "Map Wnd Save As"), dialog =>
            {
                dialog.Controls.Find("m_textBoxMapName", true).Single().Text = "City map";
                dialog.BeginInvoke((System.Action)((Button)dialog.AcceptButton).PerformClick);
                return null;
            });
            _PluginMapView.CurrentFormMap.Close();
            string result = Menu(form, Node(form, "Maps")) + "; " + Menu(form, Node(form, "City map"), "Map Browser");
            SuperMap.Mapping.Layers layers = _PluginMapView.CurrentFormMap.MapControl.Map.Layers;
            return result + "; reopened " + _PluginMapView.CurrentFormMap.Text + ": " + string.Join(" ", Enumerable.Range(0, layers.Count).Select(i => layers[i].Name));
        }

        private static System.Collections.Generic.IEnumerable<Control> All(Control.ControlCollection controls)
        {
            return controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(All(c.Controls)));
        }

        // A new layout on A5 landscape paper saved as City layout and closed: the menus of the layouts and of its node, whose Open Layout reopens it.
        private static string Layout(_FormMain form)
        {
            P010_SuperMapDesktop.LayoutViewTests.Press(form, "Layouts", "New Layout");
            P010_SuperMapDesktop.LayoutViewTests.Press(form, "Layout Window", "Paper Orientation Horizontal", "Paper Size A5");
            Answers.Answer(() => MainWindow.Click(form, "Layout Window Save As"), dialog =>
            {
                dialog.Controls.Find("m_textBoxLayoutName", true).Single().Text = "City layout";
                dialog.BeginInvoke((System.Action)((Button)dialog.AcceptButton).PerformClick);
                return null;
            });
            _PluginLayoutView.CurrentFormLayout.Close();
            string result = Menu(form, Node(form, "Layouts")) + "; " + Menu(form, Node(form, "City layout"), "Open Layout");
            SuperMap.Layout.Paper paper = _PluginLayoutView.CurrentFormLayout.MapLayoutControl.MapLayout.Paper;
            return result + "; reopened " + _PluginLayoutView.CurrentFormLayout.Text + ": " + paper.Size + " " + paper.Orientation;
        }

        // The tabular dataset's menu, whose Browse Attribute Table opens its table; the image collection's and the topology datasets' menus.
        private static string Table(_FormMain form)
        {
            // Selected as a user clicks it: the frame plugin's handler of the tree's selection makes its dataset the active one.
            TreeNode tabular = MainWindow.Select(((WorkspaceTreeNodeBase)Node(form, "New_Tabular")).GetData());
            string result = Menu(form, tabular, "Browse Attribute Table") + "; table " + string.Join(", ", form.MdiChildren.OfType<FormSuperTabular>().Select(table => table.Text));
            // No command makes a topology dataset: its menu is read as the workspace manager holds it.
            ContextMenuStrip topology = Tree.Manager(form).ContextMenuDatasetTopology;
            ((_ContextMenu)topology).Build();
            return result + "; " + Menu(form, Node(form, "NewImageCollection")) + "; topology: " + string.Join(", ", topology.Items.Cast<ToolStripItem>().Select(item => item.Text));
        }
    }
}
