using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using SuperMap.Desktop;
using Tests.Support;
using Xunit;
using DesktopApplication = SuperMap.Desktop.Application;

namespace Tests.P002_SuperMapDesktop
{
    /// <summary>
    /// The desktop's main window as a user gets it, behind the licence check: the frame's _FormMain made as the frame plugin
    /// makes it and put in the application, the work environment's configs read and merged by the core, the reload sent, and
    /// the window run by the application's message loop on the display. Each check runs in a domain of its own.
    /// </summary>
    [Collection("Windows Forms")]
    public class MainWindowTests
    {
        // The windows on the display.
        private static int Windows()
        {
            using (Process process = Process.Start(new ProcessStartInfo("xwininfo", "-root -tree") { UseShellExecute = false, RedirectStandardOutput = true }))
            {
                string tree = process.StandardOutput.ReadToEnd();
                process.WaitForExit();
                return Regex.Matches(tree, @"^\s*0x", RegexOptions.Multiline).Count;
            }
        }

        [Fact]
        public void StartTabShowsItsGroupsAtOnceAndEveryTabIsBuiltWhenClickedWithTheWindowsSteady()
        {
            Assert.Equal("Start: Windows, Browse, Style, Tools, Scene; every tab built; every tab built; FormScene: 3D Analysis, 3D Drawing, 3D Effects, 3D Network Analysis, "
                + "3D Style, Scene; every tab built; every tab built; FormMap: Chart, Free Drawing, Layers, Map, Map Cache, Map Editing, Map Making, Network Analysis, Styles, Themes; every tab built; every tab built; "
                + "FormSuperTabular: Attribute Table; every tab built; every tab built; windows steady", DesktopDomain.Run(Tabs));
        }

        private static string Tabs()
        {
            List<List<int>> counts = new List<List<int>> { new List<int>() };
            Func<_FormMain, string> everyTab = form =>
            {
                List<string> unbuilt = new List<string>();
                foreach (ToolStripButton button in MainWindow.TabButtons(form))
                {
                    button.PerformClick();
                    System.Windows.Forms.Application.DoEvents();
                    if (form.Ribbon.SelectedTab.Text != button.Text || !MainWindow.ShownGroups(form).Any())
                    {
                        unbuilt.Add(button.Text);
                    }
                }
                counts.Last().Add(Windows());
                return unbuilt.Count == 0 ? "every tab built" : "not built: " + string.Join(", ", unbuilt);
            };
            // A window opened in the main window brings its own tabs (named in order: tabs of one index come in the order the configs are read); the windows are counted anew.
            Func<Func<_FormMain, Form>, Func<_FormMain, string>> opened = open => form =>
            {
                Form window = open(form);
                System.Windows.Forms.Application.DoEvents();
                counts.Add(new List<int>());
                return window.GetType().Name + ": " + string.Join(", ", form.Ribbon.ContextualTabs.Cast<Janus.Windows.Ribbon.RibbonContextualTab>().SelectMany(c => c.Tabs.Cast<Janus.Windows.Ribbon.RibbonTab>()).Select(t => t.Text).OrderBy(t => t));
            };
            Func<_FormMain, Form> scene = form =>
            {
                FormScene window = new FormScene("Scene1") { MdiParent = form };
                window.Show();
                return window;
            };
            // A map window as the map plugin opens one; a table window as Browse Attribute Table of the dataset menu opens one for the active dataset.
            Func<_FormMain, Form> map = form => (Form)_PluginMapView.ShowMap("Map1");
            Func<_FormMain, Form> table = form =>
            {
                DesktopApplication.ActiveDatasets = new SuperMap.Data.Dataset[] { new SuperMap.Data.DatasetVector { Name = "Roads", Type = SuperMap.Data.DatasetType.Line, Datasource = new SuperMap.Data.Datasource() } };
                // The dataset menus the core loaded from the configs (their config ids are not the menuStrip names that the manager looks up).
                List<_ContextMenu> menus = Enumerable.Range(0, form.ContextMenuManager.Count).Select(i => (_ContextMenu)form.ContextMenuManager[i]).ToList();
                menus.ForEach(menu => menu.Build());
                menus.SelectMany(menu => menu.Items.Cast<ToolStripItem>()).First(item => item.Text == "Browse Attribute Table").PerformClick();
                return System.Windows.Forms.Application.OpenForms.OfType<FormSuperTabular>().Single();
            };
            string result = MainWindow.Run(form => form.Ribbon.SelectedTab.Text + ": " + string.Join(", ", MainWindow.ShownGroups(form)), everyTab, everyTab, opened(scene), everyTab, everyTab,
                opened(map), everyTab, everyTab, opened(table), everyTab, everyTab, form => null, form => { counts.Last().Add(Windows()); return null; });
            return result + (counts.All(list => list.Max() - list.Min() <= 20) ? "; windows steady" : "; windows " + string.Join(" then ", counts.Select(list => string.Join(", ", list))));
        }

