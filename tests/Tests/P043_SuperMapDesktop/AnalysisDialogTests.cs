using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using SuperMap.Data;
using SuperMap.Desktop;
using Xunit;
using DesktopApplication = SuperMap.Desktop.Application;

namespace Tests.P043_SuperMapDesktop
{
    /// <summary>Commands of the plugin's .config that open analysis dialogs, run on a workspace with one datasource.</summary>
    [Collection("Windows Forms")]
    public class AnalysisDialogTests
    {
        [Fact]
        public void EachOverlayCommandOpensTheDialogOnItsOwnMethod()
        {
            Assert.Equal("Clip: Clip, sources Wells Parcels, Update: Update, sources Parcels, no exception", Support.DesktopDomain.Run(OpenOverlays));
        }

        private static string OpenOverlays()
        {
            Support.RecordingOutput output = Start();
            string result = "";
            foreach (string name in new[] { "Clip", "Update" })
            {
                result += name + ": " + RunAnswering<_FormOverlayAnalyst>(name, form =>
                {
                    ComboBox sources = (ComboBox)form.Controls.Find("m_comboBoxSourceDataset", true).Single();
                    return form.OverlayAnalystType + ", sources " + string.Join(" ", sources.Items.Cast<object>().Select(item => sources.GetItemText(item)));
                }) + ", ";
            }
            return result + Exceptions(output);
        }

        [Fact]
        public void IsolinesOfAllGridsAndRbfInterpolationOpenTheirDialogs()
        {
            Assert.Equal("isolines Line, interpolation opened, no exception", Support.DesktopDomain.Run(OpenIsolinesAndRbf));
        }

        private static string OpenIsolinesAndRbf()
        {
            Support.RecordingOutput output = Start();
            string isolines = RunAnswering<_FormSurfaceExtractAll>("ExtrsctIsoLineAll", form => form.ExtractType.ToString());
            string rbf = RunAnswering<_FormInterpolationAnalyst>("InterpolatorRBF", form => "opened");
            return "isolines " + isolines + ", interpolation " + rbf + ", " + Exceptions(output);
        }

        [Fact]
        public void IsolinesAndNeighbourhoodStatisticsListTheGridsAndRunToTheEngine()
        {
            Assert.Equal("isolines dem cost, neighbourhood dem cost: Surface analyst extract start | Surface analyst extract line failed | Statistic neighbour start | Exception StatisticsNeighbourException: LicenseException | Statistic neighbour failed: dem", Support.DesktopDomain.Run(RunGridDialogs));
        }

        private static string RunGridDialogs()
        {
            Support.RecordingOutput output = Start();
            string isolines = RunAnswering<_FormSurfaceExtractAll>("ExtrsctIsoLineAll", form => GridsThenOk(form, "m_comboBoxSrcDataset"));
            string neighbourhood = RunAnswering<_FormStatisticNeighbour>("NeighbourStatistics", form => GridsThenOk(form, "m_comboBoxSourceDataset"));
            return "isolines " + isolines + ", neighbourhood " + neighbourhood + ": " + Answers(output);
        }

        // The items of the form's dataset list; then OK is clicked.
        private static string GridsThenOk(Form form, string list)
        {
            ComboBox sources = (ComboBox)form.Controls.Find(list, true).Single();
            string items = string.Join(" ", sources.Items.Cast<object>().Select(item => sources.GetItemText(item)));
            ((Button)form.AcceptButton).PerformClick();
            return items;
        }

        [Fact]
        public void IdwPassesItsFirstPageWithAPointFieldAndRuns()
        {
            Assert.Equal("fields Elev Depth, next True, page 2 True, finish True: Exception None: LicenseException", Support.DesktopDomain.Run(RunIdw));
        }

        private static string RunIdw()
        {
            Support.RecordingOutput output = Start();
            string result = RunAnswering<_FormInterpolationAnalyst>("InterpolatorIDW", form =>
            {
                ComboBox fields = (ComboBox)form.Controls.Find("m_comboBoxZValueFieldName", true).Single();
                Button next = (Button)form.AcceptButton;
                string shown = "fields " + string.Join(" ", fields.Items.Cast<object>().Select(item => fields.GetItemText(item))) + ", next " + next.Enabled;
                next.PerformClick();
                shown += ", page 2 " + form.Controls.OfType<InterpolationIDWControl>().Any();
                foreach (string box in new[] { "m_textBoxSearchRadius", "m_textBoxExpectedCount", "m_textBoxPower" })
                {
                    form.Controls.Find(box, true).Single().Text = "3";
                }
                shown += ", finish " + next.Enabled;
                next.PerformClick();
                return shown;
            });
            return result + ": " + Answers(output);
        }

