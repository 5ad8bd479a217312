using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using SuperMap.Data;
using SuperMap.Desktop;
using Xunit;
using DesktopApplication = SuperMap.Desktop.Application;

namespace Tests.P010_SuperMapDesktop
{
    /// <summary>The layout window's property panels in the real main window: the dock bars its commands look up.</summary>
    [Collection("Windows Forms")]
    public class LayoutPanelsTests
    {
        // A new layout, what it writes; Layout Property; a map element selected and its menu's Map Properties.
        [Fact]
        public void NewLayoutOpensCleanAndItsCommandsShowTheLayoutAndMapElementPanels()
        {
            Assert.Equal("written: none; layout panel shown True of the layout True; element panel shown True _GeometryPropertyMapInfoControl", Support.DesktopDomain.Run(() => Support.MainWindow.Run(
                form =>
                {
                    IOutput output = DesktopApplication.ActiveApplication.Output;
                    int from = output.LineCount;
                    LayoutViewTests.Press(form, "Layouts", "New Layout");
                    return "written: " + (output.LineCount == from ? "none" : string.Join("|", Enumerable.Range(from, output.LineCount - from).Select(i => output[i])));
                },
                form =>
                {
                    LayoutViewTests.Press(form, "Layout Window", "Layout Property");
                    IDockBar bar = form.DockBarManager[typeof(_LayoutProperty)];
                    return "layout panel shown " + bar.Visible + " of the layout " + (((_LayoutProperty)bar.Control).FormLayout == _PluginLayoutView.CurrentFormLayout);
                },
                form =>
                {
                    SuperMap.UI.MapLayoutControl control = _PluginLayoutView.CurrentFormLayout.MapLayoutControl;
                    control.MapLayout.Elements.AddNew(new GeoMap());
                    control.MapLayout.Selection.Add(control.MapLayout.Elements.GetID());
                    WindowMenusTests.RightClick(form, control);
                    ((ContextMenuStrip)form.ContextMenuManager["SuperMap.Desktop._FormLayout.LayoutMapObjContextMenu"]).Items.Cast<ToolStripItem>().Single(item => item.Text == "Map Properties").PerformClick();
                    IDockBar bar = form.DockBarManager[typeof(_MapLayoutPropertyContainer)];
                    return "element panel shown " + bar.Visible + " " + ((_MapLayoutPropertyContainer)bar.Control).PropertyControl.GetType().Name;
                })));
        }

        // A map frame dragged on a new layout with the Map tool, clicked with Layout Select, and the saved City map chosen in its Map
        // Properties panel.
        private static SuperMap.UI.MapLayoutControl FrameOfCityMap(_FormMain form)
        {
            P017_SuperMapDesktop.MapWindowJobTests.SavedCityMap();
            LayoutViewTests.Press(form, "Layouts", "New Layout");
            SuperMap.UI.MapLayoutControl control = _PluginLayoutView.CurrentFormLayout.MapLayoutControl;
            LayoutViewTests.Press(form, "Layout Editing", "Map");
            Drag(control, 20, 20, 120, 100);
            LayoutViewTests.Press(form, "Layout Window", "Layout Select");
            Drag(control, 60, 60, 60, 60);
            Menu(form, control, "LayoutMapObjContextMenu", "Map Properties");
            ((ComboBox)Panel(form).Controls.Find("m_comboBoxMap", true)[0]).SelectedItem = "City map";
            return control;
        }

        // The left button pressed on the one pixel, moved and let go on the other, as Windows Forms hands it to the layout control.
        internal static void Drag(Control control, int x, int y, int toX, int toY)
        {
            foreach ((string handler, int atX, int atY) in new[] { ("OnMouseDown", x, y), ("OnMouseMove", toX, toY), ("OnMouseUp", toX, toY) })
            {
                typeof(Control).GetMethod(handler, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(control, new object[] { new MouseEventArgs(MouseButtons.Left, 1, atX, atY, 0) });
            }
        }

        private static void Menu(_FormMain form, Control control, string menu, string item)
        {
            WindowMenusTests.RightClick(form, control);
            ((ContextMenuStrip)form.ContextMenuManager["SuperMap.Desktop._FormLayout." + menu]).Items.Cast<ToolStripItem>().Single(i => i.Text == item).PerformClick();
        }

        private static Control Panel(_FormMain form)
        {
            return ((_MapLayoutPropertyContainer)form.DockBarManager[typeof(_MapLayoutPropertyContainer)].Control).PropertyControl;
        }

        // A scale bar dragged beside the frame with the Scale tool, clicked, then its Scale Properties.
        [Fact]
        public void ScaleBarDrawnBesideAMapFrameNamesTheFramesMapInItsPanel()
        {
            Assert.Equal("scale bar of City map", Support.DesktopDomain.Run(() => Support.MainWindow.Run(form =>
            {
                SuperMap.UI.MapLayoutControl control = FrameOfCityMap(form);
                LayoutViewTests.Press(form, "Layout Editing", "Scale");
                Drag(control, 130, 80, 200, 100);
                Drag(control, 160, 90, 160, 90);
                Menu(form, control, "LayoutMapScaleObjContextMenu", "Scale Properties");
                return "scale bar of " + Panel(form).Controls.Find("m_textBoxMapName", true)[0].Text;
            })));
        }

        // The frame's Map Grid from its menu, showing the grid type it offers for the frame without a grid, that type picked and OK
        // clicked; the frame's grid read back.
        [Fact]
        public void MapGridOpensOnAFrameOfASavedMapAndItsOkGivesTheFrameItsGrid()
        {
            Assert.Equal("Map Grid Setting showing Measured Grid offering Measured Grid; frame grid MeasuredGrid", Support.DesktopDomain.Run(() => Support.MainWindow.Run(form =>
            {
                SuperMap.UI.MapLayoutControl control = FrameOfCityMap(form);
                string shown = P023_SuperMapDesktop.RoundFiveTests.Answer(() => Menu(form, control, "LayoutMapObjContextMenu", "Map Grid"), dialog =>
                {
                    ComboBox type = (ComboBox)dialog.Controls.Find("m_comboBoxGridType", true)[0];
                    string showing = type.Text;
                    type.SelectedIndex = 0;
                    dialog.BeginInvoke((System.Action)(() => ((Button)dialog.Controls.Find("m_buttonOK", true)[0]).PerformClick()));
                    return dialog.Text + " showing " + showing + " offering " + string.Join(", ", type.Items.Cast<object>().Select(type.GetItemText));
                });
                control.MapLayout.Elements.SeekID(control.MapLayout.Selection[0]);
                return shown + "; frame grid " + ((GeoMap)control.MapLayout.Elements.GetGeometry()).MapGrid.GridType;
            })));
        }
    }
}
