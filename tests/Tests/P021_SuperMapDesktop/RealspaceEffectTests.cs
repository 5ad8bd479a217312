extern alias RealspaceEffect;
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using SuperMap.Data;
using SuperMap.Desktop;
using SuperMap.Realspace;
using SuperMap.UI;
using Xunit;
using DesktopApplication = SuperMap.Desktop.Application;
using Effect = RealspaceEffect::SuperMap.Desktop;
using MainWindow = Tests.P009_SuperMapDesktop.RealspaceEditorTests.MainWindow;
using SceneWindow = Tests.P009_SuperMapDesktop.RealspaceEditorTests.SceneWindow;

namespace Tests.P021_SuperMapDesktop
{
    /// <summary>The particle effects plugin as the desktop joins it: its .config in the work environment, its ribbon commands on a scene window.</summary>
    [Collection("Windows Forms")]
    public class RealspaceEffectTests
    {
        private static string ConfigFile()
        {
            return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../WorkEnvironment/Default/SuperMap.Desktop.RealspaceEffect.config");
        }

        [Fact]
        public void WorkEnvironmentConfigNamesThePluginWhoseClassWaitsForThe3DView()
        {
            Assert.Equal("SuperMap.Desktop.RealspaceEffect.dll, default config names it, not made", Support.DesktopDomain.Run(LoadPlugin));
        }

        private static string LoadPlugin()
        {
            DesktopApplication.ActiveApplication = new DesktopApplication();
            PluginInfo info = _ProcessPlugin.ProcessConfig().Single(p => p.ClassName == "SuperMap.Desktop._PluginRealspaceEffect");
            string defaultConfig = PluginInfo.FromConfig(Effect.Properties.RealspaceEffectResources.SuperMap_Desktop_RealspaceEffect).ClassName == info.ClassName ? "names it" : "names another";
            try
            {
                return Plugin.CreatePlugin(info) == null ? info.AssemblyName + ", default config " + defaultConfig + ", not made" : "plugin made";
            }
            catch (Exception)
            {
                return info.AssemblyName + ", default config " + defaultConfig + ", not made";
            }
        }

        [Fact]
        public void RainIsDrawnOnlyIntoAnEditableCadLayerAsAParticleSystemHighOverItsRegion()
        {
            Assert.Equal("CAD True, Region False, none False; Checked DrawingTools GeometryDrawingParticleRain; two points none; "
                + "GeoParticle at 30,10,1000 Absolute; again Unchecked none", Support.DesktopDomain.Run(DrawRain));
        }

        private static string DrawRain()
        {
            DesktopApplication.ActiveApplication = new DesktopApplication();
            SceneWindow scene = new SceneWindow { Actived = true, SceneControl = new DesktopSceneControl() };
            DesktopApplication.ActiveApplication.MainForm = new MainWindow(scene);
            XMLCommand button = Command("SuperMap.Desktop._CtrlActionDrawingParticleRain", scene);
            Func<string, Layer3D, string> enabled = (name, layer) =>
            {
                scene.SceneControl.ActiveEditableLayer = layer;
                return name + " " + button.CtrlAction.Enable();
            };
            string result = string.Join(", ", enabled("Region", new Layer3DDataset { Dataset = new DatasetVector { Type = DatasetType.Region } }),
                enabled("none", null), enabled("CAD", new Layer3DDataset { Dataset = new DatasetVector { Type = DatasetType.CAD } }));
            result = result.Substring(result.IndexOf("CAD")) + ", " + result.Substring(0, result.IndexOf(", CAD"));
            button.CtrlAction.Run();
            GeometryDrawing drawing = scene.GeometryDrawingManager.CurrentGeometryDrawing;
            result += "; " + button.CtrlAction.Check() + " " + scene.GeometryDrawingManager.DrawingTrackMode + " " + drawing.GetType().Name;
            foreach (Point3D point in new[] { new Point3D(10, 0, 0), new Point3D(40, 0, 0) })
            {
                drawing.Step(new GeometryDrawingParameter { Point3D = point, Point2D = new Point2D(point.X, point.Y) });
            }
            result += "; two points " + (drawing.GetGeometry() == null ? "none" : "drawn");
            drawing.Step(new GeometryDrawingParameter { Point3D = new Point3D(40, 30, 0), Point2D = new Point2D(40, 30) });
            GeoParticle particle = (GeoParticle)drawing.GetGeometry();
            result += "; GeoParticle at " + particle.Position.X + "," + particle.Position.Y + "," + particle.Position.Z + " " + particle.Style3D.AltitudeMode;
            button.CtrlAction.Run();
            return result + "; again " + button.CtrlAction.Check() + " " + (scene.GeometryDrawingManager.CurrentGeometryDrawing == null ? "none" : "drawing");
        }

        [Fact]
        public void FireIsOneClickedPointMadeANamedParticleSystem()
        {
            Assert.Equal("CAD True, Region False; Checked DrawingTools GeometryDrawingParticleFire WholePoint WholePoint3D; empty point False; "
                + "GeoParticle at 10,20,30 Absolute, Particle system 1 / Particle emitter 1", Support.DesktopDomain.Run(DrawFire));
        }

