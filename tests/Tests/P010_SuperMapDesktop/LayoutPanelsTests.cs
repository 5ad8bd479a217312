using System.Linq;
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
    }
}
