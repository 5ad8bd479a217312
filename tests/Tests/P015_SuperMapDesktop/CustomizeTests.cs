using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml;
using SuperMap.Desktop;
using Xunit;

namespace Tests.P015_SuperMapDesktop
{
    /// <summary>The customising plugin joined to the desktop by its .config, each check in a domain of its own.</summary>
    [Collection("Windows Forms")]
    public class CustomizeTests
    {
        private static string ConfigFile()
        {
            string folder = AppDomain.CurrentDomain.BaseDirectory;
            while (!File.Exists(Path.Combine(folder, "All.sln")))
            {
                folder = Path.GetDirectoryName(folder.TrimEnd('/'));
            }
            return Path.Combine(folder, "WorkEnvironment", "Default", "SuperMap.Desktop.Customize.config");
        }

        [Fact]
        public void ConfigurationNamesThePluginWhichTheLicenceRefuses()
        {
            Assert.Equal("SuperMap.Desktop._PluginCustomize, loaded by the core: no, LicenseException", Support.DesktopDomain.Run(LoadPlugin));
        }

        private static string LoadPlugin()
        {
            SuperMap.Desktop.Application.ActiveApplication = new SuperMap.Desktop.Application();
            PluginInfo info = PluginInfo.FromConfig(File.ReadAllText(ConfigFile()));
            string result = info.ClassName + ", loaded by the core: " + (_ProcessPlugin.CreatePluginFromConfigFile(ConfigFile()) == null ? "no" : "yes");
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
        public void WorkEnvironmentBoxOfTheRibbonListsTheEnvironmentsAndSelectsTheActiveOne()
        {
            string[] result = Support.DesktopDomain.Run(ListEnvironments);
            Assert.Contains("Customized", result[0]);
            Assert.Equal(result[0], result[1]);
            Assert.Equal(result[2], result[3]);
        }

        private static string[] ListEnvironments()
        {
            // A work environment is a folder beside the binaries holding the frame's and the data view's plugin configurations (here named so).
            string folder = AppDomain.CurrentDomain.BaseDirectory + "../WorkEnvironment/Customized/";
            Directory.CreateDirectory(folder);
            foreach (string name in new[] { "Frame", "DataView" })
            {
                File.WriteAllText(folder + name + ".config", File.ReadAllText(ConfigFile()).Replace("SuperMap.Desktop.Customize", "SuperMap.Desktop." + name));
            }
            SuperMap.Desktop.Application.ActiveApplication = new SuperMap.Desktop.Application();
            WorkEnvironmentManager manager = SuperMap.Desktop.Application.ActiveApplication.WorkEnvironmentManager;
            XmlDocument document = new XmlDocument();
            document.Load(ConfigFile());
            XMLRibbon ribbon = new XMLRibbon(PluginInfo.FromConfig(document.DocumentElement.OuterXml));
            ribbon.Load(document);
            XMLRibbonComboBox xml = (XMLRibbonComboBox)ribbon.Tabs[0].Items["WorkEnvironment"].Items["WorkEnvironmentList"];
            IComboBox box = new _ComboBox(xml, null);
            string listed = string.Join(",", box.Items.Cast<IComboBoxItem>().Select(item => item.Text));
            string names = string.Join(",", Enumerable.Range(0, manager.Items.Count).Select(i => manager.Items[i].Name));
            return new[] { listed, names, box.SelectedText, manager.ActiveWorkEnvironment == null ? "" : manager.ActiveWorkEnvironment.Name };
        }

        [Fact]
        public void AColourButtonSizeSetInThePropertyGridReadsBack()
        {
            var node = new _RibbonColorButtonNode(new XMLRibbonColorButton((XMLCommandBase)null));
            var property = (RibbonColorButtonProperty)node.PropertiesObject;

            property.Size = ControlSize.Normal;
            Assert.Equal(ControlSize.Normal, property.Size);
            Assert.Equal(CommandSizeMode.Small, node.XMLRibbonColorButton.SizeMode);
            property.Size = ControlSize.Large;
            Assert.Equal(ControlSize.Large, property.Size);
        }

        [Fact]
        public void TheStartMenusNewBackstageTabItemIsCaptionedAsATab()
        {
            var menu = new _StartMenuNode().ContextMenuStrip;
            var tab = menu.Items.Cast<System.Windows.Forms.ToolStripItem>().Single(item => item.ImageKey == CustomizeNodeType.BackstageTab.ToString());
            Assert.Equal(SuperMap.Desktop.Properties.CustomizeResources.String_Menu_NewTab, tab.Text);
        }
    }
}
