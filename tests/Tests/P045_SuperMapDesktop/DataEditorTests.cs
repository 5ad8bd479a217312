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

namespace Tests.P045_SuperMapDesktop
{
    /// <summary>The desktop's main window with no document windows open.</summary>
    public class EmptyMainWindow : IFormMain, IFormManager
    {
        public void LayoutMdi(System.Windows.Forms.MdiLayout mdiLayout) { }
        public bool NeedSave { get; set; }
        public bool Actived { get; set; } = true;
        public bool FullScreen { get; set; }
        public IStatusBar StatusBar { get { return null; } }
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
    }

    /// <summary>The data editing plugin joined to the desktop by its .config, each check in a domain of its own.</summary>
    [Collection("Windows Forms")]
    public class DataEditorTests
    {
        private static string ConfigFile()
        {
            string folder = AppDomain.CurrentDomain.BaseDirectory;
            while (!File.Exists(Path.Combine(folder, "All.sln")))
            {
                folder = Path.GetDirectoryName(folder.TrimEnd('/'));
            }
            return Path.Combine(folder, "WorkEnvironment", "Default", "SuperMap.Desktop.DataEditor.config");
        }

        private static Support.RecordingOutput Start()
        {
            DesktopApplication.ActiveApplication = new DesktopApplication();
            DesktopApplication.ActiveApplication.MainForm = new EmptyMainWindow();
            Support.RecordingOutput output = new Support.RecordingOutput();
            DesktopApplication.ActiveApplication.Output = output;
            return output;
        }

        // The command that the .config puts in the ribbon group DataEditor<group> under the id DataEditor<id>, built as the ribbon builds it.
        private static ICtrlAction Command(string group, string id)
        {
            XmlDocument document = new XmlDocument();
            document.Load(ConfigFile());
            XMLRibbon ribbon = new XMLRibbon(PluginInfo.FromConfig(document.DocumentElement.OuterXml));
            ribbon.Load(document);
            XMLCommand command = (XMLCommand)ribbon.Tabs[0].Items["DataEditor" + group].Items["DataEditor" + id];
            command.BuildCtrlAction(null, null);
            return command.CtrlAction;
        }

        private static Datasource NewDatasource(string alias, bool readOnly)
        {
            return new Datasource { Alias = alias, IsReadOnly = readOnly, ConnectionInfo = new DatasourceConnectionInfo { Alias = alias, EngineType = EngineType.UDB } };
        }

        private static T Add<T>(Datasource datasource, T dataset, string name, DatasetType type) where T : Dataset
        {
            dataset.Name = name;
            dataset.Type = type;
            dataset.Datasource = datasource;
            return dataset;
        }

        [Fact]
        public void ConfigurationNamesThePluginWhichTheLicenceRefusesAndCommandsItHolds()
        {
            Assert.Equal("SuperMap.Desktop._PluginDataEditor, default config is the file, not loaded, 48 of 48 commands found, LicenseException",
                Support.DesktopDomain.Run(LoadPlugin));
        }

