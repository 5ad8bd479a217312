using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using SuperMap.Data;
using SuperMap.Desktop;
using SuperMap.Realspace;
using Xunit;
using DesktopApplication = SuperMap.Desktop.Application;
using SceneWindow = Tests.P009_SuperMapDesktop.RealspaceEditorTests.SceneWindow;
using MainWindow = Tests.P009_SuperMapDesktop.RealspaceEditorTests.MainWindow;

namespace Tests.P023_SuperMapDesktop
{
    /// <summary>The vector layer property page, the grid colour table form and the 2.5D map output of the 3D scene window plugin.</summary>
    [Collection("Windows Forms")]
    public class LayerPageAndOutputTests
    {
        internal static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(owner);
        }

        private static Support.RecordingOutput Start(SceneWindow scene)
        {
            DesktopApplication.ActiveApplication = new DesktopApplication();
            Support.RecordingOutput output = new Support.RecordingOutput();
            DesktopApplication.ActiveApplication.Output = output;
            DesktopApplication.ActiveApplication.MainForm = new MainWindow(scene);
            return output;
        }

        // A model file layer, as the vector page reads it: visible distances, pixel filter, LOD distances and preload range.
        private static Layer3DVectorFile Model(double maxDistance)
        {
            return new Layer3DVectorFile
            {
                Type = Layer3DType.VectorFile, DataType = Layer3DVectorFileDataType.Model, AdditionalSetting = new Layer3DSettingVector(),
                MinObjectVisibleDistance = 10, MaxObjectVisibleDistance = maxDistance, FilterPixelSize = 3,
                IsLOD = true, BestLOD = new Dictionary<int, double> { { 0, 100 }, { 1, 1000 } }, PreloadRange = 50
            };
        }

        [Fact]
        public void LayerPropertyContainerShowsTheVectorPageWhichWritesToTheSelectedLayers()
        {
            Assert.Equal("_ControlLayer3DVectorProperty: min 10 max  lod 100/1000 preload 50; min 20 20", Support.DesktopDomain.Run(VectorPage));
        }

        private static string VectorPage()
        {
            Layer3DVectorFile first = Model(500), second = Model(800);
            Start(null);
            // The container keeps a page for each kind of layer, auto-applying as its box is ticked, and fills the one of the selected layers' kind.
            _ControlLayer3DPropertyContainer container = _ControlLayer3DPropertyContainer.Layer3DPropertyContainer;
            _ControlLayer3DProperty page = Field<Dictionary<DesktopLayer3DType, _ControlLayer3DProperty>>(container, "m_controlLayerPropertyManager")[_RealspaceToolkit.GetDesktopLayer3DType(first)];
            page.SetControlsValue(first, second);
            Func<string, string> text = name => Field<Control>(page, name).Text;
            string result = page.GetType().Name + ": min " + text("m_comboBoxMinVisibleDistance") + " max " + text("m_comboBoxMaxVisibleDistance") + " lod " + text("m_textBoxBestLOD1") + "/" + text("m_textBoxBestLOD2")
                + " preload " + Field<SuperMap.Desktop.UI.UITrackBarTextBox>(page, "m_trackBarTextBoxPreloadRange").Text;
            Field<Control>(page, "m_comboBoxMinVisibleDistance").Text = "20";
            return result + "; min " + first.MinObjectVisibleDistance + " " + second.MinObjectVisibleDistance;
        }

        [Fact]
        public void VectorPageRefusesANearLodDistanceNotBelowTheFarOneAndDisablesModelBoxesForOtherLayers()
        {
            Assert.Equal("2000: modified False, layer 100; 200: modified True, layer 200; dataset lod False preload False style True", Support.DesktopDomain.Run(LodRules));
        }

