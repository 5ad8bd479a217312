using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using SuperMap.Data;
using SuperMap.Desktop;
using SuperMap.Desktop.UI;
using SuperMap.UI;
using Xunit;
using DesktopApplication = SuperMap.Desktop.Application;

namespace Tests.P006_SuperMapDesktop
{
    /// <summary>The data view plugin as the desktop joins it: its .config in the work environment and the commands it names.</summary>
    [Collection("Windows Forms")]
    public class DataViewTests
    {
        private static string ConfigFile()
        {
            return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../WorkEnvironment/Default/SuperMap.Desktop.DataView.config");
        }

        // A desktop with a main window whose dock bars hold the workspace manager, writing to a recording output.
        private static MainWindow Start()
        {
            DesktopApplication.ActiveApplication = new DesktopApplication();
            DesktopApplication.ActiveApplication.Output = new Support.RecordingOutput();
            MainWindow window = new MainWindow();
            DesktopApplication.ActiveApplication.MainForm = window;
            return window;
        }

        // The command that the plugin's .config puts on the ribbon under the id, built as the ribbon builds it.
        private static ICtrlAction Command(string id, IBaseItem caller = null)
        {
            PluginInfo info = PluginInfo.FromConfig(File.ReadAllText(ConfigFile()));
            info.ParseUI();
            XMLCommand command = Enumerable.Range(0, info.RibbonDefine.Tabs.Count).Select(t => info.RibbonDefine.Tabs[t])
                .SelectMany(tab => Enumerable.Range(0, tab.Items.Count).Select(g => tab.Items[g]))
                .SelectMany(group => Enumerable.Range(0, group.Items.Count).Select(c => group.Items[c]))
                .OfType<XMLCommand>().Single(c => c.Key == "DataView" + id);
            command.BuildCtrlAction(caller, null);
            return command.CtrlAction;
        }

        private static Datasource NewDatasource(string alias, params string[] datasets)
        {
            Datasource datasource = new Datasource { Alias = alias };
            foreach (string name in datasets)
            {
                datasource.Datasets.Create(new DatasetVectorInfo { Name = name, Type = DatasetType.Point });
            }
            return datasource;
        }

        [Fact]
        public void WorkEnvironmentConfigNamesThePluginWhoseConstructorStopsAtTheLicence()
        {
            Assert.Equal("SuperMap.Desktop.DataView.dll, default config is the file, created without rename listener, 1 exception written",
                Support.DesktopDomain.Run(LoadPlugin));
        }

        private static string LoadPlugin()
        {
            Start();
            PluginInfo info = _ProcessPlugin.ProcessConfig().Single(p => p.ClassName == "SuperMap.Desktop._PluginDataView");
            string text = File.ReadAllText(ConfigFile());
            _PluginDataView plugin = (_PluginDataView)Plugin.CreatePlugin(info);
            Support.RecordingOutput output = (Support.RecordingOutput)DesktopApplication.ActiveApplication.Output;
            return info.AssemblyName + ", default config is " + (plugin.GetDefaultConfigString() == text ? "the file" : "another text")
                + ", created " + (plugin.RenameDatasetEventManager == null ? "without" : "with") + " rename listener, "
                + output.Lines.Count(l => l.StartsWith("Exception")) + " exception written";
        }

        [Fact]
        public void SqlQueryOpensItsDialogOnTheWorkspacesDatasources()
        {
            Assert.Equal("no workspace False, a datasource True; _FormSQLQueryControl Sql form sql query; output ", Support.DesktopDomain.Run(SqlQuery));
        }

