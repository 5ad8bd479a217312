extern alias ChartModule;
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml;
using SuperMap.Desktop;
using Xunit;
using Chart = ChartModule::SuperMap.Desktop;
using DesktopApplication = SuperMap.Desktop.Application;
using ColourModeChart = SuperMap.Mapping.ColourModeChart;

namespace Tests.P004_SuperMapDesktop
{
    /// <summary>The nautical chart plugin as the desktop joins it: its .config in the work environment, its ribbon commands.</summary>
    [Collection("Windows Forms")]
    public class ChartModuleTests
    {
        [Fact]
        public void TheLoaderFindsThePluginWhichTheLicenceRefuses()
        {
            Assert.Equal("SuperMap.Desktop._PluginChartModule, default config is the file, not loaded, 35 of 35 commands found, LicenseException",
                Support.DesktopDomain.Run(LoadPlugin));
        }

        private static string LoadPlugin()
        {
            DesktopApplication.ActiveApplication = new DesktopApplication();
            string folder = AppDomain.CurrentDomain.BaseDirectory;
            while (!File.Exists(Path.Combine(folder, "All.sln")))
            {
                folder = Path.GetDirectoryName(folder.TrimEnd('/'));
            }
            string file = Path.Combine(folder, "WorkEnvironment", "Default", "SuperMap.Desktop.ChartModule.config");
            string text = File.ReadAllText(file);
            PluginInfo info = _ProcessPlugin.ProcessConfig().Single(p => p.ClassName == "SuperMap.Desktop._PluginChartModule");
            Assembly assembly = typeof(Chart.Properties.ChartModuleResources).Assembly;
            string[] commands = new XmlDocument { InnerXml = text }.GetElementsByTagName("*").Cast<XmlElement>()
                .Select(e => e.GetAttribute("onAction")).Where(a => a.Length > 0).Distinct().ToArray();
            string result = info.ClassName + ", default config is "
                + (Chart.Properties.ChartModuleResources.SuperMap_Desktop_ChartModule == text ? "the file" : "another text")
                + (_ProcessPlugin.CreatePluginFromConfigFile(file) == null ? ", not loaded" : ", loaded")
                + ", " + commands.Count(c => assembly.GetType(c) != null) + " of " + commands.Length + " commands found";
            try
            {
                Plugin.CreatePlugin(info);
                return result + ", created";
            }
            catch (TargetInvocationException e)
            {
                return result + ", " + e.InnerException.GetType().Name;
            }
        }

        [Fact]
        public void ConfigNamesThePluginAndItsCommandsWhichStayOffWithoutAChartMap()
        {
            Assert.Equal("SuperMap.Desktop.ChartModule.dll, default config names it; 30 of 34 built, 1 enabled", Support.DesktopDomain.Run(BuildCommands));
        }

        private static string BuildCommands()
        {
            DesktopApplication.ActiveApplication = new DesktopApplication();
            PluginInfo info = _ProcessPlugin.ProcessConfig().Single(p => p.ClassName == "SuperMap.Desktop._PluginChartModule");
            string defaultConfig = PluginInfo.FromConfig(Chart.Properties.ChartModuleResources.SuperMap_Desktop_ChartModule).ClassName == info.ClassName ? "names it" : "names another";
            info.ParseUI();
            XMLCommand[] commands = Enumerable.Range(0, info.RibbonDefine.Tabs.Count).Select(t => info.RibbonDefine.Tabs[t])
                .SelectMany(tab => Enumerable.Range(0, tab.Items.Count).Select(g => tab.Items[g]))
                .SelectMany(group => Enumerable.Range(0, group.Items.Count).Select(c => group.Items[c]))
                .OfType<XMLCommand>().ToArray();
            // Of the 34 commands on the tab, four combo box commands hook their combo box when made, so without one they are not made.
            // The commands act on the active map window (part 017's FormMap) when its map holds a chart layer (or a chart selection), on the active chart dataset groups, or on the workspace's
            // datasources; there are none. Only the chart symbol library loader is always on.
            XMLCommand[] built = commands.Where(c => c.BuildCtrlAction(null, null) && c.CtrlAction != null).ToArray();
            return info.AssemblyName + ", default config " + defaultConfig + "; " + built.Length + " of " + commands.Length + " built, "
                + built.Count(c => c.CtrlAction.Enable()) + " enabled";
        }

        [Fact]
        public void ColourModesAreNamedBothWaysAndAnUnknownNameIsDayBright()
        {
            Assert.Equal("Day bright DayBright, Dusk Dusk, Night Night; unknown DayBright", Support.DesktopDomain.Run(ColourModes));
        }

        private static string ColourModes()
        {
            DesktopApplication.ActiveApplication = new DesktopApplication();
            string result = string.Join(", ", new[] { ColourModeChart.DayBright, ColourModeChart.Dusk, ColourModeChart.Night }
                .Select(mode => Chart._CtrlActionChartColourMode.GetChartColorModeName(mode))
                .Select(name => name + " " + Chart._CtrlActionChartColourMode.GetChartColorMode(name)));
            return result + "; unknown " + Chart._CtrlActionChartColourMode.GetChartColorMode("Noon");
        }
    }
}
