using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using SuperMap.Analyst.SpatialAnalyst;
using SuperMap.Desktop;
using Xunit;
using DesktopApplication = SuperMap.Desktop.Application;

namespace Tests.P043_SuperMapDesktop
{
    /// <summary>The spatial analysis plugin as the desktop joins it: its .config in the work environment, its commands and the grid analysis settings form.</summary>
    [Collection("Windows Forms")]
    public class SpatialAnalystTests
    {
        [Fact]
        public void WorkEnvironmentConfigNamesThePluginWhichTheLicenceStandInRefuses()
        {
            Assert.Equal("SuperMap.Desktop.SpatialAnalyst.dll, default config names it, LicenseException", Support.DesktopDomain.Run(LoadPlugin));
        }

        private static string LoadPlugin()
        {
            DesktopApplication.ActiveApplication = new DesktopApplication();
            PluginInfo info = _ProcessPlugin.ProcessConfig().Single(p => p.ClassName == "SuperMap.Desktop._PluginSpatialAnalyst");
            string defaultConfig = PluginInfo.FromConfig(SuperMap.Desktop.Properties.SpatialAnalystResources.SuperMap_Desktop_SpatialAnalyst).ClassName == info.ClassName ? "names it" : "names another";
            try
            {
                Plugin.CreatePlugin(info);
                return "plugin made";
            }
            catch (TargetInvocationException e)
            {
                return info.AssemblyName + ", default config " + defaultConfig + ", " + e.InnerException.GetType().Name;
            }
        }

        [Fact]
        public void CommandsOfTheConfigAreOffWithoutAWorkspace()
        {
            Assert.Equal(string.Join(", ", new[] {
                "_CtrlActionGridAnalystSetting", "_CtrlActionFindExtremum", "_CtrlActionSlopeAndAspect", "_CtrlActionCalculateAspect", "_CtrlActionCalculateCurvature",
                "_CtrlActionExtrsctIsoLineSpecify", "_CtrlActionExtrsctIsoRegionAll", "_CtrlActionDrawRegionFindExtremum", "_CtrlActionExtrsctIsoLineClick",
                "_CtrlActionSurfaceExtractDatasetPoint", "_CtrlActionExtrsctIsoLineAll", "_CtrlActionCutFillWithDatasetGrid", "_CtrlActionSelectRegionFindExtremum", "_CtrlActionCutFillAltitude",
                "_CtrlActionCutFillWithGeometry", "_CtrlActionCalculateProfile", "_CtrlActionSolarRadiation", "_CtrlActionSurfacePathLine", "_CtrlActionBufferAnalyst",
                "_CtrlActionMultiBufferAnalyst", "_CtrlActionNeighbourStatistics", "_CtrlActionBasicStatistics", "_CtrlActionGraphHistogram",
                "_CtrlActionZonalStatistic", "_CtrlAcitonAltitudeStatistic", "_CtrlAcitonCommonStatistics", "_CtrlActionClip", "_CtrlActionErase", "_CtrlActionIdentity",
                "_CtrlActionIntersect", "_CtrlActionUnion", "_CtrlActionUpdate", "_CtrlActionXOR", "_CtrlActionConvertToVector", "CtrlActionKernelDensity",
                "_CtrlActionConvertToGrid", "_CtrlActionQueryGridParameter", "_CtrlActionQueryGridValueByMouse", "_CtrlActionQuerySlopAndSlopDirectionValue",
                "_CtrlActionDrawLineSurfaceDistance", "_CtrlActionSelectLineSurfaceDistance", "_CtrlActionSelectedLineSurfaceDistance",
                "_CtrlActionDrawRegionSurfaceArea", "_CtrlActionSelectRegionSurfaceArea", "_CtrlActionSurfaceAreaBySelectedRegion", "_CtrlActionDrawRegionSurfaceVolumn",
                "_CtrlActionSelectRegionSurfaceVolumn", "_CtrlActionSurfaceVolumnBySelectedRegion", "_CtrlActionInterpolatorIDW", "_CtrlActionInterpolatorKriging",
                "_CtrlActionInterpolatorUniversalKriging", "_CtrlActionInterpolatorRBF", "_CtrlActionDistanceGrid", "_CtrlActionCostPath", "_CtrlActionViewShed", "_CtrlActionVisibilityLine",
                "_CtrlActionMultiVisibility", "_CtrlActionSceneVisibility", "_CtrlActionMapClip", "_CtrlActionMapClipSelect", "_CtrlActionMapClipRectangle",
                "_CtrlActionMapClipCircle", "_CtrlActionMapClipPolygon", "_CtrlActionSlopeAnalyst", "_CtrlActionContourMapAnalyst", "_CtrlActionFloodAnalyst",
                "_CtrlActionSightlineAnalyst", "_CtrlActionViewshed3DAnalyst", "_CtrlActionViewShed3DDynamicAnalyst", "_CtrlActionShadowAnalyst",
                "_CtrlActionProfileAnalyst", "_CtrlActionSkylineAnalyst" }.Select(name => name + (name == "_CtrlActionQueryGridParameter" ? " True" : " False"))), Support.DesktopDomain.Run(CommandsEnabled));
        }