        private static string SqlQuery()
        {
            Start();
            ICtrlAction query = Command("SQLQuery");
            string result = "no workspace " + query.Enable();
            Workspace workspace = new Workspace { Datasources = new Datasources() };
            Datasource datasource = workspace.Datasources.Create(new DatasourceConnectionInfo { Alias = "data", EngineType = EngineType.Memory });
            datasource.Datasets.Create(new DatasetVectorInfo("Wells", DatasetType.Point));
            typeof(DesktopApplication).GetField("m_workspace", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(DesktopApplication.ActiveApplication, workspace);
            result += ", a datasource " + query.Enable();
            string shown = "no dialog";
            Timer timer = new Timer { Interval = 100 };
            timer.Tick += delegate
            {
                Form form = System.Windows.Forms.Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Modal);
                if (form != null)
                {
                    timer.Stop();
                    shown = form.GetType().Name + " " + form.Text;
                    form.Close();
                }
            };
            timer.Start();
            query.Run();
            timer.Dispose();
            return result + "; " + shown + "; output " + string.Join("|", ((Support.RecordingOutput)DesktopApplication.ActiveApplication.Output).Lines);
        }

        [Fact]
        public void SqlQueryRightAfterStartOpensATableOfEveryRecordOrOfThoseItsConditionHolds()
        {
            Assert.Equal("'', told, table 3 records; 'Depth > 20', table 2 records; 'Name = 'Mill'', table 1 records",
                Support.DesktopDomain.Run(() => Support.MainWindow.Run(SqlQueryConditions)));
        }

        // The desktop's table window (its listener joined at start) shows the result.
        private static string SqlQueryConditions(_FormMain main)
        {
            Datasource datasource = Support.CityData.Create();
            Support.MainWindow.Select(datasource.Datasets["Wells"]);
            return string.Join("; ", new[] { string.Empty, "Depth > 20", "Name = 'Mill'" }.Select(condition =>
            {
                Support.MainWindow.ShowTab(main, "Query");
                string answers = P023_SuperMapDesktop.RoundFiveTests.Answer(() => Support.MainWindow.Click(main, "SQL Query"), form =>
                {
                    if (!(form is _FormSQLQueryControl))
                    {
                        form.BeginInvoke((System.Action)(() => form.Close()));
                        return "told";
                    }
                    Descendants(form).Single(c => c.Name == "m_textBoxQueryField").Text = "*";
                    Descendants(form).Single(c => c.Name == "m_textBoxCondition").Text = condition;
                    CheckBox table = (CheckBox)Descendants(form).Single(c => c.Name == "m_checkBoxShowTabular");
                    // The first time, the user clicks Query with no way of showing the result chosen: the query's own check tells so.
                    table.Checked = condition.Length > 0;
                    Button query = (Button)Descendants(form).Single(c => c.Name == "m_buttonQuery");
                    form.BeginInvoke((System.Action)(() =>
                    {
                        query.PerformClick();
                        if (!table.Checked)
                        {
                            table.Checked = true;
                            query.PerformClick();
                        }
                    }));
                    return "'" + condition + "'";
                });
                FormSuperTabular shown = System.Windows.Forms.Application.OpenForms.OfType<FormSuperTabular>().LastOrDefault();
                string result = answers + ", " + (shown == null ? "no table" : "table " + shown.SuperTabular.Recordset.RecordCount + " records");
                if (shown != null)
                {
                    shown.Close();
                }
                return result;
            }));
        }

        [Fact]
        public void RunQueryOfTheSqlQueryGroupOpensATableOfTheRecordsItsFilterHoldsOrOfEveryRecord()
        {
            const string fields = " of SmID, SmUserID, SmX, SmY, SmGeoPosition, SmTopology, Depth, Name";
            Assert.Equal("'Depth > 20': Wells@Data--2" + fields + "; '': Wells@Data--3" + fields + "; output: ", Support.DesktopDomain.Run(() => Support.MainWindow.Run(SqlQueryGroup)));
        }