        [Fact]
        public void OutputWorkspaceManagerAndLayerManagerDockBarsShowAndTheirStartTabCommandsHideAndShowThem()
        {
            Assert.Equal("Output Window shown, hidden, shown; Workspace Manager shown, hidden, shown; Layer Manager shown, hidden, shown", DesktopDomain.Run(() => MainWindow.Run(DockBars)));
        }

        private static string DockBars(_FormMain form)
        {
            Tuple<string, Type>[] bars = { Tuple.Create("Output Window", typeof(_Output)), Tuple.Create("Workspace Manager", typeof(SuperMap.Desktop.UI.WorkspaceControlManager)),
                Tuple.Create("Layer Manager", typeof(SuperMap.Desktop.UI.LayersControlManager)) };
            Func<Type, string> state = type => form.DockBarManager[type] == null ? "none" : form.DockBarManager[type].Visible ? "shown" : "hidden";
            return string.Join("; ", bars.Select(bar =>
            {
                string result = bar.Item1 + " " + state(bar.Item2);
                MainWindow.Click(form, bar.Item1);
                result += ", " + state(bar.Item2);
                MainWindow.Click(form, bar.Item1);
                return result + ", " + state(bar.Item2);
            }));
        }

        // The Workspace Manager's text takes the colour of the theme the window starts with, as its inner area does.
        [Fact]
        public void WorkspaceManagerWritesInTheThemesTextColour()
        {
            Assert.Equal("ControlText", DesktopDomain.Run(() => MainWindow.Run(form => ((Control)form.DockBarManager[typeof(SuperMap.Desktop.UI.WorkspaceControlManager)]).ForeColor.Name)));
        }

        [Fact]
        public void PluginConfigSavedByTheCoreIsWrittenAsXmlAndReadsBack()
        {
            Assert.Equal("<?xml version=\"1.0\" encoding=\"utf-8\"?>, SuperMap.Desktop.Frame: Start, 4 groups", DesktopDomain.Run(() => MainWindow.Run(SavedConfig)));
        }

        private static string SavedConfig(_FormMain form)
        {
            WorkEnvironment environment = DesktopApplication.ActiveApplication.WorkEnvironmentManager.ActiveWorkEnvironment;
            PluginInfo info = environment.PluginInfos.PluginInfos.Single(p => p.Name == "SuperMap.Desktop.Frame");
            info.ConfigLocation = Path.Combine(Programs.NewFolder("config"), "SuperMap.Desktop.Frame.config");
            _ProcessPlugin.SaveToFile(info);
            PluginInfo saved = PluginInfo.FromConfig(CommonToolkit.XmlWrap.GetRootNode(info.ConfigLocation).OuterXml);
            saved.ParseUI();
            return File.ReadLines(info.ConfigLocation).First().TrimStart('\uFEFF') + ", " + saved.Name + ": " + saved.RibbonDefine.Tabs[0].Label + ", " + saved.RibbonDefine.Tabs[0].Items.Count + " groups";
        }