        // The buttons of the plugin's .config in the work environment, read as the core reads them.
        internal static XMLCommand[] ConfigButtons()
        {
            string file = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../WorkEnvironment/Default/SuperMap.Desktop.SpatialAnalyst.config");
            PluginInfo info = PluginInfo.FromConfig(File.ReadAllText(file));
            info.ParseUI();
            return Enumerable.Range(0, info.RibbonDefine.Tabs.Count).Select(t => info.RibbonDefine.Tabs[t])
                .SelectMany(tab => Enumerable.Range(0, tab.Items.Count).Select(g => tab.Items[g]))
                .SelectMany(group => Enumerable.Range(0, group.Items.Count).Select(c => group.Items[c]))
                .OfType<XMLCommand>().ToArray();
        }

        [Fact]
        public void CurvatureTurnsOnForAnActiveGridWithoutAWorkspace()
        {
            Assert.Equal("Grid True, Point False", Support.DesktopDomain.Run(CurvatureEnabled));
        }

        private static string CurvatureEnabled()
        {
            DesktopApplication.ActiveApplication = new DesktopApplication();
            ICtrlAction command = ConfigButtons().Select(button =>
            {
                button.BuildCtrlAction(null, null);
                return button.CtrlAction;
            }).Single(action => action is _CtrlActionCalculateCurvature);
            return string.Join(", ", new[] { SuperMap.Data.DatasetType.Grid, SuperMap.Data.DatasetType.Point }.Select(type =>
            {
                DesktopApplication.ActiveDatasets = new SuperMap.Data.Dataset[] { new SuperMap.Data.DatasetGrid { Name = "dem", Type = type } };
                return type + " " + command.Enable();
            }));
        }

        [Fact]
        public void ConvertToVectorTurnsOnForAnActiveWritableDatasource()
        {
            Assert.Equal("writable True, read-only False", Support.DesktopDomain.Run(ConvertToVectorEnabled));
        }

        private static string ConvertToVectorEnabled()
        {
            DesktopApplication.ActiveApplication = new DesktopApplication();
            ICtrlAction command = ConfigButtons().Select(button =>
            {
                button.BuildCtrlAction(null, null);
                return button.CtrlAction;
            }).Single(action => action is _CtrlActionConvertToVector);
            return string.Join(", ", new[] { false, true }.Select(readOnly =>
            {
                DesktopApplication.ActiveDatasources = new[] { new SuperMap.Data.Datasource { Alias = "data", IsReadOnly = readOnly } };
                return (readOnly ? "read-only " : "writable ") + command.Enable();
            }));
        }

        [Fact]
        public void MultiBufferOkNeedsARadiusAndFourToTwoHundredSegments()
        {
            Assert.Equal("no radius False, 3 False, 4 True, 200 True, 201 False", Support.DesktopDomain.Run(CheckMultiBuffer));
        }

