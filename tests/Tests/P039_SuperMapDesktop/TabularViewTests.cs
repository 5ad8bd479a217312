using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml;
using SuperMap.Data;
using SuperMap.Desktop;
using Xunit;
using DesktopApplication = SuperMap.Desktop.Application;
using FieldInfo = SuperMap.Data.FieldInfo;

namespace Tests.P039_SuperMapDesktop
{
    /// <summary>The desktop's main window for the tests: its window list holds the given windows; the ribbon holds no command.</summary>
    public class TabularMainForm : Form, IFormMain, IFormManager, IRibbonManager
    {
        public readonly List<IForm> Forms = new List<IForm>();

        public IFormManager FormManager { get { return this; } set { } }
        public IDockBarManager DockBarManager { get; set; }
        public SuperMap.Desktop.UI.ThemeStyle ThemeStyle { get; set; }
        public IRecentFileManager RecentFileManager { get { return null; } }
        public MdiFormType MdiFormType { get; set; }
        public IMdiTabGroupManager MdiTabGroupManager { get { return null; } }
        public IStatusBarManager StatusBarManager { get { return null; } }
        public IRibbonManager RibbonManager { get { return this; } }
        public IBaseItem this[Type ctrlActionType] { get { return null; } }
        public event EventHandler Loaded { add { } remove { } }
        public IContextMenuManager ContextMenuManager { get; } = new _ContextMenuManager();
        public int Count { get { return Forms.Count; } set { } }
        public bool NeedSave { get; set; }
        public bool Actived { get; set; }
        public bool FullScreen { get; set; }
        public IStatusBar StatusBar { get { return null; } }
        public IForm this[int index] { get { return Forms[index]; } }
        public new IForm ActiveForm { get; set; }
        public bool SaveAll(bool p0) { return true; }
        public bool CloseAll(bool p0) { return true; }
        public bool CloseAll() { return true; }
        public void BindForms(IForm[] forms, bool autoLayoutWindows) { }
    }

    /// <summary>A table window of the desktop: the desktop's table control showing a recordset.</summary>
    public class TableWindow : IFormSuperTabular
    {
        public TableWindow(Recordset recordset)
        {
            Table = new SuperMap.Desktop.UI.SuperTabular();
            Table.Recordset = recordset;
        }

        public SuperMap.Desktop.UI.SuperTabular Table { get; private set; }
        public SuperMap.Desktop.UI.ISuperTabular SuperTabular { get { return Table; } }
        public bool NeedSave { get; set; }
        public bool Actived { get; set; } = true;
        public bool FullScreen { get; set; }
        public IStatusBar StatusBar { get; } = new TableStatusBar();
    }

    /// <summary>A table window's status bar: the column chosen for statistics and the box showing the statistic.</summary>
    public class TableStatusBar : IStatusBar
    {
        public readonly StatusItem Column = new StatusItem(), Statistic = new StatusItem();

        public int Count { get { return 2; } set { } }
        public string FormClassName { get; set; }
        public bool Visible { get; set; } = true;
        public IBaseItem this[int index] { get { return index == 0 ? Column : Statistic; } }
        public IBaseItem this[Type ctrlActionType]
        {
            get { return ctrlActionType == typeof(_CtrlActionStatusBarColumn) ? Column : ctrlActionType == typeof(_CtrlActionStatusBarColumnStatistic) ? Statistic : null; }
        }
    }

    /// <summary>A status bar box: a text box that also offers its text as a combo box's choice.</summary>
    public class StatusItem : TextBox, IBaseItem, IComboBox
    {
        public ICtrlAction CtrlAction { get; set; }
        public string ID { get { return Name; } }
        public int Index { get; set; }
        public IBaseItem RibbonContainer { get { return null; } }
        public IRibbonTip Tip { get; set; }
        public IComboBoxItemCollection Items { get { return null; } }
        public new string SelectedText { get; set; } = string.Empty;
        public System.Drawing.Rectangle DesktopBounds { get { return Bounds; } }
        public event EventHandler DropDown { add { } remove { } }
        public int SelectedIndex { get; set; }
        public TextType TextType { get; set; }
        public IComboBoxItem SelectedItem { get; set; }
    }