        private static string DrawFire()
        {
            DesktopApplication.ActiveApplication = new DesktopApplication();
            SceneWindow scene = new SceneWindow { Actived = true, SceneControl = new DesktopSceneControl() };
            DesktopApplication.ActiveApplication.MainForm = new MainWindow(scene);
            XMLCommand button = Command("SuperMap.Desktop._CtrlActionDrawingParticleFire", scene);
            scene.SceneControl.ActiveEditableLayer = new Layer3DDataset { Dataset = new DatasetVector { Type = DatasetType.Region } };
            string result = "Region " + button.CtrlAction.Enable();
            scene.SceneControl.ActiveEditableLayer = new Layer3DDataset { Dataset = new DatasetVector { Type = DatasetType.CAD } };
            result = "CAD " + button.CtrlAction.Enable() + ", " + result;
            button.CtrlAction.Run();
            GeometryDrawing drawing = scene.GeometryDrawingManager.CurrentGeometryDrawing;
            ParameterInputMethod input = drawing.GetNextParameterInputMethod();
            result += "; " + button.CtrlAction.Check() + " " + scene.GeometryDrawingManager.DrawingTrackMode + " " + drawing.GetType().Name
                + " " + input.ParameterType + " " + input.ParameterDimension;
            result += "; empty point " + drawing.Step(new GeometryDrawingParameter { Point3D = Point3D.Empty });
            drawing.Step(new GeometryDrawingParameter { Point3D = new Point3D(10, 20, 30), Point2D = new Point2D(10, 20) });
            GeoParticle particle = (GeoParticle)drawing.GetGeometry();
            return result + "; GeoParticle at " + particle.Position.X + "," + particle.Position.Y + "," + particle.Position.Z + " " + particle.Style3D.AltitudeMode
                + ", " + particle.ParticleSystems[0].Name + " / " + particle.ParticleSystems[0].GetEmitter(0).Name;
        }

        [Fact]
        public void ParameterInputTogglesBetweenDialogAndMapForEveryWindowOnlyOnAnEditableLayer()
        {
            Assert.Equal("not editable False, editable True; Checked Dialog; Unchecked OnMap", Support.DesktopDomain.Run(ToggleDrawState));
        }

        private static string ToggleDrawState()
        {
            DesktopApplication.ActiveApplication = new DesktopApplication();
            GlobalParameters.ParameterEdit = false;
            Layer3D layer = new Layer3D();
            SceneWindow scene = new SceneWindow { Actived = true, SceneControl = new DesktopSceneControl { ActiveEditableLayer = layer } };
            DesktopApplication.ActiveApplication.MainForm = new MainWindow(scene);
            XMLCommand button = Command("SuperMap.Desktop._CtrlActionSceneDrawState", scene);
            string result = "not editable " + button.CtrlAction.Enable();
            layer.IsEditable = true;
            result += ", editable " + button.CtrlAction.Enable();
            button.CtrlAction.Run();
            result += "; " + button.CtrlAction.Check() + " " + scene.GeometryDrawingManager.ParameterInputMode;
            button.CtrlAction.Run();
            return result + "; " + button.CtrlAction.Check() + " " + scene.GeometryDrawingManager.ParameterInputMode;
        }

        [Fact]
        public void DrawingOptionsHandKeyboardParameterInputToTheWindows()
        {
            Assert.Equal("editable True; checked True ParameterEdit; unchecked False General", Support.DesktopDomain.Run(DrawingOptions));
        }

        private static string DrawingOptions()
        {
            DesktopApplication.ActiveApplication = new DesktopApplication();
            GlobalParameters.ParameterEdit = false;
            SceneWindow scene = new SceneWindow { Actived = true, SceneControl = new DesktopSceneControl { ActiveEditableLayer = new Layer3D { IsEditable = true } } };
            DesktopApplication.ActiveApplication.MainForm = new MainWindow(scene);
            // The drop-down that the options command shows under its ribbon button.
            Effect._SceneDrawParticleOptionsDropDown dropDown = new Effect._SceneDrawParticleOptionsDropDown();
            dropDown.OptiaonsControl.RefreshOptionsControlState();
            System.Windows.Forms.CheckBox parameterInput = (System.Windows.Forms.CheckBox)dropDown.OptiaonsControl.Controls.Find("m_checkBoxKeyBoardParameterInput", true)[0];
            string result = "editable " + parameterInput.Enabled;
            parameterInput.Checked = true;
            result += "; checked " + GlobalParameters.ParameterEdit + " " + scene.GeometryDrawingManager.ParameterInputMode;
            parameterInput.Checked = false;
            return result + "; unchecked " + GlobalParameters.ParameterEdit + " " + scene.GeometryDrawingManager.ParameterInputMode;
        }

        // The ribbon command of the work environment's .config whose CtrlAction is the class, built for the window.
        private static XMLCommand Command(string ctrlActionClass, IForm window)
        {
            PluginInfo info = PluginInfo.FromConfig(File.ReadAllText(ConfigFile()));
            info.ParseUI();
            XMLCommand button = Enumerable.Range(0, info.RibbonDefine.Tabs.Count).Select(t => info.RibbonDefine.Tabs[t])
                .SelectMany(tab => Enumerable.Range(0, tab.Items.Count).Select(g => tab.Items[g]))
                .SelectMany(group => Enumerable.Range(0, group.Items.Count).Select(c => group.Items[c]))
                .OfType<XMLCommand>().Single(c => c.CtrlActionClass == ctrlActionClass);
            button.BuildCtrlAction(null, window);
            return button;
        }
    }
}