        // Query > SQL Query: Wells@Data picked in Query Dataset's list, * typed in Result Fields and the condition in Filter, then Run Query.
        private static string SqlQueryGroup(_FormMain main)
        {
            Support.CityData.Create();
            Support.MainWindow.ShowTab(main, "Query");
            int from = DesktopApplication.ActiveApplication.Output.LineCount;
            // The group's boxes in their order: Query Dataset, Filter, Result Fields.
            ComboBox[] boxes = Group(main, "SQL Query").OfType<ToolStripControlHost>().Select(host => (ComboBox)host.Control).ToArray();
            // A click drops Query Dataset's list, which its command fills, and Wells@Data is picked.
            boxes[0].DroppedDown = true;
            boxes[0].SelectedIndex = boxes[0].Items.Cast<object>().Select(item => item.ToString()).ToList().IndexOf("Wells@Data");
            boxes[0].DroppedDown = false;
            boxes[2].Focus();
            boxes[2].Text = "*";
            boxes[1].Focus();
            return string.Join("; ", new[] { "Depth > 20", string.Empty }.Select(condition =>
            {
                boxes[1].Text = condition;
                Support.MainWindow.Click(main, "Run Query");
                return "'" + condition + "': " + TableShown();
            })) + "; output: " + Support.MainWindow.Output(from, line => line.Trim().Length > 0);
        }

        [Fact]
        public void RunQueryOfTheDatasetQueryGroupOpensATableOfTheRecordsAndFieldsItsTextsName()
        {
            Assert.Equal("Wells@Data--2 of SmID, SmUserID, SmX, SmY, SmGeoPosition, SmTopology, Depth, Name; Wells@Data--2 of Depth; output: ",
                Support.DesktopDomain.Run(() => Support.MainWindow.Run(DatasetQueryGroup)));
        }

        // Query > Dataset Query: Query Dataset's drop-down opened and Wells clicked in its tree, Depth > 20 typed in Filter Text, then Run Query;
        // Depth typed in Result Fields Text and Run Query again.
        private static string DatasetQueryGroup(_FormMain main)
        {
            Support.CityData.Create();
            Support.MainWindow.ShowTab(main, "Query");
            int from = DesktopApplication.ActiveApplication.Output.LineCount;
            ToolStripItem[] items = Group(main, "Dataset Query");
            ((ToolStripDropDownItem)items.Single(item => item.Text == "Query Dataset")).ShowDropDown();
            IBaseItem queryDataset = main.RibbonManager[typeof(_CtrlActionDatasetQueryQueryDataset)];
            WorkspaceTree tree = (WorkspaceTree)typeof(_CtrlActionQuery).GetField("m_treeView", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(queryDataset.CtrlAction);
            tree.SelectedNode = tree.Nodes.Cast<TreeNode>().SelectMany(node => node.Nodes.Cast<TreeNode>()).Single(node => node.Text == "Wells");
            // The boxes in their order: Filter Text, Result Fields Text.
            Control[] boxes = items.OfType<ToolStripControlHost>().Select(host => host.Control).ToArray();
            boxes[0].Text = "Depth > 20";
            ToolStripItem run = items.Single(item => item.Text == "Run Query");
            string result = string.Join("; ", new[] { string.Empty, "Depth" }.Select(fields =>
            {
                boxes[1].Text = fields;
                for (DateTime end = DateTime.Now.AddSeconds(3); !run.Enabled && DateTime.Now < end; System.Threading.Thread.Sleep(20))
                {
                    System.Windows.Forms.Application.DoEvents();
                }
                run.PerformClick();
                return TableShown();
            }));
            return result + "; output: " + Support.MainWindow.Output(from, line => line.Trim().Length > 0);
        }

        // The items that the ribbon shows in the group of that caption.
        private static ToolStripItem[] Group(_FormMain main, string caption)
        {
            return main.Ribbon.Controls.OfType<FlowLayoutPanel>().Single().Controls.Cast<Control>().Single(box => box.Controls.OfType<Label>().Single().Text == caption)
                .Controls.OfType<ToolStrip>().Single().Items.Cast<ToolStripItem>().ToArray();
        }

        // The title and the fields of the table window that the query opened, which is closed.
        private static string TableShown()
        {
            System.Windows.Forms.Application.DoEvents();
            _FormTabular table = System.Windows.Forms.Application.OpenForms.OfType<_FormTabular>().LastOrDefault();
            if (table == null)
            {
                return "no table";
            }
            Recordset records = table.TabularControl.Recordset;
            string shown = table.Text + (records == null ? " without records" : " of " + string.Join(", ", records.GetFieldInfos().Select(field => field.Name)));
            table.Close();
            return shown;
        }

        private static System.Collections.Generic.IEnumerable<Control> Descendants(Control control)
        {
            return control.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(Descendants(c)));
        }

