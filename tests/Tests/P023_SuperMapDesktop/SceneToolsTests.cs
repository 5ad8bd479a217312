using System;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using SuperMap.Data;
using SuperMap.Desktop;
using SuperMap.Realspace;
using SuperMap.UI;
using Xunit;
using DesktopApplication = SuperMap.Desktop.Application;

namespace Tests.P023_SuperMapDesktop
{
    /// <summary>The tools of a globe scene window that the New Scene command opens: measures, picture output, theme defaults.</summary>
    [Collection("Windows Forms")]
    public class SceneToolsTests
    {
        // A globe scene window opened by the New Scene command of the .config, 360 by 180 pixels (one degree a pixel), the active window.
        internal static FormScene NewScene(Support.RecordingOutput output)
        {
            DesktopApplication.ActiveApplication = new DesktopApplication();
            DesktopApplication.ActiveApplication.Output = output;
            TextureTests.SceneMainForm main = new TextureTests.SceneMainForm();
            DesktopApplication.ActiveApplication.MainForm = main;
            RealspaceViewTests.Command("_CtrlActionNewScene", new RealspaceViewTests.Item(), null).Run();
            FormScene scene = main.MdiChildren.OfType<FormScene>().Last();
            // The main window's one window is the new scene, active.
            main.Scene = scene;
            scene.Actived = true;
            scene.SceneControl.Dock = DockStyle.None;
            scene.SceneControl.ClientSize = new System.Drawing.Size(360, 180);
            return scene;
        }

        // Mouse clicks released on the scene control at the pixels, then a right click.
        internal static void Clicks(SceneControl control, params int[] pixels)
        {
            for (int i = 0; i < pixels.Length; i += 2)
            {
                control.DoMouseUp(new MouseEventArgs(MouseButtons.Left, 1, pixels[i], pixels[i + 1], 0));
            }
            control.DoMouseUp(new MouseEventArgs(MouseButtons.Right, 1, pixels[0], pixels[1], 0));
        }

        [Fact]
        public void DistanceAndAreaFollowTheClicksAndClearRemovesTheirMarks()
        {
            Assert.Equal("distance 2209 km; area 1195 thousand km2, marks True; cleared 0 False", Support.DesktopDomain.Run(Measure));
        }

        private static string Measure()
        {
            Support.RecordingOutput output = new Support.RecordingOutput();
            FormScene scene = NewScene(output);
            Func<double> result = () => double.Parse(Regex.Matches(output.Lines.Last(), @"[\d.]+").Cast<Match>().First(m => m.Value.Contains(".")).Value, System.Globalization.CultureInfo.InvariantCulture);
            RealspaceViewTests.Command("_CtrlActionSceneDistance", new RealspaceViewTests.Item(), scene).Run();
            // From 10,10 ten degrees east, then ten degrees north.
            Clicks(scene.SceneControl, 190, 80, 200, 80, 200, 70);
            string text = "distance " + Math.Round(result() / 1000) + " km";
            RealspaceViewTests.Command("_CtrlActionSceneArea", new RealspaceViewTests.Item(), scene).Run();
            Clicks(scene.SceneControl, 190, 80, 200, 80, 200, 70, 190, 70);
            TrackingLayer3D marks = scene.SceneControl.Scene.TrackingLayer;
            ICtrlAction clear = RealspaceViewTests.Command("_CtrlActionSceneMeasureClear", new RealspaceViewTests.Item(), scene);
            text += "; area " + Math.Round(result() / 1e9) + " thousand km2, marks " + (marks.Count > 0 && clear.Enable());
            clear.Run();
            return text + "; cleared " + marks.Count + " " + clear.Enable();
        }

        [Fact]
        public void SaveAsPictureWritesTheSceneAsPngOrJpegAndKeepsOkOffForANameOfOnlyTheExtension()
        {
            Assert.Equal("'.png' OK False; one.png Png 360x180; two.jpg Jpeg 360x180", Support.DesktopDomain.Run(SavePicture));
        }