        private static string LodRules()
        {
            Layer3DVectorFile first = Model(500), second = Model(500);
            Start(new SceneWindow());
            _ControlLayer3DVectorProperty page = new _ControlLayer3DVectorProperty { IsAutoRefresh = true };
            page.SetControlsValue(first, second);
            Control near = Field<Control>(page, "m_textBoxBestLOD1");
            near.Text = "2000";
            string result = "2000: modified " + page.IsModified + ", layer " + second.BestLOD[0];
            near.Text = "200";
            result += "; 200: modified " + page.IsModified + ", layer " + second.BestLOD[0];
            Layer3DDataset dataset = new Layer3DDataset { Type = Layer3DType.Dataset, Dataset = new DatasetVector { Type = DatasetType.Region }, AdditionalSetting = new Layer3DSettingVector { Style = new GeoStyle3D() }, DisplayFilter = new QueryParameter() };
            page.SetControlsValue(dataset);
            return result + "; dataset lod " + near.Enabled + " preload " + Field<Control>(page, "m_trackBarTextBoxPreloadRange").Enabled + " style " + Field<Control>(page, "m_buttonStyle").Enabled;
        }

        // Two region layers of different fills selected together: a distance typed on the page reaches both and leaves each its own fill.
        [Fact]
        public void VectorPageOfTwoRegionLayersOfDifferentFillsWritesADistanceAndKeepsEachFill()
        {
            Assert.Equal("min 20 20; fills Red Blue", Support.DesktopDomain.Run(TwoFills));
        }

        private static string TwoFills()
        {
            Func<System.Drawing.Color, Layer3DDataset> region = fill => new Layer3DDataset { Type = Layer3DType.Dataset, Dataset = new DatasetVector { Type = DatasetType.Region },
                AdditionalSetting = new Layer3DSettingVector { Style = new GeoStyle3D { FillForeColor = fill } }, DisplayFilter = new QueryParameter() };
            Layer3DDataset first = region(System.Drawing.Color.Red), second = region(System.Drawing.Color.Blue);
            Start(new SceneWindow());
            _ControlLayer3DVectorProperty page = new _ControlLayer3DVectorProperty { IsAutoRefresh = true };
            page.SetControlsValue(first, second);
            Field<Control>(page, "m_comboBoxMinVisibleDistance").Text = "20";
            Func<Layer3DDataset, string> fill = layer => ((Layer3DSettingVector)layer.AdditionalSetting).Style.FillForeColor.Name;
            return "min " + first.MinObjectVisibleDistance + " " + second.MinObjectVisibleDistance + "; fills " + fill(first) + " " + fill(second);
        }

        // A layer over a grid from 0 to 100, shown with the colours (and the value table) given.
        private static Layer3DDataset Grid(int colours, params double[] values)
        {
            Colors table = new Colors();
            for (int i = 0; i < colours; i++)
            {
                table.Add(System.Drawing.Color.FromArgb(i * 40, 0, 0));
            }
            return new Layer3DDataset
            {
                Type = Layer3DType.Dataset, Dataset = new DatasetGrid { Type = DatasetType.Grid, MinValue = 0, MaxValue = 100, PixelFormat = PixelFormat.DOUBLE },
                AdditionalSetting = new Layer3DSettingGrid { ColorTable = table, GridValueTable = values.ToList() }
            };
        }

        private static string Values(_FormLayer3DGridColorTable form)
        {
            DataGridView grid = Field<DataGridView>(form, "m_dataGridView");
            return string.Join(" ", grid.Rows.Cast<DataGridViewRow>().Select(row => row.Cells[2].Value));
        }

        [Fact]
        public void GridColourTableSpreadsTheGridRangeOverTheColoursAndWritesBothTablesOnOk()
        {
            Assert.Equal("0 25 50 75 100; OK: 5 colours, values 0 25 50 75 100", Support.DesktopDomain.Run(ColourTable));
        }

