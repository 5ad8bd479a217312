using System;
using System.IO;
using System.Linq;
using System.Reflection;
using SuperMap.Desktop;
using Xunit;
using DesktopApplication = SuperMap.Desktop.Application;

namespace Tests.P010_SuperMapDesktop
{
    /// <summary>The layout window plugin as the desktop joins it: its .config in the work environment, the commands it names, run on a layout window.</summary>
    [Collection("Windows Forms")]
    public class LayoutViewTests
    {
        private static string ConfigFile()
        {
            return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../WorkEnvironment/Default/SuperMap.Desktop.LayoutView.config");
        }

        [Fact]
        public void WorkEnvironmentConfigNamesThePluginWhichTheLicenceStandInRefuses()
        {
            Assert.Equal("SuperMap.Desktop.LayoutView.dll, default config is the file, LicenseException", Support.DesktopDomain.Run(LoadPlugin));
        }

        private static string LoadPlugin()
        {
            DesktopApplication.ActiveApplication = new DesktopApplication();
            PluginInfo info = _ProcessPlugin.ProcessConfig().Single(p => p.ClassName == "SuperMap.Desktop._PluginLayoutView");
            string defaultConfig = SuperMap.Desktop.Properties.LayoutViewResources.SuperMap_Desktop_LayoutView == File.ReadAllText(ConfigFile()) ? "the file" : "another text";
            try
            {
                Plugin.CreatePlugin(info);
                return "plugin made";
            }
            catch (TargetInvocationException e)
            {
                return info.AssemblyName + ", default config is " + defaultConfig + ", " + e.InnerException.GetType().Name;
            }
        }

        // A layout window of a fresh desktop, and the command of the .config that runs the named class.
        private static FormLayout StartWithLayoutWindow(Support.RecordingOutput output)
        {
            DesktopApplication.ActiveApplication = new DesktopApplication();
            DesktopApplication.ActiveApplication.Output = output;
            MainWindow main = new MainWindow();
            DesktopApplication.ActiveApplication.MainForm = main;
            FormLayout layout = new FormLayout("Layout");
            layout.Actived = true;
            main.Form = layout;
            return layout;
        }

        private static ICtrlAction Command(string className, IForm form)
        {
            PluginInfo info = PluginInfo.FromConfig(File.ReadAllText(ConfigFile()));
            info.ParseUI();
            XMLCommand command = Enumerable.Range(0, info.RibbonDefine.Tabs.Count).Select(t => info.RibbonDefine.Tabs[t])
                .SelectMany(tab => Enumerable.Range(0, tab.Items.Count).Select(g => tab.Items[g]))
                .SelectMany(group => Enumerable.Range(0, group.Items.Count).Select(c => group.Items[c]))
                .OfType<XMLCommand>().Single(c => c.CtrlActionClass == "SuperMap.Desktop." + className);
            command.BuildCtrlAction(null, form);
            return command.CtrlAction;
        }

        [Fact]
        public void ViewToolsArmTheirActionOnTheLayoutControl()
        {
            Assert.Equal("ZoomIn Edit, Pan Edit", Support.DesktopDomain.Run(RunViewTools));
        }

        private static string RunViewTools()
        {
            FormLayout layout = StartWithLayoutWindow(new Support.RecordingOutput());
            Command("_CtrlActionZoomIn", layout).Run();
            string zoom = layout.MapLayoutControl.LayoutAction + " " + layout.MapLayoutControl.TrackMode;
            Command("_CtrlActionLayoutPan", layout).Run();
            return zoom + ", " + layout.MapLayoutControl.LayoutAction + " " + layout.MapLayoutControl.TrackMode;
        }

        [Fact]
        public void LetterKeysOnTheLayoutWindowSwitchItsActionAndShiftedOnesDoNot()
        {
            Assert.Equal("ZoomIn ZoomOut Select ZoomFree ZoomFree", Support.DesktopDomain.Run(PressLetters));
        }

        private static string PressLetters()
        {
            FormLayout layout = StartWithLayoutWindow(new Support.RecordingOutput());
            MethodInfo keyDown = typeof(System.Windows.Forms.Control).GetMethod("OnKeyDown", BindingFlags.Instance | BindingFlags.NonPublic);
            System.Windows.Forms.Keys[] keys = { System.Windows.Forms.Keys.Z, System.Windows.Forms.Keys.X, System.Windows.Forms.Keys.A, System.Windows.Forms.Keys.C, System.Windows.Forms.Keys.Z | System.Windows.Forms.Keys.Shift };
            return string.Join(" ", keys.Select(key =>
            {
                keyDown.Invoke(layout.MapLayoutControl, new object[] { new System.Windows.Forms.KeyEventArgs(key) });
                return layout.MapLayoutControl.LayoutAction.ToString();
            }));
        }

