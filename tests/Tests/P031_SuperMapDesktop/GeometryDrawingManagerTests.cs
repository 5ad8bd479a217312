using System;
using System.Windows.Forms;
using SuperMap.Desktop;
using SuperMap.Realspace;
using SuperMap.UI;
using Xunit;
using Application = SuperMap.Desktop.Application;

namespace Tests.P031_SuperMapDesktop
{
    /// <summary>
    /// The scene's drawing manager as a scene window makes it: a drawing set on it takes the scene's pointer, input
    /// modes are handed to part 041's input manager. Each runs in a domain of its own with a desktop application.
    /// </summary>
    [Collection("Windows Forms")]
    public class GeometryDrawingManagerTests
    {
        private sealed class SceneWindow : Form, IFormScene
        {
            public bool NeedSave { get; set; }
            public bool Actived { get; set; }
            public bool FullScreen { get; set; }
            public IStatusBar StatusBar { get { return null; } }
            public DesktopSceneControl SceneControl { get; set; }
            public event ActiveLayer3DsChangingEventHandler ActiveLayer3DsChanging;
            public event EventHandler ActiveLayer3DsChanged;
            public Layer3D[] ActiveLayer3Ds { get; set; }
            public bool Save() { return true; }
            public IGeometryDrawingManager GeometryDrawingManager { get; set; }
        }

        private static GeometryDrawingManagerScene NewManager()
        {
            Application.ActiveApplication = new Application();
            SceneWindow window = new SceneWindow { SceneControl = new DesktopSceneControl { Scene = new Scene { TrackingLayer = new TrackingLayer3D() } } };
            return new GeometryDrawingManagerScene(window);
        }

        private static string SceneState(SceneControl scene)
        {
            return scene.TrackMode + " " + scene.Action + (scene.IsCursorCustomized ? " own cursor" : " control's cursor");
        }

        [Fact]
        public void SceneTracksWhileADrawingIsSetAndPansAgainOnceItIsTakenAway()
        {
            Assert.Equal("Track Select own cursor, drawing changed to GeometryDrawingLine; None Pan3D control's cursor, drawing changed to none",
                Support.DesktopDomain.Run(DrawOnScene));
        }

        private static string DrawOnScene()
        {
            GeometryDrawingManagerScene manager = NewManager();
            SceneControl scene = (SceneControl)typeof(GeometryDrawingManagerScene).GetField("m_sceneControl", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(manager);
            string changed = null;
            manager.DrawingChanged += (sender, e) => changed = e.Drawing == null ? "none" : e.Drawing.GetType().Name;
            manager.CurrentGeometryDrawing = new GeometryDrawingLine(FunctionID.MapDrawingLine);
            string result = SceneState(scene) + ", drawing changed to " + changed + "; ";
            manager.CurrentGeometryDrawing = null;
            return result + SceneState(scene) + ", drawing changed to " + changed;
        }

        [Fact]
        public void InputModeStartsFromTheParameterEditSettingAndReportsOnlyAChange()
        {
            Assert.Equal("Coordinate, Text; events after same, other, other again: 0 1 1", Support.DesktopDomain.Run(ChangeInputMode));
        }

        private static string ChangeInputMode()
        {
            GlobalParameters.ParameterEdit = false;
            GeometryDrawingManagerScene coordinate = NewManager();
            GlobalParameters.ParameterEdit = true;
            GeometryDrawingManagerScene text = NewManager();
            string start = coordinate.ParameterInputMode + ", " + text.ParameterInputMode;
            int events = 0;
            coordinate.ParameterInputModeChanged += (sender, e) => events++;
            coordinate.ParameterInputMode = ParameterInputMode.Coordinate;
            string counts = events + " ";
            coordinate.ParameterInputMode = ParameterInputMode.Keyboard;
            counts += events + " ";
            coordinate.ParameterInputMode = ParameterInputMode.Keyboard;
            return coordinate.ParameterInputMode == ParameterInputMode.Keyboard
                ? start + "; events after same, other, other again: " + counts + events
                : "mode not kept";
        }
    }
}
