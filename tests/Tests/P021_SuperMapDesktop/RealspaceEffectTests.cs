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
        public void WorkEnvironmentConfigNamesThePluginItsCommandsAndPanelAndTheLicenceRefusesThePlugin()
        {
            Assert.Equal("SuperMap.Desktop.RealspaceEffect.dll, default config names it, refused LicenseException; 14 commands; panel SuperMap.Desktop._ParticlePropertiesContainer",
                Support.DesktopDomain.Run(LoadPlugin));
        }

        private static string LoadPlugin()
        {
            DesktopApplication.ActiveApplication = new DesktopApplication();
            PluginInfo info = _ProcessPlugin.ProcessConfig().Single(p => p.ClassName == "SuperMap.Desktop._PluginRealspaceEffect");
            string defaultConfig = PluginInfo.FromConfig(Effect.Properties.RealspaceEffectResources.SuperMap_Desktop_RealspaceEffect).ClassName == info.ClassName ? "names it" : "names another";
            string result;
            try
            {
                result = Plugin.CreatePlugin(info) == null ? "not made" : "plugin made";
            }
            catch (Exception e)
            {
                while (e.InnerException != null) { e = e.InnerException; }
                result = "refused " + e.GetType().Name;
            }
            info.ParseUI();
            int commands = Enumerable.Range(0, info.RibbonDefine.Tabs.Count).Select(t => info.RibbonDefine.Tabs[t])
                .SelectMany(tab => Enumerable.Range(0, tab.Items.Count).Select(g => tab.Items[g]))
                .Sum(group => group.Items.Count);
            XMLDockBars bars = info.DockBarDefines;
            return info.AssemblyName + ", default config " + defaultConfig + ", " + result + "; " + commands + " commands; panel "
                + string.Join(", ", Enumerable.Range(0, bars.DockBars.Count).Select(i => ((XMLDockBar)bars.DockBars[i]).ControlClass));
        }

        [Fact]
        public void StyleManagerShowsThePanelThatEditsACopyOfTheSceneWindowsParticle()
        {
            Assert.Equal("hidden False; shown True; tree Particle: S 1 [Em 1]; added emitter Em 2, copy 2, particle 1",
                Support.DesktopDomain.Run(ShowParticle));
        }

        private static string ShowParticle()
        {
            Panel panel;
            FormScene form = Start(out panel);
            string result = "hidden " + panel.Visible;
            Command("SuperMap.Desktop._CtrlActionParticleStyleManager", form).CtrlAction.Run();
            result += "; shown " + panel.Visible;
            GeoParticle particle = Show(form);
            System.Windows.Forms.TreeView tree = (System.Windows.Forms.TreeView)panel.Control.Controls.Find("m_treeViewRout", true)[0];
            System.Windows.Forms.TreeNode root = tree.Nodes[0];
            result += "; tree " + root.Text + ": " + string.Join(", ", root.Nodes.Cast<System.Windows.Forms.TreeNode>()
                .Select(n => n.Text + " [" + string.Join(", ", n.Nodes.Cast<System.Windows.Forms.TreeNode>().Select(e => e.Text)) + "]"));
            tree.SelectedNode = root.Nodes[0];
            MethodInfo addEmitter = typeof(Effect.UI.ParticlePropertiesManager).GetMethod("AddParticleEmitter", BindingFlags.NonPublic | BindingFlags.Instance);
            addEmitter.Invoke(FindManager(panel.Control), null);
            ParticleSystem copy = (ParticleSystem)root.Nodes[0].Tag;
            return result + "; added emitter " + root.Nodes[0].Nodes[1].Text + ", copy " + copy.EmittersCount + ", particle " + particle.ParticleSystems[0].EmittersCount;
        }

        [Fact]
        public void EmitterPageShowsTheRateWithinTheLimitOfTheEmittersType()
        {
            Assert.Equal("point 120 of 2000; region 120 of 5000", Support.DesktopDomain.Run(EmitterPage));
        }

        private static string EmitterPage()
        {
            Panel panel;
            FormScene form = Start(out panel);
            Show(form);
            System.Windows.Forms.TreeView tree = (System.Windows.Forms.TreeView)panel.Control.Controls.Find("m_treeViewRout", true)[0];
            System.Windows.Forms.TreeNode emitterNode = tree.Nodes[0].Nodes[0].Nodes[0];
            ParticleEmitter emitter = (ParticleEmitter)emitterNode.Tag;
            emitter.EmissionRate = 120;
            // The tree reports selections once it has its window, as it does in the shown panel.
            tree.Handle.ToString();
            tree.SelectedNode = emitterNode;
            SuperMap.Desktop.UI.TextBoxNumeric rate = (SuperMap.Desktop.UI.TextBoxNumeric)panel.Control.Controls.Find("m_numericTextBoxParticleDensity", true)[0];
            string result = "point " + rate.Value + " of " + rate.MaxValue;
            emitter.EmitterType = EmitterType.Region;
            tree.SelectedNode = tree.Nodes[0];
            tree.SelectedNode = emitterNode;
            return result + "; region " + rate.Value + " of " + rate.MaxValue;
        }

        // The desktop with a real scene window and a main window whose only dock bar is the particle properties panel.
        private static FormScene Start(out Panel panel)
        {
            DesktopApplication.ActiveApplication = new DesktopApplication();
            DesktopApplication.ActiveApplication.Output = new Support.RecordingOutput();
            FormScene form = new FormScene("Scene1");
            Tests.P019_SuperMapDesktop.TestMainForm main = new Tests.P019_SuperMapDesktop.TestMainForm(form);
            DesktopApplication.ActiveApplication.MainForm = main;
            panel = new Panel();
            main.DockBarManager = panel;
            return form;
        }

        // A fire's particle shown by the particle manager that the plugin gives each scene window.
        private static GeoParticle Show(FormScene form)
        {
            GeoParticle particle = new GeoParticle(ParticleType.ParticleFire, new GeoPoint3D(10, 20, 30));
            particle.ParticleSystems[0].Name = "S 1";
            particle.ParticleSystems[0].GetEmitter(0).Name = "Em 1";
            new Effect._GeoParticlePropertyManager(form).ShowGeometryProperty(particle);
            return particle;
        }

        private static System.Windows.Forms.Control FindManager(System.Windows.Forms.Control control)
        {
            if (control is Effect.UI.ParticlePropertiesManager) { return control; }
            return control.Controls.Cast<System.Windows.Forms.Control>().Select(FindManager).FirstOrDefault(c => c != null);
        }

        /// <summary>The main window's dock bars: the particle properties panel alone, made when built as the desktop makes it.</summary>
        private sealed class Panel : IDockBarManager, IDockBar
        {
            public int Count { get { return 1; } }
            public IDockBar this[int index] { get { return this; } }
            public IDockBar this[Type controlType] { get { return controlType == typeof(Effect._ParticlePropertiesContainer) ? this : null; } }
            public event EventHandler<System.ComponentModel.CancelEventArgs> DockBarClosingEvent { add { } remove { } }
            public string Text { get; set; }
            public bool Visible { get; set; }
            public System.Drawing.Point FloatingLocation { get; set; }
            public string ControlName { get { return typeof(Effect._ParticlePropertiesContainer).FullName; } }
            public string AssemblyName { get; set; }
            public string HelpURL { get; set; }
            public PluginInfo PluginInfo { get { return null; } }
            public Janus.Windows.UI.Dock.PanelDockState DockState { get; set; }
            public System.Windows.Forms.DockStyle DockStyle { get; set; }
            public bool AutoHide { get; set; }
            public System.Windows.Forms.Control Control { get; set; }
            public void Build() { Control = Control ?? new Effect._ParticlePropertiesContainer(); }
            public void Active() { }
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
            result += "; " + button.CtrlAction.Check() + " " + (scene.GeometryDrawingManager.DrawingTrackMode == DrawingTrackMode.DrawingTools ? "DrawingTools" : "other") + " " + drawing.GetType().Name;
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
                + "GeoParticle at 10,20,30 Absolute, S 1 / Em 1", Support.DesktopDomain.Run(DrawFire));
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
            result += "; " + button.CtrlAction.Check() + " " + (scene.GeometryDrawingManager.DrawingTrackMode == DrawingTrackMode.DrawingTools ? "DrawingTools" : "other") + " " + drawing.GetType().Name
                + " " + input.ParameterType + " " + input.ParameterDimension;
            result += "; empty point " + drawing.Step(new GeometryDrawingParameter { Point3D = Point3D.Empty });
            drawing.Step(new GeometryDrawingParameter { Point3D = new Point3D(10, 20, 30), Point2D = new Point2D(10, 20) });
            GeoParticle particle = (GeoParticle)drawing.GetGeometry();
            return result + "; GeoParticle at " + particle.Position.X + "," + particle.Position.Y + "," + particle.Position.Z + " " + particle.Style3D.AltitudeMode
                + ", " + particle.ParticleSystems[0].Name + " / " + particle.ParticleSystems[0].GetEmitter(0).Name;
        }

        [Fact]
        public void FirePlacedByAClickOnTheSceneIsWrittenIntoTheEditableCadLayer()
        {
            Assert.Equal("1 record: GeoParticle at 10,20", Support.DesktopDomain.Run(() => Support.MainWindow.Run(PlaceFire)));
        }

        // In the main window, on a CAD dataset made in a new memory datasource.
        private static string PlaceFire(_FormMain form)
        {
            FormScene scene = Tests.P023_SuperMapDesktop.MainWindowSceneTests.NewScene(form, DatasetType.CAD);
            Tests.P023_SuperMapDesktop.MainWindowSceneTests.Click(form, "3D Effects", "Fire");
            scene.SceneControl.DoMouseUp(new System.Windows.Forms.MouseEventArgs(System.Windows.Forms.MouseButtons.Left, 1, 190, 70, 0));
            DatasetVector effects = (DatasetVector)((Layer3DDataset)scene.SceneControl.ActiveEditableLayer).Dataset;
            Recordset records = effects.GetRecordset(false, CursorType.Static);
            records.MoveLast();
            GeoParticle particle = (GeoParticle)records.GetGeometry();
            return effects.RecordCount + " record: GeoParticle at " + particle.Position.X + "," + particle.Position.Y;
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
