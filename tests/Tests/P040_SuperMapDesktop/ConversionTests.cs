using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml;
using SuperMap.Data;
using SuperMap.Desktop;
using SuperMap.Desktop.UI.Conversion;
using Tests.Support;
using Xunit;

namespace Tests.P040_SuperMapDesktop
{
    /// <summary>The import and export plugin joined to the desktop by its .config, each check in a domain of its own.</summary>
    [Collection("Windows Forms")]
    public class ConversionTests
    {
        private static string ConfigFile()
        {
            string folder = AppDomain.CurrentDomain.BaseDirectory;
            while (!File.Exists(Path.Combine(folder, "All.sln")))
            {
                folder = Path.GetDirectoryName(folder.TrimEnd('/'));
            }
            return Path.Combine(folder, "WorkEnvironment", "Default", "SuperMap.Desktop.Conversion.config");
        }

        private static RecordingOutput Start()
        {
            SuperMap.Desktop.Application.ActiveApplication = new SuperMap.Desktop.Application();
            RecordingOutput output = new RecordingOutput();
            SuperMap.Desktop.Application.ActiveApplication.Output = output;
            return output;
        }

        // The command of the plugin's .config: a ribbon button of the group, or (group null) the first context menu item of the menu.
        private static ICtrlAction Command(string group, string id)
        {
            XmlDocument document = new XmlDocument();
            document.Load(ConfigFile());
            PluginInfo info = PluginInfo.FromConfig(document.DocumentElement.OuterXml);
            XMLCommand command;
            if (group == null)
            {
                XMLContextMenus menus = new XMLContextMenus(info);
                menus.Load(document);
                command = menus.ContextMenus[id == "ConversionImportContextMenu" ? 0 : 1].Groups[0].Items[id];
            }
            else
            {
                XMLRibbon ribbon = new XMLRibbon(info);
                ribbon.Load(document);
                command = (XMLCommand)ribbon.Tabs[0].Items[group].Items[id];
            }
            command.BuildCtrlAction(null, null);
            return command.CtrlAction;
        }

        // Runs the command and closes the dialog it shows, answering "dialog type: title".
        private static string RunAndClose(ICtrlAction action, Func<Form, string> describe)
        {
            string shown = "no dialog";
            Timer timer = new Timer { Interval = 200 };
            timer.Tick += delegate
            {
                foreach (Form form in System.Windows.Forms.Application.OpenForms)
                {
                    if (form.Modal)
                    {
                        timer.Stop();
                        shown = form.GetType().Name + ": " + describe(form);
                        form.Close();
                        return;
                    }
                }
            };
            timer.Start();
            action.Run();
            timer.Stop();
            return shown;
        }

        [Fact]
        public void ConfigurationNamesThePluginWhichTheLicenceRefuses()
        {
            Assert.Equal("SuperMap.Desktop._PluginConversion, default config is the file, not loaded, LicenseException", DesktopDomain.Run(LoadPlugin));
        }

