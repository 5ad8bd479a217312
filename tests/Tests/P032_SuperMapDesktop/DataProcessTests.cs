using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml;
using SuperMap.Data;
using SuperMap.Desktop;
using SuperMap.Desktop.UI;
using Xunit;
using DesktopApplication = SuperMap.Desktop.Application;

namespace Tests.P032_SuperMapDesktop
{
    /// <summary>The data processing plugin joined to the desktop by its .config, each check in a domain of its own.</summary>
    [Collection("Windows Forms")]
    public class DataProcessTests
    {
        private static string ConfigFile()
        {
            string folder = AppDomain.CurrentDomain.BaseDirectory;
            while (!File.Exists(Path.Combine(folder, "All.sln")))
            {
                folder = Path.GetDirectoryName(folder.TrimEnd('/'));
            }
            return Path.Combine(folder, "WorkEnvironment", "Default", "SuperMap.Desktop.DataProcess.config");
        }

        private static Support.RecordingOutput Start()
        {
            DesktopApplication.ActiveApplication = new DesktopApplication();
            DesktopApplication.ActiveApplication.MainForm = new P045_SuperMapDesktop.EmptyMainWindow();
            Support.RecordingOutput output = new Support.RecordingOutput();
            DesktopApplication.ActiveApplication.Output = output;
            return output;
        }

        // The command that the .config puts under the id DataProcess<id>, on the ribbon or on the grid dataset menu, built as the core builds it.
        private static ICtrlAction Command(string id)
        {
            XmlDocument document = new XmlDocument();
            document.Load(ConfigFile());
            PluginInfo info = PluginInfo.FromConfig(document.DocumentElement.OuterXml);
            XmlElement item = document.GetElementsByTagName("button").Cast<XmlElement>().Single(e => e.GetAttribute("id") == "DataProcess" + id);
            XmlElement group = (XmlElement)item.ParentNode;
            XMLCommand command;
            if (group.ParentNode.Name == "tab")
            {
                XMLRibbon ribbon = new XMLRibbon(info);
                ribbon.Load(document);
                command = (XMLCommand)ribbon.Tabs["DataProcess"].Items[group.GetAttribute("id")].Items[item.GetAttribute("id")];
            }
            else
            {
                XMLContextMenus menus = new XMLContextMenus(info);
                menus.Load(document);
                command = (XMLCommand)menus.ContextMenus[0].Groups[0].Items[item.GetAttribute("id")];
            }
            command.BuildCtrlAction(null, null);
            return command.CtrlAction;
        }

        [Fact]
        public void ConfigurationNamesThePluginWhichTheLicenceRefusesAndCommandsItHolds()
        {
            Assert.Equal("SuperMap.Desktop._PluginDataProcess, default config is the file, not loaded, 19 of 19 commands found, LicenseException",
                Support.DesktopDomain.Run(LoadPlugin));
        }