        [Fact]
        public void KernelDensityEnablesOkOnceItsFieldsAreFilled()
        {
            Assert.Equal("Wells, resolution 0.1, OK True, resolution 0 False, filled again True: Desity analyst start | Exception:   at SuperMap.Analyst.SpatialAnalyst.DensityAnalyst.VerifyLicense ()", Support.DesktopDomain.Run(RunKernelDensity));
        }

        private static string RunKernelDensity()
        {
            Support.RecordingOutput output = Start();
            string result = RunAnswering<FormKernelDensityAnalyst>("KernelDensity", form =>
            {
                SuperMap.Desktop.UI.ComboBoxDataset sources = (SuperMap.Desktop.UI.ComboBoxDataset)form.Controls.Find("m_comboBoxSourceDataset", true).Single();
                Button ok = (Button)form.Controls.Find("m_ButtonOK", true).Single();
                SuperMap.Desktop.UI.TextBoxNumeric resolution = (SuperMap.Desktop.UI.TextBoxNumeric)form.Controls.Find("m_textBoxResolution", true).Single();
                string shown = sources.GetItemText(sources.SelectedItem) + ", resolution " + resolution.Value + ", OK " + ok.Enabled;
                double kept = resolution.Value;
                resolution.Value = 0;
                shown += ", resolution 0 " + ok.Enabled;
                resolution.Value = kept;
                shown += ", filled again " + ok.Enabled;
                ok.PerformClick();
                return shown;
            });
            return result + ": " + Answers(output);
        }

        [Fact]
        public void SlopeAndAspectOpensTheSlopeDialogWhoseEmptyResultNameKeepsOkOff()
        {
            Assert.Equal("source dem, OK True, empty name False, no exception", Support.DesktopDomain.Run(RunSlope));
        }

        private static string RunSlope()
        {
            Support.RecordingOutput output = Start();
            string result = RunAnswering<_FormCalculateSlope>("SlopeAndAspect", form =>
            {
                ComboBox sources = (ComboBox)form.Controls.Find("m_comboBoxSourceDataset", true).Single();
                Button ok = (Button)form.AcceptButton;
                string shown = "source " + sources.GetItemText(sources.SelectedItem) + ", OK " + ok.Enabled;
                form.Controls.Find("m_textBoxResultDataset", true).Single().Text = "";
                return shown + ", empty name " + ok.Enabled;
            });
            return result + ", " + Exceptions(output);
        }

        [Fact]
        public void SlopeWithANegativeZFactorKeepsOkOffWhenALegalResultNameIsTyped()
        {
            Assert.Equal("z-factor -1: OK False, name typed False, no exception", Support.DesktopDomain.Run(RunSlopeZFactor));
        }

        private static string RunSlopeZFactor()
        {
            Support.RecordingOutput output = Start();
            string result = RunAnswering<_FormCalculateSlope>("SlopeAndAspect", form =>
            {
                Button ok = (Button)form.AcceptButton;
                ((SuperMap.Desktop.UI.TextBoxNumeric)form.Controls.Find("m_textBoxZFactor", true).Single()).Value = -1;
                string shown = "z-factor -1: OK " + ok.Enabled;
                form.Controls.Find("m_textBoxResultDataset", true).Single().Text = "SlopeOfDem";
                return shown + ", name typed " + ok.Enabled;
            });
            return result + ", " + Exceptions(output);
        }

        [Fact]
        public void CutFillOfTwoGridsTakesForTheSecondGridTheDatasourceOfTheFirstWhenItHoldsOneGrid()
        {
            Assert.Equal("second from other: dem2, back to data: none, OK False, no exception", Support.DesktopDomain.Run(RunCutFillOneGrid));
        }

        // The datasource data keeps the grid dem only; a second datasource holds dem2. The user picks other, then data again, as the second source.
        private static string RunCutFillOneGrid()
        {
            Support.RecordingOutput output = Start();
            DesktopApplication.ActiveDatasources[0].Datasets.Delete("cost");
            Datasource other = DesktopApplication.ActiveApplication.Workspace.Datasources.Create(new DatasourceConnectionInfo { Alias = "other", EngineType = EngineType.Memory });
            other.Datasets.Create(new DatasetGridInfo { Name = "dem2", Width = 10, Height = 5, Bounds = new Rectangle2D(0, 0, 100, 50), PixelFormat = PixelFormat.Single });
            string result = RunAnswering<_FormCutFillDatasetGrid>("CutFillWithDatasetGrid", form =>
            {
                SuperMap.Desktop.UI.ComboBoxDatasource datasources = (SuperMap.Desktop.UI.ComboBoxDatasource)form.Controls.Find("m_comboBoxSourceDatasource2", true).Single();
                SuperMap.Desktop.UI.ComboBoxDataset second = (SuperMap.Desktop.UI.ComboBoxDataset)form.Controls.Find("m_comboBoxSourceDataset2", true).Single();
                try
                {
                    datasources.SelectedIndex = datasources.FindStringExact("other");
                    string shown = "second from other: " + second.SelectedDataset.Name;
                    datasources.SelectedIndex = datasources.FindStringExact("data");
                    return shown + ", back to data: " + (second.SelectedDataset == null ? "none" : second.SelectedDataset.Name) + ", OK " + ((Button)form.AcceptButton).Enabled;
                }
                catch (Exception e)
                {
                    return e.GetType().Name;
                }
            });
            return result + ", " + Exceptions(output);
        }

