using System.Collections.Generic;
using System.Windows.Forms;
using SuperMap.Desktop;
using SuperMap.Realspace;
using SuperMap.UI;
using Tests.Support;
using Xunit;

namespace Tests.P019_SuperMapDesktop
{
    /// <summary>The desktop's main window for the tests: a form whose window manager holds the given windows.</summary>
    public class TestMainForm : Form, IFormMain, IFormManager
    {
        private readonly List<IForm> m_forms = new List<IForm>();

        public TestMainForm(params IForm[] forms) { m_forms.AddRange(forms); ActiveForm = forms.Length > 0 ? forms[0] : null; }

        public IFormManager FormManager { get { return this; } set { } }
        public IDockBarManager DockBarManager { get; set; }
        public SuperMap.Desktop.UI.ThemeStyle ThemeStyle { get; set; }
        public IRecentFileManager RecentFileManager { get { return null; } }
        public MdiFormType MdiFormType { get; set; }
        public IMdiTabGroupManager MdiTabGroupManager { get { return null; } }
        public IStatusBarManager StatusBarManager { get { return null; } }
        public IRibbonManager RibbonManager { get { return null; } }
        public event System.EventHandler Loaded { add { } remove { } }
        public IContextMenuManager ContextMenuManager { get { return null; } }
        public int Count { get { return m_forms.Count; } set { } }
        public bool NeedSave { get; set; }
        public bool Actived { get; set; }
        public bool FullScreen { get; set; }
        public IStatusBar StatusBar { get { return null; } }
        public IForm this[int index] { get { return m_forms[index]; } }
        public new IForm ActiveForm { get; set; }
        public bool SaveAll(bool p0) { return true; }
        public bool CloseAll(bool p0) { return true; }
        public bool CloseAll() { return true; }
        public void BindForms(IForm[] forms, bool autoLayoutWindows) { }
    }

    /// <summary>A scene window for the tests, showing the given scene (or none).</summary>
    public class TestSceneWindow : IFormScene
    {
        public TestSceneWindow(string sceneName)
        {
            SceneControl = new DesktopSceneControl { Scene = sceneName == null ? null : new Scene { Name = sceneName } };
        }

        public DesktopSceneControl SceneControl { get; set; }
        public IGeometryDrawingManager GeometryDrawingManager { get { return null; } }
        public event ActiveLayer3DsChangingEventHandler ActiveLayer3DsChanging;
        public event System.EventHandler ActiveLayer3DsChanged;
        public global::SuperMap.Realspace.Layer3D[] ActiveLayer3Ds { get; set; }
        public bool Save() { return true; }
        public bool NeedSave { get; set; }
        public bool Actived { get; set; }
        public bool FullScreen { get; set; }
        public IStatusBar StatusBar { get { return null; } }
    }

    /// <summary>A window that is not a scene window.</summary>
    public class TestOtherWindow : IForm
    {
        public bool NeedSave { get; set; }
        public bool Actived { get; set; }
        public bool FullScreen { get; set; }
        public IStatusBar StatusBar { get { return null; } }
    }

    /// <summary>
    /// The plugin as the desktop joins it: its .config in WorkEnvironment/Default read by the core's loader, its
    /// ribbon buttons' CtrlActions built and run against a main window holding scene windows.
    /// </summary>
    [Collection("Windows Forms")]
    public class Performance3DTests
    {
        private const string Header = "Scene {0} performance diagnosis:";

        private static RecordingOutput Start(params IForm[] windows)
        {
            SuperMap.Desktop.Application.ActiveApplication = new SuperMap.Desktop.Application();
            RecordingOutput output = new RecordingOutput();
            SuperMap.Desktop.Application.ActiveApplication.Output = output;
            SuperMap.Desktop.Application.ActiveApplication.MainForm = new TestMainForm(windows);
            return output;
        }

        // The plugin named by the .config under WorkEnvironment/Default, loaded by the plugin manager, and the
        // CtrlAction of its ribbon button with the given id.
        private static ICtrlAction Button(string id)
        {
            PluginInfo info = _ProcessPlugin.ProcessConfig().Find(p => p.Name == "SuperMap.Desktop.Performance3D");
            info.ParseUI();
            Plugin plugin = Plugin.CreatePlugin(info);
            SuperMap.Desktop.Application.ActiveApplication.PluginManager.Load(plugin, -1);
            Assert.Equal(1, SuperMap.Desktop.Application.ActiveApplication.PluginManager.Count);
            XMLRibbonCommandCollection commands = info.RibbonDefine.Tabs[0].Items[0].Items;
            for (int i = 0; i < commands.Count; i++)
            {
                XMLCommand command = (XMLCommand)commands[i];
                if (command.Key == id && command.BuildCtrlAction(null, null))
                {
                    return command.CtrlAction;
                }
            }
            return null;
        }

        [Fact]
        public void RibbonButtonDiagnosesTheActiveScene()
        {
            Assert.Equal("_CtrlActionPerformance3DRibbon enabled|" + string.Format(Header, "Flood") + "||prefix kept", DesktopDomain.Run(DiagnoseActiveScene));
        }

        private static string DiagnoseActiveScene()
        {
            RecordingOutput output = Start(new TestSceneWindow("Flood"), new TestSceneWindow("Other"));
            ICtrlAction action = Button("Performance3DActiveScene");
            string enabled = action.Enable() ? " enabled|" : " disabled|";
            action.Run();
            return action.GetType().Name + enabled + string.Join("|", output.Lines) + "|" + (output.IsTimePrefixAdded ? "prefix kept" : "prefix lost");
        }

        [Fact]
        public void MenuButtonDiagnosesEveryOpenSceneSkippingWindowsWithoutOne()
        {
            Assert.Equal(string.Format(Header, "Flood") + "||" + string.Format(Header, "City") + "|", DesktopDomain.Run(DiagnoseAllScenes));
        }

        private static string DiagnoseAllScenes()
        {
            RecordingOutput output = Start(new TestSceneWindow("Flood"), new TestOtherWindow(), new TestSceneWindow(null), new TestSceneWindow("City"));
            Button("Performance3DAllScenes").Run();
            return string.Join("|", output.Lines);
        }

        [Fact]
        public void RibbonButtonOnlyForASceneWindowHoldingAScene()
        {
            Assert.Equal("disabled disabled Exception Performance3DDiagnosis: NullReferenceException", DesktopDomain.Run(DiagnoseWithoutScene));
        }

        private static string DiagnoseWithoutScene()
        {
            RecordingOutput output = Start(new TestOtherWindow());
            ICtrlAction action = Button("Performance3DActiveScene");
            string result = action.Enable() ? "enabled" : "disabled";
            action.Run();
            SuperMap.Desktop.Application.ActiveApplication.MainForm = new TestMainForm(new TestSceneWindow(null));
            result += action.Enable() ? " enabled " : " disabled ";
            return result + string.Join("|", output.Lines);
        }
    }
}