        private static string ColourTable()
        {
            Layer3DDataset layer = Grid(5);
            Start(new SceneWindow());
            _FormLayer3DGridColorTable form = new _FormLayer3DGridColorTable { Layer = layer };
            string result = Values(form);
            form.GetType().GetMethod("m_buttonOK_Click", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, new object[] { null, EventArgs.Empty });
            Layer3DSettingGrid setting = (Layer3DSettingGrid)layer.AdditionalSetting;
            return result + "; " + form.DialogResult + ": " + setting.ColorTable.Count + " colours, values " + string.Join(" ", setting.GridValueTable);
        }

        // Add Range of the 3D grid colour table, then of the map's, on a grid from 1 down to 0, in steps of 0.1.
        [Fact]
        public void AddRangeByStepsDownEndsOnTheEndValueOnce()
        {
            Assert.Equal("1 0.9 0.8 0.7 0.6 0.5 0.4 0.3 0.2 0.1 0 | 1 0.9 0.8 0.7 0.6 0.5 0.4 0.3 0.2 0.1 0", Support.DesktopDomain.Run(StepsDown));
        }

        private static string StepsDown()
        {
            Start(new SceneWindow());
            return string.Join(" | ", new[] { typeof(_FormLayer3DGridColorTable), typeof(FormMap) }.Select(owner =>
            {
                Form form = (Form)Activator.CreateInstance(owner.Assembly.GetType("SuperMap.Desktop._FormMoreColorItems"), true);
                form.GetType().GetProperty("Dataset").SetValue(form, new DatasetGrid { MinValue = 1, MaxValue = 0, PixelFormat = PixelFormat.DOUBLE });
                Field<Control>(form, "m_TextBoxStep").Text = "0.1";
                form.GetType().GetMethod("m_ButtonOK_Click", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, new object[] { null, EventArgs.Empty });
                return string.Join(" ", ((double[])form.GetType().GetProperty("Items", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form)).Select(value => value.ToString("0.##########")));
            }));
        }

        [Fact]
        public void GridColourTableShowsAStoredValueTableAndOneColourAtTheMinimum()
        {
            Assert.Equal("stored 5 7 9; one 0", Support.DesktopDomain.Run(ColourTableRules));
        }

        private static string ColourTableRules()
        {
            Start(new SceneWindow());
            _FormLayer3DGridColorTable form = new _FormLayer3DGridColorTable { Layer = Grid(3, 5, 7, 9) };
            string result = "stored " + Values(form);
            form.Layer = Grid(1);
            return result + "; one " + Values(form);
        }

        [Fact]
        public void MarkerScaleTypedWithEnterKeepsTheMarkerSymbol()
        {
            Assert.Equal("scale 2, symbol 7", Support.DesktopDomain.Run(MarkerScale));
        }

        private static string MarkerScale()
        {
            Start(new SceneWindow());
            SuperMap.Desktop.UI._ControlStyle3DPicker picker = new SuperMap.Desktop.UI._ControlStyle3DPicker { GeoStyle3D = new GeoStyle3D { MarkerSymbolID = 7 } };
            Control box = Field<Control>(picker, "m_textBoxMarkerIconScale");
            box.Text = "2";
            typeof(Control).GetMethod("OnKeyUp", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(box, new object[] { new KeyEventArgs(Keys.Enter) });
            return "scale " + picker.GeoStyle3D.MarkerScale + ", symbol " + picker.GeoStyle3D.MarkerSymbolID;
        }

        // A globe scene window whose one layer covers 10..30 by 20..40.
        private static SceneWindow Globe(out Support.RecordingOutput output, SceneType type, bool withLayer)
        {
            Scene scene = new Scene { Type = type, TrackingLayer = new TrackingLayer3D() };
            if (withLayer)
            {
                scene.Layers.Add(new DatasetVector { Name = "Roads", Type = DatasetType.Region }, (Layer3DSetting)new Layer3DSettingVector(), true).Bounds = new Rectangle2D(10, 20, 30, 40);
            }
            SceneWindow window = new SceneWindow { Actived = true, SceneControl = new DesktopSceneControl { Scene = scene } };
            output = Start(window);
            return window;
        }

        private static string OnDialog(Action run, Func<Form, string> describe)
        {
            string shown = "no dialog";
            Timer timer = new Timer { Interval = 100 };
            timer.Tick += delegate
            {
                Form form = System.Windows.Forms.Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Modal);
                if (form != null)
                {
                    timer.Stop();
                    shown = describe(form);
                    form.Close();
                }
            };
            timer.Start();
            run();
            timer.Dispose();
            return shown;
        }