    /// <summary>The attribute table plugin joined to the desktop by its .config, each check in a domain of its own.</summary>
    [Collection("Windows Forms")]
    public class TabularViewTests
    {
        private static string ConfigFile()
        {
            string folder = AppDomain.CurrentDomain.BaseDirectory;
            while (!File.Exists(Path.Combine(folder, "All.sln")))
            {
                folder = Path.GetDirectoryName(folder.TrimEnd('/'));
            }
            return Path.Combine(folder, "WorkEnvironment", "Default", "SuperMap.Desktop.TabularView.config");
        }

        private static TabularMainForm Start()
        {
            DesktopApplication.ActiveApplication = new DesktopApplication();
            DesktopApplication.ActiveApplication.Output = new Support.RecordingOutput();
            TabularMainForm main = new TabularMainForm();
            DesktopApplication.ActiveApplication.MainForm = main;
            return main;
        }

        // The desktop with one table window, active, showing the fields SmID (system), Height and Name.
        private static TableWindow StartWithTable()
        {
            TabularMainForm main = Start();
            TableWindow window = new TableWindow(Table("Roads", DatasetType.Line).Query(new QueryParameter()));
            main.Forms.Add(window);
            return window;
        }

        private static string Hidden(TableWindow window)
        {
            return window.Table.HiddenColumns.Length == 0 ? "none hidden" : "hidden " + string.Join(" ", window.Table.HiddenColumns);
        }

        // The command of the plugin's .config with this id: a ribbon button, a context menu item or a status bar item.
        private static ICtrlAction Command(string id)
        {
            XmlDocument document = new XmlDocument();
            document.Load(ConfigFile());
            PluginInfo info = PluginInfo.FromConfig(document.DocumentElement.OuterXml);
            XMLRibbon ribbon = new XMLRibbon(info);
            ribbon.Load(document);
            XMLContextMenus menus = new XMLContextMenus(info);
            menus.Load(document);
            IEnumerable<XMLCommandBase> commands = Enumerable.Range(0, ribbon.Tabs[0].Items.Count).Select(g => ribbon.Tabs[0].Items[g])
                .SelectMany(group => Enumerable.Range(0, group.Items.Count).Select(c => (XMLCommandBase)group.Items[c]))
                .Concat(Enumerable.Range(0, menus.ContextMenus.Count).Select(m => menus.ContextMenus[m]).SelectMany(m => m.Groups)
                    .SelectMany(group => Enumerable.Range(0, group.Items.Count).Select(c => (XMLCommandBase)group.Items[c])));
            XMLCommand command = commands.OfType<XMLCommand>().Single(c => c.Key == id);
            command.BuildCtrlAction(null, null);
            return command.CtrlAction;
        }

        private static DatasetVector Table(string name, DatasetType type)
        {
            Datasource datasource = new Datasource();
            DatasetVector dataset = new DatasetVector { Name = name, Type = type, Datasource = datasource };
            dataset.FieldInfos.Add(new FieldInfo("SmID") { Type = FieldType.Int32, IsSystemField = true });
            dataset.FieldInfos.Add(new FieldInfo("Height") { Type = FieldType.Double, Caption = string.Empty });
            dataset.FieldInfos.Add(new FieldInfo("Name") { Type = FieldType.Text, Caption = "Owner" });
            dataset.FieldInfos.Add(new FieldInfo("Photo") { Type = FieldType.LongBinary });
            return dataset;
        }

        [Fact]
        public void ConfigurationNamesThePluginWhichTheLicenceRefuses()
        {
            Assert.Equal("SuperMap.Desktop._PluginTabularView, default config is the file, not loaded, LicenseException", Support.DesktopDomain.Run(LoadPlugin));
        }

