using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Xml;
using SuperMap.Desktop;
using Xunit;
using Resources = SuperMap.Desktop.Properties.CoreResources;

namespace Tests.P050_SuperMapDesktop
{
    /// <summary>A plugin of this assembly, made by the core from a plugin configuration.</summary>
    public class RecordingPlugin : Plugin
    {
        public RecordingPlugin(PluginInfo pluginInfo) : base(pluginInfo) { }

        public bool Initialized { get; private set; }

        public override bool Initialize()
        {
            Initialized = true;
            return true;
        }
    }

    /// <summary>A command action of this assembly, named by a ribbon button.</summary>
    public class RecordingCtrlAction : CtrlAction
    {
        public static int Runs;

        public RecordingCtrlAction(IBaseItem caller, IForm formClass) : base(caller, formClass) { }

        public override void Run()
        {
            Runs++;
        }
    }

    /// <summary>The core's jobs behind the licence check, each in a domain of its own (see DesktopDomain).</summary>
    [Collection("Windows Forms")]
    public class CoreTests
    {
        private const string Ns = "http://www.supermap.com.cn/desktop";

        private static string PluginConfig()
        {
            return "<plugin xmlns=\"" + Ns + "\" name=\"Recording\" author=\"tests\" description=\"a plugin of the tests\" url=\"\">"
                + "<runtime loadOrder=\"1\" assemblyName=\"Tests.dll\" className=\"Tests.P050_SuperMapDesktop.RecordingPlugin\" /></plugin>";
        }

        private static void StartApplication()
        {
            SuperMap.Desktop.Application.ActiveApplication = new SuperMap.Desktop.Application();
        }

        [Fact]
        public void PluginConfigurationMakesAndLoadsThePluginItNames()
        {
            Assert.Equal("RecordingPlugin Recording initialized", Support.DesktopDomain.Run(LoadPlugin));
        }

        private static string LoadPlugin()
        {
            StartApplication();
            string file = Path.Combine(Support.Programs.NewFolder("p050plugin"), "Recording.config");
            File.WriteAllText(file, "<?xml version=\"1.0\" encoding=\"utf-8\"?>" + PluginConfig());
            Plugin plugin = _ProcessPlugin.CreatePluginFromConfigFile(file);
            SuperMap.Desktop.Application.ActiveApplication.PluginManager.Load(plugin, -1);
            return plugin.GetType().Name + " " + plugin.PluginInfo.Name + (((RecordingPlugin)plugin).Initialized ? " initialized" : " not initialized");
        }

        [Fact]
        public void ConfigurationWithoutRuntimeGivesNoPlugin()
        {
            Assert.True(Support.DesktopDomain.Run(LoadBrokenPlugin));
        }

        private static bool LoadBrokenPlugin()
        {
            StartApplication();
            string file = Path.Combine(Support.Programs.NewFolder("p050noruntime"), "Broken.config");
            File.WriteAllText(file, "<?xml version=\"1.0\" encoding=\"utf-8\"?><plugin xmlns=\"" + Ns + "\" name=\"Broken\" author=\"\" description=\"\" url=\"\" />");
            return _ProcessPlugin.CreatePluginFromConfigFile(file) == null;
        }

        [Fact]
        public void RibbonButtonBuildsAndRunsTheCtrlActionItNames()
        {
            Assert.Equal("Tests.P050_SuperMapDesktop.RecordingCtrlAction ran 1", Support.DesktopDomain.Run(RunRibbonButton));
        }

        // The one button of a ribbon XML, naming the recording command, as the core reads it.
        private static XMLCommand RecordButton()
        {
            StartApplication();
            XmlDocument document = new XmlDocument();
            document.LoadXml("<toolbox><ribbon><tabs><tab id=\"Start\" label=\"Start\" index=\"0\">"
                + "<group id=\"Tools\" label=\"Tools\" index=\"0\">"
                + "<button id=\"Record\" label=\"Record\" index=\"0\" onAction=\"Tests.P050_SuperMapDesktop.RecordingCtrlAction\" assemblyName=\"Tests.dll\" />"
                + "</group></tab></tabs></ribbon></toolbox>");
            XMLRibbon ribbon = new XMLRibbon(PluginInfo.FromConfig(PluginConfig()));
            ribbon.Load(document);
            return (XMLCommand)ribbon.Tabs[0].Items[0].Items[0];
        }

