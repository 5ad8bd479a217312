using System.Linq;
using System.Windows.Forms;
using SuperMap.Desktop;
using SuperMap.UI;
using Tests.P002_SuperMapDesktop;
using Tests.P023_SuperMapDesktop;
using Tests.Support;
using Xunit;
using DesktopApplication = SuperMap.Desktop.Application;

namespace Tests.P017_SuperMapDesktop
{
    /// <summary>A label theme of a map in the real main window.</summary>
    [Collection("Windows Forms")]
    public class LabelThemeTests
    {
        // A new map of the Wells from the Maps node's menu; Themes > Theme Label Uniform Default adds the label layer and opens its panel, whose
        // node, selected in the layer manager, Layers > Remove Layer takes out (confirmed): the theme goes with it and nothing is written to the output window.
        [Fact]
        public void AUniformLabelThemeLayerIsAddedAndRemovedWritingNothing()
        {
            Assert.Equal("layers 2, label theme True, panel shown; removed: layers 1; output: ", DesktopDomain.Run(() => MainWindow.Run(LabelTheme)));
        }

        private static string LabelTheme(_FormMain form)
        {
            CityData.Create();
            WorkspaceTree workspace = WorkspaceManagerTests.Manager(form).WorkspaceTree;
            WorkspaceManagerTests.RightClick(workspace, workspace.MapsNode);
            RoundFiveTests.Answer(() => workspace.NodeContextMenuStrips[WorkspaceTreeNodeDataType.Maps].Items.Cast<ToolStripItem>().First(item => item.Text == "New Map").PerformClick(), dialog =>
            {
                Lists(dialog).Single().Items.Cast<ListViewItem>().First(item => item.Text == "Wells").Selected = true;
                return WorkspaceManagerTests.Press(dialog, "m_btnOk");
            });
            LayersTree tree = SuperMap.Desktop.UI.CommonToolkit.LayersTreeWarp.GetLayersTree();
            tree.SelectedNode = tree.Nodes[0];
            int from = DesktopApplication.ActiveApplication.Output.LineCount;
            MainWindowSceneTests.Click(form, "Themes", "Theme Label Uniform Default");
            IDockBar panel = Enumerable.Range(0, form.DockBarManager.Count).Select(i => form.DockBarManager[i]).Single(bar => bar.ControlName == "SuperMap.Desktop._ControlThemePropertyDockBar");
            SuperMap.Mapping.Map map = _PluginMapView.CurrentFormMap.MapControl.Map;
            string result = "layers " + map.Layers.Count + ", label theme " + (map.Layers[0].Theme is SuperMap.Mapping.ThemeLabel) + ", panel " + (panel.Visible ? "shown" : "hidden");
            tree.SelectedNode = tree.Nodes[0];
            RoundFiveTests.Answer(() => MainWindowSceneTests.Click(form, "Layers", "Remove Layer"), dialog => { dialog.DialogResult = DialogResult.OK; return null; });
            return result + "; removed: layers " + map.Layers.Count + "; output: " + MainWindow.Output(from, line => line.Trim().Length > 0);
        }

        internal static System.Collections.Generic.IEnumerable<ListView> Lists(Control control)
        {
            return control.Controls.Cast<Control>().SelectMany(c => (c is ListView ? new[] { (ListView)c } : new ListView[0]).Concat(Lists(c)));
        }
    }
}