        private static string CheckMultiBuffer()
        {
            DesktopApplication.ActiveApplication = new DesktopApplication();
            using (_FormMultiBufferAnalyst form = new _FormMultiBufferAnalyst())
            {
                Func<string, object> field = name => typeof(_FormMultiBufferAnalyst).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
                Func<string> ok = () =>
                {
                    typeof(_FormMultiBufferAnalyst).GetMethod("CheckButtonOKEnabled", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, null);
                    return ((Control)field("m_buttonOK")).Enabled.ToString();
                };
                typeof(_FormMultiBufferAnalyst).GetMethod("_FormMultiBufferAnalyst_Load", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { form, EventArgs.Empty });
                ((CheckBox)field("m_checkBoxBufferRecordsetOnly")).Checked = true;
                SuperMap.Desktop.UI.TextBoxNumeric segments = (SuperMap.Desktop.UI.TextBoxNumeric)field("m_textBoxSemicircleLineSegment");
                segments.Value = 100;
                System.Collections.Generic.List<double> radiuses = (System.Collections.Generic.List<double>)field("m_radiuses");
                radiuses.Clear();
                string result = "no radius " + ok();
                radiuses.Add(10);
                foreach (int count in new[] { 3, 4, 200, 201 })
                {
                    segments.Value = count;
                    result += ", " + count + " " + ok();
                }
                return result;
            }
        }

        private static string CommandsEnabled()
        {
            DesktopApplication.ActiveApplication = new DesktopApplication();
            DesktopApplication.ActiveApplication.Output = new Support.RecordingOutput();
            return string.Join(", ", ConfigButtons().Select(button =>
            {
                button.BuildCtrlAction(null, null);
                return button.CtrlAction.GetType().Name + " " + button.CtrlAction.Enable();
            }));
        }

        [Fact]
        public void GridSettingsOkHandsTheSettingsOnAndKeepsBoundsOnlyWhenOrdered()
        {
            Assert.Equal("Custom 0,0,10,5 2.5 same True; Custom 0,0,10,5 2.5", Support.DesktopDomain.Run(ConfirmSettings));
        }

        private static string ConfirmSettings()
        {
            DesktopApplication.ActiveApplication = new DesktopApplication();
            using (_FormGridAnalystSetting form = new _FormGridAnalystSetting())
            {
                Func<string, object> field = name => typeof(_FormGridAnalystSetting).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
                Action<string, double> set = (name, value) => ((SuperMap.Desktop.UI.TextBoxNumeric)field(name)).Value = value;
                Func<string> ok = () =>
                {
                    typeof(_FormGridAnalystSetting).GetMethod("m_buttonOk_Click", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { form, EventArgs.Empty });
                    TerrainAnalystSetting terrain = CalculationTerrain.AnalystSetting;
                    GridAnalystSetting grid = DistanceAnalyst.AnalystSetting;
                    return (grid.BoundsType == SuperMap.Analyst.SpatialAnalyst.BoundsType.Custom ? "Custom" : grid.BoundsType.ToString()) + " " + grid.Bounds.Left + "," + grid.Bounds.Bottom + "," + grid.Bounds.Right + "," + grid.Bounds.Top + " " + grid.CellSize;
                };
                set("m_textBoxBoundsLeft", 0); set("m_textBoxBoundsBottom", 0); set("m_textBoxBoundsRight", 10); set("m_textBoxBoundsTop", 5);
                set("m_textBoxCellSize", 2.5);
                string first = ok();
                bool same = CalculationTerrain.AnalystSetting.Bounds.Equals(DistanceAnalyst.AnalystSetting.Bounds) && CalculationTerrain.AnalystSetting.CellSize == 2.5;
                set("m_textBoxBoundsLeft", 20);
                return first + " same " + same + "; " + ok();
            }
        }

        [Fact]
        public void GridSettingsCellSizeOfZeroOrLessTurnsOkOff()
        {
            Assert.Equal("-1 False, 0 False, 3 True", Support.DesktopDomain.Run(CheckCellSize));
        }

        private static string CheckCellSize()
        {
            DesktopApplication.ActiveApplication = new DesktopApplication();
            using (_FormGridAnalystSetting form = new _FormGridAnalystSetting())
            {
                Func<string, Control> field = name => (Control)typeof(_FormGridAnalystSetting).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
                SuperMap.Desktop.UI.TextBoxNumeric cellSize = (SuperMap.Desktop.UI.TextBoxNumeric)field("m_textBoxCellSize");
                cellSize.Enabled = true;
                return string.Join(", ", new double[] { -1, 0, 3 }.Select(value =>
                {
                    cellSize.Value = value;
                    typeof(_FormGridAnalystSetting).GetMethod("m_textBoxCellSize_TextChanged", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { cellSize, EventArgs.Empty });
                    return value + " " + field("m_buttonOk").Enabled;
                }));
            }
        }

