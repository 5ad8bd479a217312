using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml;
using SuperMap.Data;
using SuperMap.Desktop;
using SuperMap.UpdateNotifier;
using Xunit;
using DesktopApplication = SuperMap.Desktop.Application;
using FieldInfo = SuperMap.Data.FieldInfo;

namespace Tests.P022_SuperMapDesktop
{
    /// <summary>The assistance plugin joined to the desktop by its .config, each check in a domain of its own.</summary>
    [Collection("Windows Forms")]
    public class AssistanceTests
    {
        private static string ConfigFile()
        {
            string folder = AppDomain.CurrentDomain.BaseDirectory;
            while (!File.Exists(Path.Combine(folder, "All.sln")))
            {
                folder = Path.GetDirectoryName(folder.TrimEnd('/'));
            }
            return Path.Combine(folder, "WorkEnvironment", "Default", "SuperMap.Desktop.Assistance.config");
        }

        private static void Start()
        {
            DesktopApplication.ActiveApplication = new DesktopApplication();
            DesktopApplication.ActiveApplication.MainForm = new Tests.P045_SuperMapDesktop.EmptyMainWindow();
            DesktopApplication.ActiveApplication.Output = new Support.RecordingOutput();
        }

        // The command that the .config puts in the ribbon group <group> under the id Assistance<id>, built as the ribbon builds it.
        private static ICtrlAction Command(string group, string id, int tab = 0)
        {
            XmlDocument document = new XmlDocument();
            document.Load(ConfigFile());
            XMLRibbon ribbon = new XMLRibbon(PluginInfo.FromConfig(document.DocumentElement.OuterXml));
            ribbon.Load(document);
            XMLCommand command = (XMLCommand)ribbon.Tabs[tab].Items[group].Items["Assistance" + id];
            command.BuildCtrlAction(null, null);
            return command.CtrlAction;
        }

        [Fact]
        public void ConfigurationNamesThePluginWhichTheLicenceRefusesAndCommandsItHolds()
        {
            Assert.Equal("SuperMap.Desktop._PluginAssistance, default config is the file, not loaded, 78 of 78 commands found, LicenseException",
                Support.DesktopDomain.Run(LoadPlugin));
        }

