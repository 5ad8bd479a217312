using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using SuperMap.Desktop;
using SuperMap.UI;
using Tests.P002_SuperMapDesktop;
using Tests.P023_SuperMapDesktop;
using Tests.Support;
using Xunit;
using DesktopApplication = SuperMap.Desktop.Application;

namespace Tests.P041_SuperMapDesktop
{
    /// <summary>The SQL expression dialog, opened by one of its callers in the real main window.</summary>
    [Collection("Windows Forms")]
    public class SqlExpressionTests
    {
        // A new map of the Wells; Layers > Layer Property shows the layer's panel, whose display filter button opens the dialog on the Wells' fields:
        // the user double-clicks Depth, clicks > and types 20, and OK hands the expression to the panel, which sets it as the layer's display filter.
        [Fact]
        public void TheLayersDisplayFilterIsWrittenByClickingAFieldAndAnOperator()
        {
            Assert.Equal("fields Wells.Depth Wells.Name; 'Wells.Depth > 20'; filter Wells.Depth > 20; output: ", DesktopDomain.Run(() => MainWindow.Run(DisplayFilter)));
        }

        private static string DisplayFilter(_FormMain form)
        {
            CityData.Create();
            WorkspaceTree workspace = WorkspaceManagerTests.Manager(form).WorkspaceTree;
            WorkspaceManagerTests.RightClick(workspace, workspace.MapsNode);
            RoundFiveTests.Answer(() => workspace.NodeContextMenuStrips[WorkspaceTreeNodeDataType.Maps].Items.Cast<ToolStripItem>().First(item => item.Text == "New Map").PerformClick(), dialog =>
            {
                dialog.Controls.Find("m_listView", true).OfType<ListView>().Single().Items.Cast<ListViewItem>().First(item => item.Text == "Wells").Selected = true;
                return WorkspaceManagerTests.Press(dialog, "m_btnOk");
            });
            LayersTree tree = SuperMap.Desktop.UI.CommonToolkit.LayersTreeWarp.GetLayersTree();
            tree.SelectedNode = tree.Nodes[0];
            int from = DesktopApplication.ActiveApplication.Output.LineCount;
            MainWindowSceneTests.Click(form, "Layers", "Layer Property");
            Control panel = (Control)form.DockBarManager[typeof(_ControlLayerPropertyDockBar)];
            string fields = null;
            string answer = RoundFiveTests.Answer(() => ((Button)panel.Controls.Find("m_buttonDisplayFilter", true).Single()).PerformClick(), dialog =>
            {
                ListView list = dialog.Controls.Find("m_listViewFieldInfo", true).OfType<ListView>().Single();
                fields = string.Join(" ", list.Items.Cast<ListViewItem>().Select(item => item.Text).Where(name => !name.Contains(".Sm")));
                ListViewItem depth = list.Items.Cast<ListViewItem>().Single(item => item.Text == "Wells.Depth");
                depth.Selected = true;
                System.Drawing.Rectangle place = depth.SubItems[0].Bounds;
                typeof(Control).GetMethod("OnMouseDoubleClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(list, new object[] { new MouseEventArgs(MouseButtons.Left, 2, place.X + 2, place.Y + 2, 0) });
                ((Button)dialog.Controls.Find("m_buttonMore", true).Single()).PerformClick();
                TextBox sentence = dialog.Controls.Find("m_textBoxSQLSentence", true).OfType<TextBox>().Single();
                sentence.AppendText(" 20");
                string typed = "'" + sentence.Text + "'";
                WorkspaceManagerTests.Press(dialog, "m_buttonCertain");
                return typed;
            });
            SuperMap.Mapping.Layer layer = _PluginMapView.CurrentFormMap.MapControl.Map.Layers[0];
            return "fields " + fields + "; " + answer + "; filter " + layer.DisplayFilter.AttributeFilter + "; output: " + MainWindow.Output(from, line => line.Trim().Length > 0);
        }
    }
}
