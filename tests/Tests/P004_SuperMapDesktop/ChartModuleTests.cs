extern alias ChartModule;
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml;
using SuperMap.Chart;
using SuperMap.Data;
using SuperMap.Desktop;
using Xunit;
using Chart = ChartModule::SuperMap.Desktop;
using DesktopApplication = SuperMap.Desktop.Application;
using ColourModeChart = SuperMap.Mapping.ColourModeChart;
using ChartObjectInfo = SuperMap.Mapping.ChartObjectInfo;

namespace Tests.P004_SuperMapDesktop
{
    /// <summary>The nautical chart plugin as the desktop joins it: its .config in the work environment, its ribbon commands.</summary>
    [Collection("Windows Forms")]
    public class ChartModuleTests
    {
        [Fact]
        public void TheLoaderFindsThePluginWhichTheLicenceRefuses()
        {
            Assert.Equal("SuperMap.Desktop._PluginChartModule, default config is the file, not loaded, 37 of 37 commands found, LicenseException",
                Support.DesktopDomain.Run(LoadPlugin));
        }

        private static string ConfigFile()
        {
            string folder = AppDomain.CurrentDomain.BaseDirectory;
            while (!File.Exists(Path.Combine(folder, "All.sln")))
            {
                folder = Path.GetDirectoryName(folder.TrimEnd('/'));
            }
            return Path.Combine(folder, "WorkEnvironment", "Default", "SuperMap.Desktop.ChartModule.config");
        }

