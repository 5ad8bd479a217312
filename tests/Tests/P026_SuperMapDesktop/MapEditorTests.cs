using System.IO;
using System.Linq;
using SuperMap.Desktop;
using SuperMap.UI;
using Xunit;
using DesktopApplication = SuperMap.Desktop.Application;
using Doubles = Tests.P009_SuperMapDesktop.RealspaceEditorTests;

namespace Tests.P026_SuperMapDesktop
{
    /// <summary>
    /// The map editor as the desktop joins it: its .config in the work environment names its commands, which the core
    /// builds from the ribbon XML and runs on a map window (the test doubles of part 009's tests).
    /// </summary>
    [Collection("Windows Forms")]
    public class MapEditorTests
    {
        private static XMLCommand Command(string ctrlActionClass)
        {
            PluginInfo info = PluginInfo.FromConfig(File.ReadAllText(Path.Combine(System.AppDomain.CurrentDomain.BaseDirectory, "../WorkEnvironment/Default/SuperMap.Desktop.MapEditor.config")));
            info.ParseUI();
            return Enumerable.Range(0, info.RibbonDefine.Tabs.Count).Select(t => info.RibbonDefine.Tabs[t])
                .SelectMany(tab => Enumerable.Range(0, tab.Items.Count).Select(g => tab.Items[g]))
                .SelectMany(group => Enumerable.Range(0, group.Items.Count).Select(c => group.Items[c]))
                .OfType<XMLCommand>().Single(c => c.CtrlActionClass == ctrlActionClass);
        }

        [Fact]
        public void LineToolPutsALineDrawingOnTheMapsDrawingManager()
        {
            Assert.Equal("Unchecked; GeometryDrawingLine Drawing Checked", Support.DesktopDomain.Run(DrawLine));
        }

        private static string DrawLine()
        {
            DesktopApplication.ActiveApplication = new DesktopApplication();
            Doubles.MapWindow map = new Doubles.MapWindow { Actived = true, MapControl = new DesktopMapControl() };
            DesktopApplication.ActiveApplication.MainForm = new Doubles.MainWindow(map);
            XMLCommand button = Command("SuperMap.Desktop._CtrlActionDrawingLine");
            button.BuildCtrlAction(null, map);
            string before = button.CtrlAction.Check().ToString();
            button.CtrlAction.Run();
            IGeometryDrawingManager manager = map.GeometryDrawingManager;
            return before + "; " + manager.CurrentGeometryDrawing.GetType().Name + " " + manager.DrawingTrackMode + " " + button.CtrlAction.Check();
        }
    }
}
