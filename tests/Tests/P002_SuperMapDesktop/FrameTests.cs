using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using SuperMap.Desktop;
using SuperMap.UI;
using Tests.Support;
using Xunit;
using DesktopApplication = SuperMap.Desktop.Application;
using ThemeStyle = SuperMap.Desktop.UI.ThemeStyle;

namespace Tests.P002_SuperMapDesktop
{
    /// <summary>
    /// The frame plugin as the desktop joins it: its .config in the work environment, read by the core's loader, its ribbon
    /// commands built from it and run on the frame's own main window (or, where a command only reaches the window list, on a
    /// main window holding given windows). Each check runs in a domain of its own.
    /// </summary>
    [Collection("Windows Forms")]
    public class FrameTests
    {
        private static string ConfigFile()
        {
            return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../WorkEnvironment/Default/SuperMap.Desktop.Frame.config");
        }

        // The CtrlAction of the frame's ribbon command with the given id (a gallery's items included), built for the caller.
        private static ICtrlAction Command(string id, IBaseItem caller = null)
        {
            PluginInfo info = PluginInfo.FromConfig(File.ReadAllText(ConfigFile()));
            info.ParseUI();
            List<XMLCommand> commands = new List<XMLCommand>();
            for (int t = 0; t < info.RibbonDefine.Tabs.Count; t++)
            {
                for (int g = 0; g < info.RibbonDefine.Tabs[t].Items.Count; g++)
                {
                    XMLRibbonCommandCollection items = info.RibbonDefine.Tabs[t].Items[g].Items;
                    for (int c = 0; c < items.Count; c++)
                    {
                        commands.Add(items[c]);
                        XMLRibbonGallery gallery = items[c] as XMLRibbonGallery;
                        for (int i = 0; gallery != null && i < gallery.ItemGroups.Count; i++)
                        {
                            for (int j = 0; j < gallery.ItemGroups[i].Items.Count; j++)
                            {
                                commands.Add(gallery.ItemGroups[i].Items[j]);
                            }
                        }
                    }
                }
            }
            XMLCommand command = commands.Single(c => c.Key == id);
            Assert.True(command.BuildCtrlAction(caller, null));
            return command.CtrlAction;
        }

        // The desktop as the frame plugin leaves it: the frame's main window in place, output kept.
        private static _FormMain StartWithFrameWindow(RecordingOutput output = null)
        {
            DesktopApplication.ActiveApplication = new DesktopApplication();
            DesktopApplication.ActiveApplication.Output = output ?? new RecordingOutput();
            _FormMain form = new _FormMain();
            DesktopApplication.ActiveApplication.MainForm = form;
            return form;
        }

        private static MainWindow StartWithWindows(params IForm[] windows)
        {
            DesktopApplication.ActiveApplication = new DesktopApplication();
            DesktopApplication.ActiveApplication.Output = new RecordingOutput();
            MainWindow main = new MainWindow(windows);
            DesktopApplication.ActiveApplication.MainForm = main;
            return main;
        }

        [Fact]
        public void WorkEnvironmentConfigNamesThePluginWhoseLicenceGuardRefusesBeforeTheMainWindow()
        {
            Assert.Equal("SuperMap.Desktop._PluginFrame, default config is the file, LicenseException, no main window", DesktopDomain.Run(LoadPlugin));
        }

        private static string LoadPlugin()
        {
            DesktopApplication.ActiveApplication = new DesktopApplication();
            DesktopApplication.ActiveApplication.Output = new RecordingOutput();
            PluginInfo info = _ProcessPlugin.ProcessConfig().Single(p => p.Name == "SuperMap.Desktop.Frame");
            string result = info.ClassName + ", default config is "
                + (SuperMap.Desktop.Properties.FrameResources.SuperMap_Desktop_Frame == File.ReadAllText(ConfigFile()) ? "the file" : "another text");
            try
            {
                Plugin.CreatePlugin(info);
                result += ", created";
            }
            catch (TargetInvocationException e)
            {
                result += ", " + e.InnerException.GetType().Name;
            }
            return result + (DesktopApplication.ActiveApplication.MainForm == null ? ", no main window" : ", main window");
        }

        [Fact]
        public void MainWindowTakesTheStartupTitleOrTheDesktopName()
        {
            Assert.Equal("GIS Desktop|Flood Study", DesktopDomain.Run(Titles));
        }

        private static string Titles()
        {
            GlobalParameters.DesktopTitle = string.Empty;
            _FormMain form = StartWithFrameWindow();
            string untitled = form.Text;
            GlobalParameters.DesktopTitle = "Flood Study";
            form.ChangeMainFormSetting();
            return untitled + "|" + form.Text;
        }