        private static string LoadPlugin()
        {
            Start();
            string text = File.ReadAllText(ConfigFile());
            PluginInfo info = _ProcessPlugin.ProcessConfig().Single(p => p.ClassName == "SuperMap.Desktop._PluginDataEditor");
            Assembly assembly = typeof(SuperMap.Desktop.Properties.DataEditorResources).Assembly;
            string[] commands = new XmlDocument { InnerXml = text }.GetElementsByTagName("*").Cast<XmlElement>()
                .Select(e => e.GetAttribute("onAction")).Where(a => a.Length > 0).Distinct().ToArray();
            string result = info.ClassName + ", default config is "
                + (SuperMap.Desktop.Properties.DataEditorResources.SuperMap_Desktop_DataEditor == text ? "the file" : "another text")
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
        public void NewFileDatasourceOffersUdbAndWithTheMdbEngineAlsoMdbFiles()
        {
            Assert.Equal("UDB datasources (*.udb)|*.udb|MDB datasources (*.mdb)|*.mdb", Support.DesktopDomain.Run(NewFileDatasourceFilter));
        }

        [Fact]
        public void NewFileDatasourceNamedInItsDialogIsListedInTheWorkspaceTree()
        {
            Assert.Equal("Datasource new: UDB datasources (*.udb)|*.udb; datasources Harbour", Support.DesktopDomain.Run(() => Support.MainWindow.Run(NewFileDatasource)));
        }

        // In the main window, Data Editing > New File Datasource: its save dialog offers the loaded engine's files and is given Harbour.udb.
        private static string NewFileDatasource(_FormMain form)
        {
            Support.MainWindow.ShowTab(form, "Data Editing");
            string filter = null;
            string result = P023_SuperMapDesktop.RoundFiveTests.Answer(() => Support.MainWindow.Click(form, "New File Datasource"), dialog =>
            {
                filter = P023_SuperMapDesktop.RoundFiveTests.FileDialogOf(dialog).Filter;
                return P023_SuperMapDesktop.RoundFiveTests.ChooseFile(dialog, Path.Combine(Path.GetTempPath(), "Harbour.udb"));
            });
            SuperMap.UI.WorkspaceTree tree = P002_SuperMapDesktop.WorkspaceManagerTests.Manager(form).WorkspaceTree;
            return result + ": " + filter + "; datasources " + string.Join(" ", tree.DatasourcesNode.Nodes.Cast<TreeNode>().Select(node => node.Text));
        }

        // The save dialog's filter; the dialog is cancelled, so no datasource is made.
        private static string NewFileDatasourceFilter()
        {
            Start();
            SuperMap.Data.Environment.CurrentLoadedEngineInfos = new[] { new EngineInfo { Name = "MDB", Type = EngineType.MDB, EngineFamily = EngineFamilyType.File, SupportExtensions = new[] { ".mdb" } } };
            string filter = "no dialog";
            RunAnswering(Command("Datasource", "DatasourceNewUDB"), dialog =>
            {
                filter = P023_SuperMapDesktop.RoundFiveTests.FileDialogOf(dialog).Filter;
                dialog.BeginInvoke((System.Action)(() => dialog.DialogResult = DialogResult.Cancel));
            });
            return filter;
        }

        [Fact]
        public void CommandsOnTheWorkspacesDatasourcesStayDisabledWhileTheCoreHoldsNoWorkspace()
        {
            Assert.Equal("new point False, field index False, spatial index False", Support.DesktopDomain.Run(WithoutWorkspace));
        }

        private static string WithoutWorkspace()
        {
            Start();
            return "new point " + Command("NewDataset", "NewDatasetPoint").Enable() + ", field index " + Command("Index", "FieldIndexManager").Enable()
                + ", spatial index " + Command("Index", "SpatialIndex").Enable();
        }

        [Fact]
        public void RecomputingBoundsTakesTheWritableVectorDatasetsOnly()
        {
            Assert.Equal("tabular only False, mixed True; Information: Dataset compute bounds: Roads@Data", Support.DesktopDomain.Run(RecomputeBounds));
        }

        private static string RecomputeBounds()
        {
            Support.RecordingOutput output = Start();
            Datasource data = NewDatasource("Data", false), readOnly = NewDatasource("Archive", true);
            Dataset table = Add(data, new DatasetVector(), "Table", DatasetType.Tabular);
            Dataset roads = Add(data, new DatasetVector(), "Roads", DatasetType.Line);
            Dataset towns = Add(readOnly, new DatasetVector(), "Towns", DatasetType.Point);
            Dataset image = Add(data, new DatasetImage(), "Photo", DatasetType.Image);
            ICtrlAction command = Command("Dataset", "DatasetReComputeBounds");
            DesktopApplication.ActiveDatasets = new[] { table };
            string result = "tabular only " + command.Enable();
            DesktopApplication.ActiveDatasets = new[] { table, towns, image, roads };
            result += ", mixed " + command.Enable();
            command.Run();
            return result + "; " + string.Join(" | ", output.Lines);
        }

        [Fact]
        public void ResettingTheClipRegionClearsItOnWritableRastersOnly()
        {
            Assert.Equal("unclipped False, clipped True; image cleared True, grid cleared True, read-only grid kept True", Support.DesktopDomain.Run(ResetClipRegion));
        }

        private static string ResetClipRegion()
        {
            Start();
            Datasource data = NewDatasource("Data", false), readOnly = NewDatasource("Archive", true);
            DatasetImage image = Add(data, new DatasetImage(), "Photo", DatasetType.Image);
            DatasetGrid grid = Add(data, new DatasetGrid(), "Height", DatasetType.Grid);
            DatasetGrid kept = Add(readOnly, new DatasetGrid(), "OldHeight", DatasetType.Grid);
            ICtrlAction command = Command("Dataset", "ResetClipRegion");
            DesktopApplication.ActiveDatasets = new Dataset[] { image, grid, kept };
            string result = "unclipped " + command.Enable();
            image.ClipRegion = new GeoRegion();
            grid.ClipRegion = new GeoRegion();
            kept.ClipRegion = new GeoRegion();
            result += ", clipped " + command.Enable();
            command.Run();
            return result + "; image cleared " + (image.ClipRegion == null) + ", grid cleared " + (grid.ClipRegion == null) + ", read-only grid kept " + (kept.ClipRegion != null);
        }

        [Fact]
        public void CalculatingExtremaNeedsAWritableFirstDatasetAndReportsEachGrid()
        {
            Assert.Equal("read-only False, writable True; Information: Calculate extremum failed: Height | Information: Calculate extremum failed: Depth",
                Support.DesktopDomain.Run(CalculateExtremum));
        }

        private static string CalculateExtremum()
        {
            Support.RecordingOutput output = Start();
            Datasource data = NewDatasource("Data", false);
            DatasetGrid height = Add(data, new DatasetGrid(), "Height", DatasetType.Grid), depth = Add(data, new DatasetGrid(), "Depth", DatasetType.Grid);
            ICtrlAction command = Command("Dataset", "CalculateExtremum");
            height.IsReadOnly = true;
            DesktopApplication.ActiveDatasets = new Dataset[] { height, depth };
            string result = "read-only " + command.Enable();
            height.IsReadOnly = false;
            result += ", writable " + command.Enable();
            command.Run();
            return result + "; " + string.Join(" | ", output.Lines);
        }

        [Fact]
        public void CalculatingExtremaSkipsAVectorDatasetSelectedAmongTheGrids()
        {
            Assert.Equal("Information: Calculate extremum failed: Height | Information: Calculate extremum failed: Depth",
                Support.DesktopDomain.Run(CalculateExtremumAmongAVector));
        }

        private static string CalculateExtremumAmongAVector()
        {
            Support.RecordingOutput output = Start();
            Datasource data = NewDatasource("Data", false);
            DesktopApplication.ActiveDatasets = new Dataset[] { Add(data, new DatasetGrid(), "Height", DatasetType.Grid),
                Add(data, new DatasetVector(), "Roads", DatasetType.Line), Add(data, new DatasetGrid(), "Depth", DatasetType.Grid) };
            Command("Dataset", "CalculateExtremum").Run();
            return string.Join(" | ", output.Lines);
        }

        // Runs the command; while its dialog shows, the timer hands the dialog to answer, which presses its buttons as a user would.
        internal static void RunAnswering(ICtrlAction command, Action<Form> answer)
        {
            Timer timer = new Timer { Interval = 100 };
            timer.Tick += delegate
            {
                Form dialog = System.Windows.Forms.Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Modal);
                if (dialog != null)
                {
                    timer.Stop();
                    answer(dialog);
                }
            };
            timer.Start();
            command.Run();
            timer.Dispose();
        }