        private static string LoadPlugin()
        {
            Start();
            string text = File.ReadAllText(ConfigFile());
            PluginInfo info = _ProcessPlugin.ProcessConfig().Single(p => p.ClassName == "SuperMap.Desktop._PluginDataProcess");
            Assembly assembly = Assembly.Load("SuperMap.Desktop.DataProcess");
            string defaultConfig = new System.Resources.ResourceManager("SuperMap.Desktop.Properties.DataProcessResources", assembly).GetString("SuperMap_Desktop_DataProcess");
            string[] commands = new XmlDocument { InnerXml = text }.GetElementsByTagName("*").Cast<XmlElement>()
                .Select(e => e.GetAttribute("onAction")).Where(a => a.Length > 0).Distinct().ToArray();
            string result = info.ClassName + ", default config is " + (defaultConfig == text ? "the file" : "another text")
                + (_ProcessPlugin.CreatePluginFromConfigFile(ConfigFile()) == null ? ", not loaded" : ", loaded")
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
        public void WorkspaceCommandsStayDisabledWhileTheCoreHoldsNoWorkspace()
        {
            Assert.Equal("BuildTerrain False, BuildLake False, GridMatchAnalyst False, RasterUpdate False, GridMathAnalyst False, GridResample False, TrunkCenterLine False, CalculateGeographicLengthAndArea False; 1 line reported",
                Support.DesktopDomain.Run(WithoutWorkspace));
        }

        private static string WithoutWorkspace()
        {
            Support.RecordingOutput output = Start();
            string[] ids = { "BuildTerrain", "BuildLake", "GridMatchAnalyst", "RasterUpdate", "GridMathAnalyst", "GridResample", "TrunkCenterLine", "CalculateGeographicLengthAndArea" };
            string result = string.Join(", ", ids.Select(id => id + " " + Command(id).Enable()));
            return result + "; " + output.Lines.Count + " line reported";
        }

        [Fact]
        public void VectorAndReclassCommandsFollowTheWorkspacesDatasourcesAndDatasets()
        {
            Assert.Equal("read-only lines: VectorResample False, Dissolve True, RegionToCenterLine False, UpdateProperty True, DataAdhere False, Reclass True; "
                + "writable with regions: VectorResample True, Dissolve True, RegionToCenterLine True, UpdateProperty True, DataAdhere True, Reclass True",
                Support.DesktopDomain.Run(VectorCommands));
        }

        private static string VectorCommands()
        {
            Start();
            Workspace workspace = new Workspace { Datasources = new Datasources() };
            typeof(DesktopApplication).GetField("m_workspace", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(DesktopApplication.ActiveApplication, workspace);
            Datasource data = workspace.Datasources.Create(new DatasourceConnectionInfo { Alias = "Data", EngineType = EngineType.Memory });
            data.IsReadOnly = true;
            data.Datasets.Create(new DatasetVectorInfo("Roads", DatasetType.Line));
            string[] ids = { "VectorResample", "Dissolve", "RegionToCenterLine", "UpdateProperty", "DataAdhere", "Reclass" };
            string result = "read-only lines: " + string.Join(", ", ids.Select(id => id + " " + Command(id).Enable()));
            data.IsReadOnly = false;
            data.Datasets.Create(new DatasetVectorInfo("Parcels", DatasetType.Region));
            return result + "; writable with regions: " + string.Join(", ", ids.Select(id => id + " " + Command(id).Enable()));
        }

        [Fact]
        public void BrowsingAGridAsATableFollowsTheFirstActiveDataset()
        {
            Assert.Equal("none False, vector first False, grid first True", Support.DesktopDomain.Run(BrowseGridTabular));
        }

        private static string BrowseGridTabular()
        {
            Start();
            ICtrlAction command = Command("MenuBrowseGridTabular");
            Datasource data = new Datasource { Alias = "Data" };
            DatasetGrid grid = new DatasetGrid { Name = "Height", Type = DatasetType.Grid, Datasource = data };
            DatasetVector roads = new DatasetVector { Name = "Roads", Type = DatasetType.Line, Datasource = data };
            DesktopApplication.ActiveDatasets = new Dataset[0];
            string result = "none " + command.Enable();
            DesktopApplication.ActiveDatasets = new Dataset[] { roads, grid };
            result += ", vector first " + command.Enable();
            DesktopApplication.ActiveDatasets = new Dataset[] { grid, roads };
            return result + ", grid first " + command.Enable();
        }

        // A workspace with a writable datasource holding building regions and roads, and a read-only one.
        private static Support.RecordingOutput StartWithBuildings()
        {
            Support.RecordingOutput output = Start();
            Workspace workspace = new Workspace { Datasources = new Datasources() };
            typeof(DesktopApplication).GetField("m_workspace", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(DesktopApplication.ActiveApplication, workspace);
            Datasource data = workspace.Datasources.Create(new DatasourceConnectionInfo { Alias = "Data", EngineType = EngineType.Memory });
            data.Datasets.Create(new DatasetVectorInfo("Buildings", DatasetType.Region));
            data.Datasets.Create(new DatasetVectorInfo("Roads", DatasetType.Line));
            workspace.Datasources.Create(new DatasourceConnectionInfo { Alias = "Reference", EngineType = EngineType.Memory }).IsReadOnly = true;
            return output;
        }

        // Runs the command answering its dialog; a dialog left open after the answer is closed, a failed answer fails the test.
        private static void RunAnswering(ICtrlAction command, Action<Form> answer)
        {
            Exception failure = null;
            P045_SuperMapDesktop.DataEditorTests.RunAnswering(command, dialog =>
            {
                try
                {
                    answer(dialog);
                }
                catch (Exception e)
                {
                    failure = e;
                }
                if (dialog.DialogResult == DialogResult.None)
                {
                    dialog.Close();
                }
            });
            if (failure != null)
            {
                throw failure;
            }
        }

        // The dialog's own lists (datasets, resample types), beside its datasource lists.
        private static UIComboBox[] Lists(Form dialog)
        {
            return dialog.Controls.OfType<UIComboBox>().Where(c => c.GetType() == typeof(UIComboBox)).ToArray();
        }

        [Fact]
        public void AggregatingPolygonsChecksItsParametersThenAsksTheEngineForANewDataset()
        {
            Assert.Equal("enabled True; sources Data Reference, targets Data, regions Buildings; OK True, distance 0 False, result name Buildings_1 True; "
                + "Exception: No licence is available (code 1). | Aggregating Buildings failed",
                Support.DesktopDomain.Run(AggregatePolygon));
        }

        private static string AggregatePolygon()
        {
            Support.RecordingOutput output = StartWithBuildings();
            ICtrlAction command = Command("AggregatePolygon");
            string result = "enabled " + command.Enable() + "; ";
            RunAnswering(command, dialog =>
            {
                ComboBoxDatasource[] datasources = dialog.Controls.OfType<ComboBoxDatasource>().ToArray();
                TextBoxNumeric distance = dialog.Controls.OfType<TextBoxNumeric>().Single();
                TextBoxDatasetName name = dialog.Controls.OfType<TextBoxDatasetName>().Single();
                result += "sources " + string.Join(" ", datasources[0].Items.Cast<object>()) + ", targets " + string.Join(" ", datasources[1].Items.Cast<object>())
                    + ", regions " + string.Join(" ", Lists(dialog)[0].Items.Cast<object>())
                    + "; OK " + ((Button)dialog.AcceptButton).Enabled;
                distance.Value = 0;
                result += ", distance 0 " + ((Button)dialog.AcceptButton).Enabled;
                distance.Value = 5;
                name.Text = "Buildings";
                result += ", result name " + name.Text + " " + ((Button)dialog.AcceptButton).Enabled + "; ";
                ((Button)dialog.AcceptButton).PerformClick();
            });
            return result + string.Join(" | ", output.Lines);
        }

        [Fact]
        public void ResamplingPoundAndBuildingsChecksToleranceAndCornerAngleThenResamplesInPlace()
        {
            Assert.Equal("ResamplePound: Buildings Roads, types 2, angle off, OK True, tolerance 0 False; "
                + "ResampleBuilding: Buildings, types 3, angle on, OK True, angle 180 False; Resample output failed: Buildings | Resample output failed: Buildings",
                Support.DesktopDomain.Run(Resample));
        }

        private static string Resample()
        {
            Support.RecordingOutput output = StartWithBuildings();
            string result = "";
            foreach (string id in new[] { "ResamplePound", "ResampleBuilding" })
            {
                RunAnswering(Command(id), dialog =>
                {
                    TextBoxNumeric[] values = dialog.Controls.OfType<TextBoxNumeric>().ToArray();
                    Button ok = (Button)dialog.AcceptButton;
                    result += id + ": " + string.Join(" ", Lists(dialog)[0].Items.Cast<object>()) + ", types " + Lists(dialog)[1].Items.Count
                        + ", angle " + (values[1].Enabled ? "on" : "off") + ", OK " + ok.Enabled;
                    TextBoxNumeric checkedValue = values[1].Enabled ? values[1] : values[0];
                    double kept = checkedValue.Value;
                    checkedValue.Value = values[1].Enabled ? 180 : 0;
                    result += (values[1].Enabled ? ", angle 180 " : ", tolerance 0 ") + ok.Enabled + "; ";
                    checkedValue.Value = kept;
                    ok.PerformClick();
                });
            }
            return result + string.Join(" | ", output.Lines);
        }

        [Fact]
        public void GridResampleEnablesOkOnceItsCellSizeIsFilledAndReclassOpensOnTheCostGrid()
        {
            Assert.Equal("resample cost OK True, no cell size False; reclass cost, 10 rows; ", Support.DesktopDomain.Run(ResampleAndReclass));
        }

        // The licence check of both commands refuses (the stand-in's edition), so their forms are opened as the commands open them behind it.
        private static string ResampleAndReclass()
        {
            Support.RecordingOutput output = StartWithBuildings();
            Datasource data = DesktopApplication.ActiveApplication.Workspace.Datasources["Data"];
            DatasetGrid cost = data.Datasets.Create(new DatasetGridInfo { Name = "cost", Width = 10, Height = 5, Bounds = new Rectangle2D(0, 0, 100, 50), PixelFormat = PixelFormat.Single, MaxValue = 9 });
            DesktopApplication.ActiveDatasources = new[] { data };
            DesktopApplication.ActiveDatasets = new Dataset[] { cost };
            Func<Form, string, Control> field = (form, name) => form.Controls.Find(name, true).Single();
            string result;
            using (Form resample = (Form)Activator.CreateInstance(Command("GridResample").GetType().Assembly.GetType("SuperMap.Desktop._FormGridResample"), true))
            {
                resample.Show();
                ComboBox sources = (ComboBox)field(resample, "m_comboBoxSourceDataset");
                result = "resample " + sources.GetItemText(sources.SelectedItem) + " OK " + field(resample, "m_buttonOK").Enabled;
                field(resample, "m_textBoxCellSize").Text = "";
                result += ", no cell size " + field(resample, "m_buttonOK").Enabled;
            }
            using (Form reclass = (Form)Activator.CreateInstance(Command("Reclass").GetType().Assembly.GetType("SuperMap.Desktop._FormReclass"), true))
            {
                reclass.Show();
                ComboBox sources = (ComboBox)field(reclass, "m_comboBoxSourceDataset");
                result += "; reclass " + sources.GetItemText(sources.SelectedItem) + ", " + ((DataGridView)field(reclass, "m_dataGridViewReclassSegments")).Rows.Count + " rows";
            }
            return result + "; " + string.Join(" | ", output.Lines);
        }
    }
}