        [Fact]
        public void ReadOnlyCommandTogglesTheOneActiveDataset()
        {
            Assert.Equal("none False, two False, one True, read-only True Checked, again False Unchecked", Support.DesktopDomain.Run(ToggleReadOnly));
        }

        private static string ToggleReadOnly()
        {
            Start();
            Datasource datasource = NewDatasource("Data", "Roads", "Towns");
            ICtrlAction readOnly = Command("DatasetReadOnly");
            DesktopApplication.ActiveDatasets = new Dataset[0];
            string result = "none " + readOnly.Enable();
            DesktopApplication.ActiveDatasets = new[] { datasource.Datasets[0], datasource.Datasets[1] };
            result += ", two " + readOnly.Enable();
            DesktopApplication.ActiveDatasets = new[] { datasource.Datasets[0] };
            result += ", one " + readOnly.Enable();
            readOnly.Run();
            result += ", read-only " + datasource.Datasets[0].IsReadOnly + " " + readOnly.Check();
            readOnly.Run();
            return result + ", again " + datasource.Datasets[0].IsReadOnly + " " + readOnly.Check();
        }

        [Fact]
        public void DatasourceReadOnlyIsNeverEnabledAndShowsTheActiveDatasourceOrTheFirstDatasetsOne()
        {
            Assert.Equal("enabled False, datasource Checked, dataset's datasource Checked, writable Unchecked", Support.DesktopDomain.Run(DatasourceReadOnly));
        }

        private static string DatasourceReadOnly()
        {
            Start();
            Datasource readOnly = NewDatasource("ReadOnly", "Roads");
            readOnly.IsReadOnly = true;
            Datasource writable = NewDatasource("Writable", "Towns");
            ICtrlAction command = Command("DatasourceReadOnly");
            DesktopApplication.ActiveDatasources = new[] { readOnly };
            string result = "enabled " + command.Enable() + ", datasource " + command.Check();
            DesktopApplication.ActiveDatasources = new Datasource[0];
            DesktopApplication.ActiveDatasets = new[] { readOnly.Datasets[0] };
            result += ", dataset's datasource " + command.Check();
            DesktopApplication.ActiveDatasets = new[] { writable.Datasets[0] };
            return result + ", writable " + command.Check();
        }

        [Fact]
        public void AutoConnectTurnsTheSelectedDatasourceOrTheSelectedDatasetsOneOnAndOff()
        {
            Assert.Equal("datasource on True, off False; dataset's datasource on True, off False",
                Support.DesktopDomain.Run(() => Support.MainWindow.Run(AutoConnect)));
        }

        // Data > Auto Connect clicked twice with the datasource Data selected in the workspace tree, then twice with its dataset Roads.
        private static string AutoConnect(_FormMain main)
        {
            Datasource datasource = Support.CityData.Create();
            return string.Join("; ", new[] { new { Name = "datasource", Node = (object)datasource }, new { Name = "dataset's datasource", Node = (object)datasource.Datasets["Roads"] } }.Select(selected =>
            {
                Support.MainWindow.Select(selected.Node);
                Support.MainWindow.ShowTab(main, "Data");
                Support.MainWindow.Click(main, "Auto Connect");
                string result = selected.Name + " on " + datasource.IsAutoConnect;
                Support.MainWindow.Click(main, "Auto Connect");
                return result + ", off " + datasource.IsAutoConnect;
            }));
        }

        [Fact]
        public void OpenFileDatasourceOffersEachLoadedFileEngineInItsDialog()
        {
            Assert.Equal("All files|*.tif;*.udb;|Images|*.tif|UDB|*.udb||", Support.DesktopDomain.Run(OpenFileDatasourceFilter));
        }