        private static string LoadPlugin()
        {
            DesktopApplication.ActiveApplication = new DesktopApplication();
            string file = ConfigFile();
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
            Assert.Equal("SuperMap.Desktop.ChartModule.dll, default config names it; 32 of 36 built, 1 enabled", Support.DesktopDomain.Run(BuildCommands));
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

        private static Support.RecordingOutput Start()
        {
            DesktopApplication.ActiveApplication = new DesktopApplication();
            DesktopApplication.ActiveApplication.MainForm = new P045_SuperMapDesktop.EmptyMainWindow();
            Support.RecordingOutput output = new Support.RecordingOutput();
            DesktopApplication.ActiveApplication.Output = output;
            return output;
        }

        private static object Call(object target, string method, params object[] arguments)
        {
            return target.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(target, arguments);
        }

        private static T Field<T>(object target, string name)
        {
            return (T)target.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(target);
        }

        [Fact]
        public void ExportStaysOffWhileNoActiveGroupIsAChartOne()
        {
            Assert.Equal("export off, export s57 off", Support.DesktopDomain.Run(Export));
        }

        // The native stand-in of part 014 holds no chart group, so the active group is a plain one. The export form itself reads the
        // workspace, which the core makes only behind the licence.
        private static string Export()
        {
            Start();
            DesktopApplication.ActiveDatasetGroups = new[] { new DatasetGroup { Name = "US5MA22M" } };
            XmlDocument document = new XmlDocument();
            document.Load(ConfigFile());
            XMLRibbon ribbon = new XMLRibbon(PluginInfo.FromConfig(document.DocumentElement.OuterXml));
            ribbon.Load(document);
            return string.Join(", ", new[] { "ExportChartData", "ExportS57" }.Select(id =>
            {
                XMLCommand command = (XMLCommand)ribbon.Tabs[0].Items["ChartModule_Data"].Items["ChartModule_" + id];
                command.BuildCtrlAction(null, null);
                return (id == "ExportS57" ? "export s57 " : "export ") + (command.CtrlAction.Enable() ? "on" : "off");
            }));
        }

        // Export with auto close ticked on a SHP row whose export fails (the native stand-in knows no chart group): the dialog,
        // shown as the command shows it, stays open until the user closes it (Cancel).
        [Fact]
        public void ExportKeepsTheDialogOpenWhenASHPRowFails()
        {
            Assert.Equal("auto close True; failure logged True; after export None; ends Cancel", Support.DesktopDomain.Run(ExportFailingSHPRow));
        }

        private static string ExportFailingSHPRow()
        {
            Support.RecordingOutput output = Start();
            typeof(DesktopApplication).GetField("m_workspace", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(DesktopApplication.ActiveApplication, new Workspace { Datasources = new Datasources() });
            using (Chart._FormExportChartData form = new Chart._FormExportChartData())
            using (Timer timer = new Timer { Interval = 300 })
            {
                DataGridView files = Field<DataGridView>(form, "m_dataGridViewFiles");
                int row = files.Rows.Add("1", "US5MA22M", false, Path.GetTempPath(), "...", Chart.Properties.ChartModuleResources.String_Item_SHPFile);
                files[1, row].Tag = new DatasetGroup { Name = "US5MA22M" };
                string result = "auto close " + Field<CheckBox>(form, "m_checkBoxAutoClose").Checked;
                timer.Tick += delegate
                {
                    timer.Stop();
                    Call(form, "m_buttonExport_Click", form, EventArgs.Empty);
                    result += "; failure logged " + output.Lines.Any(l => l.StartsWith("Exception")) + "; after export " + form.DialogResult;
                    if (form.DialogResult == DialogResult.None)
                    {
                        Field<Button>(form, "m_buttonClose").PerformClick();
                    }
                };
                timer.Start();
                DialogResult ended = form.ShowDialog();
                return result + "; ends " + ended;
            }
        }

        [Fact]
        public void TheObjectPanelShowsTheS57AttributesAndAppliesOnlyChangedValues()
        {
            Assert.Equal("Lateral buoy; COLOUR Colour 75 3, OBJNAM Object name 116 ; apply on; COLOUR=3, OBJNAM=Port; Information: OBJNAM: Modify chart object info succeed; apply off",
                Support.DesktopDomain.Run(ObjectPanel));
        }

        private static ChartAttributeInfo Attribute(string acronym, string name, int code, object value)
        {
            return new ChartAttributeInfo { m_Acronym = acronym, m_Name = name, m_Code = code, m_Value = value };
        }

        private static string ObjectPanel()
        {
            Support.RecordingOutput output = Start();
            ChartObjectInfo info = new ChartObjectInfo { Acronym = "BOYLAT", Name = "Lateral buoy", MasterLongName = "", CollectionLongName = "",
                S57Attributes = new[] { Attribute("COLOUR", "Colour", 75, "3"), Attribute("OBJNAM", "Object name", 116, null) } };
            Chart.ChartObjectPropertyControl control = new Chart.ChartObjectPropertyControl();
            control.UpdateWebBrowserControlInfo(info);
            DataGridView grid = Field<DataGridView>(control, "m_dataGridViewInfos");
            string shown = Field<TextBox>(control, "m_textBoxBasciInfo").Text.Split('\n')[0].Split('\t')[1] + "; " + string.Join(", ", grid.Rows.Cast<DataGridViewRow>()
                .Select(row => string.Join(" ", row.Cells.Cast<DataGridViewCell>().Select(cell => cell.Value))));
            Call(control, "ChartObjectPropertyControl_Load", control, EventArgs.Empty);
            TextBox text = Field<TextBox>(control, "stringtextbox");
            // A click in a value cell picks the row that the editor writes to; typing the stored value marks nothing.
            foreach (int row in new[] { 1, 0 })
            {
                Call(control, "m_dataGridViewInfos_CellMouseDown", grid, new DataGridViewCellMouseEventArgs(3, row, 0, 0, new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0)));
                text.Text = row == 1 ? "Port" : "3";
            }
            Control apply = Field<Control>(control, "m_ButtonModifyAttributeOK");
            shown += "; apply " + (apply.Enabled ? "on" : "off");
            Call(control, "m_ButtonModifyAttributeOK_Click", apply, EventArgs.Empty);
            return shown + "; " + string.Join(", ", info.S57Attributes.Select(a => a.Acronym + "=" + a.Value)) + "; " + string.Join(" | ", output.Lines)
                + "; apply " + (apply.Enabled ? "on" : "off");
        }

        [Fact]
        public void ExpectedInputsReadTheEntriesEndedBySemicolonsAndWriteThemBack()
        {
            Assert.Equal("1:white, 3:red; left 4; after removing 1:white: 3:red;", Support.DesktopDomain.Run(ExpectedInputs));
        }

        private static string ExpectedInputs()
        {
            Start();
            using (Chart._FormAttributeExpectedInputs form = new Chart._FormAttributeExpectedInputs("COLOUR") { AttributeResults = "1:white;3:red;4" })
            {
                Call(form, "_FormAttributeExpectedInputs_Load", form, EventArgs.Empty);
                ListBox results = Field<ListBox>(form, "m_listBoxAttributeResulted");
                string result = string.Join(", ", results.Items.Cast<object>()) + "; left " + form.AttributeResults;
                results.SelectedIndex = 0;
                Call(form, "m_ButtonRemoveInfo_Click", form, EventArgs.Empty);
                Call(form, "m_ButtonAddInfosOK_Click", form, EventArgs.Empty);
                return result + "; after removing 1:white: " + form.AttributeResults;
            }
        }
    }
}