        private static Control Find(Control parent, Func<Control, bool> match)
        {
            foreach (Control child in parent.Controls)
            {
                Control found = match(child) ? child : Find(child, match);
                if (found != null)
                {
                    return found;
                }
            }
            return null;
        }

        [Fact]
        public void TheColorLibraryDialogEditsTheSharedLibraryWhichIsSavedToItsFile()
        {
            Assert.Equal("ColorLibraryDialog lists 12; saved 11 colours, first ff000000", Support.DesktopDomain.Run(EditColorLibrary));
        }

        private static string EditColorLibrary()
        {
            Start();
            string file = Path.GetTempFileName();
            SuperMap.UI.ColorButton.XmlFilePath = file;
            string shown = null;
            RunAnswering(Command("System", "ColorLibrary"), dialog =>
            {
                ListBox colors = (ListBox)Find(dialog, c => c is ListBox);
                shown = dialog.GetType().Name + " lists " + colors.Items.Count;
                colors.SelectedIndex = 0;
                ((Button)Find(dialog, c => c.Text == "Remove")).PerformClick();
                ((Button)dialog.AcceptButton).PerformClick();
            });
            XmlDocument saved = new XmlDocument();
            saved.Load(file);
            File.Delete(file);
            XmlNodeList values = saved.DocumentElement.ChildNodes;
            return shown + "; saved " + values.Count + " colours, first " + int.Parse(values[0].InnerText).ToString("x8");
        }

