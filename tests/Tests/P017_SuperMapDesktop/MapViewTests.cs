using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml;
using SuperMap.Desktop;
using Xunit;

namespace Tests.P017_SuperMapDesktop
{
    /// <summary>The desktop's main window with no window open.</summary>
    public class EmptyMainWindow : IFormMain, IFormManager
    {
        public void LayoutMdi(System.Windows.Forms.MdiLayout mdiLayout) { }
        public IFormManager FormManager { get { return this; } set { } }
        public IDockBarManager DockBarManager { get; set; }
        public SuperMap.Desktop.UI.ThemeStyle ThemeStyle { get; set; }
        public IRecentFileManager RecentFileManager { get { return null; } }
        public MdiFormType MdiFormType { get; set; }
        public IMdiTabGroupManager MdiTabGroupManager { get { return null; } }
        public IStatusBarManager StatusBarManager { get { return null; } }
        public IRibbonManager RibbonManager { get { return null; } }
        public event EventHandler Loaded { add { } remove { } }
        public IContextMenuManager ContextMenuManager { get { return null; } }
        public int Count { get { return 0; } set { } }
        public IForm this[int index] { get { return null; } }
        public IForm ActiveForm { get { return null; } set { } }
        public bool SaveAll(bool p0) { return true; }
        public bool CloseAll(bool p0) { return true; }
        public bool CloseAll() { return true; }
        public void BindForms(IForm[] forms, bool autoLayoutWindows) { }
        public bool NeedSave { get; set; }
        public bool Actived { get; set; }
        public bool FullScreen { get; set; }
        public IStatusBar StatusBar { get { return null; } }
    }

    /// <summary>The map window plugin joined to the desktop by its .config, each check in a domain of its own.</summary>
    [Collection("Windows Forms")]
    public class MapViewTests
    {
        private static string ConfigFile()
        {
            string folder = AppDomain.CurrentDomain.BaseDirectory;
            while (!File.Exists(Path.Combine(folder, "All.sln")))
            {
                folder = Path.GetDirectoryName(folder.TrimEnd('/'));
            }
            return Path.Combine(folder, "WorkEnvironment", "Default", "SuperMap.Desktop.MapView.config");
        }

        [Fact]
        public void ConfigurationNamesThePluginWhichTheCoreLoads()
        {
            Assert.Equal("SuperMap.Desktop._PluginMapView, default config is the file, loaded, created, map view set False", Support.DesktopDomain.Run(LoadPlugin));
        }

        private static string LoadPlugin()
        {
            SuperMap.Desktop.Application.ActiveApplication = new SuperMap.Desktop.Application();
            SuperMap.Desktop.Application.ActiveApplication.MainForm = new EmptyMainWindow();
            string text = File.ReadAllText(ConfigFile());
            PluginInfo info = PluginInfo.FromConfig(new XmlDocument { InnerXml = text }.DocumentElement.OuterXml);
            string result = info.ClassName + ", default config is "
                + (SuperMap.Desktop.Properties.MapViewResources.SuperMap_Desktop_MapView == text ? "the file" : "another text")
                + (_ProcessPlugin.CreatePluginFromConfigFile(ConfigFile()) == null ? ", not loaded" : ", loaded");
            try
            {
                Plugin.CreatePlugin(info);
                // Outside the desktop's licence the plugin logs the refusal and keeps no instance.
                return result + ", created, map view set " + (_PluginMapView.PluginMapView != null);
            }
            catch (TargetInvocationException e)
            {
                return result + ", " + e.InnerException.GetType().Name;
            }
        }

        [Fact]
        public void TheCoreBuildsTheCommandsOfTheRibbonAndMostWaitForAMapWindow()
        {
            // The drop-down and symbol boxes read their ribbon item when built, which the core hands them only in a running ribbon.
            Assert.Equal("265 commands, not built: MapViewViewBookmark,MapViewThemeTemplate,MapViewMarkerSymbol,MapViewMarkerSize,MapViewLineSymbol,MapViewFillSymbol,MapViewStyleTemplateMarker,MapViewStyleTemplateLine,MapViewStyleTemplateFill; enabled without a map window: "
                + "_CtrlActionMapLocation,_CtrlActionOverViewMap,_CtrlActionBuildBuffer,_CtrlActionMapScale,_CtrlActionLayerCurrentScaleToMaxVisible,_CtrlActionLayerCurrentScaleToMinVisible,_CtrlActionClearVisibleScale,_CtrlActionInputLayerTemplate,_CtrlActionOutputLayerTemplate,_CtrlActionBuildBuffer", Support.DesktopDomain.Run(BuildCommands));
        }

        private static string BuildCommands()
        {
            SuperMap.Desktop.Application.ActiveApplication = new SuperMap.Desktop.Application();
            SuperMap.Desktop.Application.ActiveApplication.MainForm = new EmptyMainWindow();
            XmlDocument document = new XmlDocument();
            document.Load(ConfigFile());
            PluginInfo info = PluginInfo.FromConfig(document.DocumentElement.OuterXml);
            XMLRibbon ribbon = new XMLRibbon(info);
            ribbon.Load(document);
            XMLContextMenus menus = new XMLContextMenus(info);
            menus.Load(document);
            List<XMLCommand> commands = new List<XMLCommand>();
            List<string> ids = new List<string>();
            foreach (XmlElement element in document.GetElementsByTagName("group"))
            {
                XmlElement tab = element.ParentNode as XmlElement;
                foreach (XmlElement item in element.ChildNodes.OfType<XmlElement>())
                {
                    string id = item.GetAttribute("id");
                    XMLCommand command = tab.Name == "tab"
                        ? (XMLCommand)ribbon.Tabs[tab.GetAttribute("id")].Items[element.GetAttribute("id")].Items[id]
                        : (XMLCommand)menus.ContextMenus[tab.GetAttribute("menuStrip")].Groups.Single(g => g.Key == element.GetAttribute("id")).Items[id];
                    command.BuildCtrlAction(null, null);
                    commands.Add(command);
                    ids.Add(id);
                }
            }
            string unbuilt = string.Join(",", ids.Where((id, i) => commands[i].CtrlAction == null || commands[i].CtrlAction.GetType().Assembly.GetName().Name != "SuperMap.Desktop.MapView"));
            string enabled = string.Join(",", commands.Where(c => c.CtrlAction != null && c.CtrlAction.Enable()).Select(c => c.CtrlAction.GetType().Name));
            string result = commands.Count + " commands, not built: " + unbuilt + "; enabled without a map window: " + enabled;
            return result;
        }
    }
}
