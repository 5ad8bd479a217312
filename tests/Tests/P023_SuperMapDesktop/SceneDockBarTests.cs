using System;
using System.IO;
using System.Linq;
using System.Xml;
using SuperMap.Desktop;
using Xunit;
using Tests.P006_SuperMapDesktop;

namespace Tests.P023_SuperMapDesktop
{
    /// <summary>
    /// The scene panels that the 3D scene window plugin's .config registers: the core merges the work environment's dock bars,
    /// a command finds its bar by the control's type, shows it, and the core builds the control from the XML.
    /// </summary>
    [Collection("Windows Forms")]
    public class SceneDockBarTests
    {
        [Fact]
        public void WorkEnvironmentRegistersTheScenePanelsWhichTheScenePropertyCommandShows()
        {
            Assert.Equal("Scene Property, OSGB Manager, Sun Manager, KML Properties, Scene Route Manager; hidden; shown, _ControlSceneProperty", Support.DesktopDomain.Run(Show));
        }

        private static string Show()
        {
            IDockBarManager bars = PropertyDockBarTests.StartWithWorkEnvironmentDockBars().DockBarManager;
            Type[] panels = { typeof(_ControlSceneProperty), typeof(_ControlOSGBManager), typeof(_ControlSunManagerContainer), typeof(_KmlPropertiesContainer), typeof(_SceneRouteManagerContainer) };
            string result = string.Join(", ", panels.Select(t => bars[t] == null ? "none" : bars[t].Text));
            IDockBar bar = bars[typeof(_ControlSceneProperty)];
            result += bar.Visible ? "; shown" : "; hidden";
            XmlDocument document = new XmlDocument();
            document.Load(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../WorkEnvironment/Default/SuperMap.Desktop.RealspaceView.config"));
            XMLRibbon ribbon = new XMLRibbon(PluginInfo.FromConfig(document.DocumentElement.OuterXml));
            ribbon.Load(document);
            XMLCommand command = (XMLCommand)ribbon.Tabs["RealspaceView_Scene"].Items["RealspaceView_SceneOperate"].Items["RealspaceView_SceneProperty"];
            command.BuildCtrlAction(null, null);
            command.CtrlAction.Run();
            bar.Build();
            return result + (bar.Visible ? "; shown, " : "; hidden, ") + (bar.Control == null ? "not built" : bar.Control.GetType().Name);
        }
    }
}