        [Fact]
        public void OverlapButtonTogglesTheLayoutsOverlapDisplayAndShowsItAsChecked()
        {
            Assert.Equal("True Checked, False Unchecked", Support.DesktopDomain.Run(ToggleOverlap));
        }

        private static string ToggleOverlap()
        {
            FormLayout layout = StartWithLayoutWindow(new Support.RecordingOutput());
            ICtrlAction overlap = Command("_CtrlActionIsOverlapDisplayed", layout);
            overlap.Run();
            string first = layout.MapLayoutControl.MapLayout.IsOverlapDisplayed + " " + overlap.Check();
            overlap.Run();
            return first + ", " + layout.MapLayoutControl.MapLayout.IsOverlapDisplayed + " " + overlap.Check();
        }

        [Fact]
        public void DefaultPrintGoesToTheDefaultPrinterAndRunsWithoutADevice()
        {
            Assert.Equal("default printer named, nothing logged", Support.DesktopDomain.Run(DefaultPrint));
        }

        private static string DefaultPrint()
        {
            Support.RecordingOutput output = new Support.RecordingOutput();
            FormLayout layout = StartWithLayoutWindow(output);
            output.Lines.Clear();
            Command("_CtrlActionDefaultPrint", layout).Run();
            bool named = layout.MapLayoutControl.MapLayout.Printer.PrinterName == new System.Drawing.Printing.PrinterSettings().PrinterName;
            return (named ? "default printer named" : "printer not named") + ", " + (output.Lines.Count == 0 ? "nothing logged" : string.Join("; ", output.Lines));
        }

        [Fact]
        public void OutputToPictureWritesTheLayoutAtTheChosenWidthInTheFormatOfItsExtension()
        {
            Assert.Equal("True 300x300 Png, True Bmp", Support.DesktopDomain.Run(OutputToPicture));
        }