        [Fact]
        public void TheColorSchemeManagerListsTheSchemesAndWritesBackWhatIsLeft()
        {
            Assert.Equal("_FormColorSchemeManage: Warm, Cool; kept Cool, file lists 1, combo boxes told True", Support.DesktopDomain.Run(ManageColorSchemes));
        }

        private static string ManageColorSchemes()
        {
            Start();
            ColorSchemeManager manager = ColorSchemeManager.Manager;
            manager.Clear();
            foreach (string name in new[] { "Warm", "Cool" })
            {
                ColorScheme scheme = new ColorScheme { Name = name, FilePath = Path.Combine(Path.GetTempPath(), name + ".SCS") };
                scheme.KeyColors.AddRange(new[] { System.Drawing.Color.Red, System.Drawing.Color.Blue });
                manager.Add(scheme);
            }
            bool told = false;
            ColorSchemeManager.ColorSchemeManagerChanged += delegate { told = true; };
            string shown = null;
            RunAnswering(Command("System", "ColorSchemeManage"), dialog =>
            {
                DataGridView grid = (DataGridView)Find(dialog, c => c is DataGridView);
                shown = dialog.GetType().Name + ": " + string.Join(", ", grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[1].Value));
                grid.ClearSelection();
                grid.Rows[0].Selected = true;
                ToolStrip tools = (ToolStrip)Find(dialog, c => c is ToolStrip);
                tools.Items.Cast<ToolStripItem>().Single(i => i.Text == SuperMap.Desktop.UI.Properties.ControlsResources.String_RemoveColorScheme).PerformClick();
                ((Button)dialog.AcceptButton).PerformClick();
            });
            XmlDocument file = new XmlDocument();
            file.Load(ColorSchemeManager.m_colorSchemeManagerFilePath);
            return shown + "; kept " + string.Join(", ", manager.ColorSchemeList.Select(s => s.Name)) + ", file lists "
                + file.GetElementsByTagName("DataBlock")[0].ChildNodes.Count + ", combo boxes told " + told;
        }

        // Data Editing > Feature Dictionary in the program's folder as the build lays it out (a copy, which the dictionary is written to):
        // the classes and the label template listed; a feature added under the first class's first feature is there when it opens again.
        [Fact]
        public void FeatureDictionaryListsItsClassesAndTemplateAndKeepsAnAddedFeature()
        {
            Assert.Equal("Feature type base location(100000), templates Name; Survey control point(110100): Survey control point_1(110101); written: ",
                Support.DesktopDomain.Run(() => Support.MainWindow.Run(FeatureDictionary)));
        }