        [Fact]
        public void Output25DMapOpensOnGlobesWithLayersAndStaysOpenWhenTheEngineWritesNoMap()
        {
            Assert.Equal("empty False flat False globe True; point 20,30 OK True; after OK open True, failed True", Support.DesktopDomain.Run(Output25DMap));
        }

        private static string Output25DMap()
        {
            Support.RecordingOutput output;
            SceneWindow empty = Globe(out output, SceneType.Globe, false);
            ICtrlAction action = RealspaceViewTests.Command("_CtrlActionSceneOutput25DMap", null, empty);
            string result = "empty " + action.Enable();
            Globe(out output, SceneType.Flat, true);
            result += " flat " + action.Enable();
            Globe(out output, SceneType.Globe, true);
            result += " globe " + action.Enable() + "; ";
            return result + OnDialog(action.Run, form =>
            {
                Button ok = Field<Button>(form, "m_uiButtonOK");
                string shown = "point " + Field<SuperMap.Desktop.UI.TextBoxNumeric>(form, "m_TextBoxPointX").Value + "," + Field<SuperMap.Desktop.UI.TextBoxNumeric>(form, "m_TextBoxPointY").Value + " OK " + ok.Enabled;
                ok.PerformClick();
                return shown + "; after OK open " + (form.DialogResult == DialogResult.None) + ", failed " + output.Lines.Contains(SuperMap.Desktop.Properties.RealspaceViewResources.String_FormSceneOut25DMap_OutputFailInfo);
            });
        }

        [Fact]
        public void Output25DMapTakesOnlyATiffFileInAFolderAndAnAreaDrawnByMouse()
        {
            Assert.Equal("tif False, tiff True; mouse area False", Support.DesktopDomain.Run(OutputRules));
        }

        private static string OutputRules()
        {
            Support.RecordingOutput output;
            SceneWindow window = Globe(out output, SceneType.Globe, true);
            _FormSceneOut25DMap form = new _FormSceneOut25DMap { SceneControl = window.SceneControl };
            Control path = Field<Control>(form, "m_textBoxWithButton");
            Control ok = Field<Control>(form, "m_uiButtonOK");
            path.Text = Path.Combine(Path.GetTempPath(), "scene.tif");
            string result = "tif " + ok.Enabled;
            path.Text = Path.Combine(Path.GetTempPath(), "scene.tiff");
            result += ", tiff " + ok.Enabled;
            Field<RadioButton>(form, "m_radioButtonMouseDraw").Checked = true;
            return result + "; mouse area " + ok.Enabled;
        }

        [Fact]
        public void Output25DMapShowsTheSceneBoundsInItsTopBottomLeftAndRightBoxes()
        {
            Assert.Equal("top 40 bottom 20 left 10 right 30", Support.DesktopDomain.Run(OutputBounds));
        }

        private static string OutputBounds()
        {
            Support.RecordingOutput output;
            SceneWindow window = Globe(out output, SceneType.Globe, true);
            _FormSceneOut25DMap form = new _FormSceneOut25DMap { SceneControl = window.SceneControl };
            Func<string, double> box = name => Field<SuperMap.Desktop.UI.TextBoxNumeric>(form, name).Value;
            return "top " + box("m_TextBoxTop") + " bottom " + box("m_TextBoxBottom") + " left " + box("m_TextBoxLeft") + " right " + box("m_TextBoxRight");
        }
    }
}
