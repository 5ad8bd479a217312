using System.Linq;
using System.Windows.Forms;
using SuperMap.Desktop;
using Tests.P017_SuperMapDesktop;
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
    }
}