        private static string RunRibbonButton()
        {
            XMLCommand button = RecordButton();
            button.BuildCtrlAction(null, null);
            button.CtrlAction.Run();
            return button.CtrlActionClass + " ran " + RecordingCtrlAction.Runs;
        }

        [Fact]
        public void ShortcutGivenToARibbonButtonIsReadBackAsTheSameKeys()
        {
            Assert.Equal("[Shift]+[Ctrl]+[T] reads T, Shift, Control", Support.DesktopDomain.Run(ShortcutRoundTrip));
        }

        // The customize plugin writes a button's shortcut with SetShortcutKeys; the ribbon registers what Getkeys reads from it.
        private static string ShortcutRoundTrip()
        {
            XMLCommand button = RecordButton();
            button.SetShortcutKeys(System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Shift | System.Windows.Forms.Keys.T);
            return button.ShortCutKeys + " reads " + XMLCommand.Getkeys(button.ShortCutKeys);
        }

        // A ribbon XML of two tabs, the first one's group holding the given commands.
        private static XMLRibbon Ribbon(string commands)
        {
            StartApplication();
            XmlDocument document = new XmlDocument();
            document.LoadXml("<toolbox><ribbon><tabs><tab id=\"Start\" label=\"Start\" index=\"0\"><group id=\"Tools\" label=\"Tools\" index=\"0\">" + commands
                + "</group></tab><tab id=\"Map\" label=\"Map\" index=\"1\"><group id=\"View\" label=\"View\" index=\"0\"><button id=\"Pan\" label=\"Pan\" index=\"0\" />"
                + "</group></tab></tabs></ribbon></toolbox>");
            XMLRibbon ribbon = new XMLRibbon(PluginInfo.FromConfig(PluginConfig()));
            ribbon.Load(document);
            return ribbon;
        }

        [Fact]
        public void RibbonTabsFoundByNameWhileLoopingOverThemAreEachVisitedOnce()
        {
            Assert.Equal("Start, Map", Support.DesktopDomain.Run(FindTabsWhileLooping));
        }

        private static string FindTabsWhileLooping()
        {
            XMLRibbon ribbon = Ribbon("<button id=\"Record\" label=\"Record\" index=\"0\" />");
            List<string> visited = new List<string>();
            foreach (XMLRibbonTab tab in ribbon.Tabs)
            {
                visited.Add(ribbon.Tabs[tab.Key].Label);
                if (visited.Count > 4)
                {
                    break;
                }
            }
            return string.Join(", ", visited);
        }

        [Fact]
        public void ComboBoxSavedWithItsCodeIsReadBackWithItsItemsAndWidth()
        {
            Assert.Equal("2 items, width 120", Support.DesktopDomain.Run(ComboBoxRoundTrip));
        }

        // ToXML writes the combo box's code section after its items, as the customize plugin saves it.
        private static string ComboBoxRoundTrip()
        {
            XMLRibbonComboBox box = (XMLRibbonComboBox)Ribbon("<comboBox id=\"Scale\" label=\"Scale\" index=\"0\" width=\"120\"><item label=\"A\" /><item label=\"B\" /></comboBox>").Tabs[0].Items[0].Items[0];
            box.DynamicCode = "return;";
            XMLRibbonComboBox read = (XMLRibbonComboBox)Ribbon(box.ToXML(new XmlDocument()).OuterXml).Tabs[0].Items[0].Items[0];
            return read.Items.Count + " items, width " + read.Width;
        }

        [Fact]
        public void StatusBarAndContextMenuXmlAreRead()
        {
            Assert.Equal("1 status bar, 1 context menu", Support.DesktopDomain.Run(ReadStatusBarsAndMenus));
        }

        private static string ReadStatusBarsAndMenus()
        {
            StartApplication();
            PluginInfo info = PluginInfo.FromConfig(PluginConfig());
            XmlDocument document = new XmlDocument();
            document.LoadXml("<uiDefinition><statusbars><statusbar id=\"MapBar\" formClass=\"Map\" /></statusbars>"
                + "<contextMenus><contextMenu menuStrip=\"LayerMenu\" label=\"Layer\" /></contextMenus></uiDefinition>");
            XMLStatusBars statusBars = new XMLStatusBars(info);
            statusBars.Load(document);
            XMLContextMenus contextMenus = new XMLContextMenus(info);
            contextMenus.Load(document);
            return statusBars.StatusBars.Count + " status bar, " + contextMenus.ContextMenus.Count + " context menu";
        }