        private static string LoadPlugin()
        {
            Start();
            string text = File.ReadAllText(ConfigFile());
            PluginInfo info = PluginInfo.FromConfig(new XmlDocument { InnerXml = text }.DocumentElement.OuterXml);
            string result = info.ClassName + ", default config is "
                + (SuperMap.Desktop.Properties.TabularViewResources.SuperMap_Desktop_TabularView == text ? "the file" : "another text")
                + (_ProcessPlugin.CreatePluginFromConfigFile(ConfigFile()) == null ? ", not loaded" : ", loaded");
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
        public void BrowseIsOfferedWhileAVectorDatasetIsActive()
        {
            Assert.Equal("none False, image False, image and tabular True, line True", Support.DesktopDomain.Run(BrowseEnabled));
        }

        private static string BrowseEnabled()
        {
            Start();
            ICtrlAction browse = Command("TabularViewBrowse");
            Dataset image = new Dataset { Name = "Photo", Type = DatasetType.Image };
            List<string> result = new List<string>();
            foreach (var active in new[] { new { Name = "none", Datasets = new Dataset[0] }, new { Name = "image", Datasets = new Dataset[] { image } },
                new { Name = "image and tabular", Datasets = new Dataset[] { image, Table("Owners", DatasetType.Tabular) } }, new { Name = "line", Datasets = new Dataset[] { Table("Roads", DatasetType.Line) } } })
            {
                DesktopApplication.ActiveDatasets = active.Datasets;
                result.Add(active.Name + " " + browse.Enable());
            }
            return string.Join(", ", result);
        }

        [Fact]
        public void BrowseShowsTheRecordsTheDatasetKeeps()
        {
            Assert.Equal("2 rows of 4 columns", Support.DesktopDomain.Run(BrowseRecords));
        }

        private static string BrowseRecords()
        {
            // The desktop's own main window, in which the table window opens.
            Start();
            FormBase main = new FormBase();
            DesktopApplication.ActiveApplication.MainForm = main;
            main.Show();
            Workspace workspace = new Workspace { Datasources = new Datasources() };
            typeof(DesktopApplication).GetField("m_workspace", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(DesktopApplication.ActiveApplication, workspace);
            DatasetVector roads = Table("Roads", DatasetType.Line);
            Recordset adding = roads.GetRecordset(true, CursorType.Dynamic);
            foreach (string name in new[] { "High Street", "Mill Lane" })
            {
                adding.AddNew(new GeoLine(), new Dictionary<string, object> { { "Name", name }, { "Height", 2.5 } });
                adding.Update();
            }
            DesktopApplication.ActiveDatasets = new Dataset[] { roads };
            Command("TabularViewBrowse").Run();
            SuperMap.Desktop.UI.SuperTabular table = System.Windows.Forms.Application.OpenForms.OfType<FormSuperTabular>().Single().SuperTabular as SuperMap.Desktop.UI.SuperTabular;
            return table.RowCount + " rows of " + table.ColumnCount + " columns";
        }

        // In the real main window: Browse Attribute Table of the dataset menu on Wells, then Go To Row, row 3, a filter on a field Wells lacks, then Name = 'Mill'.
        [Fact]
        public void GoToRowByAFilterMovesToTheRecordItHoldsAndAMissingFieldLeavesTheRow()
        {
            Assert.Equal("row 3, 'Nope = 1' row 3, 'Name = 'Mill'' row 1", Support.DesktopDomain.Run(() => Support.MainWindow.Run(GoToRow)));
        }

        private static string GoToRow(_FormMain main)
        {
            DesktopApplication.ActiveDatasets = new[] { Support.CityData.Create().Datasets["Wells"] };
            List<_ContextMenu> menus = Enumerable.Range(0, main.ContextMenuManager.Count).Select(i => (_ContextMenu)main.ContextMenuManager[i]).ToList();
            menus.ForEach(menu => menu.Build());
            menus.SelectMany(menu => menu.Items.Cast<ToolStripItem>()).First(item => item.Text == "Browse Attribute Table").PerformClick();
            Support.MainWindow.ShowTab(main, "Attribute Table");
            return P023_SuperMapDesktop.RoundFiveTests.Answer(() => Support.MainWindow.Click(main, "Go To Row"), form =>
            {
                Func<string, Control> control = name => form.Controls.Find(name, true).Single();
                ((NumericUpDown)control("m_numericUpDownAbsoluteRow")).Value = 3;
                ((Button)control("m_buttonYes")).PerformClick();
                string result = "row " + control("m_textBoxCurrentRow").Text;
                ((RadioButton)control("m_radioButtonFilter")).Checked = true;
                foreach (string filter in new[] { "Nope = 1", "Name = 'Mill'" })
                {
                    control("m_textBoxFilter").Text = filter;
                    ((Button)control("m_buttonYes")).PerformClick();
                    result += ", '" + filter + "' row " + control("m_textBoxCurrentRow").Text;
                }
                form.BeginInvoke((Action)form.Close);
                return result;
            });
        }

        // In the real main window, enlarged by the user: Browse Attribute Table of the dataset menu on Wells; the table window, shown whole.
        private static FormSuperTabular BrowseWells(_FormMain main)
        {
            DesktopApplication.ActiveDatasets = new[] { Support.CityData.Create().Datasets["Wells"] };
            List<_ContextMenu> menus = Enumerable.Range(0, main.ContextMenuManager.Count).Select(i => (_ContextMenu)main.ContextMenuManager[i]).ToList();
            menus.ForEach(menu => menu.Build());
            menus.SelectMany(menu => menu.Items.Cast<ToolStripItem>()).First(item => item.Text == "Browse Attribute Table").PerformClick();
            main.SetBounds(0, 0, 1280, 1000);
            FormSuperTabular window = (FormSuperTabular)main.ActiveMdiChild;
            window.WindowState = FormWindowState.Maximized;
            Support.MainWindow.ShowTab(main, "Attribute Table");
            return window;
        }

        // Presses the left mouse button on the grid's cell of the Depth column in that row (0 its header) and lets it go on the cell of the other row.
        private static void DragDepth(FormSuperTabular window, int row, int toRow)
        {
            SuperMap.Desktop.UI.SuperGrid grid = ((Control)window.SuperTabular).Controls.OfType<SuperMap.Desktop.UI.SuperGrid>().Single();
            int column = grid.FixedColumns + window.SuperTabular.Recordset.GetFieldInfos().IndexOf("Depth");
            foreach (var step in new[] { ("OnMouseDown", row), ("OnMouseMove", toRow), ("OnMouseUp", toRow) })
            {
                System.Drawing.Rectangle cell = grid.PositionToRectangle(new SourceGrid.Position(step.Item2, column));
                typeof(Control).GetMethod(step.Item1, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(grid, new object[] { new MouseEventArgs(MouseButtons.Left, 1, cell.X + 5, cell.Y + 5, 0) });
            }
            System.Windows.Forms.Application.DoEvents();
        }

        // With a map window open (New Map) and maximized, the Roads' table opened by Browse Attribute Table and closed; then the Wells' and the Lakes' tables
        // opened one after the other: each shows the shared status bar with its rows, and nothing is written.
        [Fact]
        public void ATableOpenedAfterAnotherTableWasClosedShowsItsStatusBar()
        {
            Assert.Equal("Wells: 0 of 3 rows selected, shown; Lakes: 0 of 0 rows selected, shown; written: ", Support.DesktopDomain.Run(() => Support.MainWindow.Run(form =>
            {
                P017_SuperMapDesktop.MapStatusBarTests.NewMap(form).WindowState = FormWindowState.Maximized;
                Datasource data = Support.CityData.Create();
                int from = DesktopApplication.ActiveApplication.Output.LineCount;
                Func<string, Form> browse = name =>
                {
                    DesktopApplication.ActiveDatasets = new[] { data.Datasets[name] };
                    P023_SuperMapDesktop.MainWindowSceneTests.Menu(form, "Browse Attribute Table");
                    return form.ActiveMdiChild;
                };
                browse("Roads").Close();
                return string.Join("; ", new[] { "Wells", "Lakes" }.Select(name => browse(name).Controls.OfType<StatusStrip>().Single()).Select(bar =>
                    ((FormSuperTabular)bar.Parent).SuperTabular.Recordset.Dataset.Name + ": " + bar.Items[0].Text + (bar.IsDisposed ? ", disposed" : ", shown")))
                    + "; written: " + Support.MainWindow.Output(from, line => line.Contains("FormBaseChild") || line.Contains("StatusBar"));
            })));
        }

        // A click on the Church's Depth cell, then Maximum: each box of the status bar that holds a text is wide enough to show it whole.
        [Fact]
        public void TheStatusBarShowsTheClickedCellsFieldTypeAndItsStatisticInFull()
        {
            Assert.Equal("Field type double (seen) | Depth (seen) | Depth (Field type double), Maximum: 41.0000 (seen)", Support.DesktopDomain.Run(() => Support.MainWindow.Run(StatusBarBoxes)));
        }

        private static string StatusBarBoxes(_FormMain main)
        {
            FormSuperTabular window = BrowseWells(main);
            DragDepth(window, 3, 3);
            Support.MainWindow.Click(main, "Maximum");
            StatusStrip bar = window.Controls.OfType<StatusStrip>().Single();
            return string.Join(" | ", bar.Items.OfType<ToolStripControlHost>().Where(box => box.Control.Text.Length > 0).Select(box => box.Control.Text
                + (box.Placement == ToolStripItemPlacement.Main && box.Bounds.Right <= bar.Width && TextRenderer.MeasureText(box.Control.Text, box.Control.Font).Width <= box.Control.ClientSize.Width ? " (seen)" : " (not seen)")));
        }

        // Depth's cells of the Mill and the Farm selected by a drag, then the whole column by a click on its header: each statistic command's value.
        [Fact]
        public void StatisticsCoverTheSelectedRowsOrTheWholeColumn()
        {
            Assert.Equal("two rows: Maximum 30.0000, Minimum 12.5000, Average 21.2500, Standard Deviation 8.7500; "
                + "column: Maximum 41.0000, Minimum 12.5000, Average 27.8333, Standard Deviation 11.7355; exceptions: ", Support.DesktopDomain.Run(() => Support.MainWindow.Run(ColumnStatistics)));
        }

        private static string ColumnStatistics(_FormMain main)
        {
            int from = DesktopApplication.ActiveApplication.Output.LineCount;
            FormSuperTabular window = BrowseWells(main);
            TextBox statistic = (TextBox)window.StatusBar[typeof(_CtrlActionStatusBarColumnStatistic)];
            Func<string> run = () => string.Join(", ", new[] { "Maximum", "Minimum", "Average", "Standard Deviation" }.Select(command =>
            {
                Support.MainWindow.Click(main, command);
                return command + " " + statistic.Text.Split(' ').Last();
            }));
            DragDepth(window, 1, 2);
            string result = "two rows: " + run();
            DragDepth(window, 0, 0);
            return result + "; column: " + run() + "; exceptions: " + Support.MainWindow.Output(from, line => line.Contains("Statistic"));
        }

        [Fact]
        public void AnEditedCellIsWrittenToTheDatasetsRecord()
        {
            Assert.Equal("editing True, warned, cell Mill Lane, record Mill Lane; editing True, no dialog, cell Station Road, record Station Road", Support.DesktopDomain.Run(EditCell));
        }

        private static string EditCell()
        {
            Start();
            DatasetVector roads = Table("Roads", DatasetType.Line);
            Recordset adding = roads.GetRecordset(true, CursorType.Dynamic);
            foreach (string name in new[] { "High Street", "Mill Lane" })
            {
                adding.AddNew(new GeoLine(), new Dictionary<string, object> { { "Name", name } });
                adding.Update();
            }
            roads.FieldInfos["Name"].MaxLength = 12;
            TableWindow window = new TableWindow(roads.Query(new QueryParameter()));
            // The user edits the second row's Name cell: a name longer than the field is refused with a warning, a shorter one is kept.
            SuperMap.Desktop.UI.SuperGrid grid = window.Table.Controls.OfType<SuperMap.Desktop.UI.SuperGrid>().Single();
            SourceGrid.CellContext cell = new SourceGrid.CellContext(grid, new SourceGrid.Position(grid.FixedRows + 1, grid.FixedColumns + 2));
            List<string> result = new List<string>();
            foreach (string name in new[] { "Station Road North", "Station Road" })
            {
                bool editing = cell.StartEdit();
                Control box = ((SourceGrid.Cells.Editors.EditorControlBase)cell.Cell.Editor).Control;
                box.Text = name;
                string warned = P023_SuperMapDesktop.RoundFiveTests.Answer(() => box.GetType().GetMethod("OnKeyDown", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(box, new object[] { new KeyEventArgs(Keys.Enter) }), form =>
                {
                    form.BeginInvoke((System.Action)(() => form.Close()));
                    return "warned";
                });
                result.Add("editing " + editing + ", " + warned + ", cell " + cell.Value + ", record " + roads.Records[1].Values["Name"]);
            }
            return string.Join("; ", result);
        }

        [Fact]
        public void HideSystemFieldsHidesTheSystemColumnsOfOpenTablesAndShowsThemAgain()
        {
            Assert.Equal("Unchecked none hidden, Checked hidden 1, Unchecked none hidden", Support.DesktopDomain.Run(HideSystemFields));
        }

        private static string HideSystemFields()
        {
            TableWindow window = StartWithTable();
            ICtrlAction hide = Command("TabularViewHideSysFields");
            string result = hide.Check() + " " + Hidden(window);
            hide.Run();
            result += ", " + hide.Check() + " " + Hidden(window);
            hide.Run();
            return result + ", " + hide.Check() + " " + Hidden(window);
        }

        [Fact]
        public void HideColumnsHidesTheSelectedColumnAndShowHiddenBringsEveryColumnBack()
        {
            Assert.Equal("nothing selected: hide False; Height selected: hide True, hidden 2, show True; none hidden", Support.DesktopDomain.Run(HideColumns));
        }

        private static string HideColumns()
        {
            TableWindow window = StartWithTable();
            ICtrlAction hide = Command("TabularViewColumnHide"), show = Command("TabularViewColumnCancelHide");
            string result = "nothing selected: hide " + hide.Enable();
            // Columns are counted from the first field; the grid's own columns also count its header column, from which HiddenColumns counts.
            window.Table.SelectColumns(new[] { 1 });
            result += "; Height selected: hide " + hide.Enable();
            hide.Run();
            result += ", " + Hidden(window) + ", show " + show.Enable();
            show.Run();
            return result + "; " + Hidden(window);
        }

        [Fact]
        public void SelectFieldsSelectsTheColumnOfTheNamedField()
        {
            Assert.Equal("Height", Support.DesktopDomain.Run(() =>
            {
                TableWindow window = StartWithTable();
                window.Table.SelectFields(new[] { "Height" });
                return string.Join(" ", Enumerable.Range(0, window.Table.SelectedFullColumns.Count)
                    .Select(i => window.Table.Recordset.GetFieldInfos()[window.Table.SelectedFullColumns[i].ColumnIndex].Name));
            }));
        }

        [Fact]
        public void EachStatisticCommandComputesItsOwnMode()
        {
            Assert.Equal("Average: Average, Max: Maximum, Min: Minimum, Variance: Variance, StdDeviation: Standard deviation",
                Support.DesktopDomain.Run(StatisticModes));
        }

        private static string StatisticModes()
        {
            StartWithTable();
            return string.Join(", ", new[] { "Average", "Max", "Min", "Variance", "StdDeviation" }.Select(id =>
            {
                StatisticMode mode = ((_CtrlActionStatisticAnalyst)Command("TabularView" + id)).StatisticMode;
                // The command's mode is compared by value: the engine's enum gives some modes two names.
                return (mode == (StatisticMode)Enum.Parse(typeof(StatisticMode), id) ? id : mode.ToString()) + ": " + _CtrlActionStatisticAnalyst.GetStatisticModeName(mode);
            }));
        }

        [Fact]
        public void StatisticOfTheChosenColumnIsShownInTheStatusBarForNumericFieldsOnly()
        {
            Assert.Equal("Height (Field type double), Standard deviation: 0.00 | Height (Field type double), Maximum: 0.00 | This column cannot be summarised.",
                Support.DesktopDomain.Run(StatisticInStatusBar));
        }

        private static string StatisticInStatusBar()
        {
            TableWindow window = StartWithTable();
            GlobalParameters.DecimalPlaces = 2;
            TableStatusBar statusBar = (TableStatusBar)window.StatusBar;
            List<string> shown = new List<string>();
            foreach (string[] run in new[] { new[] { "Height", "StdDeviation" }, new[] { "Height", "Max" }, new[] { "Name", "Max" } })
            {
                statusBar.Column.SelectedText = run[0];
                Command("TabularView" + run[1]).Run();
                shown.Add(statusBar.Statistic.Text);
            }
            return string.Join(" | ", shown);
        }

        [Fact]
        public void StatisticsNeedExactlyOneVisibleSelectedColumn()
        {
            Assert.Equal("none False, one True, two False, one hidden after another False", Support.DesktopDomain.Run(StatisticEnabled));
        }

        private static string StatisticEnabled()
        {
            TableWindow window = StartWithTable();
            ICtrlAction deviation = Command("TabularViewStdDeviation");
            string result = "none " + deviation.Enable();
            window.Table.SelectColumns(new[] { 1 });
            result += ", one " + deviation.Enable();
            window.Table.SelectColumns(new[] { 1, 2 });
            result += ", two " + deviation.Enable();
            window.Table.HideFields(new[] { "SmID", "Height", "Name", "Photo" });
            window.Table.SelectColumns(new[] { 2 });
            return result + ", one hidden after another " + deviation.Enable();
        }

        [Fact]
        public void CopyTakesWholeColumnsUnlessAllOfThemAreBinary()
        {
            Assert.Equal("nothing False, Height True, Photo False, Photo and Name True", Support.DesktopDomain.Run(CopyEnabled));
        }

        private static string CopyEnabled()
        {
            TableWindow window = StartWithTable();
            ICtrlAction copy = Command("TabularViewCopy");
            string result = "nothing " + copy.Enable();
            window.Table.SelectColumns(new[] { 1 });
            result += ", Height " + copy.Enable();
            window.Table.SelectColumns(new[] { 3 });
            result += ", Photo " + copy.Enable();
            window.Table.SelectColumns(new[] { 3, 2 });
            return result + ", Photo and Name " + copy.Enable();
        }

        [Fact]
        public void UndoAndRedoAreOfferedOnlyWithEditsToTakeBack()
        {
            Assert.Equal("no table: undo False, redo False; table without edits: undo False, redo False", Support.DesktopDomain.Run(UndoRedo));
        }

        private static string UndoRedo()
        {
            Start();
            ICtrlAction undo = Command("TabularViewUndo"), redo = Command("TabularViewRedo");
            string result = "no table: undo " + undo.Enable() + ", redo " + redo.Enable();
            StartWithTable();
            return result + "; table without edits: undo " + undo.Enable() + ", redo " + redo.Enable();
        }

        [Fact]
        public void UpdateColumnSetsTheWholeColumnInTheTableOpenedFromTheDatasetsMenu()
        {
            Assert.Equal("Wells@Data 3 rows; Update Column: Wells@Data; Depth 7 7 7; exceptions: ", Support.DesktopDomain.Run(() => Support.MainWindow.Run(UpdateColumn)));
        }

        // In the main window, the Wells table opened by Browse Attribute Table on the dataset's node; Update Column sets Depth to 7
        // in the whole column (Apply, then Close); the depths are read back from the dataset's records.
        private static string UpdateColumn(_FormMain form)
        {
            int from = DesktopApplication.ActiveApplication.Output.LineCount;
            DatasetVector wells = (DatasetVector)Support.CityData.Create().Datasets["Wells"];
            SuperMap.UI.WorkspaceTree tree = P002_SuperMapDesktop.WorkspaceManagerTests.Manager(form).WorkspaceTree;
            P002_SuperMapDesktop.WorkspaceManagerTests.RightClick(tree, Support.MainWindow.Select(wells));
            ContextMenuStrip menu = tree.NodeContextMenuStrips[SuperMap.UI.WorkspaceTreeNodeDataType.DatasetVector];
            menu.Items.Cast<ToolStripItem>().First(item => item.Text == "Browse Attribute Table").PerformClick();
            menu.Close();
            FormSuperTabular table = form.MdiChildren.OfType<FormSuperTabular>().Single();
            string result = table.Text + " " + table.SuperTabular.Recordset.RecordCount + " rows; ";
            Support.MainWindow.ShowTab(form, "Attribute Table");
            result += P023_SuperMapDesktop.RoundFiveTests.Answer(() => Support.MainWindow.Click(form, "Update Column"), dialog =>
            {
                ComboBox field = (ComboBox)dialog.Controls.Find("m_comboBoxUpdataField", true).Single();
                field.SelectedItem = field.Items.Cast<object>().First(item => item.ToString() == "Depth");
                ((RadioButton)dialog.Controls.Find("m_radioButtonUpdataTotalColumn", true).Single()).Checked = true;
                dialog.Controls.Find("m_textBoxSecondField", true).Single().Text = "7";
                P002_SuperMapDesktop.WorkspaceManagerTests.Press(dialog, "m_buttonApply");
                return P002_SuperMapDesktop.WorkspaceManagerTests.Press(dialog, "m_buttonClose");
            });
            Recordset records = wells.GetRecordset(false, CursorType.Dynamic);
            result += "; Depth";
            for (bool more = records.MoveFirst(); more; more = records.MoveNext())
            {
                result += " " + records.GetFieldValue("Depth");
            }
            return result + "; exceptions: " + Support.MainWindow.Output(from, line => line.Contains("  at "));
        }

        [Fact]
        public void OutputAsDatasetWritesTheRecordsOfTheQueryTableItRunsOn()
        {
            Assert.Equal("2 rows; Deep: Farm Church", Support.DesktopDomain.Run(() => Support.MainWindow.Run(OutputQueryTable)));
        }

        // In the main window, the table of Wells' records with Depth > 20, opened as SQL Query opens its result; then Output as Dataset,
        // named Deep (OK); the names are read back from the new dataset's records.
        private static string OutputQueryTable(_FormMain form)
        {
            Datasource data = Support.CityData.Create();
            SuperMap.Desktop.UI.CommonToolkit.SendOpenRecordsetToTabularEnvent(((DatasetVector)data.Datasets["Wells"]).Query("Depth > 20", CursorType.Dynamic), false);
            string result = form.MdiChildren.OfType<FormSuperTabular>().Single().SuperTabular.Recordset.RecordCount + " rows; Deep:";
            Support.MainWindow.ShowTab(form, "Attribute Table");
            P023_SuperMapDesktop.RoundFiveTests.Answer(() => Support.MainWindow.Click(form, "Output as Dataset"), dialog =>
            {
                dialog.Controls.Find("m_textBoxDataset", true).Single().Text = "Deep";
                return P002_SuperMapDesktop.WorkspaceManagerTests.Press(dialog, "m_buttonOK");
            });
            Recordset records = ((DatasetVector)data.Datasets["Deep"]).GetRecordset(false, CursorType.Dynamic);
            for (bool more = records.MoveFirst(); more; more = records.MoveNext())
            {
                result += " " + records.GetFieldValue("Name");
            }
            return result;
        }

        [Fact]
        public void UpdateColumnByAFunctionSetsTheWholeColumnOfAQueryTable()
        {
            Assert.Equal("Update Column: Wells@Data; Name Mill FARM CHURCH", Support.DesktopDomain.Run(() => Support.MainWindow.Run(UpdateQueryTable)));
        }

        // In the main window, the table of Wells' records with Depth > 20, opened as SQL Query opens its result; then Update Column:
        // Name by the function UCase of Name in the whole column (Apply, then Close); the names are read back from the dataset's records.
        private static string UpdateQueryTable(_FormMain form)
        {
            DatasetVector wells = (DatasetVector)Support.CityData.Create().Datasets["Wells"];
            SuperMap.Desktop.UI.CommonToolkit.SendOpenRecordsetToTabularEnvent(wells.Query("Depth > 20", CursorType.Dynamic), false);
            Support.MainWindow.ShowTab(form, "Attribute Table");
            string result = P023_SuperMapDesktop.RoundFiveTests.Answer(() => Support.MainWindow.Click(form, "Update Column"), dialog =>
            {
                foreach (string[] choice in new[] { new[] { "m_comboBoxUpdataField", "Name" }, new[] { "m_comboBoxUpdataMode", "Function" }, new[] { "m_comboBoxFirstField", "Name" }, new[] { "m_comboBoxOperatorType", "UCase" } })
                {
                    ComboBox box = (ComboBox)dialog.Controls.Find(choice[0], true).Single();
                    box.SelectedItem = box.Items.Cast<object>().First(item => item.ToString() == choice[1]);
                }
                ((RadioButton)dialog.Controls.Find("m_radioButtonUpdataTotalColumn", true).Single()).Checked = true;
                P002_SuperMapDesktop.WorkspaceManagerTests.Press(dialog, "m_buttonApply");
                return P002_SuperMapDesktop.WorkspaceManagerTests.Press(dialog, "m_buttonClose");
            }) + "; Name";
            Recordset records = wells.GetRecordset(false, CursorType.Dynamic);
            for (bool more = records.MoveFirst(); more; more = records.MoveNext())
            {
                result += " " + records.GetFieldValue("Name");
            }
            return result;
        }
    }
}