        [Fact]
        public void PointExportSettingsNeedAWritableDatasourceAndBothNames()
        {
            Assert.Equal("none False, writable True, no field False, read-only False", Support.DesktopDomain.Run(CheckPointExport));
        }

        private static string CheckPointExport()
        {
            DesktopApplication.ActiveApplication = new DesktopApplication();
            using (_FormSetExportDatasetPoint form = new _FormSetExportDatasetPoint())
            {
                Func<string, Control> field = name => (Control)typeof(_FormSetExportDatasetPoint).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
                SuperMap.Desktop.UI.ComboBoxDatasource datasources = (SuperMap.Desktop.UI.ComboBoxDatasource)field("m_comboBoxDatasource");
                string result = "none " + field("m_buttonOK").Enabled;
                SuperMap.Data.Datasource writable = new SuperMap.Data.Datasource { Alias = "data" };
                datasources.Add(writable);
                datasources.Add(new SuperMap.Data.Datasource { Alias = "archive", IsReadOnly = true });
                datasources.SelectedIndex = 0;
                result += ", writable " + field("m_buttonOK").Enabled + (form.SelectedDatasource == writable ? "" : " (other datasource)");
                field("m_textBoxZFieldName").Text = " ";
                result += ", no field " + field("m_buttonOK").Enabled;
                field("m_textBoxZFieldName").Text = "Z";
                datasources.SelectedIndex = 1;
                return result + ", read-only " + field("m_buttonOK").Enabled;
            }
        }

        [Fact]
        public void ContourRangeKeepsItsSpanWhenTheCountBoxIsLeftUnchanged()
        {
            Assert.Equal("span 80, count 13; values 0 to 960, 13 of them", Support.DesktopDomain.Run(LeaveContourCount));
        }

        private static string LeaveContourCount()
        {
            DesktopApplication.ActiveApplication = new DesktopApplication();
            using (_FormSurfaceExtractRangeValue form = new _FormSurfaceExtractRangeValue(new SuperMap.Data.DatasetGrid { Name = "dem", MinValue = 0, MaxValue = 1000 }))
            {
                Func<string, SuperMap.Desktop.UI.TextBoxNumeric> field = name => (SuperMap.Desktop.UI.TextBoxNumeric)typeof(_FormSurfaceExtractRangeValue).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
                Action<string> call = name => typeof(_FormSurfaceExtractRangeValue).GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { form, EventArgs.Empty });
                call("_FormSurfaceExtractRangeValue_Load");
                call("m_nTextBoxIsoCount_LostFocus");
                string result = "span " + field("m_nTextBoxIsoSpan").Value + ", count " + field("m_nTextBoxIsoCount").Value;
                call("m_buttonOK_Click");
                return result + "; values " + form.ListResultValue.First() + " to " + form.ListResultValue.Last() + ", " + form.ListResultValue.Count + " of them";
            }
        }

        [Fact]
        public void LayerSelectionListsOnlyThreeDimensionalRegionLayersAndHandsBackTheChecked()
        {
            Assert.Equal("buildings, roofs; OK roofs", Support.DesktopDomain.Run(SelectLayers));
        }

        private static string SelectLayers()
        {
            DesktopApplication.ActiveApplication = new DesktopApplication();
            SuperMap.Realspace.Scene scene = new SuperMap.Realspace.Scene();
            foreach (var layer in new[] { Tuple.Create("buildings", SuperMap.Data.DatasetType.Region3D), Tuple.Create("roads", SuperMap.Data.DatasetType.Line3D), Tuple.Create("roofs", SuperMap.Data.DatasetType.Region3D) })
            {
                scene.Layers.Add(new SuperMap.Data.DatasetVector { Name = layer.Item1, Type = layer.Item2 }, (SuperMap.Realspace.Layer3DSetting)null, false).Caption = layer.Item1;
            }
            using (FormSelectLayers form = new FormSelectLayers(scene))
            {
                CheckedListBox list = form.Controls.OfType<CheckedListBox>().Single();
                string result = string.Join(", ", list.Items.Cast<string>());
                list.SetItemChecked(1, true);
                typeof(FormSelectLayers).GetMethod("m_buttonOK_Click", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { form, EventArgs.Empty });
                return result + "; " + form.DialogResult + " " + string.Join(", ", form.Layers.Select(l => l.Dataset.Name));
            }
        }

