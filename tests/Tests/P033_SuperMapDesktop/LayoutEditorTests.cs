using System;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml;
using SuperMap.Data;
using SuperMap.Desktop;
using SuperMap.Layout;
using SuperMap.UI;
using Xunit;

namespace Tests.P033_SuperMapDesktop
{
    /// <summary>A layout window of the desktop: the layout control the plugin's commands work on.</summary>
    public class LayoutWindow : IFormLayout, IFormMain, IFormManager
    {
        public DesktopMapLayoutControl MapLayoutControl { get; set; } = new DesktopMapLayoutControl();
        public bool NeedSave { get; set; }
        public bool Save() { return false; }
        public bool Actived { get; set; } = true;
        public bool FullScreen { get; set; }
        public IStatusBar StatusBar { get { return null; } }

        // The main window and its window list hold just this window.
        public IFormManager FormManager { get { return this; } set { } }
        public IDockBarManager DockBarManager { get; set; }
        public SuperMap.Desktop.UI.ThemeStyle ThemeStyle { get; set; }
        public IRecentFileManager RecentFileManager { get { return null; } }
        public MdiFormType MdiFormType { get; set; }
        public IMdiTabGroupManager MdiTabGroupManager { get { return null; } }
        public IStatusBarManager StatusBarManager { get { return null; } }
        public IRibbonManager RibbonManager { get { return null; } }
        public event EventHandler Loaded { add { } remove { } }
        public IContextMenuManager ContextMenuManager { get { return null; } }
        public int Count { get { return 1; } set { } }
        public IForm this[int index] { get { return this; } }
        public IForm ActiveForm { get { return this; } set { } }
        public bool SaveAll(bool p0) { return true; }
        public bool CloseAll(bool p0) { return true; }
        public bool CloseAll() { return true; }
        public void BindForms(IForm[] forms, bool autoLayoutWindows) { }
        public void LayoutMdi(System.Windows.Forms.MdiLayout mdiLayout) { }
    }

    /// <summary>The layout editing plugin joined to the desktop by its .config, each check in a domain of its own.</summary>
    [Collection("Windows Forms")]
    public class LayoutEditorTests
    {
        private static string ConfigFile()
        {
            string folder = AppDomain.CurrentDomain.BaseDirectory;
            while (!File.Exists(Path.Combine(folder, "All.sln")))
            {
                folder = Path.GetDirectoryName(folder.TrimEnd('/'));
            }
            return Path.Combine(folder, "WorkEnvironment", "Default", "SuperMap.Desktop.LayoutEditor.config");
        }

        private static LayoutWindow StartWithLayoutWindow()
        {
            SuperMap.Desktop.Application.ActiveApplication = new SuperMap.Desktop.Application();
            LayoutWindow window = new LayoutWindow();
            SuperMap.Desktop.Application.ActiveApplication.MainForm = window;
            return window;
        }

        // The command of the plugin's .config: a ribbon button of the group, or (group null) a context menu item.
        private static ICtrlAction Command(string group, string id)
        {
            XmlDocument document = new XmlDocument();
            document.Load(ConfigFile());
            PluginInfo info = PluginInfo.FromConfig(document.DocumentElement.OuterXml);
            XMLCommand command;
            if (group == null)
            {
                XMLContextMenus menus = new XMLContextMenus(info);
                menus.Load(document);
                command = menus.ContextMenus[0].Groups[0].Items[id];
            }
            else
            {
                XMLRibbon ribbon = new XMLRibbon(info);
                ribbon.Load(document);
                command = (XMLCommand)ribbon.Tabs[0].Items["LayoutEditor" + group].Items[id];
            }
            command.BuildCtrlAction(null, null);
            return command.CtrlAction;
        }

        [Fact]
        public void ConfigurationNamesThePluginWhichTheLicenceRefuses()
        {
            Assert.Equal("SuperMap.Desktop._PluginLayoutEditor, default config is the file, not loaded, LicenseException", Support.DesktopDomain.Run(LoadPlugin));
        }

        private static string LoadPlugin()
        {
            StartWithLayoutWindow();
            string text = File.ReadAllText(ConfigFile());
            PluginInfo info = PluginInfo.FromConfig(new XmlDocument { InnerXml = text }.DocumentElement.OuterXml);
            string result = info.ClassName + ", default config is "
                + (SuperMap.Desktop.Properties.LayoutEditorResources.SuperMap_Desktop_LayoutEditor == text ? "the file" : "another text")
                + (_ProcessPlugin.CreatePluginFromConfigFile(ConfigFile()) == null ? ", not loaded" : ", loaded");
            try
            {
                Plugin.CreatePlugin(info);
                return result + ", created";
            }
            catch (TargetInvocationException e)
            {
                return result + ", " + e.InnerException.GetType().Name;
            }
        }

