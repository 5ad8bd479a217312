using System;
using System.Linq;
using System.Windows.Forms;
using SuperMap.Desktop;
using SuperMap.Mapping;
using SuperMap.UI;
using Tests.P002_SuperMapDesktop;
using Tests.P023_SuperMapDesktop;
using Tests.Support;
using Xunit;
using DesktopApplication = SuperMap.Desktop.Application;

namespace Tests.P017_SuperMapDesktop
{
    /// <summary>The default theme commands of a map in the real main window.</summary>
    [Collection("Windows Forms")]
    public class ThemeDefaultsTests
    {
        // A new map of the Wells and the Lakes from the Maps node's menu; Themes > Theme Graduated Symbol Default, Label Matrix Default,
        // Unique Default, Range Default and Graph Uniform Default with the Wells' layer active, Dot Density Default with the Lakes'; each
        // new theme layer's theme read back, then Output Theme XML on the label theme's node saved in a file. Nothing is written to the
        // output window.
        [Fact]
        public void DefaultThemesKeepTheirSettingsAndALabelThemeIsSavedAsXml()
        {
            Assert.Equal("GraduatedSymbol Depth 27.83 Orange; DotDensity SmArea Orange; Label cell Violet; Unique; Range; Graph; panel shown; xml saved True; output: ",
                DesktopDomain.Run(() => MainWindow.Run(Themes)));
        }

        // The gallery that the Theme Template button drops down (made as its action makes it) lists a template folder whose name
        // holds a dot as a group (its template, without a preview picture, is not listed).
        [Fact]
        public void ThemeTemplateGalleryListsAFolderWhoseNameHoldsADot()
        {
            Assert.Equal("Unique Templates, v1.2", DesktopDomain.Run(() => MainWindow.Run(form =>
            {
                string root = System.IO.Path.Combine(System.IO.Path.GetTempPath(), Guid.NewGuid().ToString("N"));
                System.IO.Directory.CreateDirectory(System.IO.Path.Combine(root, "v1.2"));
                System.IO.File.WriteAllText(System.IO.Path.Combine(root, "v1.2", "Roads.xml"), "<Theme/>");
                try
                {
                    _ButtonDropdown button = new _ButtonDropdown("MapViewThemeTemplate");
                    Janus.Windows.Ribbon.Gallery gallery = (Janus.Windows.Ribbon.Gallery)ThemeTemplateGalleryManager.CreateThemeTemplateGallery(button, root, "Unique Templates");
                    typeof(Janus.Windows.Ribbon.DropDownCommand).GetMethod("OnDropDownOpening", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(button, null);
                    return string.Join(", ", gallery.GalleryItems.Cast<Janus.Windows.Ribbon.GalleryItem>().Select(item => item.Text));
                }
                finally
                {
                    System.IO.Directory.Delete(root, true);
                }
            })));
        }

        // A new map of the Wells and the Lakes from the Maps node's menu; a function that runs a Themes command on the layer of that
        // dataset and gives the theme of the layer it adds (null for none).
        internal static Func<string, string, Theme> CityMap(_FormMain form, bool grid = false)
        {
            CityData.Create();
            if (grid)
            {
                MainWindow.ShowTab(form, "Data Editing");
                RoundFiveTests.Answer(() => MainWindow.Click(form, "Grid"), dialog => WorkspaceManagerTests.Press(dialog, "m_buttonOK"));
            }
            WorkspaceTree workspace = WorkspaceManagerTests.Manager(form).WorkspaceTree;
            WorkspaceManagerTests.RightClick(workspace, workspace.MapsNode);
            RoundFiveTests.Answer(() => workspace.NodeContextMenuStrips[WorkspaceTreeNodeDataType.Maps].Items.Cast<ToolStripItem>().First(item => item.Text == "New Map").PerformClick(), dialog =>
            {
                dialog.Controls.Find("m_listView", true).OfType<ListView>().SelectMany(list => list.Items.Cast<ListViewItem>()).Where(item => item.Text != "Roads").ToList().ForEach(item => item.Selected = true);
                return WorkspaceManagerTests.Press(dialog, "m_btnOk");
            });
            FormMap window = (FormMap)form.ActiveMdiChild;
            MapWindowJobTests.AfterTheFocusTimer();
            Map map = window.MapControl.Map;
            return (name, command) =>
            {
                window.ActiveLayers = new[] { map.Layers.Cast<Layer>().Single(layer => layer.Dataset.Name == name && layer.Theme == null) };
                Layer[] before = map.Layers.Cast<Layer>().ToArray();
                MainWindowSceneTests.Click(form, "Themes", command);
                Layer added = map.Layers.Cast<Layer>().Except(before).SingleOrDefault();
                return added == null ? null : added.Theme;
            };
        }

        private static string Themes(_FormMain form)
        {
            Func<string, string, Theme> run = CityMap(form);
            int from = DesktopApplication.ActiveApplication.Output.LineCount;
            ThemeGraduatedSymbol graduated = (ThemeGraduatedSymbol)run("Wells", "Theme Graduated Symbol Default");
            string result = graduated.Type + " " + graduated.Expression + " " + Math.Round(graduated.BaseValue, 2) + " " + graduated.PositiveStyle.LineColor.Name;
            ThemeDotDensity dots = (ThemeDotDensity)run("Lakes", "Theme Dot Density Default");
            result += "; " + dots.Type + " " + dots.DotExpression + " " + dots.Style.LineColor.Name;
            ThemeLabel matrix = (ThemeLabel)run("Wells", "Theme Label Matrix Default");
            result += "; " + matrix.Type + " cell " + ((LabelMatrixSymbolCell)matrix.Labels[0, 0]).Style.LineColor.Name;
            foreach (string command in new[] { "Theme Unique Default", "Theme Range Default", "Theme Graph Uniform Default" })
            {
                Theme theme = run("Wells", command);
                result += "; " + (theme == null ? "none" : theme.Type.ToString());
            }
            IDockBar panel = Enumerable.Range(0, form.DockBarManager.Count).Select(i => form.DockBarManager[i]).Single(bar => bar.ControlName == "SuperMap.Desktop._ControlThemePropertyDockBar");
            result += "; panel " + (panel.Visible ? "shown" : "hidden");
            LayersTree tree = SuperMap.Desktop.UI.CommonToolkit.LayersTreeWarp.GetLayersTree();
            tree.SelectedNode = tree.Nodes.Cast<LayersTreeNodeBase>().First(node => node.Layer.Theme == matrix);
            string file = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "LabelMatrix.xml");
            System.IO.File.Delete(file);
            RoundFiveTests.Answer(() => MainWindowSceneTests.Click(form, "Themes", "Output Theme XML"), dialog => RoundFiveTests.ChooseFile(dialog, file));
            return result + "; xml saved " + System.IO.File.Exists(file) + "; output: " + MainWindow.Output(from, line => line.Trim().Length > 0);
        }
    }
}