        [Fact]
        public void WorkEnvironmentWithoutAStartMenuStillMergesItsUserInterface()
        {
            Assert.True(Support.DesktopDomain.Run(CopyEmptyWorkEnvironment));
        }

        // No plugin of the environment defines a start menu; the copy merges the UI of its plugins.
        private static bool CopyEmptyWorkEnvironment()
        {
            StartApplication();
            return new WorkEnvironment(new WorkEnvironment("Empty")).PluginInfos.IsLoaded;
        }

        /// <summary>Pages of rows "r0", "r1", ...; an update is stored as given.</summary>
        private class Rows : SuperMap.UI.IRecordsetProxy
        {
            public System.Data.DataTable SupplyPageOfData(int lowerPageBoundary, int rowsPerPage)
            {
                System.Data.DataTable table = new System.Data.DataTable();
                table.Columns.Add("Name", typeof(object));
                for (int row = lowerPageBoundary; row < lowerPageBoundary + rowsPerPage; row++)
                {
                    table.Rows.Add("r" + row);
                }
                return table;
            }

            public bool UpdateDataProxy(int rowIndex, int columnIndex, object newValue, out object resultValue)
            {
                resultValue = newValue;
                return true;
            }
        }

        [Fact]
        public void AnEditedCellIsCachedInItsOwnRowNotInTheRowLastRead()
        {
            SuperMap.UI.RecordsetCache cache = new SuperMap.UI.RecordsetCache(new Rows(), 2);
            cache.RetrieveElement(0, 0);
            cache.UpdateElement(3, 0, "edited");

            Assert.Equal("r0 edited", cache.RetrieveElement(0, 0) + " " + cache.RetrieveElement(3, 0));
        }

        [Fact]
        public void ScaleTypedAsAFractionIsShownAsOneToItsDenominator()
        {
            Assert.Equal("1:50000", ScaleWrap.ConvertStringToScale("0.00002"));
            Assert.Equal("1:5000", ScaleWrap.ConvertStringToScale("0.0002"));
        }

        [Fact]
        public void LicenceStandInRefusesSoTheLicenceIsNotAvailable()
        {
            Assert.Equal("NoLicense False False LicenseException", Support.DesktopDomain.Run(CheckLicence));
        }

        private static string CheckLicence()
        {
            StartApplication();
            CommonToolkit.ApplicationInfoWrap.ValidateDesktopType();
            string result = CommonToolkit.ApplicationInfoWrap.LicenseMode + " " + CommonToolkit.ApplicationInfoWrap.IsDesktop() + " " + CommonToolkit.ApplicationInfoWrap.IsLicenseAvailable();
            try
            {
                SuperMap.Desktop.Application.ActiveApplication.Initialize();
                return result + " initialized";
            }
            catch (LicenseException)
            {
                return result + " LicenseException";
            }
        }

        [Fact]
        public void RemainingTimeTipCountsWholeDaysThenHours()
        {
            Func<LicenseMode, TimeSpan, string> tip = CommonToolkit.ApplicationInfoWrap.GetLicenseRemainTimeTip;

            Assert.Equal(string.Format(Resources.String_Label_SuggestionDay, 2), tip(LicenseMode.TrialVersion, TimeSpan.FromDays(2.9)));
            Assert.Equal(string.Format(Resources.String_Label_SuggestionDay, 90), tip(LicenseMode.TrialVersion, TimeSpan.FromDays(400)));
            Assert.Equal(string.Format(Resources.String_Label_SuggestionHour, 5), tip(LicenseMode.TrialVersion, TimeSpan.FromHours(5.7)));
            Assert.Equal(string.Format(Resources.String_Label_SuggestionHour, 0.5), tip(LicenseMode.TrialVersion, TimeSpan.FromHours(0.46)));
        }

        [Fact]
        public void RemainingTimeTipForExpiredOrMissingLicence()
        {
            Func<LicenseMode, TimeSpan, string> tip = CommonToolkit.ApplicationInfoWrap.GetLicenseRemainTimeTip;

            Assert.Equal(Resources.String_Label_InvalidationSuggestion, tip(LicenseMode.TrialVersion, TimeSpan.FromHours(-1)));
            Assert.Equal(Resources.String_Label_NoLicenseSuggestion, tip(LicenseMode.NoLicense, TimeSpan.FromDays(5)));
            Assert.Equal(Resources.String_Label_InvalidationSuggestion, tip(LicenseMode.FormalVersion, TimeSpan.FromDays(5)));
        }
    }
}