        // The file dialog's filter, built from the engines' extensions (the UDB's companion .udd left out); the dialog is cancelled.
        private static string OpenFileDatasourceFilter()
        {
            Start();
            SuperMap.Data.Environment.CurrentLoadedEngineInfos = new[]
            {
                new EngineInfo { Name = "UDB", Type = EngineType.UDB, EngineFamily = EngineFamilyType.File, SupportExtensions = new[] { ".udb", ".udd" } },
                new EngineInfo { Name = "Images", Type = EngineType.ImagePlugins, EngineFamily = EngineFamilyType.File, SupportExtensions = new[] { ".tif" } },
            };
            return P023_SuperMapDesktop.RoundFiveTests.Answer(Command("DatasourceOpenFile").Run, form =>
            {
                form.BeginInvoke((System.Action)(() => form.DialogResult = DialogResult.Cancel));
                return P023_SuperMapDesktop.RoundFiveTests.FileDialogOf(form).Filter;
            });
        }

        [Fact]
        public void DefaultTolerancesAfterApplyLeaveTheAppliedOnesOnTheDataset()
        {
            Assert.Equal("applied 5, after Default 5, box 0", Support.DesktopDomain.Run(() => Support.MainWindow.Run(DefaultTolerances)));
        }

        // Roads selected, Data > Dataset Properties, its vector page: node snap 5 typed and applied, then Default pressed.
        private static string DefaultTolerances(_FormMain main)
        {
            DatasetVector roads = (DatasetVector)Support.CityData.Create().Datasets["Roads"];
            Support.MainWindow.ShowTab(main, "Data");
            // The first click builds the property bar and leaves no dataset selected, so Roads is selected and the command clicked again.
            for (int i = 0; i < 2; i++)
            {
                Support.MainWindow.Select(roads);
                Support.MainWindow.Click(main, "Dataset Properties");
            }
            PropertyControl panel = (PropertyControl)DesktopApplication.ActiveApplication.MainForm.DockBarManager[typeof(PropertyControl)].Control;
            TreeView tree = Descendants(panel.LeftControl).OfType<TreeView>().Single();
            tree.SelectedNode = tree.Nodes.Cast<TreeNode>().Single(node => (PropertyTreeNodeType)node.Tag == PropertyTreeNodeType.DatasetVectorInformation);
            Control page = panel.RightControl;
            TextBoxNumeric nodeSnap = (TextBoxNumeric)Descendants(page).Single(c => c.Name == "m_textBoxToleranceFuzzy");
            nodeSnap.Value = 5;
            ((Button)Descendants(page).Single(c => c.Name == "m_buttonApply")).PerformClick();
            string result = "applied " + roads.Tolerance.NodeSnap;
            ((Button)Descendants(page).Single(c => c.Name == "m_CustomizeButtonToleranceDefault")).PerformClick();
            return result + ", after Default " + roads.Tolerance.NodeSnap + ", box " + nodeSnap.Value;
        }

        [Fact]
        public void SortByNameOrdersTheDatasetsOfEachSelectedDatasource()
        {
            Assert.Equal("enabled True, Airports Roads Towns, on a dataset node False", Support.DesktopDomain.Run(SortByName));
        }

        private static string SortByName()
        {
            MainWindow window = Start();
            Datasource datasource = NewDatasource("Data", "Towns", "Airports", "Roads");
            WorkspaceTree tree = window.WorkspaceManager.WorkspaceTree;
            WorkspaceTreeNodeDatasource node = tree.BuildNodeDatasource(null, datasource, WorkspaceTreeNodeStatus.Normal);
            foreach (Dataset dataset in datasource.Datasets)
            {
                tree.BuildNodeDataset(node, dataset, WorkspaceTreeNodeStatus.Normal);
            }
            tree.SelectedNodes = new TreeNode[] { node };
            ICtrlAction sort = Command("DatasetSortName");
            string result = "enabled " + sort.Enable();
            sort.Run();
            result += ", " + string.Join(" ", node.Nodes.Cast<TreeNode>().Select(n => n.Text));
            tree.SelectedNodes = new TreeNode[] { node.Nodes[0] };
            return result + ", on a dataset node " + sort.Enable();
        }