        [Fact]
        public void InTheMainWindowIdwOnAPointDatasetShowsItsBoundsAtOnceAndIsolinesFromPointsChooseItsField()
        {
            Assert.Equal("Points: 10, 20, 210, 70; isolines from Points by Z; output ", Support.DesktopDomain.Run(() => Support.MainWindow.Run(PointsInMainWindow, IdwBounds, IsolinesField)));
        }

        // The field box of Isolines from points as it opens (the user fields that hold numbers), and the output window's lines.
        private static string IsolinesField(_FormMain main)
        {
            int from = DesktopApplication.ActiveApplication.Output.LineCount;
            return Support.MainWindow.ClickModal(main, "Isolines from points", form =>
            {
                SuperMap.Desktop.UI.ComboBoxField fields = (SuperMap.Desktop.UI.ComboBoxField)form.Controls.Find("m_comboBoxSrcField", true).Single();
                return "isolines from " + ((SuperMap.Desktop.UI.ComboBoxDataset)form.Controls.Find("m_comboBoxSrcDataset", true).Single()).SelectedDataset.Name + " by "
                    + string.Join(", ", fields.Items.Cast<object>().Select(fields.GetItemText)) + (fields.SelectedField == null ? " (none chosen)" : "");
            }) + "; output " + Support.MainWindow.Output(from, line => true);
        }

        // A memory datasource of one point dataset with a Z field in the main window's workspace; the user picks the Analysis tab.
        private static string PointsInMainWindow(_FormMain main)
        {
            Datasource datasource = DesktopApplication.ActiveApplication.Workspace.Datasources.Create(new DatasourceConnectionInfo { Alias = "data", EngineType = EngineType.Memory });
            DatasetVector points = datasource.Datasets.Create(new DatasetVectorInfo("Points", DatasetType.Point));
            points.Bounds = new Rectangle2D(10, 20, 210, 70);
            points.FieldInfos.Add(new SuperMap.Data.FieldInfo("Z", FieldType.Double));
            Support.MainWindow.Select(datasource);
            Support.MainWindow.TabButtons(main).Single(b => b.Text == "Analysis").PerformClick();
            return null;
        }

        // The bounds box of the IDW dialog as it opens: left, bottom, right, top.
        private static string IdwBounds(_FormMain main)
        {
            return Support.MainWindow.ClickModal(main, "IDW interpolation", form =>
            {
                ComboBox sources = (ComboBox)form.Controls.Find("m_comboBoxSourceDataset", true).Single();
                return sources.GetItemText(sources.SelectedItem) + ": " + string.Join(", ", new[] { "Left", "Bottom", "Right", "Top" }.Select(side => form.Controls.Find("m_textBoxBounds" + side, true).Single().Text));
            });
        }

        [Fact]
        public void InTheMainWindowHistogramListsThePointAndGridDatasetsAndTheFieldsOfTheChosenOne()
        {
            Assert.Equal("Wells, dem, cost; fields SmID, SmUserID, SmX, SmY, SmGeoPosition, SmTopology, Depth; written: ", Support.DesktopDomain.Run(() => Support.MainWindow.Run(Histogram)));
        }

        // The user's data with the grids dem and cost made by Data Editing > Grid, Wells selected in the workspace tree; Analysis >
        // Histogram's dataset list and the field list of Wells, which it chose, as it opens, and what it wrote.
        private static string Histogram(_FormMain main)
        {
            Support.CityData.Create();
            Support.MainWindow.ShowTab(main, "Data Editing");
            foreach (string grid in new[] { "dem", "cost" })
            {
                P023_SuperMapDesktop.RoundFiveTests.Answer(() => Support.MainWindow.Click(main, "Grid"), dialog =>
                {
                    dialog.Controls.Find("m_textBoxName", true).Single().Text = grid;
                    return P002_SuperMapDesktop.WorkspaceManagerTests.Press(dialog, "m_buttonOK");
                });
            }
            Support.MainWindow.Select(DesktopApplication.ActiveApplication.Workspace.Datasources["Data"].Datasets["Wells"]);
            Support.MainWindow.ShowTab(main, "Analysis");
            int from = DesktopApplication.ActiveApplication.Output.LineCount;
            return Support.MainWindow.ClickModal(main, "Histogram", form =>
            {
                SuperMap.Desktop.UI.ComboBoxDataset datasets = (SuperMap.Desktop.UI.ComboBoxDataset)form.Controls.Find("m_comboBoxDataset", true).Single();
                ComboBox fields = (ComboBox)form.Controls.Find("m_comboBoxFieldName", true).Single();
                return string.Join(", ", datasets.Items.Cast<object>().Select(datasets.GetItemText)) + "; fields "
                    + string.Join(", ", fields.Items.Cast<SuperMap.Desktop.UI.ComboBoxItem>().Select(item => item.Name))
                    + "; written: " + Support.MainWindow.Output(from, line => line.Trim().Length > 0);
            });
        }