        private static string SavePicture()
        {
            FormScene scene = NewScene(new Support.RecordingOutput());
            string folder = Path.Combine(Path.GetTempPath(), "scene-pictures-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            ICtrlAction save = RealspaceViewTests.Command("_CtrlActionSceneOutputPicture", new RealspaceViewTests.Item(), scene);
            string result = RoundFiveTests.Answer(save.Run, form =>
            {
                Control name = LayerPageAndOutputTests.Field<Control>(form, "m_textBoxWithButton");
                name.Text = ".png";
                string shown = "'.png' OK " + LayerPageAndOutputTests.Field<Button>(form, "m_ButtonOK").Enabled;
                name.Text = Path.Combine(folder, "one.png");
                form.BeginInvoke((System.Action)LayerPageAndOutputTests.Field<Button>(form, "m_ButtonOK").PerformClick);
                return shown;
            });
            RoundFiveTests.Answer(save.Run, form =>
            {
                LayerPageAndOutputTests.Field<Control>(form, "m_textBoxWithButton").Text = Path.Combine(folder, "two.jpg");
                form.BeginInvoke((System.Action)LayerPageAndOutputTests.Field<Button>(form, "m_ButtonOK").PerformClick);
                return string.Empty;
            });
            foreach (string file in new[] { "one.png", "two.jpg" })
            {
                using (System.Drawing.Image picture = System.Drawing.Image.FromFile(Path.Combine(folder, file)))
                {
                    string format = picture.RawFormat.Equals(System.Drawing.Imaging.ImageFormat.Png) ? "Png" : picture.RawFormat.Equals(System.Drawing.Imaging.ImageFormat.Jpeg) ? "Jpeg" : "other";
                    result += "; " + file + " " + format + " " + picture.Width + "x" + picture.Height;
                }
            }
            Directory.Delete(folder, true);
            return result;
        }

        [Fact]
        public void UniqueAndRangeThemeDefaultsAddTheirThemeLayerOverTheActiveRegionLayer()
        {
            Assert.Equal("Theme3DUnique on NAME (Absolute AREA), Theme3DRange on AREA (Absolute AREA), over Regions@", Support.DesktopDomain.Run(ThemeDefaults));
        }

        private static string ThemeDefaults()
        {
            FormScene scene = NewScene(new Support.RecordingOutput());
            DatasetVector regions = new DatasetVector { Name = "Regions", Type = DatasetType.Region };
            regions.FieldInfos.Add(new FieldInfo("NAME", FieldType.Text));
            regions.FieldInfos.Add(new FieldInfo("AREA", FieldType.Double));
            Layer3DDataset layer = scene.SceneControl.Scene.Layers.Add(regions, new Layer3DSettingVector { Style = new GeoStyle3D { AltitudeMode = AltitudeMode.Absolute }, ExtendedHeightField = "AREA" }, true);
            Layer3Ds layers = scene.SceneControl.Scene.Layers;
            foreach (string command in new[] { "_CtrlActionThemeUnique3DDefault", "_CtrlActionThemeRange3DDefault" })
            {
                scene.ActiveLayer3Ds = new Layer3D[] { layer };
                RealspaceViewTests.Command(command, new RealspaceViewTests.Item(), scene).Run();
            }
            Func<Theme3D, string> theme = t => t is Theme3DUnique ? "Theme3DUnique on " + ((Theme3DUnique)t).UniqueExpression : t is Theme3DRange ? "Theme3DRange on " + ((Theme3DRange)t).RangeExpression : "none";
            // Each theme layer takes the region layer's altitude settings.
            Func<Layer3D, string> setting = l => ((Layer3DSettingVector)((Layer3DDataset)l).AdditionalSetting).Style.AltitudeMode + " " + ((Layer3DSettingVector)((Layer3DDataset)l).AdditionalSetting).ExtendedHeightField;
            return string.Join(", ", Enumerable.Range(0, layers.Count - 1).Select(i => theme(((Layer3DDataset)layers[i]).Theme) + " (" + setting(layers[i]) + ")")) + ", over " + layers[layers.Count - 1].Name;
        }
    }
}