        [Fact]
        public void WorkspaceOpenedIsListedInTheRecentWorkspacesWhichAreSavedAndReadBack()
        {
            Assert.Equal("Recent workspace: city.smwu; read back: city.smwu", DesktopDomain.Run(() => MainWindow.Run(RecentWorkspace)));
        }

        private static string RecentWorkspace(_FormMain form)
        {
            string workspace = Path.Combine(Programs.NewFolder("workspace"), "city.smwu");
            File.WriteAllText(workspace, string.Empty);
            string list = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../Configuration/SuperMap.Desktop.RecentFile.xml");
            string plain = File.ReadAllText(list);
            Func<IRecentFileManager, string> files = manager =>
                string.Join(", ", ((_RecentFileGroup)manager[SuperMap.Desktop.Properties.CoreResources.String_RecentWorkspace]).RecentFiles.Select(Path.GetFileName));
            try
            {
                // What opening a file workspace does once the engine has opened it.
                _Toolkit.AddWorkspaceFileToRecentFile(workspace, FunctionID.OpenFileWorkspace);
                string result = SuperMap.Desktop.Properties.CoreResources.String_RecentWorkspace + ": " + files(form.RecentFileManager);
                // As the frame plugin does on each change of the list; a new window reads it.
                _RecentFileManager.SaveRecentFile();
                return result + "; read back: " + files(new _RecentFileManager());
            }
            finally
            {
                File.WriteAllText(list, plain);
            }
        }
        [Fact]
        public void OutputWindowShowsACommandsExceptionByDefaultAndWhatTheOptionsPageTurnsOnSavedAndReadBack()
        {
            Assert.Equal("boxes True True, exception True, message True; boxes True True, exception True, message False; boxes False True, exception False, message True; "
                + "boxes True False, exception True, message True", DesktopDomain.Run(() => MainWindow.Run(OutputOptions)));
        }

        // The Options command run as its button does (the frame's action never enables the button), its environment page's two
        // boxes read and set, and OK: the page saves, writing the exception of the engine's settings file (not beside the
        // desktop) and a message; the command saves the start-up file, which the desktop's next start reads back.
        private static string OutputOptions(_FormMain form)
        {
            string file = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../Configuration/SuperMap.Desktop.Startup.xml"), startup = File.ReadAllText(file);
            IOutput output = DesktopApplication.ActiveApplication.Output;
            Func<bool, bool, string> options = (information, exceptions) =>
            {
                DesktopApplication.FromApplicationXml();
                int from = output.LineCount;
                string boxes = P023_SuperMapDesktop.RoundFiveTests.Answer(() => form.RibbonManager[typeof(_CtrlActionDesktopOptions)].CtrlAction.Run(), dialog =>
                {
                    ((ListBox)dialog.Controls.Find("m_listBoxOptions", true).Single()).SelectedIndex = 1;
                    CheckBox info = (CheckBox)dialog.Controls.Find("m_checkBoxOutputInfo", true).Single(), exception = (CheckBox)dialog.Controls.Find("m_checkBoxOutputException", true).Single();
                    string shown = "boxes " + info.Checked + " " + exception.Checked;
                    info.Checked = information;
                    exception.Checked = exceptions;
                    // OK as its handler takes it: Mono closes a modal dialog as soon as the button sets its result, and the
                    // pages stop listening before the click reaches the handler.
                    typeof(SuperMap.Desktop.UI.OptionsForm).GetMethod("m_buttonOK_Click", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(dialog, new object[] { null, EventArgs.Empty });
                    return shown;
                });
                return boxes + ", exception " + (MainWindow.Output(from, l => l.Contains("OptionsForm_SaveOptions")) != "")
                    + ", message " + (MainWindow.Output(from, l => l.Contains(SuperMap.Desktop.Properties.FrameResources.String_InputValueLimit)) != "");
            };
            try
            {
                return options(true, true) + "; " + options(false, true) + "; " + options(true, false) + "; " + options(true, true);
            }
            finally
            {
                File.WriteAllText(file, startup);
            }
        }
    }
}