        private static string LoadPlugin()
        {
            Start();
            string text = File.ReadAllText(ConfigFile());
            PluginInfo info = _ProcessPlugin.ProcessConfig().Single(p => p.ClassName == "SuperMap.Desktop._PluginAssistance");
            string[] commands = new XmlDocument { InnerXml = text }.GetElementsByTagName("*").Cast<XmlElement>()
                .Where(e => e.GetAttribute("onAction").Length > 0)
                .Select(e => e.GetAttribute("onAction") + ", " + Path.GetFileNameWithoutExtension(e.GetAttribute("assemblyName"))).Distinct().ToArray();
            string result = info.ClassName + ", default config is "
                + (SuperMap.Desktop.Properties.AssistanceResources.SuperMap_Desktop_Assistance == text ? "the file" : "another text")
                + (_ProcessPlugin.CreatePluginFromConfigFile(ConfigFile()) == null ? ", not loaded" : ", loaded")
                + ", " + commands.Count(c => Type.GetType(c) != null) + " of " + commands.Length + " commands found";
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
        public void DuplicateManagerTakesOneActiveUdbOrOracleDatasourceAndTheFieldIndexAWorkspace()
        {
            Assert.Equal("none False, one UDB True, one other False, two False; field index False",
                Support.DesktopDomain.Run(EnableRules));
        }

        private static string EnableRules()
        {
            Start();
            ICtrlAction duplicate = Command("AssistanceVersion", "DuplicateManager");
            Datasource udb = new Datasource { Alias = "A", EngineType = EngineType.UDB };
            Datasource other = new Datasource { Alias = "B", EngineType = EngineType.Memory };
            string result = "none " + duplicate.Enable();
            DesktopApplication.ActiveDatasources = new[] { udb };
            result += ", one UDB " + duplicate.Enable();
            DesktopApplication.ActiveDatasources = new[] { other };
            result += ", one other " + duplicate.Enable();
            DesktopApplication.ActiveDatasources = new[] { udb, udb };
            result += ", two " + duplicate.Enable();
            return result + "; field index " + Command("AssistanceData", "FieldIndexManager").Enable();
        }

        [Fact]
        public void UpdateIsNeededOnlyWhenTheFirstDifferingPartOfTheVersionIsGreater()
        {
            Assert.True(VersionCheck.NeedToUpate("7.0.0.1", "7.0.1.0"));
            Assert.False(VersionCheck.NeedToUpate("7.1.0.0", "7.0.9.9"));
            Assert.False(VersionCheck.NeedToUpate("7.0.1.0", "7.0.1.0"));
            Assert.True(VersionCheck.NeedToUpate(string.Empty, "7.0.0.1"));
        }

        // The update check runs on a thread of its own, where an error ends the program.
        [Fact]
        public void AReplyWithFewerPartsNeedsNoUpdateWhenThoseItHasAreEqual()
        {
            Assert.False(VersionCheck.NeedToUpate("7.0.0.1", "7.0"));
        }
        // Runs the command; while its dialog shows, the timer hands it to answer.
        private static void RunAnswering(ICtrlAction command, Action<Form> answer)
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

        [Fact]
        public void AGeometryConversionOpensTheSharedConversionDialog()
        {
            Assert.Equal("_FormCommonDataConversion", Support.DesktopDomain.Run(OpenConversion));
        }

        private static string OpenConversion()
        {
            Start();
            string shown = "none";
            RunAnswering(Command("AssistanceConversion", "LineToRegion"), dialog =>
            {
                shown = dialog.GetType().Name;
                dialog.Close();
            });
            return shown;
        }

        // Table to Point on a table and a point dataset: the Y field of the table is set to North, then the source dataset header is clicked.
        [Fact]
        public void SortingTheTableToPointRowsKeepsEveryRowAndItsFields()
        {
            Assert.Equal("Towns, Wells; Wells Y North", Support.DesktopDomain.Run(SortTableToPoint));
        }

        private static string SortTableToPoint()
        {
            Start();
            Workspace workspace = new Workspace { Datasources = new Datasources() };
            typeof(DesktopApplication).GetField("m_workspace", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(DesktopApplication.ActiveApplication, workspace);
            Datasource datasource = workspace.Datasources.Create(new DatasourceConnectionInfo { Alias = "Survey", EngineType = EngineType.Memory });
            DatasetVector wells = (DatasetVector)datasource.Datasets.Create(new DatasetVectorInfo { Name = "Wells", Type = DatasetType.Tabular });
            wells.FieldInfos.Add(new FieldInfo("East", FieldType.Double));
            wells.FieldInfos.Add(new FieldInfo("North", FieldType.Double));
            DesktopApplication.ActiveDatasets = new Dataset[] { wells, datasource.Datasets.Create(new DatasetVectorInfo { Name = "Towns", Type = DatasetType.Point }) };
            string result = null;
            RunAnswering(Command("AssistanceConversion", "TabularToPoint"), dialog =>
            {
                DataGridView rows = (DataGridView)Find(dialog, c => c is DataGridView);
                rows.Rows[0].Cells[7].Value = "North";
                typeof(DataGridView).GetMethod("OnColumnHeaderMouseClick", BindingFlags.Instance | BindingFlags.NonPublic)
                    .Invoke(rows, new object[] { new DataGridViewCellMouseEventArgs(2, -1, 0, 0, new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0)) });
                DataGridViewRow table = rows.Rows.Cast<DataGridViewRow>().LastOrDefault();
                result = string.Join(", ", rows.Rows.Cast<DataGridViewRow>().Select(row => ((SuperMap.Desktop.UI.DataGridViewImageAndTextCell)row.Cells[2]).StringValue))
                    + "; " + ((SuperMap.Desktop.UI.DataGridViewImageAndTextCell)table.Cells[2]).StringValue + " Y " + table.Cells[7].Value;
                dialog.Close();
            });
            return result;
        }

        // Table to Point on a table whose second record holds "x" as its east: OK writes no point for it.
        [Fact]
        public void TableToPointWritesNoPointForARecordWhoseCoordinateIsNotANumber()
        {
            Assert.Equal("(1 2)", Support.DesktopDomain.Run(ConvertTableToPoint));
        }

        private static string ConvertTableToPoint()
        {
            Start();
            Workspace workspace = new Workspace { Datasources = new Datasources() };
            typeof(DesktopApplication).GetField("m_workspace", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(DesktopApplication.ActiveApplication, workspace);
            Datasource datasource = workspace.Datasources.Create(new DatasourceConnectionInfo { Alias = "Survey", EngineType = EngineType.Memory });
            DatasetVector wells = (DatasetVector)datasource.Datasets.Create(new DatasetVectorInfo { Name = "Wells", Type = DatasetType.Tabular });
            wells.FieldInfos.Add(new FieldInfo("East", FieldType.Text));
            wells.FieldInfos.Add(new FieldInfo("North", FieldType.Text));
            Recordset records = wells.GetRecordset(false, CursorType.Dynamic);
            foreach (string[] well in new[] { new[] { "1", "2" }, new[] { "x", "5" } })
            {
                records.AddNew(null, new System.Collections.Generic.Dictionary<string, object> { { "East", well[0] }, { "North", well[1] } });
                records.Update();
            }
            DesktopApplication.ActiveDatasets = new Dataset[] { wells };
            RunAnswering(Command("AssistanceConversion", "TabularToPoint"), dialog =>
            {
                ((DataGridView)Find(dialog, c => c is DataGridView)).Rows[0].Cells[7].Value = "North";
                ((Button)Find(dialog, c => c.Name == "m_buttonOK")).PerformClick();
                dialog.Close();
            });
            Recordset points = ((DatasetVector)datasource.Datasets.Cast<Dataset>().Single(d => d.Type == DatasetType.Point)).GetRecordset(false, CursorType.Static);
            string result = string.Empty;
            for (points.MoveFirst(); !points.IsEOF; points.MoveNext())
            {
                GeoPoint point = (GeoPoint)points.GetGeometry();
                result += (result.Length > 0 ? " " : "") + "(" + point.X + " " + point.Y + ")";
            }
            return result;
        }

        // CAD to Simple on a CAD dataset holding a point and a line: Roads, a name taken, typed as the point dataset's, then Point unticked.
        [Fact]
        public void UntickingATypeWhoseNameIsTakenTurnsOkOnAgain()
        {
            Assert.Equal("typed False, unticked True", Support.DesktopDomain.Run(UntickTakenName));
        }

        private static string UntickTakenName()
        {
            Start();
            Workspace workspace = new Workspace { Datasources = new Datasources() };
            typeof(DesktopApplication).GetField("m_workspace", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(DesktopApplication.ActiveApplication, workspace);
            Datasource datasource = workspace.Datasources.Create(new DatasourceConnectionInfo { Alias = "Survey", EngineType = EngineType.Memory });
            datasource.Datasets.Create(new DatasetVectorInfo { Name = "Roads", Type = DatasetType.Line });
            Recordset records = ((DatasetVector)datasource.Datasets.Create(new DatasetVectorInfo { Name = "Plan", Type = DatasetType.CAD })).GetRecordset(false, CursorType.Dynamic);
            foreach (Geometry shape in new Geometry[] { new GeoPoint(1, 2), new GeoLine(new Point2Ds(new[] { new Point2D(0, 0), new Point2D(1, 1) })) })
            {
                records.AddNew(shape);
                records.Update();
            }
            string result = null;
            RunAnswering(Command("AssistanceConversion", "CADToGIS"), dialog =>
            {
                Button ok = (Button)Find(dialog, c => c.Name == "m_buttonOK");
                Find(dialog, c => c.Name == "m_textBoxPointDataset").Text = "Roads";
                result = "typed " + ok.Enabled;
                ((CheckBox)Find(dialog, c => c.Name == "m_checkBoxPointDataset")).Checked = false;
                result += ", unticked " + ok.Enabled;
                dialog.Close();
            });
            return result;
        }

        [Fact]
        public void AConversionResultTakesTheSourcesUserFieldsItLacks()
        {
            Assert.Equal("Name, Kind, Height", Support.DesktopDomain.Run(CreateFields));
        }

        private static string CreateFields()
        {
            Start();
            DatasetVector result = new DatasetVector();
            result.FieldInfos.Add(new FieldInfo("Name", FieldType.Text));
            FieldInfos source = new FieldInfos();
            source.Add(new FieldInfo("SmID", FieldType.Int32) { IsSystemField = true });
            source.Add(new FieldInfo("NAME", FieldType.Text));
            source.Add(new FieldInfo("Kind", FieldType.Text));
            source.Add(new FieldInfo("SmUserID", FieldType.Int32));
            source.Add(new FieldInfo("Height", FieldType.Double));
            SuperMap.Desktop._DataConversion.CreatFields(result, source, false, FunctionID.DataConversion_Text_TextToField);
            return string.Join(", ", result.FieldInfos.ToArray().Select(f => f.Name));
        }
        [Fact]
        public void RegisteringVersionsTheSelectedVectorAndGridDatasetsAndTheCommandsSwapOver()
        {
            Assert.Equal("image False, vector and grid True; Dataset regist success: Roads | Dataset regist success: Height; register False, unregister True; "
                + "Dataset unregist success: Roads | Dataset unregist success: Height; register True", Support.DesktopDomain.Run(RegisterVersions));
        }

        private static string RegisterVersions()
        {
            Start();
            Support.RecordingOutput output = (Support.RecordingOutput)DesktopApplication.ActiveApplication.Output;
            Datasource data = new Datasource { Alias = "Data", EngineType = EngineType.OraclePlus, VersionManager = new VersionManager() };
            Dataset roads = new DatasetVector { Name = "Roads", Datasource = data }, height = new DatasetGrid { Name = "Height", Datasource = data };
            ICtrlAction register = Command("AssistanceVersion", "RegisterDataset"), unregister = Command("AssistanceVersion", "UnRegisterDataset");
            DesktopApplication.ActiveDatasources = new[] { data };
            DesktopApplication.ActiveDatasets = new Dataset[] { roads, new DatasetImage { Name = "Photo", Datasource = data } };
            string result = "image " + register.Enable();
            DesktopApplication.ActiveDatasets = new[] { roads, height };
            result += ", vector and grid " + register.Enable();
            register.Run();
            result += "; " + string.Join(" | ", output.Lines) + "; register " + register.Enable() + ", unregister " + unregister.Enable();
            output.Lines.Clear();
            unregister.Run();
            return result + "; " + string.Join(" | ", output.Lines) + "; register " + register.Enable();
        }

        // Version Manager on a versioned datasource: Modify with the root version selected, its description typed and the name left as it is.
        [Fact]
        public void AVersionsDescriptionChangedInTheVersionManagerIsKept()
        {
            Assert.Equal("kept Survey of 2019, shown Survey of 2019", Support.DesktopDomain.Run(ChangeVersionDescription));
        }

        private static string ChangeVersionDescription()
        {
            Start();
            Workspace workspace = new Workspace { Datasources = new Datasources() };
            typeof(DesktopApplication).GetField("m_workspace", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(DesktopApplication.ActiveApplication, workspace);
            Datasource data = workspace.Datasources.Create(new DatasourceConnectionInfo { Alias = "Data", EngineType = EngineType.OraclePlus });
            data.VersionManager = new VersionManager();
            string shown = null;
            RunAnswering(Command("AssistanceVersion", "VersionManager"), manager =>
            {
                Timer settingTimer = new Timer { Interval = 100 };
                settingTimer.Tick += delegate
                {
                    Form setting = System.Windows.Forms.Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Modal && f != manager);
                    if (setting != null)
                    {
                        settingTimer.Stop();
                        Find(setting, c => c.Name == "m_textBoxDescription").Text = "Survey of 2019";
                        ((Button)Find(setting, c => c.Name == "m_buttonOK")).PerformClick();
                    }
                };
                settingTimer.Start();
                ((Button)Find(manager, c => c.Name == "m_buttonModifyVersion")).PerformClick();
                settingTimer.Dispose();
                shown = Find(manager, c => c.Name == "m_textBoxDescription").Text;
                manager.Close();
            });
            return "kept " + data.VersionManager.RootVersion.Description + ", shown " + shown;
        }
        [Fact]
        public void TheModelCommandsOpenTheirForms()
        {
            Assert.Equal("FormModelConvert, FormModelCacheUpgrade, FormGenerateConfigFile", Support.DesktopDomain.Run(OpenModelForms));
        }

        private static string OpenModelForms()
        {
            Start();
            return string.Join(", ", new[] { "ModelConvert", "ModelUpgrade", "GenerateConfigFile" }.Select(id =>
            {
                string shown = "none";
                RunAnswering(Command("AssistanceModel", id), dialog =>
                {
                    shown = dialog.GetType().Name;
                    dialog.Close();
                });
                return shown;
            }));
        }

        [Fact]
        public void TheConfigFileTakesFoldersHoldingTheirOwnOsgbFileAndANameNotYetUsed()
        {
            Assert.Equal("1 row Tile_01.osgb, target the parent; name taken False, free True", Support.DesktopDomain.Run(GenerateConfigFile));
        }

        private static string GenerateConfigFile()
        {
            Start();
            string folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(Path.Combine(folder, "Tile_01"));
            Directory.CreateDirectory(Path.Combine(folder, "Tile_02"));
            File.WriteAllText(Path.Combine(folder, "Tile_01", "Tile_01.osgb"), string.Empty);
            File.WriteAllText(Path.Combine(folder, "Tile_02", "Tile_02.OSGB"), string.Empty);
            File.WriteAllText(Path.Combine(folder, "Taken.scp"), string.Empty);
            string result = null;
            RunAnswering(Command("AssistanceModel", "GenerateConfigFile"), dialog =>
            {
                dialog.GetType().GetMethod("AddFolder", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(dialog, new object[] { folder });
                DataGridView rows = (DataGridView)Find(dialog, c => c is DataGridView);
                Control target = Find(dialog, c => c.Name == "m_textBoxTarFolder"), name = Find(dialog, c => c.Name == "m_textBoxTarName");
                Button ok = (Button)Find(dialog, c => c.Name == "m_buttonOK");
                result = rows.RowCount + " row " + Path.GetFileName((string)rows.Rows[0].Tag) + ", target " + (target.Text == folder ? "the parent" : target.Text);
                name.Text = "Taken";
                result += "; name taken " + ok.Enabled;
                name.Text = "Free";
                result += ", free " + ok.Enabled;
                dialog.Close();
            });
            Directory.Delete(folder, true);
            return result;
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
        public void AColourAddedInTheColourManagerIsListedWithItsHexAndHslValues()
        {
            Assert.Equal("1 row: Sea 0080FF 210 100 50", Support.DesktopDomain.Run(AddColour));
        }

        private static string AddColour()
        {
            Start();
            string row = null;
            RunAnswering(Command("AssistanceTools", "ColorManager"), manager =>
            {
                Timer editorTimer = new Timer { Interval = 100 };
                editorTimer.Tick += delegate
                {
                    Form editor = System.Windows.Forms.Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Modal && f != manager);
                    if (editor != null)
                    {
                        editorTimer.Stop();
                        Find(editor, c => c.Name == "m_textBoxName").Text = "Sea";
                        Find(editor, c => c.Name == "m_buttonColor").BackColor = System.Drawing.Color.FromArgb(0, 128, 255);
                        ((Button)editor.AcceptButton).PerformClick();
                    }
                };
                editorTimer.Start();
                ToolStrip tools = (ToolStrip)Find(manager, c => c is ToolStrip);
                tools.Items["m_toolStripButtonAdd"].PerformClick();
                editorTimer.Dispose();
                DataGridView colours = (DataGridView)Find(manager, c => c is DataGridView);
                row = colours.RowCount + " row: " + string.Join(" ", Enumerable.Range(2, 5).Select(i => colours.Rows[0].Cells[i].Value));
                manager.Close();
            });
            return row;
        }
        [Fact]
        public void ASpatioTemporalObjectIsSavedOnceItHasANameAFileNameAndAnExistingFolder()
        {
            Assert.Equal("named True, unnamed False, missing folder False; saved Trip", Support.DesktopDomain.Run(SaveSpatioTemporalObject));
        }

        private static string SaveSpatioTemporalObject()
        {
            Start();
            string folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(folder);
            string result = null;
            RunAnswering(Command("AssistanceTools", "SpatialTemporal"), dialog =>
            {
                Control path = Find(dialog, c => c.Name == "m_textBoxWithButton"), file = Find(dialog, c => c.Name == "m_TextBoxFileName"), name = Find(dialog, c => c.Name == "m_textBoxName");
                Button save = (Button)Find(dialog, c => c.Name == "m_buttonSave");
                file.Text = "Trips";
                name.Text = "Trip";
                path.Text = folder;
                result = "named " + save.Enabled;
                name.Text = string.Empty;
                result += ", unnamed " + save.Enabled;
                name.Text = "Trip";
                path.Text = Path.Combine(folder, "missing");
                result += ", missing folder " + save.Enabled;
                path.Text = folder;
                save.PerformClick();
                dialog.Close();
            });
            XmlDocument saved = new XmlDocument();
            saved.Load(Path.Combine(folder, "Trips.xml"));
            Directory.Delete(folder, true);
            return result + "; saved " + saved.DocumentElement.GetAttribute("name");
        }
        [Fact]
        public void TheRegistrationCommandOpensItsStartDialogAndNoWindowWhenCancelled()
        {
            Assert.Equal("_FormTransformStart, 0 windows", Support.DesktopDomain.Run(OpenRegistration));
        }

        private static string OpenRegistration()
        {
            Start();
            string shown = "none";
            RunAnswering(Command("AssistanceTools", "Transformation"), dialog =>
            {
                shown = dialog.GetType().Name;
                ((Button)Find(dialog, c => c.Name == "m_buttonCancel")).PerformClick();
            });
            return shown + ", " + System.Windows.Forms.Application.OpenForms.OfType<_FormTransformation>().Count() + " windows";
        }

        [Fact]
        public void TheRegistrationWindowOpensOnOkAndListsTheControlPointsAddedAndRemoved()
        {
            Assert.Equal("Pan, added 2 rows, 1 left", Support.DesktopDomain.Run(RegisterOnWindow));
        }

        private static string RegisterOnWindow()
        {
            Start();
            Workspace workspace = new Workspace { Datasources = new Datasources() };
            typeof(DesktopApplication).GetField("m_workspace", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(DesktopApplication.ActiveApplication, workspace);
            Datasource datasource = workspace.Datasources.Create(new DatasourceConnectionInfo { Alias = "Survey", EngineType = EngineType.Memory });
            datasource.Datasets.Create(new DatasetVectorInfo { Name = "Roads", Type = DatasetType.Line });
            datasource.Datasets.Create(new DatasetVectorInfo { Name = "Towns", Type = DatasetType.Point });
            RunAnswering(Command("AssistanceTools", "Transformation"), dialog => ((Button)Find(dialog, c => c.Name == "m_buttonOK")).PerformClick());
            _FormTransformation window = System.Windows.Forms.Application.OpenForms.OfType<_FormTransformation>().Single();
            DataGridView grid = (DataGridView)Find(window, c => c.Name == "m_dataGridViewInfo");
            TransformationData points = new TransformationData();
            for (int i = 0; i < 2; i++)
            {
                points.OriginalPoints.Add(new Point2D(i, i));
                points.ReferPoints.Add(new Point2D(i + 10, i + 10));
            }
            string file = Path.GetTempFileName();
            points.Output(file);
            window.Input(file);
            File.Delete(file);
            string result = window.CurrentAction + ", added " + grid.RowCount + " rows";
            grid.ClearSelection();
            grid.Rows[0].Selected = true;
            window.DeleteSelectRows();
            return result + ", " + grid.RowCount + " left";
        }

        // The grid Dem selected in the workspace tree; Assistance > Registration and OK (Dem saved as a new grid); on the Registration tab
        // Resample, then the last entry picked in the Resample Mode box.
        [Fact]
        public void TheResampleModePickedOnTheRegistrationTabIsTheOneTheWindowKeeps()
        {
            Assert.Equal("Cubic", Support.DesktopDomain.Run(() => Support.MainWindow.Run(PickResampleMode)));
        }

        private static string PickResampleMode(_FormMain form)
        {
            Support.MainWindow.Select(Support.CityData.Create().Datasets.Create(new DatasetGridInfo { Name = "Dem", Width = 10, Height = 5, Bounds = new Rectangle2D(0, 0, 100, 50), PixelFormat = PixelFormat.Single }));
            P023_SuperMapDesktop.RoundFiveTests.Answer(() => P023_SuperMapDesktop.MainWindowSceneTests.Click(form, "Assistance", "Registration"), dialog =>
            {
                ((Button)Find(dialog, c => c.Name == "m_buttonOK")).PerformClick();
                return null;
            });
            _FormTransformation window = System.Windows.Forms.Application.OpenForms.OfType<_FormTransformation>().Single();
            P023_SuperMapDesktop.MainWindowSceneTests.Click(form, "Registration", "Resample");
            ComboBox box = form.Ribbon.Controls.OfType<FlowLayoutPanel>().Single().Controls.Cast<Control>().Single(group => group.Controls.OfType<Label>().Single().Text == "Compute")
                .Controls.OfType<ToolStrip>().Single().Items.OfType<ToolStripControlHost>().Select(host => host.Control).OfType<ComboBox>().ElementAt(1);
            for (DateTime end = DateTime.Now.AddSeconds(3); !box.Enabled && DateTime.Now < end; System.Threading.Thread.Sleep(20))
            {
                System.Windows.Forms.Application.DoEvents();
            }
            box.DroppedDown = true;
            box.SelectedIndex = box.Items.Count - 1;
            box.DroppedDown = false;
            return window.TransData.ResampleMode.ToString();
        }

        [Fact]
        public void ControlPointsComeBackFromTheirFileAndEachModeTakesItsNumberOfPairs()
        {
            Assert.Equal("read True: (0 0)>(10 10) (1 1)>(11 11); rectify True, linear False, offset False; no dataset False", Support.DesktopDomain.Run(CheckControlPoints));
        }

        private static string CheckControlPoints()
        {
            Start();
            TransformationData points = new TransformationData(), data = new TransformationData();
            for (int i = 0; i < 2; i++)
            {
                points.OriginalPoints.Add(new Point2D(i, i));
                points.ReferPoints.Add(new Point2D(i + 10, i + 10));
            }
            string file = Path.GetTempFileName();
            points.Output(file);
            string result = "read " + data.Input(File.ReadAllText(file), false) + ": "
                + string.Join(" ", data.OriginalPoints.Zip(data.ReferPoints, (o, r) => "(" + o.X + " " + o.Y + ")>(" + r.X + " " + r.Y + ")"));
            File.Delete(file);
            data.OriginalDataset = new DatasetVector { Name = "Roads", Type = DatasetType.Point };
            foreach (TransformationMode mode in new[] { TransformationMode.Rectify, TransformationMode.Linear, TransformationMode.Offset })
            {
                data.TransformMode = mode;
                result += (mode == TransformationMode.Rectify ? "; " : ", ") + mode.ToString().ToLower() + " " + data.CanComputeErrors;
            }
            data.TransformMode = TransformationMode.Rectify;
            data.OriginalDataset = null;
            return result + "; no dataset " + data.CanComputeErrors;
        }
        [Fact]
        public void TheNavigationCompilerNeedsADatasourceAndOpensItsDialog()
        {
            Assert.Equal("empty False, with a datasource True, FormNavigationDataCompiler", Support.DesktopDomain.Run(OpenNavigationCompiler));
        }

        private static string OpenNavigationCompiler()
        {
            Start();
            Workspace workspace = new Workspace { Datasources = new Datasources() };
            typeof(DesktopApplication).GetField("m_workspace", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(DesktopApplication.ActiveApplication, workspace);
            ICtrlAction command = Command("AssistanceTools", "NavigationDataCompiler");
            string result = "empty " + command.Enable();
            workspace.Datasources.Create(new DatasourceConnectionInfo { Alias = "Roads", EngineType = EngineType.Memory });
            result += ", with a datasource " + command.Enable();
            RunAnswering(command, dialog =>
            {
                result += ", " + dialog.GetType().Name;
                dialog.Close();
            });
            return result;
        }

        // A new map of the user's Wells and Lakes; Map > Map Select and a box dragged over the map window; Assistance > Spatial Query:
        // in its window the pointer picks the first mode of the Lakes row, ticks the row (Mono's grid takes a picked mode as the pointer
        // leaves its cell) and clicks OK where the window shows it, then Close.
        [Fact]
        public void APointerClickOnSpatialQuerysOkRunsTheQueryAndCloseClosesTheWindow()
        {
            Assert.Equal("closed True; output: Spatial query start|Spatial query end with noresult", Support.DesktopDomain.Run(() => Support.MainWindow.Run(SpatialQuery)));
        }

        private static string SpatialQuery(_FormMain form)
        {
            P017_SuperMapDesktop.ThemeDefaultsTests.CityMap(form);
            Control map = ((FormMap)form.ActiveMdiChild).MapControl;
            Func<System.Drawing.Rectangle, string> at = box => (box.X + box.Width / 2) + " " + (box.Y + box.Height / 2);
            P023_SuperMapDesktop.MainWindowSceneTests.Click(form, "Map", "Map Select");
            System.Drawing.Rectangle shown = map.RectangleToScreen(map.ClientRectangle);
            P041_SuperMapDesktop.MouseTipTests.Pointer(string.Format("mousemove {0} {1} mousedown 1 sleep 0.3 mousemove {2} {3} sleep 0.3 mousemove {4} {5} sleep 0.3 mouseup 1",
                shown.X + 2, shown.Y + 2, shown.X + 40, shown.Y + 40, shown.Right - 3, shown.Bottom - 3));
            P023_SuperMapDesktop.MainWindowSceneTests.Click(form, "Assistance", "Spatial Query");
            Form window = System.Windows.Forms.Application.OpenForms.OfType<_FormSpatialQuery>().Single();
            DataGridView rows = (DataGridView)Find(window, c => c is DataGridView);
            int lakes = rows.Rows.Cast<DataGridViewRow>().Single(row => ((Dataset)row.Tag).Name == "Lakes").Index;
            Func<string, System.Drawing.Rectangle> cell = column => rows.RectangleToScreen(rows.GetCellDisplayRectangle(rows.Columns[column].Index, lakes, false));
            System.Drawing.Rectangle mode = cell("m_ColumnSpatialQueryMode");
            P041_SuperMapDesktop.MouseTipTests.Pointer("mousemove " + at(mode) + " click 1");
            // The first mode in the list that the click dropped down beneath the cell.
            P041_SuperMapDesktop.MouseTipTests.Pointer("mousemove " + at(new System.Drawing.Rectangle(mode.X, mode.Bottom + 2, mode.Width, ((ComboBox)rows.EditingControl).ItemHeight)) + " click 1");
            P041_SuperMapDesktop.MouseTipTests.Pointer("mousemove " + at(cell("m_ColumnCheck")) + " click 1");
            int from = DesktopApplication.ActiveApplication.Output.LineCount;
            foreach (string button in new[] { "m_buttonOK", "m_buttonClose" })
            {
                Control shownButton = Find(window, c => c.Name == button);
                P041_SuperMapDesktop.MouseTipTests.Pointer("mousemove " + at(shownButton.RectangleToScreen(shownButton.ClientRectangle)) + " click 1");
            }
            // The map window's paint writes the performance chart's failure under Mono; what else is written is read.
            return "closed " + window.IsDisposed + "; output: " + System.Text.RegularExpressions.Regex.Replace(Support.MainWindow.Output(from,
                line => line.Contains("Spatial query") || line.Contains(" at ") && !line.Contains("Performance") && !line.Contains("Charting")), @"\[[^\]]*\] ", "");
        }
    }
}