        [Fact]
        public void DrawingCommandOfTheRibbonArmsItsToolAndASecondPressReturnsToSelect()
        {
            Assert.Equal("_CtrlActionRectangle: CreateRectangle Default, Select Default", Support.DesktopDomain.Run(RunRectangle));
        }

        private static string RunRectangle()
        {
            MapLayoutControl control = StartWithLayoutWindow().MapLayoutControl;
            control.TrackMode = TrackMode.Element;
            ICtrlAction rectangle = Command("Draw", "LayoutEditorRectangle");
            rectangle.Run();
            string first = control.LayoutAction + " " + control.TrackMode;
            rectangle.Run();
            return rectangle.GetType().Name + ": " + first + ", " + control.LayoutAction + " " + control.TrackMode;
        }

        [Fact]
        public void PasteGivesTheSelectedElementsADefaultStyle()
        {
            Assert.Equal("text style True, line style True, other element untouched True", Support.DesktopDomain.Run(Paste));
        }

        private static string Paste()
        {
            MapLayout layout = StartWithLayoutWindow().MapLayoutControl.MapLayout;
            layout.Elements.AddNew(new GeoText(new TextPart("Title", new Point2D(0, 0))));
            int text = layout.Elements.GetID();
            layout.Elements.AddNew(new GeoLine());
            int line = layout.Elements.GetID();
            layout.Elements.AddNew(new GeoLine());
            int other = layout.Elements.GetID();
            layout.Selection.m_ids.AddRange(new[] { text, line });
            Command(null, "LayoutEditorPasteGeometry").Run();
            layout.Elements.SeekID(text);
            bool textStyled = ((GeoText)layout.Elements.GetGeometry()).TextStyle != null;
            layout.Elements.SeekID(line);
            bool lineStyled = layout.Elements.GetGeometry().Style != null;
            layout.Elements.SeekID(other);
            return "text style " + textStyled + ", line style " + lineStyled + ", other element untouched " + (layout.Elements.GetGeometry().Style == null);
        }

        [Fact]
        public void ArrangingCommandsNeedEnoughSelectedElements()
        {
            Assert.Equal("0: - - -, 1: - - front, 2: align - -, 3: align spacing -", Support.DesktopDomain.Run(EnabledBySelection));
        }

        private static string EnabledBySelection()
        {
            MapLayout layout = StartWithLayoutWindow().MapLayoutControl.MapLayout;
            ICtrlAction align = Command("Arrange", "LayoutEditorAlignTop"), spacing = Command("Arrange", "LayoutEditorSpacingEqual"), front = Command("Order", "LayoutEditorBringToFront");
            string result = "";
            for (int count = 0; count <= 3; count++)
            {
                result += (count > 0 ? ", " : "") + count + ": " + (align.Enable() ? "align" : "-") + " " + (spacing.Enable() ? "spacing" : "-") + " " + (front.Enable() ? "front" : "-");
                layout.Selection.m_ids.Add(count + 1);
            }
            return result;
        }

        // In the real main window: two of a new layout's three elements picked, the right click's menu, Delete.
        [Fact]
        public void DeleteOfTheElementsMenuRemovesTheSelectedElements()
        {
            Assert.Equal("Delete shown True, 1 of 3 left", Support.DesktopDomain.Run(() => Support.MainWindow.Run(
                form => P010_SuperMapDesktop.LayoutViewTests.Press(form, "Layouts", "New Layout"),
                form => P010_SuperMapDesktop.LayoutViewTests.Press(form, "Layout Window", "Layout Select"),
                form =>
                {
                    MapLayoutControl control = _PluginLayoutView.CurrentFormLayout.MapLayoutControl;
                    control.MapLayout.Elements.AddNew(new GeoLine());
                    for (int i = 0; i < 2; i++)
                    {
                        control.MapLayout.Elements.AddNew(new GeoLine());
                        control.MapLayout.Selection.Add(control.MapLayout.Elements.GetID());
                    }
                    typeof(System.Windows.Forms.Control).GetMethod("OnMouseDown", BindingFlags.Instance | BindingFlags.NonPublic)
                        .Invoke(control, new object[] { new System.Windows.Forms.MouseEventArgs(System.Windows.Forms.MouseButtons.Right, 1, 50, 50, 0) });
                    System.Windows.Forms.ToolStripItem delete = ((System.Windows.Forms.ContextMenuStrip)form.ContextMenuManager["SuperMap.Desktop._FormLayout.LayoutGeometryContextMenu"]).Items.Cast<System.Windows.Forms.ToolStripItem>().Single(item => item.Text == "Delete");
                    string shown = "Delete shown " + delete.Visible;
                    delete.PerformClick();
                    return shown + ", " + control.MapLayout.Elements.Count + " of 3 left";
                })));
        }
    }
}