        [Fact]
        public void ProjectionPageOfATableAndALineDatasetShowsTheLineDatasetsCoordinateSystem()
        {
            Assert.Equal("projection children Roads, Roads shows Earth longitude latitude", Support.DesktopDomain.Run(() => Support.MainWindow.Run(ProjectionOfTableAndRoads)));
        }

        // The table Owners and the line dataset Roads (in longitude and latitude) selected together, Data > Dataset Properties,
        // then Roads clicked under the projection page, which lists no table.
        private static string ProjectionOfTableAndRoads(_FormMain main)
        {
            Datasource data = Support.CityData.Create();
            Dataset owners = data.Datasets.Create(new DatasetVectorInfo("Owners", DatasetType.Tabular));
            Dataset roads = data.Datasets["Roads"];
            roads.PrjCoordSys = new PrjCoordSys(PrjCoordSysType.EarthLongitudeLatitude) { Name = "Earth longitude latitude" };
            Support.MainWindow.ShowTab(main, "Data");
            // The first click builds the property bar and leaves no dataset selected, so both are selected and the command clicked again.
            for (int i = 0; i < 2; i++)
            {
                TreeNode[] both = { Support.MainWindow.Select(owners), Support.MainWindow.Select(roads) };
                SuperMap.Desktop.UI.CommonToolkit.GetWorkspaceManager().WorkspaceTree.SelectedNodes = both;
                System.Windows.Forms.Application.DoEvents();
                Support.MainWindow.Click(main, "Dataset Properties");
            }
            PropertyControl panel = (PropertyControl)DesktopApplication.ActiveApplication.MainForm.DockBarManager[typeof(PropertyControl)].Control;
            TreeView tree = Descendants(panel.LeftControl).OfType<TreeView>().Single();
            TreeNode projection = tree.Nodes.Cast<TreeNode>().Single(node => (PropertyTreeNodeType)node.Tag == PropertyTreeNodeType.ProjectionInformation);
            string result = "projection children " + string.Join(" ", projection.Nodes.Cast<TreeNode>().Select(node => node.Text));
            tree.SelectedNode = projection.Nodes[0];
            PrjCoordSys shown = ((ProjectionInfoControl)panel.RightControl).PrjCoordSys;
            return result + ", Roads shows " + (shown == null ? "none" : shown.Name);
        }

        [Fact]
        public void SortByTypeOrdersDatasetsByTheirTypeAndPutsGroupsLast()
        {
            Assert.Equal("Towns Roads Regions Group", Support.DesktopDomain.Run(SortByType));
        }

        private static string SortByType()
        {
            MainWindow window = Start();
            Datasource datasource = new Datasource { Alias = "Data" };
            datasource.Datasets.Create(new DatasetVectorInfo { Name = "Regions", Type = DatasetType.Region });
            datasource.Datasets.Create(new DatasetVectorInfo { Name = "Towns", Type = DatasetType.Point });
            datasource.Datasets.Create(new DatasetVectorInfo { Name = "Roads", Type = DatasetType.Line });
            WorkspaceTree tree = window.WorkspaceManager.WorkspaceTree;
            WorkspaceTreeNodeDatasource node = tree.BuildNodeDatasource(null, datasource, WorkspaceTreeNodeStatus.Normal);
            node.Nodes.Add(new WorkspaceTreeNodeDatasetGroup(new DatasetGroup { Name = "Group" }));
            foreach (Dataset dataset in datasource.Datasets)
            {
                tree.BuildNodeDataset(node, dataset, WorkspaceTreeNodeStatus.Normal);
            }
            tree.SelectedNodes = new TreeNode[] { node };
            Command("DatasetSortType").Run();
            return string.Join(" ", node.Nodes.Cast<TreeNode>().Select(n => n.Text));
        }

        [Fact]
        public void SortByRecordCountPutsTheSmallerDatasetsFirst()
        {
            Assert.Equal("Villages Towns Cities", Support.DesktopDomain.Run(SortByRecordCount));
        }