        private static string OutputToPicture()
        {
            FormLayout layout = StartWithLayoutWindow(new Support.RecordingOutput());
            string folder = Path.Combine(Path.GetTempPath(), "p010-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            try
            {
                _FormOutputToPicture2 form = new _FormOutputToPicture2 { MapLayoutControl = layout.MapLayoutControl, FileName = Path.Combine(folder, "layout.png"), PictureWidth = 300 };
                string png = form.Output() + " " + Picture(form.FileName);
                form.FileName = Path.Combine(folder, "layout.bmp");
                return png + ", " + form.Output() + " " + Picture(form.FileName).Split(' ')[1];
            }
            finally
            {
                Directory.Delete(folder, true);
            }
        }

        private static string Picture(string fileName)
        {
            using (System.Drawing.Image image = System.Drawing.Image.FromFile(fileName))
            {
                return image.Width + "x" + image.Height + " " + new System.Drawing.ImageFormatConverter().ConvertToString(image.RawFormat);
            }
        }

        [Fact]
        public void PrintToImageFileWritesOneImagePerPrinterPageWhenAsked()
        {
            Assert.Equal("map.png; map_1.jpg, map_2.jpg, map_3.jpg, map_4.jpg, map_5.jpg, map_6.jpg", Support.DesktopDomain.Run(PrintToImageFile));
        }

        private static string PrintToImageFile()
        {
            FormLayout layout = StartWithLayoutWindow(new Support.RecordingOutput());
            layout.MapLayoutControl.MapLayout.HorizontalPaperCount = 3;
            layout.MapLayoutControl.MapLayout.VerticalPaperCount = 2;
            string folder = Path.Combine(Path.GetTempPath(), "p010-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            try
            {
                _FormPrintToImageFile form = new _FormPrintToImageFile { MapLayoutControl = layout.MapLayoutControl, SaveDirectory = folder, ImageName = "map", ImageType = "png" };
                form.Print();
                string single = string.Join(", ", Directory.GetFiles(folder).Select(Path.GetFileName).OrderBy(n => n));
                Array.ForEach(Directory.GetFiles(folder), File.Delete);
                form.ImageType = "jpg";
                form.IsMultiPageWithPrinterPaper = true;
                form.Print();
                return single + "; " + string.Join(", ", Directory.GetFiles(folder).Select(Path.GetFileName).OrderBy(n => n));
            }
            finally
            {
                Directory.Delete(folder, true);
            }
        }

        [Fact]
        public void LayoutCommandsAreEnabledOnlyWhileALayoutWindowIsActive()
        {
            Assert.Equal("without: False False False, with: True True True", Support.DesktopDomain.Run(EnabledByLayoutWindow));
        }

        private static string EnabledByLayoutWindow()
        {
            string[] commands = { "_CtrlActionZoomIn", "_CtrlActionDefaultPrint", "_CtrlActionOutputToPicture" };
            FormLayout layout = StartWithLayoutWindow(new Support.RecordingOutput());
            MainWindow main = (MainWindow)DesktopApplication.ActiveApplication.MainForm;
            main.Form = null;
            string without = string.Join(" ", commands.Select(c => Command(c, null).Enable()));
            main.Form = layout;
            return "without: " + without + ", with: " + string.Join(" ", commands.Select(c => Command(c, layout).Enable()));
        }

        // In the real main window: a new layout, then A5, landscape, narrow margins, ruler, grid and snap from its ribbon tabs, read back.
        [Fact]
        public void NewLayoutKeepsItsPageSetupFromTheRibbon()
        {
            Assert.Equal("A5 Landscape 2100x1480, margins 127 127 127 127, ruler True, grid True, snap True", Support.DesktopDomain.Run(() => Support.MainWindow.Run(
                form => Press(form, "Layouts", "New Layout"),
                form => Press(form, "Layout Window", "Paper Size A5", "Paper Orientation Horizontal", "Paper Margin Narrow", "Is Ruler Visiable", "Is Grids Visiable"),
                form => Press(form, "Layout Editing", "Snap to Grid"),
                form =>
                {
                    SuperMap.Layout.MapLayout layout = _PluginLayoutView.CurrentFormLayout.MapLayoutControl.MapLayout;
                    SuperMap.Layout.Paper paper = layout.Paper;
                    return paper.Size + " " + paper.Orientation + " " + paper.Width + "x" + paper.Height + ", margins " + paper.Margin.Left + " " + paper.Margin.Right + " " + paper.Margin.Top + " "
                        + paper.Margin.Bottom + ", ruler " + layout.RulerSetting.IsRulerVisible + ", grid " + paper.Grid.IsVisible + ", snap " + paper.Grid.IsSnapable;
                })));
        }

        // Opens the tab and clicks its commands, as a user does; gives nothing.
        internal static string Press(_FormMain form, string tab, params string[] commands)
        {
            Support.MainWindow.TabButtons(form).Single(b => b.Text == tab).PerformClick();
            System.Windows.Forms.Application.DoEvents();
            Array.ForEach(commands, command => Support.MainWindow.Click(form, command));
            return null;
        }

        /// <summary>The desktop's main window as far as the commands reach it: the one window it holds.</summary>
        private sealed class MainWindow : IFormMain, IFormManager
        {
            public IForm Form;

            public event EventHandler Loaded;
            public IFormManager FormManager { get { return this; } set { } }
            public IDockBarManager DockBarManager { get; set; }
            public SuperMap.Desktop.UI.ThemeStyle ThemeStyle { get; set; }
            public IRecentFileManager RecentFileManager { get { return null; } }
            public MdiFormType MdiFormType { get; set; }
            public IMdiTabGroupManager MdiTabGroupManager { get { return null; } }
            public IStatusBarManager StatusBarManager { get { return null; } }
            public IRibbonManager RibbonManager { get { return null; } }
            public IContextMenuManager ContextMenuManager { get { return null; } }
            public int Count { get { return Form == null ? 0 : 1; } set { } }
            public bool NeedSave { get; set; }
            public bool Actived { get; set; }
            public bool FullScreen { get; set; }
            public IStatusBar StatusBar { get { return null; } }
            public IForm this[int index] { get { return Form; } }
            public IForm ActiveForm { get { return Form; } set { } }
            public bool SaveAll(bool p0) { return true; }
            public bool CloseAll(bool p0) { return true; }
            public bool CloseAll() { return true; }
            public void BindForms(IForm[] forms, bool autoLayoutWindows) { }
            public void LayoutMdi(System.Windows.Forms.MdiLayout mdiLayout) { }
        }
    }
}