        private static string LoadPlugin()
        {
            Start();
            string text = File.ReadAllText(ConfigFile());
            PluginInfo info = PluginInfo.FromConfig(new XmlDocument { InnerXml = text }.DocumentElement.OuterXml);
            string result = info.ClassName + ", default config is "
                + (SuperMap.Desktop.Properties.ConversionResources.SuperMap_Desktop_Conversion == text ? "the file" : "another text")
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
        public void ImportCommandsOpenTheImportDialog()
        {
            Assert.Equal("_CtrlActionImportSHP off without a workspace; FormDataImport: Import Data; output: ", DesktopDomain.Run(RunImport));
        }

        private static string RunImport()
        {
            RecordingOutput output = Start();
            ICtrlAction import = Command("ConversionImport", "ConversionImportSHP");
            string result = import.GetType().Name + (import.Enable() ? " on" : " off") + " without a workspace";
            return result + "; " + RunAndClose(import, form => form.Text) + "; output: " + string.Join("|", output.Lines);
        }

        [Fact]
        public void ImportCommandsOpenTheImportDialogOnTheirFormat()
        {
            Assert.Equal("FormDataImport: SHP; FormDataImport: KML", DesktopDomain.Run(RunImportFormats));
        }

        private static string RunImportFormats()
        {
            Start();
            return string.Join("; ", new[] { "ConversionImportSHP", "ConversionImportKML" }.Select(id =>
                RunAndClose(Command("ConversionImport", id), form => ((FormDataImport)form).DefaultFileType.ToString())));
        }

        [Fact]
        public void ImportOfTwoShapefilesRunsToItsReportAndTheDesktopGoesOn()
        {
            Assert.Equal("FormDataImport: 2 files; goes on; Information: Importing Roads.shp failed.|Information: Importing Towns.shp failed.", DesktopDomain.Run(ImportShapefiles));
        }

        private static string ImportShapefiles()
        {
            RecordingOutput output = Start();
            Workspace workspace = new Workspace { Datasources = new Datasources() };
            Datasource datasource = workspace.Datasources.Create(new DatasourceConnectionInfo { Alias = "data", EngineType = EngineType.Memory });
            typeof(SuperMap.Desktop.Application).GetField("m_workspace", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(SuperMap.Desktop.Application.ActiveApplication, workspace);
            SuperMap.Desktop.Application.ActiveDatasources = new[] { datasource };
            string folder = Path.Combine(Path.GetTempPath(), "import-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            string[] files = { Path.Combine(folder, "Roads.shp"), Path.Combine(folder, "Towns.shp") };
            foreach (string file in files)
            {
                File.WriteAllBytes(file, new byte[0]);
            }
            string result = RunAndClose(Command("ConversionImport", "ConversionImportSHP"), form =>
            {
                // The files come onto the list as the add-file button puts them there, then Import is clicked.
                foreach (string file in files)
                {
                    typeof(FormDataImport).GetMethod("AddSingleFile", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, new object[] { file });
                }
                DataGridView list = (DataGridView)typeof(FormDataImport).GetField("m_dataGridViewImport", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form);
                string rows = list.Rows.Count + " files";
                ((Button)typeof(FormDataImport).GetField("m_buttonImport", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form)).PerformClick();
                return rows;
            });
            // The runners the dialog left behind are finalized, as the desktop's collector would.
            GC.Collect();
            GC.WaitForPendingFinalizers();
            Directory.Delete(folder, true);
            // The stand-in engine reads no file, so the report tells each import failed.
            return result + "; goes on; " + string.Join("|", output.Lines.FindAll(l => l.StartsWith("Information")).ConvertAll(l => l.Replace(folder + "/", "")));
        }

        [Fact]
        public void ImportingAShapefileFromTheMainWindowNamesEveryCharsetOfItsSettings()
        {
            Assert.Equal("FormDataImport: 1 files, charsets named", DesktopDomain.Run(() => MainWindow.Run(ImportCharset)));
        }

        // The charset box of the file's settings names each charset through the core's dictionary (a missing one logs KeyNotFoundException).
        private static string ImportCharset(_FormMain main)
        {
            MainWindow.Select(CityData.Create());
            string file = Path.Combine(Programs.NewFolder("import"), "Roads.shp");
            File.WriteAllBytes(file, new byte[0]);
            // The plugin stops at the licence, so its tab is not in the main window: its command is built from its .config.
            return P023_SuperMapDesktop.RoundFiveTests.Answer(Command("ConversionImport", "ConversionImportSHP").Run, form =>
            {
                // The file comes onto the list as the add-file button puts it there.
                typeof(FormDataImport).GetMethod("AddSingleFile", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, new object[] { file });
                string rows = ((DataGridView)typeof(FormDataImport).GetField("m_dataGridViewImport", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form)).Rows.Count + " files";
                List<SuperMap.Desktop.UI.ComboBoxCharset> boxes = Controls(form).OfType<SuperMap.Desktop.UI.ComboBoxCharset>().ToList();
                form.BeginInvoke((Action)form.Close);
                return form.GetType().Name + ": " + rows + ", charsets " + (boxes.Count == 0 ? "not shown" : boxes.SelectMany(box => box.Items.Cast<SuperMap.Desktop.UI.ComboBoxItem>()).Any(item => item.Name.Length == 0) ? "unnamed" : "named");
            });
        }

        private static IEnumerable<Control> Controls(Control control)
        {
            return control.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(Controls(c)));
        }

        [Fact]
        public void ExportCommandsOpenTheExportDialogOnTheirFormat()
        {
            Assert.Equal("_CtrlActionExportTIF off without a workspace; _FormExport: TIF; output: ", DesktopDomain.Run(RunExport));
        }

        private static string RunExport()
        {
            RecordingOutput output = Start();
            ICtrlAction export = Command("ConversionExport", "ConversionExportTIF");
            string result = export.GetType().Name + (export.Enable() ? " on" : " off") + " without a workspace";
            return result + "; " + RunAndClose(export, form => ((_FormExport)form).CurrentFileType.ToString()) + "; output: " + string.Join("|", output.Lines);
        }

        [Fact]
        public void ImportFromTheDatasourceMenuNeedsAWritableSelectedDatasource()
        {
            Assert.Equal("none off, read-only off, writable on", DesktopDomain.Run(ImportMenuEnabled));
        }

        private static string ImportMenuEnabled()
        {
            Start();
            ICtrlAction import = Command(null, "ConversionImportContextMenu");
            string result = "none " + (import.Enable() ? "on" : "off");
            SuperMap.Desktop.Application.ActiveDatasources = new[] { new Datasource { Alias = "Read", IsReadOnly = true } };
            result += ", read-only " + (import.Enable() ? "on" : "off");
            SuperMap.Desktop.Application.ActiveDatasources = new[] { new Datasource { Alias = "Read", IsReadOnly = true }, new Datasource { Alias = "Write" } };
            return result + ", writable " + (import.Enable() ? "on" : "off");
        }

        [Fact]
        public void ExportFromTheDatasetMenuRefusesWebAndImageEngines()
        {
            Assert.Equal("dataset of image plugins off, dataset of UDB on, datasource of UDB on, datasource of OGC off", DesktopDomain.Run(ExportMenuEnabled));
        }

        private static string ExportMenuEnabled()
        {
            Start();
            ICtrlAction export = Command(null, "ConversionExportContextMenu");
            string result = "";
            foreach (EngineType engine in new[] { EngineType.ImagePlugins, EngineType.UDB })
            {
                Datasource datasource = new Datasource { Alias = "Data", EngineType = engine };
                SuperMap.Desktop.Application.ActiveDatasets = new Dataset[] { datasource.Datasets.Create(new DatasetVectorInfo { Name = "Roads", Type = DatasetType.Line }) };
                result += "dataset of " + (engine == EngineType.UDB ? "UDB " : "image plugins ") + (export.Enable() ? "on" : "off") + ", ";
            }
            SuperMap.Desktop.Application.ActiveDatasets = new Dataset[0];
            foreach (EngineType engine in new[] { EngineType.UDB, EngineType.OGC })
            {
                SuperMap.Desktop.Application.ActiveDatasources = new[] { new Datasource { Alias = "Data", EngineType = engine } };
                result += "datasource of " + engine + " " + (export.Enable() ? "on" : "off") + (engine == EngineType.UDB ? ", " : "");
            }
            return result;
        }

        [Fact]
        public void OpenDialogFilterListsEveryExtensionThenOneEntryPerCaption()
        {
            DataFileTypeInfoCollection types = new DataFileTypeInfoCollection();
            types.Add(new DataFileTypeInfo(SuperMap.Data.Conversion.FileType.SHP) { FileExt = "*.shp", FileCaption = "Shape" });
            types.Add(new DataFileTypeInfo(SuperMap.Data.Conversion.FileType.TAB) { FileExt = "*.tab", FileCaption = "MapInfo" });
            types.Add(new DataFileTypeInfo(SuperMap.Data.Conversion.FileType.MIF) { FileExt = "*.mif", FileCaption = "MapInfo" });
            types.Add(new DataFileTypeInfo(SuperMap.Data.Conversion.FileType.FileGDBVector) { FileCaption = "Folder" });
            Assert.Equal("All Supported File Formats|*.shp;*.tab;*.mif;|Shape(*.shp)|*.shp|MapInfo(*.tab;*.mif)|*.tab;*.mif", types.BuildFilters());
            Assert.Equal(3, types.FilterIndex(SuperMap.Data.Conversion.FileType.MIF));
        }

        [Fact]
        public void FileTypesAreNamedAndFoundByTheirNames()
        {
            Assert.Equal("TEMS Vector File", DataFileTypeInfo.GetFileTypeDescription(SuperMap.Data.Conversion.FileType.TEMSVector));
            Assert.Equal(SuperMap.Data.Conversion.FileType.MrSID, DataFileTypeInfo.GetFileTypeByDescription("sid file"));
            Assert.Equal(DataFileTypeInfo.ExcelType, DataFileTypeInfo.GetFileTypeByDescription("Excel File"));
            Assert.Equal(SuperMap.Data.Conversion.FileType.None, DataFileTypeInfo.GetFileTypeByDescription("Unknown File"));
        }

        [Fact]
        public void ExportOfASelectedVectorDatasetOffersExcel()
        {
            Assert.Equal("_FormExport: Excel File/False/Not Conversion/Roads/.\\; output: ", DesktopDomain.Run(ExportSelectedDataset));
        }

        private static string ExportSelectedDataset()
        {
            RecordingOutput output = Start();
            Datasource datasource = new Datasource { Alias = "City", EngineType = EngineType.UDB };
            SuperMap.Desktop.Application.ActiveDatasets = new Dataset[] { datasource.Datasets.Create(new DatasetVectorInfo { Name = "Roads", Type = DatasetType.Line }) };
            return RunAndClose(Command(null, "ConversionExportContextMenu"), Rows) + "; output: " + string.Join("|", output.Lines);
        }

        // The rows of the dialog's grid (';' between them), their cells' values after the dataset's picture separated by '/'.
        private static string Rows(Control control)
        {
            DataGridView grid = control as DataGridView;
            if (grid != null)
            {
                string rows = "";
                foreach (DataGridViewRow row in grid.Rows)
                {
                    string cells = "";
                    for (int i = 1; i < row.Cells.Count; i++)
                    {
                        cells += (i > 1 ? "/" : "") + row.Cells[i].FormattedValue;
                    }
                    rows += (rows.Length > 0 ? "; " : "") + cells;
                }
                return rows;
            }
            foreach (Control child in control.Controls)
            {
                string rows = Rows(child);
                if (rows != null)
                {
                    return rows;
                }
            }
            return control is Form ? "no grid" : null;
        }
    }
}