        [Fact]
        public void HistogramStatisticsOfFourValuesTakeTheMiddleRanks()
        {
            HistogramAnalystResult result = new HistogramAnalystResult(null, "Depth", new System.Collections.Generic.SortedDictionary<double, int> { { 1, 1 }, { 2, 1 }, { 3, 1 }, { 4, 1 } });
            result.Transform(FunctionType.None);
            Assert.Equal(new[] { 2.5, 1.5, 3.5 }, new[] { result.Median, result.FirstQuartile, result.ThirdQuartile });
        }

        [Fact]
        public void AHistogramOfANarrowRangeHasEverySegmentAskedFor()
        {
            HistogramAnalystResult result = new HistogramAnalystResult(null, "Depth", new System.Collections.Generic.SortedDictionary<double, int> { { 0, 1 }, { 0.0001, 1 } });
            result.Transform(FunctionType.None);
            result.UpdateSegmentInfos(100);
            Assert.Equal(100, result.SegmentInfos.Length);
        }

        // The desktop with a workspace holding one writable datasource of a point dataset with two fields, a region dataset and two grids.
        private static Support.RecordingOutput Start()
        {
            DesktopApplication.ActiveApplication = new DesktopApplication();
            Support.RecordingOutput output = new Support.RecordingOutput();
            DesktopApplication.ActiveApplication.Output = output;
            Workspace workspace = new Workspace { Datasources = new Datasources() };
            Datasource datasource = workspace.Datasources.Create(new DatasourceConnectionInfo { Alias = "data", EngineType = EngineType.Memory });
            datasource.IsConnected = true;
            DatasetVector wells = datasource.Datasets.Create(new DatasetVectorInfo("Wells", DatasetType.Point));
            wells.Bounds = new Rectangle2D(0, 0, 100, 50);
            wells.FieldInfos.Add(new SuperMap.Data.FieldInfo("Elev", FieldType.Double));
            wells.FieldInfos.Add(new SuperMap.Data.FieldInfo("Depth", FieldType.Double));
            datasource.Datasets.Create(new DatasetVectorInfo("Parcels", DatasetType.Region));
            foreach (string grid in new[] { "dem", "cost" })
            {
                datasource.Datasets.Create(new DatasetGridInfo { Name = grid, Width = 10, Height = 5, Bounds = new Rectangle2D(0, 0, 100, 50), PixelFormat = PixelFormat.Single });
            }
            typeof(DesktopApplication).GetField("m_workspace", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(DesktopApplication.ActiveApplication, workspace);
            DesktopApplication.ActiveDatasources = new[] { datasource };
            return output;
        }

        // Runs the config's command _CtrlAction<name>; when its dialog shows, read tells what it shows, and the dialog is closed.
        private static string RunAnswering<T>(string name, Func<T, string> read) where T : Form
        {
            XMLCommand button = SpatialAnalystTests.ConfigButtons().Single(b => b.CtrlActionClass.EndsWith("._CtrlAction" + name) || b.CtrlActionClass.EndsWith(".CtrlAction" + name));
            button.BuildCtrlAction(null, null);
            string shown = "no dialog";
            Timer timer = new Timer { Interval = 100 };
            timer.Tick += delegate
            {
                T form = System.Windows.Forms.Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible);
                if (form != null)
                {
                    timer.Stop();
                    shown = read(form);
                    form.Close();
                }
            };
            timer.Start();
            button.CtrlAction.Run();
            timer.Dispose();
            return shown;
        }

        // What the dialogs reported, each entry's first line; the test's main window has no workspace tree to refresh.
        private static string Answers(Support.RecordingOutput output)
        {
            return string.Join(" | ", output.Lines.Where(l => !l.Contains("CommonToolkit.GetWorkspaceManager")).Select(l => l.Split('\n')[0].Split(new[] { " [0x" }, StringSplitOptions.None)[0].Trim()));
        }

        private static string Exceptions(Support.RecordingOutput output)
        {
            return output.Lines.Count == 0 ? "no exception" : "output: " + string.Join(" | ", output.Lines);
        }
    }
}