        [Fact]
        public void ComparisonGridListLeavesOutTheSourceGridAndHandsBackItsRows()
        {
            Assert.Equal("empty OK False; rows a@data, b@data; OK True; handed back a, b", Support.DesktopDomain.Run(CompareGrids));
        }

        private static string CompareGrids()
        {
            DesktopApplication.ActiveApplication = new DesktopApplication();
            SuperMap.Data.Datasource data = new SuperMap.Data.Datasource { Alias = "data" };
            Func<string, SuperMap.Data.DatasetGrid> grid = name => new SuperMap.Data.DatasetGrid { Name = name, Type = SuperMap.Data.DatasetType.Grid, Datasource = data };
            SuperMap.Data.DatasetGrid source = grid("dem");
            using (_FormDatasetsGridSettings form = new _FormDatasetsGridSettings())
            {
                Func<string, object> field = name => typeof(_FormDatasetsGridSettings).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
                Action<string> call = name => typeof(_FormDatasetsGridSettings).GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { form, EventArgs.Empty });
                call("_FormDatasetsGrid_Load");
                string result = "empty OK " + ((Control)field("m_buttonOK")).Enabled;
                form.ListDatasetsGrid = new System.Collections.Generic.List<SuperMap.Data.DatasetGrid> { grid("a"), source, grid("b") };
                form.ExcludeDataset = source;
                call("_FormDatasetsGrid_Load");
                DataGridView rows = (DataGridView)field("m_dataGridViewDatasetsGrid");
                result += "; rows " + string.Join(", ", rows.Rows.Cast<DataGridViewRow>().Select(row => ((SuperMap.Desktop.UI.DataGridViewImageAndTextCell)row.Cells[1]).StringValue + "@" + ((SuperMap.Desktop.UI.DataGridViewImageAndTextCell)row.Cells[2]).StringValue));
                result += "; OK " + ((Control)field("m_buttonOK")).Enabled;
                call("m_buttonOK_Click");
                return result + "; handed back " + string.Join(", ", form.ListDatasetsGrid.Select(d => d.Name));
            }
        }

        [Fact]
        public void ViewshedCommandOpensItsWindowAndARunOrAnotherVisibilityToolClosesIt()
        {
            Assert.Equal("open Checked, run again Unchecked, reopened Checked, stopped Unchecked", Support.DesktopDomain.Run(ToggleViewshed));
        }

        private static string ToggleViewshed()
        {
            DesktopApplication.ActiveApplication = new DesktopApplication();
            DesktopApplication.ActiveApplication.Output = new Support.RecordingOutput();
            _CtrlActionViewShed command = (_CtrlActionViewShed)ConfigButtons().Select(button =>
            {
                button.BuildCtrlAction(null, null);
                return button.CtrlAction;
            }).Single(action => action is _CtrlActionViewShed);
            command.Run();
            string result = "open " + command.Check();
            command.Run();
            result += ", run again " + command.Check();
            command.Run();
            result += ", reopened " + command.Check();
            command.SetUnchecked();
            return result + ", stopped " + command.Check();
        }

        [Fact]
        public void MapClipTurnsOnForAnActiveMapHoldingALayer()
        {
            Assert.Equal("no map False, empty map False, a layer True", Support.DesktopDomain.Run(MapClipEnabled));
        }

        private static string MapClipEnabled()
        {
            DesktopApplication.ActiveApplication = new DesktopApplication();
            ICtrlAction command = ConfigButtons().Select(button =>
            {
                button.BuildCtrlAction(null, null);
                return button.CtrlAction;
            }).Single(action => action is _CtrlActionMapClip);
            string result = "no map " + command.Enable();
            Tests.P009_SuperMapDesktop.RealspaceEditorTests.MapWindow map = new Tests.P009_SuperMapDesktop.RealspaceEditorTests.MapWindow { MapControl = new DesktopMapControl(), Actived = true };
            DesktopApplication.ActiveApplication.MainForm = new Tests.P009_SuperMapDesktop.RealspaceEditorTests.MainWindow(map);
            result += ", empty map " + command.Enable();
            map.MapControl.Map.Layers.Add(new SuperMap.Data.DatasetVector { Name = "parcels", Type = SuperMap.Data.DatasetType.Region }, true);
            return result + ", a layer " + command.Enable();
        }

        [Fact]
        public void MapClipRegionEditKeepsEachPartOfTheRegionOnApply()
        {
            Assert.Equal("parts 2: 4, 4", Support.DesktopDomain.Run(ApplyTwoPartClipRegion));
        }

        private static string ApplyTwoPartClipRegion()
        {
            DesktopApplication.ActiveApplication = new DesktopApplication();
            Tests.P009_SuperMapDesktop.RealspaceEditorTests.MapWindow map = new Tests.P009_SuperMapDesktop.RealspaceEditorTests.MapWindow { MapControl = new DesktopMapControl(), Actived = true };
            DesktopApplication.ActiveApplication.MainForm = new Tests.P009_SuperMapDesktop.RealspaceEditorTests.MainWindow(map);
            Func<double, SuperMap.Data.Point2Ds> square = x => new SuperMap.Data.Point2Ds(new[] { new SuperMap.Data.Point2D(x, 0), new SuperMap.Data.Point2D(x + 1, 0),
                new SuperMap.Data.Point2D(x + 1, 1), new SuperMap.Data.Point2D(x, 1), new SuperMap.Data.Point2D(x, 0) });
            SuperMap.Data.GeoRegion region = new SuperMap.Data.GeoRegion(square(0));
            region.AddPart(square(5));
            SuperMap.Data.GeoRegion[] regions = { region };
            using (_ControlPolygonRegionModify control = new _ControlPolygonRegionModify(regions))
            {
                Action<string> call = name => typeof(_ControlPolygonRegionModify).GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(control, new object[] { control, EventArgs.Empty });
                call("_ControlPolygonRegionModify_Load");
                call("m_buttonApply_Click");
                return "parts " + regions[0].PartCount + ": " + string.Join(", ", Enumerable.Range(0, regions[0].PartCount).Select(i => regions[0][i].Count));
            }
        }

        [Fact]
        public void MapClipSavedAsMapKeepsEveryLayerWhoseClipFails()
        {
            Assert.Equal("saved map clipped: roads, parcels", Support.DesktopDomain.Run(ClipIntoASavedMap));
        }

        private static string ClipIntoASavedMap()
        {
            DesktopApplication.ActiveApplication = new DesktopApplication();
            DesktopApplication.ActiveApplication.Output = new Support.RecordingOutput();
            SuperMap.Data.Workspace workspace = new SuperMap.Data.Workspace { Datasources = new SuperMap.Data.Datasources() };
            SuperMap.Data.Datasource data = workspace.Datasources.Create(new SuperMap.Data.DatasourceConnectionInfo { Alias = "data", EngineType = SuperMap.Data.EngineType.Memory });
            data.IsConnected = true;
            typeof(DesktopApplication).GetField("m_workspace", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(DesktopApplication.ActiveApplication, workspace);
            Tests.P009_SuperMapDesktop.RealspaceEditorTests.MapWindow map = new Tests.P009_SuperMapDesktop.RealspaceEditorTests.MapWindow { MapControl = new DesktopMapControl(), Actived = true };
            DesktopApplication.ActiveApplication.MainForm = new Tests.P009_SuperMapDesktop.RealspaceEditorTests.MainWindow(map);
            foreach (string name in new[] { "parcels", "roads" })
            {
                map.MapControl.Map.Layers.Add(data.Datasets.Create(new SuperMap.Data.DatasetVectorInfo(name, SuperMap.Data.DatasetType.Region)), true);
            }
            using (_FormMapClip form = new _FormMapClip())
            {
                form.ClipLayers = map.MapControl.Map.Layers.Cast<SuperMap.Mapping.Layer>().ToList();
                form.ClipRegions = new[] { new SuperMap.Data.GeoRegion(new SuperMap.Data.Point2Ds(new[] { new SuperMap.Data.Point2D(0, 0), new SuperMap.Data.Point2D(10, 0), new SuperMap.Data.Point2D(10, 10) })) };
                Action<string> call = name => typeof(_FormMapClip).GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { form, EventArgs.Empty });
                call("_FormMapClip_Load");
                ((CheckBox)typeof(_FormMapClip).GetField("m_checkBoxSaveMap", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form)).Checked = true;
                ((TextBox)typeof(_FormMapClip).GetField("m_textBoxMapName", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form)).Text = "clipped";
                call("m_buttonOK_Click");
            }
            string saved = workspace.Maps.Count == 0 ? "none" : workspace.Maps[0];
            SuperMap.Mapping.Map savedMap = new SuperMap.Mapping.Map(workspace);
            savedMap.Open(saved);
            return "saved map " + saved + ": " + string.Join(", ", savedMap.Layers.Cast<SuperMap.Mapping.Layer>().Select(layer => layer.Dataset.Name));
        }

        [Fact]
        public void MapClipCancelledWhileItRunsAsksAndGoesOnWhenTheUserSaysNo()
        {
            Assert.Equal("asked: Map clip cancel message; clip finished", Support.DesktopDomain.Run(DeclineCancel));
        }

        // The map clip of two region layers run by OK; as it starts (its start line written), Cancel clicked on its progress window and
        // No answered to the question that comes.
        private static string DeclineCancel()
        {
            DesktopApplication.ActiveApplication = new DesktopApplication();
            StartOutput output = new StartOutput();
            DesktopApplication.ActiveApplication.Output = output;
            SuperMap.Data.Workspace workspace = new SuperMap.Data.Workspace { Datasources = new SuperMap.Data.Datasources() };
            SuperMap.Data.Datasource data = workspace.Datasources.Create(new SuperMap.Data.DatasourceConnectionInfo { Alias = "data", EngineType = SuperMap.Data.EngineType.Memory });
            data.IsConnected = true;
            typeof(DesktopApplication).GetField("m_workspace", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(DesktopApplication.ActiveApplication, workspace);
            Tests.P009_SuperMapDesktop.RealspaceEditorTests.MapWindow map = new Tests.P009_SuperMapDesktop.RealspaceEditorTests.MapWindow { MapControl = new DesktopMapControl(), Actived = true };
            DesktopApplication.ActiveApplication.MainForm = new Tests.P009_SuperMapDesktop.RealspaceEditorTests.MainWindow(map);
            foreach (string name in new[] { "parcels", "roads" })
            {
                map.MapControl.Map.Layers.Add(data.Datasets.Create(new SuperMap.Data.DatasetVectorInfo(name, SuperMap.Data.DatasetType.Region)), true);
            }
            string asked = "nothing";
            using (_FormMapClip form = new _FormMapClip())
            {
                output.Started = () =>
                {
                    SuperMap.Desktop.UI._FormProgressBar progress = (SuperMap.Desktop.UI._FormProgressBar)typeof(_FormMapClip).GetField("m_progressForm", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
                    progress.WaitForLoaded();
                    Button cancel = (Button)progress.Controls.Find("m_buttonCancel", true).Single();
                    progress.BeginInvoke((Action)cancel.PerformClick);
                    // A question comes on the progress window's own thread; it is looked for there for five seconds.
                    for (DateTime end = DateTime.Now.AddSeconds(5); DateTime.Now < end; System.Threading.Thread.Sleep(50))
                    {
                        Form box = (Form)progress.Invoke((Func<Form>)(() => System.Windows.Forms.Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == "MessageBoxForm")));
                        if (box != null)
                        {
                            // Mono's message box keeps its text in a field of its form.
                            asked = (string)box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(box);
                            Button no = box.Controls.OfType<Button>().Single(button => button.Text.Replace("&", "") == "No");
                            box.Invoke((Action)no.PerformClick);
                            break;
                        }
                    }
                };
                form.ClipLayers = map.MapControl.Map.Layers.Cast<SuperMap.Mapping.Layer>().ToList();
                form.ClipRegions = new[] { new SuperMap.Data.GeoRegion(new SuperMap.Data.Point2Ds(new[] { new SuperMap.Data.Point2D(0, 0), new SuperMap.Data.Point2D(10, 0), new SuperMap.Data.Point2D(10, 10) })) };
                Action<string> call = name => typeof(_FormMapClip).GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { form, EventArgs.Empty });
                call("_FormMapClip_Load");
                call("m_buttonOK_Click");
                return "asked: " + asked + "; clip " + (form.DialogResult == DialogResult.OK ? "finished" : "stopped");
            }
        }

        // The output window, which calls Started when the map clip writes its start line.
        private sealed class StartOutput : Support.RecordingOutput, IOutput
        {
            public Action Started;

            void IOutput.Output(string message)
            {
                Output(message);
                if (message.StartsWith("Map clip start") && Started != null)
                {
                    Started();
                }
            }
        }
    }
}
