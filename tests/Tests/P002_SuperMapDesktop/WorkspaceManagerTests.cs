using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using SuperMap.Desktop;
using SuperMap.Desktop.UI;
using SuperMap.UI;
using Tests.P023_SuperMapDesktop;
using Tests.Support;
using Xunit;
using DesktopApplication = SuperMap.Desktop.Application;

namespace Tests.P002_SuperMapDesktop
{
    /// <summary>
    /// The dock bars and the workspace manager of the real main window, as a user works in them.
    /// </summary>
    [Collection("Windows Forms")]
    public class WorkspaceManagerTests
    {
        internal static WorkspaceControlManager Manager(_FormMain form)
        {
            return ((Control)form.DockBarManager[typeof(WorkspaceControlManager)]).Controls.Cast<Control>().SelectMany(c => c.Controls.Cast<Control>()).OfType<WorkspaceControlManager>().Single();
        }

        // Clicks the dialog's button of that name, as a user does; the dialog's title is returned.
        internal static string Press(Form dialog, string button)
        {
            string title = dialog.Text;
            ((Button)dialog.Controls.Find(button, true).Single()).PerformClick();
            return title;
        }

        // A right click on the node, as the tree takes it from the mouse.
        internal static void RightClick(TreeView tree, TreeNode node)
        {
            typeof(TreeView).GetMethod("OnNodeMouseClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(tree, new object[] { new TreeNodeMouseClickEventArgs(node, MouseButtons.Right, 1, 5, 5) });
            System.Windows.Forms.Application.DoEvents();
        }

        [Fact]
        public void DockBarsAreDockedAtAUsableSize()
        {
            Assert.Equal("Workspace Manager 201 wide, Layer Manager 201 wide, Output Window 200 high", DesktopDomain.Run(() => MainWindow.Run(form =>
            {
                Func<Type, Control> bar = type => (Control)form.DockBarManager[type];
                return "Workspace Manager " + bar(typeof(WorkspaceControlManager)).Width + " wide, Layer Manager " + bar(typeof(LayersControlManager)).Width
                    + " wide, Output Window " + bar(typeof(_Output)).Height + " high";
            })));
        }

        [Fact]
        public void RibbonSpansTheWindowAboveTheDockBars()
        {
            Assert.Equal("ribbon across True, Workspace Manager below it True", DesktopDomain.Run(() => MainWindow.Run(form =>
            {
                Control workspace = (Control)form.DockBarManager[typeof(WorkspaceControlManager)];
                return "ribbon across " + (form.Ribbon.Width == form.ClientSize.Width) + ", Workspace Manager below it " + (workspace.Top >= form.Ribbon.Bottom);
            })));
        }

        [Fact]
        public void WorkspaceTreeShowsTheDatasourceDatasetMapAndSceneMadeAndLetsTheClosedDatasourceGo()
        {
            Assert.Equal("Datasources: MemoryDatasource; MemoryDatasource: New_Point; Maps: Harbour map; Scenes: Workspace node caption scenes; Datasources: ", DesktopDomain.Run(() => MainWindow.Run(Tree)));
        }

        private static string Tree(_FormMain form)
        {
            WorkspaceTree tree = Manager(form).WorkspaceTree;
            Func<TreeNode, string> under = node => node.Text + ": " + string.Join(", ", node.Nodes.Cast<TreeNode>().Select(child => child.Text));
            Action<string> tab = text =>
            {
                MainWindow.TabButtons(form).First(button => button.Text == text).PerformClick();
                System.Windows.Forms.Application.DoEvents();
            };
            Action<TreeNode, string> menu = (node, text) =>
            {
                RightClick(tree, node);
                tree.NodeContextMenuStrips[((WorkspaceTreeNodeBase)node).NodeType].Items.Cast<ToolStripItem>().First(item => item.Text == text).PerformClick();
                System.Windows.Forms.Application.DoEvents();
            };
            tab("Data Editing");
            RoundFiveTests.Answer(() => MainWindow.Click(form, "New Memory Datasource"), dialog => Press(dialog, "m_buttonOK"));
            string result = under(tree.DatasourcesNode);
            RoundFiveTests.Answer(() => MainWindow.Click(form, "Point"), dialog => Press(dialog, "m_buttonCreate") + Press(dialog, "m_buttonClose"));
            result += "; " + under(tree.DatasourcesNode.Nodes[0]);
            RoundFiveTests.Answer(() => menu(tree.MapsNode, "New Map"), dialog => Press(dialog, "m_btnCancel"));
            tab("Map");
            RoundFiveTests.Answer(() => MainWindow.Click(form, "Map Wnd Save As"), dialog =>
            {
                dialog.Controls.Find("m_textBoxMapName", true).Single().Text = "Harbour map";
                dialog.BeginInvoke((System.Action)((Button)dialog.AcceptButton).PerformClick);
                return null;
            });
            result += "; " + under(tree.MapsNode);
            menu(tree.ScenesNode, "New Scene");
            tab("Scene");
            RoundFiveTests.Answer(() => MainWindow.Click(form, "Save Scene"), dialog => Press(dialog, "m_buttonCertain"));
            result += "; " + under(tree.ScenesNode);
            MainWindow.Select(((WorkspaceTreeNodeBase)tree.DatasourcesNode.Nodes[0]).GetData());
            tab("Data");
            RoundFiveTests.Answer(() => MainWindow.Click(form, "Close Datasource"), dialog => { dialog.DialogResult = DialogResult.OK; return dialog.Text; });
            return result + "; " + under(tree.DatasourcesNode);
        }

        [Fact]
        public void MapsNodeMenuOffersNewMapWhichOpensTheDatasetBrowserAndThenAMapWindow()
        {
            Assert.Equal("New Map, Maps Sort Name; Form dataset browse form text; "
                + "map window Workspace node caption maps", DesktopDomain.Run(() => MainWindow.Run(form =>
            {
                WorkspaceTree tree = Manager(form).WorkspaceTree;
                RightClick(tree, tree.MapsNode);
                ToolStripItem[] items = tree.NodeContextMenuStrips[WorkspaceTreeNodeDataType.Maps].Items.Cast<ToolStripItem>().Where(item => item.Text != string.Empty).ToArray();
                string result = string.Join(", ", items.Select(item => item.Text));
                result += "; " + RoundFiveTests.Answer(() => items.First(item => item.Text == "New Map").PerformClick(), dialog => Press(dialog, "m_btnCancel"));
                return result + "; map window " + string.Join(", ", form.MdiChildren.OfType<FormMap>().Select(map => map.Text));
            })));
        }

        [Fact]
        public void LayoutElementsAndChartDatasetGroupMenusHoldTheirCommands()
        {
            Assert.Equal("layout elements: Paste, Delete, Bring to Front, Send to Back, Send Backward; dataset group: Open chart in the current map, Delete Group", DesktopDomain.Run(() => MainWindow.Run(form =>
            {
                FormLayout layout = new FormLayout("Layout") { MdiParent = form };
                layout.Show();
                Func<ContextMenuStrip, string> commands = menu =>
                {
                    ((_ContextMenu)menu).Build();
                    return string.Join(", ", menu.Items.Cast<ToolStripItem>().Where(item => item.Text != string.Empty).Select(item => item.Text));
                };
                return "layout elements: " + commands(layout.LayoutGeometryContextMenu) + "; dataset group: " + commands(Manager(form).ContextMenuDatasetGroup);
            })));
        }

        // The user's data (CityData) and a new map of its Wells, made by New Map on the workspace tree's Maps node; the tree is returned.
        internal static WorkspaceTree NewWellsMap(_FormMain form)
        {
            CityData.Create();
            WorkspaceTree tree = Manager(form).WorkspaceTree;
            RightClick(tree, tree.MapsNode);
            RoundFiveTests.Answer(() => tree.NodeContextMenuStrips[WorkspaceTreeNodeDataType.Maps].Items.Cast<ToolStripItem>().First(item => item.Text == "New Map").PerformClick(), dialog =>
            {
                dialog.Controls.Find("m_listView", true).OfType<ListView>().Single().Items.Cast<ListViewItem>().First(item => item.Text == "Wells").Selected = true;
                return Press(dialog, "m_btnOk");
            });
            return tree;
        }

        // A new map of the Wells, its layer hidden by Layers > Layer Visible; Data > Close Workspace closes the window and, the new
        // workspace having no file yet, asks where to save it: saved as Harbour.smwu, the workspace closes and its tree empties;
        // the Data tab's name, type and version and the tree's top node show the new workspace.
        [Fact]
        public void CloseWorkspaceWithAModifiedMapOpenSavesItWhereTheUserSaysAndEmptiesTheTree()
        {
            Assert.Equal("Workspace save as; windows 0; Datasources 0, Maps 0; Text box default workspace caption, Workspace type default, Workspace version ugc60, Workspace; output: ", DesktopDomain.Run(() => MainWindow.Run(form =>
            {
                WorkspaceTree tree = NewWellsMap(form);
                LayersTree layers = SuperMap.Desktop.UI.CommonToolkit.LayersTreeWarp.GetLayersTree();
                layers.SelectedNode = layers.Nodes[0];
                MainWindowSceneTests.Click(form, "Layers", "Layer Visible");
                int from = DesktopApplication.ActiveApplication.Output.LineCount;
                MainWindow.ShowTab(form, "Data");
                string file = System.IO.Path.Combine(Programs.NewFolder("Harbour"), "Harbour.smwu");
                string shown = RoundFiveTests.Answer(() => MainWindow.Click(form, "Close Workspace"), dialog => { dialog.Controls.Find("m_textBoxFile", true).Single().Text = file; return Press(dialog, "m_buttonSave"); });
                string boxes = string.Join(", ", form.Ribbon.Controls.OfType<FlowLayoutPanel>().Single().Controls.Cast<Control>().SelectMany(box => box.Controls.OfType<ToolStrip>())
                    .SelectMany(strip => strip.Items.OfType<ToolStripControlHost>()).Select(host => host.Control).OfType<TextBox>().Select(box => box.Text).Where(text => text.Length > 0));
                return shown + "; windows " + form.FormManager.Count + "; Datasources " + tree.DatasourcesNode.Nodes.Count + ", Maps " + tree.MapsNode.Nodes.Count
                    + "; " + boxes + ", " + tree.Nodes[0].Text + "; output: " + MainWindow.Output(from, line => line.Trim().Length > 0);
            })));
        }
    }
}