        private static string SortByRecordCount()
        {
            MainWindow window = Start();
            Datasource datasource = NewDatasource("Data", "Cities", "Villages", "Towns");
            int[] counts = { 30, 5, 12 };
            WorkspaceTree tree = window.WorkspaceManager.WorkspaceTree;
            WorkspaceTreeNodeDatasource node = tree.BuildNodeDatasource(null, datasource, WorkspaceTreeNodeStatus.Normal);
            for (int i = 0; i < counts.Length; i++)
            {
                ((DatasetVector)datasource.Datasets[i]).RecordCount = counts[i];
                tree.BuildNodeDataset(node, datasource.Datasets[i], WorkspaceTreeNodeStatus.Normal);
            }
            tree.SelectedNodes = new TreeNode[] { node };
            Command("DatasetSortRecordsCount").Run();
            return string.Join(" ", node.Nodes.Cast<TreeNode>().Select(n => n.Text));
        }

        [Fact]
        public void DatasourceSortByNameOrdersTheDatasourcesNodeWhichNeedsAWorkspaceToBeEnabled()
        {
            Assert.Equal("enabled False, Alpha Beta Gamma", Support.DesktopDomain.Run(SortDatasources));
        }

        private static string SortDatasources()
        {
            MainWindow window = Start();
            WorkspaceTree tree = window.WorkspaceManager.WorkspaceTree;
            WorkspaceTreeNodeDatasources datasources = new WorkspaceTreeNodeDatasources(new Datasources());
            tree.Nodes.Add(datasources);
            foreach (string alias in new[] { "Gamma", "Alpha", "Beta" })
            {
                tree.BuildNodeDatasource(datasources, new Datasource { Alias = alias }, WorkspaceTreeNodeStatus.Normal);
            }
            ICtrlAction sort = Command("DatasourceSortName");
            string result = "enabled " + sort.Enable();
            sort.Run();
            return result + ", " + string.Join(" ", datasources.Nodes.Cast<TreeNode>().Select(n => n.Text));
        }

        [Fact]
        public void SpatialQueryModeCommandsStayDisabled()
        {
            Assert.Equal("46 modes, 0 enabled", Support.DesktopDomain.Run(SpatialQueryModes));
        }

        private static string SpatialQueryModes()
        {
            Start();
            PluginInfo info = PluginInfo.FromConfig(File.ReadAllText(ConfigFile()));
            info.ParseUI();
            XMLCommand[] modes = Enumerable.Range(0, info.RibbonDefine.Tabs.Count).Select(t => info.RibbonDefine.Tabs[t])
                .SelectMany(tab => Enumerable.Range(0, tab.Items.Count).Select(g => tab.Items[g]))
                .SelectMany(group => Enumerable.Range(0, group.Items.Count).Select(c => group.Items[c]))
                .OfType<XMLCommand>().Where(c => c.CtrlActionClass.StartsWith("SuperMap.Desktop._CtrlActionSpatialQueryMode")).ToArray();
            int enabled = 0;
            foreach (XMLCommand mode in modes)
            {
                mode.BuildCtrlAction(null, null);
                enabled += mode.CtrlAction.Enable() ? 1 : 0;
            }
            return (modes.Length - 1) + " modes, " + enabled + " enabled";
        }

        [Fact]
        public void DatasetNameBoxShowsTheNameAndKeepsAReadOnlyDatasetsName()
        {
            Assert.Equal("empty box shows Roads; read-only: Roads kept, box Roads, 1 message; datasource read-only: Roads kept, box Roads",
                Support.DesktopDomain.Run(RenameDataset));
        }

        private static string RenameDataset()
        {
            Start();
            Datasource datasource = NewDatasource("Data", "Roads");
            Dataset roads = datasource.Datasets[0];
            DesktopApplication.ActiveDatasets = new[] { roads };
            TextBox box = new TextBox { Text = string.Empty };
            ICtrlAction command = Command("DatasetName", box);
            command.Run();
            string result = "empty box shows " + box.Text;
            roads.IsReadOnly = true;
            box.Text = "Rivers";
            command.Run();
            Support.RecordingOutput output = (Support.RecordingOutput)DesktopApplication.ActiveApplication.Output;
            result += "; read-only: " + roads.Name + " kept, box " + box.Text + ", " + output.Lines.Count(l => l.StartsWith("Information")) + " message";
            roads.IsReadOnly = false;
            datasource.IsReadOnly = true;
            box.Text = "Rivers";
            command.Run();
            return result + "; datasource read-only: " + roads.Name + " kept, box " + box.Text;
        }