        private static string FeatureDictionary(_FormMain form)
        {
            // The tab is shown from the folder the desktop started in, where its commands' assemblies are.
            Support.MainWindow.ShowTab(form, "Data Editing");
            string directory = System.Environment.CurrentDirectory;
            System.Environment.CurrentDirectory = Support.Programs.NewFolder("Desktop");
            Directory.CreateDirectory("LabelTemplates");
            foreach (string file in new[] { "FeatureDictionary.xml", "EmapDisplayStandard.xml", "LabelTemplates/Name.xml" })
            {
                File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, file), file);
            }
            int from = DesktopApplication.ActiveApplication.Output.LineCount;
            string result = null;
            Action open = () => Support.MainWindow.Click(form, "Feature Dictionary");
            P023_SuperMapDesktop.RoundFiveTests.Answer(() => { open(); open(); }, dialog =>
            {
                if (dialog is GeoFeatureAdd)
                {
                    return P002_SuperMapDesktop.WorkspaceManagerTests.Press(dialog, "m_buttonOK");
                }
                TreeView tree = (TreeView)Find(dialog, c => c.Name == "m_treeViewSourceData");
                TreeNode node = tree.Nodes[0].Nodes[0];
                bool first = result == null;
                result = first ? tree.Nodes[0].Text + ", templates " + string.Join(" ", ((ComboBox)Find(dialog, c => c.Name == "m_comboBoxTemplate")).Items.Cast<ComboBoxItem>().Select(item => item.Name))
                    : result + "; " + node.Text + ": " + string.Join(", ", node.Nodes.Cast<TreeNode>().Select(child => child.Text));
                dialog.BeginInvoke((Action)(() =>
                {
                    if (first)
                    {
                        P002_SuperMapDesktop.WorkspaceManagerTests.RightClick(tree, node);
                        // Add Feature clicked on the menu the right click shows, as the mouse clicks it.
                        ContextMenuStrip menu = node.ContextMenuStrip;
                        menu.Show(tree, 5, 5);
                        MouseEventArgs at = new MouseEventArgs(MouseButtons.Left, 1, menu.Items[0].Bounds.X + 5, menu.Items[0].Bounds.Y + 5, 0);
                        foreach (string handler in new[] { "OnMouseMove", "OnMouseUp" })
                        {
                            typeof(Control).GetMethod(handler, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(menu, new object[] { at });
                        }
                    }
                    P002_SuperMapDesktop.WorkspaceManagerTests.Press(dialog, "m_buttonCancel");
                }));
                return null;
            });
            System.Environment.CurrentDirectory = directory;
            return result + "; written: " + Support.MainWindow.Output(from, line => line.Trim().Length > 0);
        }

        // Data Editing > Append Rows on the selected Wells: the dialog's Add lists the second point dataset Springs (picked in the
        // dataset browser) and OK appends its two records to the Wells, telling so in the output window.
        [Fact]
        public void AppendRowsAddsTheRecordsOfASecondPointDatasetToTheSelectedOne()
        {
            Assert.Equal("_FormDatasetAppendRow on Wells, FormDatasetBrowse; Springs listed; Wells 5 records; output: Message append begin|Message append row success: Springs, Wells",
                Support.DesktopDomain.Run(() => Support.MainWindow.Run(AppendRows)));
        }

        private static string AppendRows(_FormMain form)
        {
            Datasource datasource = Support.CityData.Create();
            DatasetVector springs = (DatasetVector)datasource.Datasets.Create(new DatasetVectorInfo("Springs", DatasetType.Point));
            springs.FieldInfos.Add(new SuperMap.Data.FieldInfo("Depth") { Type = FieldType.Double });
            Recordset adding = springs.GetRecordset(true, CursorType.Dynamic);
            foreach (double depth in new[] { 8.0, 25.0 })
            {
                adding.AddNew(new GeoPoint(3, 4), new System.Collections.Generic.Dictionary<string, object> { { "Depth", depth } });
                adding.Update();
            }
            DatasetVector wells = (DatasetVector)datasource.Datasets["Wells"];
            Support.MainWindow.Select(wells);
            int from = DesktopApplication.ActiveApplication.Output.LineCount;
            string listed = null;
            Support.MainWindow.ShowTab(form, "Data Editing");
            string answers = P023_SuperMapDesktop.RoundFiveTests.Answer(() => Support.MainWindow.Click(form, "Append Rows"), dialog =>
            {
                if (dialog is _FormDatasetAppendRow)
                {
                    ToolStripItem add = ((ToolStrip)Find(dialog, c => c is ToolStrip)).Items["m_toolStripButtonAdd"];
                    Button append = (Button)Find(dialog, c => c.Name == "m_buttonAppend");
                    DataGridView sources = (DataGridView)Find(dialog, c => c is DataGridView);
                    dialog.BeginInvoke((Action)(() =>
                    {
                        add.PerformClick();
                        listed = string.Join(" ", sources.Rows.Cast<DataGridViewRow>().Select(row => ((Dataset)row.Tag).Name)) + " listed";
                        append.PerformClick();
                    }));
                    return dialog.GetType().Name + " on " + ((ComboBoxDataset)Find(dialog, c => c is ComboBoxDataset)).SelectedDataset.Name;
                }
                if (dialog is FormDatasetBrowse)
                {
                    ((ListView)Find(dialog, c => c is ListView)).Items.Cast<ListViewItem>().First(item => item.Text == "Springs").Selected = true;
                    ((Button)Find(dialog, c => c.Name == "m_btnOk")).PerformClick();
                }
                return dialog.GetType().Name;
            });
            // The progress dialog shown while the rows are appended may close before the timer sees it.
            return answers.Replace(", FormProgressTotalAsyn`1", "") + "; " + listed + "; Wells " + wells.RecordCount + " records; output: "
                + System.Text.RegularExpressions.Regex.Replace(Support.MainWindow.Output(from, line => line.Trim().Length > 0), @"\[[^\]]*\] ", "");
        }

        // Copy Dataset on the Wells node's menu: the dialog's new name is a free one, a name typed into it is kept, and Copy copies
        // the Wells under it with their records, listed in the workspace tree.
        [Fact]
        public void CopyDatasetOnADatasetNodeOffersAFreeNameKeepsATypedOneAndCopiesTheRecords()
        {
            Assert.Equal("_FormDatasetCopyTo: Wells_1, typed Springs; tree Roads Wells Lakes Springs; Springs 3 records; output: Copy dataset success: Wells, Data",
                Support.DesktopDomain.Run(() => Support.MainWindow.Run(CopyDataset)));
        }

        private static string CopyDataset(_FormMain form)
        {
            Datasource datasource = Support.CityData.Create();
            int from = DesktopApplication.ActiveApplication.Output.LineCount;
            SuperMap.UI.WorkspaceTree tree = P002_SuperMapDesktop.WorkspaceManagerTests.Manager(form).WorkspaceTree;
            P002_SuperMapDesktop.WorkspaceManagerTests.RightClick(tree, Support.MainWindow.Select(datasource.Datasets["Wells"]));
            ContextMenuStrip menu = tree.NodeContextMenuStrips[SuperMap.UI.WorkspaceTreeNodeDataType.DatasetVector];
            string names = null;
            string answers = P023_SuperMapDesktop.RoundFiveTests.Answer(() => { menu.Items.Cast<ToolStripItem>().First(item => item.Text == "Copy Dataset").PerformClick(); menu.Close(); }, dialog =>
            {
                if (dialog is _FormDatasetCopyTo)
                {
                    // The new name's cell (the target dataset column) typed into as a user types.
                    DataGridView grid = (DataGridView)Find(dialog, c => c is DataGridView);
                    names = ": " + grid[3, 0].Value;
                    grid.CurrentCell = grid[3, 0];
                    grid.BeginEdit(true);
                    grid.EditingControl.Text = "Springs";
                    grid.EndEdit();
                    names += ", typed " + grid[3, 0].Value;
                    dialog.BeginInvoke((Action)(() => P002_SuperMapDesktop.WorkspaceManagerTests.Press(dialog, "m_buttonCopy")));
                }
                return dialog.GetType().Name;
            });
            // The progress dialog shown while the dataset is copied may close before the timer sees it.
            return answers.Replace(", FormProgressTotalAsyn`1", "") + names + "; tree " + string.Join(" ", tree.DatasourcesNode.Nodes[0].Nodes.Cast<TreeNode>().Select(node => node.Text))
                + "; Springs " + ((DatasetVector)datasource.Datasets["Springs"]).GetRecordset(false, CursorType.Dynamic).RecordCount + " records; output: "
                + System.Text.RegularExpressions.Regex.Replace(Support.MainWindow.Output(from, line => line.Trim().Length > 0), @"\[[^\]]*\] ", "");
        }
    }
}