        [Fact]
        public void MainWindowTakesWorkspaceItemsFoldersAndWorkspaceFilesDroppedOnIt()
        {
            Assert.Equal("dataset Move, map Move, resources None, folder Move, workspace file Move, text file None", DesktopDomain.Run(DragOver));
        }

        private static string DragOver()
        {
            _FormMain form = StartWithFrameWindow();
            MethodInfo dragOver = typeof(Form).GetMethod("OnDragOver", BindingFlags.Instance | BindingFlags.NonPublic);
            Func<string, IDataObject, string> enter = (name, data) =>
            {
                DragEventArgs e = new DragEventArgs(data, 0, 0, 0, DragDropEffects.All, DragDropEffects.None);
                dragOver.Invoke(form, new object[] { e });
                return name + " " + e.Effect;
            };
            Func<WorkspaceTreeNodeDataType, IDataObject> node = type => new DataObject(new WorkspaceTreeDragData(type, null));
            Func<string, IDataObject> files = path => new DataObject(DataFormats.FileDrop, new string[] { path });
            string folder = Path.Combine(Path.GetTempPath(), "frame-drop-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            try
            {
                return string.Join(", ", enter("dataset", node(WorkspaceTreeNodeDataType.DatasetVector)), enter("map", node(WorkspaceTreeNodeDataType.Map)),
                    enter("resources", node(WorkspaceTreeNodeDataType.Resources)), enter("folder", files(folder)),
                    enter("workspace file", files(Path.Combine(folder, "city.smwu"))), enter("text file", files(Path.Combine(folder, "notes.txt"))));
            }
            finally
            {
                Directory.Delete(folder);
            }
        }

        [Fact]
        public void FullScreenCommandTogglesTheMainWindowWhileAWindowIsActive()
        {
            Assert.Equal("disabled, Checked, Unchecked", DesktopDomain.Run(FullScreen));
        }

        private static string FullScreen()
        {
            StartWithFrameWindow();
            ICtrlAction action = Command("Frame_FullScreen");
            string enabled = action.Enable() ? "enabled" : "disabled";
            action.Run();
            string first = action.Check().ToString();
            action.Run();
            return enabled + ", " + first + ", " + action.Check();
        }

        [Fact]
        public void WindowModeCommandsSetTheModeAndControlTCyclesTabbedNormalSingle()
        {
            Assert.Equal("Tab Checked, Split Checked, Normal Checked, Ctrl+T Normal SDI Tab", DesktopDomain.Run(WindowModes));
        }

        private static string WindowModes()
        {
            _FormMain form = StartWithFrameWindow();
            ICtrlAction tab = Command("Frame_MdiFormTypeTab");
            ICtrlAction split = Command("Frame_MdiFormTypeSplit");
            ICtrlAction normal = Command("Frame_MdiFormTypeNormal");
            tab.Run();
            string result = "Tab " + tab.Check();
            split.Run();
            result += ", Split " + split.Check();
            normal.Run();
            result += ", Normal " + normal.Check() + ", Ctrl+T";
            form.MdiFormType = MdiFormType.TabbedDocument;
            MethodInfo keyUp = typeof(Control).GetMethod("OnKeyUp", BindingFlags.Instance | BindingFlags.NonPublic);
            for (int i = 0; i < 3; i++)
            {
                keyUp.Invoke(form, new object[] { new KeyEventArgs(Keys.Control | Keys.T) });
                // The mode's value, by the frame's names (the enumeration gives several names to one value).
                result += form.MdiFormType == MdiFormType.Normal ? " Normal" : form.MdiFormType == MdiFormType.SDI ? " SDI" : form.MdiFormType == MdiFormType.Tab ? " Tab" : " other";
            }
            return result;
        }

        [Fact]
        public void WindowListAndLayoutCommandsNeedWindowsAndLayOutTabbedOnes()
        {
            Assert.Equal("switch False True, tile False True TileVertical, cascade True Cascade", DesktopDomain.Run(WindowLayouts));
        }

        private static string WindowLayouts()
        {
            MainWindow main = StartWithWindows(new Window());
            ICtrlAction switcher = Command("Frame_WindowSwitch");
            ICtrlAction tile = Command("Frame_WindowsVertical");
            ICtrlAction cascade = Command("Frame_WindowsCascade");
            main.MdiFormType = MdiFormType.SDI;
            string result = "switch " + switcher.Enable();
            main.Windows.Add(new Window());
            result += " " + switcher.Enable() + ", tile " + tile.Enable();
            main.MdiFormType = MdiFormType.Tab;
            result += " " + tile.Enable();
            tile.Run();
            result += " " + main.Layout + ", cascade " + cascade.Enable();
            cascade.Run();
            return result + " " + main.Layout;
        }

        [Fact]
        public void OutputWindowWritesMessagesWithTheTimeShowingItselfAndItsCommandHidesAndShowsIt()
        {
            Assert.Equal("registered, [0000-00-00 00:00:00] Flood loaded, shown by the message, hidden, shown", DesktopDomain.Run(Output));
        }

        private static string Output()
        {
            MainWindow main = StartWithWindows();
            _Output output = new _Output();
            string result = DesktopApplication.ActiveApplication.Output == output ? "registered" : "not registered";
            DockBar bar = new DockBar { Visible = false, Control = output };
            main.DockBars[typeof(_Output)] = bar;
            output.Output("Flood loaded", InfoType.Information);
            result += ", " + System.Text.RegularExpressions.Regex.Replace(output[output.LineCount - 2], "[0-9]", "0") + (bar.Visible ? ", shown by the message" : ", hidden");
            ICtrlAction action = Command("Frame_Output");
            action.Run();
            result += bar.Visible ? ", shown" : ", hidden";
            action.Run();
            return result + (bar.Visible ? ", shown" : ", hidden");
        }

        [Fact]
        public void WorkEnvironmentRegistersTheWorkspaceTreeShownAndItsCommandHidesAndShowsIt()
        {
            Assert.Equal("True Checked, Unchecked, Checked; WorkspaceControlManager in Workspace Manager from SuperMap.Desktop.Frame",
                DesktopDomain.Run(() => ToggleDockBar("Frame_WorkspaceManager", () => SuperMap.Desktop.UI.CommonToolkit.GetWorkspaceManager())));
        }

        [Fact]
        public void WorkEnvironmentRegistersTheLayersManagerShownAndTheLayerManagerCommandHidesAndShowsIt()
        {
            Assert.Equal("True Checked, Unchecked, Checked; LayersControlManager in Layer Manager from SuperMap.Desktop.Frame",
                DesktopDomain.Run(() => ToggleDockBar("Frame_LegendControl", () => SuperMap.Desktop.UI.CommonToolkit.LayersTreeWarp.GetLayersControlManager())));
        }

        // The frame's command toggling a dock bar of the work environment's merged configurations (enabled, checked, run twice),
        // then the bar's control as the helpers of the controls' assembly build it, and the bar and configuration holding it.
        private static string ToggleDockBar(string id, Func<Control> control)
        {
            IDockBarManager bars = Tests.P006_SuperMapDesktop.PropertyDockBarTests.StartWithWorkEnvironmentDockBars().DockBarManager;
            ICtrlAction action = Command(id);
            string result = action.Enable() + " " + action.Check();
            action.Run();
            result += ", " + action.Check();
            action.Run();
            result += ", " + action.Check();
            Control built = control();
            Tests.P006_SuperMapDesktop.PropertyDockBarTests.DockBar bar = (Tests.P006_SuperMapDesktop.PropertyDockBarTests.DockBar)bars[built.GetType()];
            return result + "; " + built.GetType().Name + " in " + bar.Text + " from " + bar.Xml.PluginInfoList[0].Name;
        }

        [Fact]
        public void ThemeGalleryItemGivesTheMainWindowItsThemeAndIsCheckedForIt()
        {
            Assert.Equal("Black, Checked, other Unchecked", DesktopDomain.Run(Themes));
        }

        private static string Themes()
        {
            _FormMain form = StartWithFrameWindow();
            GalleryItem black = new GalleryItem { Text = SuperMap.Desktop.Properties.CoreResources.String_ThemeStyle_Name_OfficeBlack };
            ICtrlAction action = Command("Frame_ThemeOfficeBlack", black);
            action.Run();
            string result = (form.ThemeStyle.Name == ThemeStyle.Black.Name ? "Black" : form.ThemeStyle.Name) + ", " + action.Check();
            ICtrlAction other = Command("Frame_ThemeOfficeBlue", new GalleryItem { Text = SuperMap.Desktop.Properties.CoreResources.String_ThemeStyle_Name_OfficeBlue });
            return result + ", other " + other.Check();
        }

        [Fact]
        public void ChartEditModeSwitchesOnlyAfterEveryWindowClosed()
        {
            Assert.Equal("closed with saving True", DesktopDomain.Run(ChartEditMode));
        }

        private static string ChartEditMode()
        {
            MainWindow main = StartWithWindows(new Window());
            Command("Frame_SwitchChartEditMode").Run();
            return "closed with saving " + main.ClosedWithSaving;
        }

        [Fact]
        public void EnvironmentOptionsPageRenamesTheMainWindowOnOkAndReportsWhatItCannotSave()
        {
            Assert.Equal("Flood Study, Flood Study, Information: The value entered is out of range.", DesktopDomain.Run(EnvironmentOptions));
        }

        private static string EnvironmentOptions()
        {
            RecordingOutput output = new RecordingOutput();
            _FormMain form = StartWithFrameWindow(output);
            DesktopOptionEnvironment page = new DesktopOptionEnvironment();
            ((TextBox)typeof(DesktopOptionEnvironment).GetField("m_textBoxDesktopName", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(page)).Text = "Flood Study";
            output.Lines.Clear();
            // OK on the options dialog: its pages save; the engine's settings file (SuperMap.xml) is not beside the desktop.
            typeof(SuperMap.Desktop.UI.OptionsForm).GetMethod("m_buttonOK_Click", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(new SuperMap.Desktop.UI.OptionsForm(), new object[] { null, EventArgs.Empty });
            return GlobalParameters.DesktopTitle + ", " + form.Text + ", " + output.Lines.Last();
        }

        [Fact]
        public void PluginsManagerCommandOnlyInA32BitDesktop()
        {
            Assert.Equal(IntPtr.Size == 4, DesktopDomain.Run(() => { StartWithWindows(); return Command("Frame_PluginsManager").Enable(); }));
        }

        /// <summary>A main window holding the given windows, recording how it is asked to lay them out and close them.</summary>
        private sealed class MainWindow : IFormMain, IFormManager, IDockBarManager
        {
            public readonly List<IForm> Windows = new List<IForm>();
            public readonly Dictionary<Type, IDockBar> DockBars = new Dictionary<Type, IDockBar>();
            public MdiLayout? Layout;
            public bool? ClosedWithSaving;

            public MainWindow(IForm[] windows) { Windows.AddRange(windows); }

            public bool NeedSave { get; set; }
            public bool Actived { get; set; }
            public bool FullScreen { get; set; }
            public IStatusBar StatusBar { get { return null; } }
            public event EventHandler Loaded { add { } remove { } }
            public event EventHandler<CancelEventArgs> DockBarClosingEvent { add { } remove { } }
            public IFormManager FormManager { get { return this; } }
            public IDockBarManager DockBarManager { get { return this; } }
            public ThemeStyle ThemeStyle { get; set; }
            public IRecentFileManager RecentFileManager { get { return null; } }
            public MdiFormType MdiFormType { get; set; }
            public IMdiTabGroupManager MdiTabGroupManager { get { return null; } }
            public IStatusBarManager StatusBarManager { get { return null; } }
            public IRibbonManager RibbonManager { get { return null; } }
            public IContextMenuManager ContextMenuManager { get { return null; } }
            public int Count { get { return Windows.Count; } }
            public IForm this[int index] { get { return Windows[index]; } }
            IDockBar IDockBarManager.this[int index] { get { return DockBars.Values.ElementAt(index); } }
            int IDockBarManager.Count { get { return DockBars.Count; } }
            public IDockBar this[Type controlType] { get { IDockBar bar; return DockBars.TryGetValue(controlType, out bar) ? bar : null; } }
            public IForm ActiveForm { get; set; }
            public bool SaveAll(bool p0) { return true; }
            public bool CloseAll(bool p0) { ClosedWithSaving = p0; Windows.Clear(); return true; }
            public bool CloseAll() { Windows.Clear(); return true; }
            public void BindForms(IForm[] forms, bool autoLayoutWindows) { }
            public void LayoutMdi(MdiLayout mdiLayout) { Layout = mdiLayout; }
        }

        private sealed class Window : IForm
        {
            public bool NeedSave { get; set; }
            public bool Actived { get; set; }
            public bool FullScreen { get; set; }
            public IStatusBar StatusBar { get { return null; } }
        }

        private sealed class DockBar : IDockBar
        {
            public string Text { get; set; }
            public bool Visible { get; set; }
            public Point FloatingLocation { get; set; }
            public string ControlName { get { return Control == null ? null : Control.GetType().FullName; } }
            public string AssemblyName { get; set; }
            public string HelpURL { get; set; }
            public PluginInfo PluginInfo { get { return null; } }
            public Janus.Windows.UI.Dock.PanelDockState DockState { get; set; }
            public DockStyle DockStyle { get; set; }
            public bool AutoHide { get; set; }
            public Control Control { get; set; }
            public void Build() { }
            public void Active() { }
        }

        private sealed class GalleryItem : IGalleryItem
        {
            public CheckState CheckState { get; set; }
            public string CustomProperty { get; set; }
            public ICtrlAction CtrlAction { get; set; }
            public string ID { get { return Text; } }
            public int Index { get; set; }
            public IBaseItem RibbonContainer { get { return null; } }
            public IRibbonTip Tip { get; set; }
            public string Text { get; set; }
            public bool Enabled { get; set; }
            public bool Visible { get; set; }
            public Rectangle DesktopBounds { get { return Rectangle.Empty; } }
        }
    }
}