        /// <summary>A ribbon text box as the commands read their caller.</summary>
        private sealed class TextBox : IBaseItem, ITextBox
        {
            public ICtrlAction CtrlAction { get; set; }
            public string ID { get { return "TextBox"; } }
            public int Index { get; set; }
            public IBaseItem RibbonContainer { get { return null; } }
            public IRibbonTip Tip { get; set; }
            public string Text { get; set; }
            public bool Enabled { get; set; }
            public bool Visible { get; set; }
            public bool ReadOnly { get; set; }
            public event EventHandler TextChanged { add { } remove { } }
            public TextType TextType { get; set; }
            public System.Drawing.Rectangle DesktopBounds { get { return System.Drawing.Rectangle.Empty; } }
        }

        /// <summary>The desktop's main window as far as the commands reach it: no windows, and the workspace manager docked.</summary>
        private sealed class MainWindow : IFormMain, IFormManager, IDockBarManager
        {
            private WorkspaceControlManager m_workspaceManager;

            public WorkspaceControlManager WorkspaceManager
            {
                get { return m_workspaceManager ?? (m_workspaceManager = new WorkspaceControlManager()); }
            }

            public event EventHandler Loaded;
            public event EventHandler<System.ComponentModel.CancelEventArgs> DockBarClosingEvent { add { } remove { } }
            public IFormManager FormManager { get { return this; } set { } }
            public IDockBarManager DockBarManager { get { return this; } set { } }
            public SuperMap.Desktop.UI.ThemeStyle ThemeStyle { get; set; }
            public IRecentFileManager RecentFileManager { get { return null; } }
            public MdiFormType MdiFormType { get; set; }
            public IMdiTabGroupManager MdiTabGroupManager { get { return null; } }
            public IStatusBarManager StatusBarManager { get { return null; } }
            public IRibbonManager RibbonManager { get { return null; } }
            public IContextMenuManager ContextMenuManager { get { return null; } }
            public int Count { get { return 0; } set { } }
            public bool NeedSave { get; set; }
            public bool Actived { get; set; }
            public bool FullScreen { get; set; }
            public IStatusBar StatusBar { get { return null; } }
            IForm IFormManager.this[int index] { get { return null; } }
            public IForm ActiveForm { get { return null; } set { } }
            public bool SaveAll(bool p0) { return true; }
            public bool CloseAll(bool p0) { return true; }
            public bool CloseAll() { return true; }
            public void BindForms(IForm[] forms, bool autoLayoutWindows) { }
            public void LayoutMdi(MdiLayout mdiLayout) { }
            int IDockBarManager.Count { get { return 1; } }
            IDockBar IDockBarManager.this[int index] { get { return new DockBar(WorkspaceManager); } }
            IDockBar IDockBarManager.this[Type controlType] { get { return controlType == typeof(WorkspaceControlManager) ? new DockBar(WorkspaceManager) : null; } }
        }

        private sealed class DockBar : IDockBar
        {
            public DockBar(Control control) { Control = control; }
            public string Text { get; set; }
            public bool Visible { get; set; } = true;
            public System.Drawing.Point FloatingLocation { get; set; }
            public string ControlName { get { return Control.GetType().FullName; } }
            public string AssemblyName { get; set; }
            public string HelpURL { get; set; }
            public PluginInfo PluginInfo { get { return null; } }
            public Janus.Windows.UI.Dock.PanelDockState DockState { get; set; }
            public DockStyle DockStyle { get; set; }
            public bool AutoHide { get; set; }
            public Control Control { get; set; }
            public void Build() { }
            public void Active() { }
        }
    }
}
