using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml;
using SuperMap.Data;
using SuperMap.Desktop;
using SuperMap.Desktop.UI;
using SuperMap.UI;
using Xunit;
using Timer = System.Windows.Forms.Timer;
using DesktopApplication = SuperMap.Desktop.Application;
using DockBars = Tests.P007_SuperMapDesktop.ProcessingTests.DockBars;
using MainWindow = Tests.P009_SuperMapDesktop.RealspaceEditorTests.MainWindow;

namespace Tests.P011_SuperMapDesktop
{
    /// <summary>The map release joined to the desktop by its .config, each check in a domain of its own.</summary>
    [Collection("Windows Forms")]
    public class MapReleaseTests
    {
        private static string ConfigFile()
        {
            string folder = AppDomain.CurrentDomain.BaseDirectory;
            while (!File.Exists(Path.Combine(folder, "All.sln")))
            {
                folder = Path.GetDirectoryName(folder.TrimEnd('/'));
            }
            return Path.Combine(folder, "WorkEnvironment", "Default", "SuperMap.Desktop.NetServices.config");
        }

        private static Support.RecordingOutput Start(IDockBarManager dockBars)
        {
            DesktopApplication.ActiveApplication = new DesktopApplication();
            DesktopApplication.ActiveApplication.MainForm = new MainWindow(null) { DockBarManager = dockBars };
            Support.RecordingOutput output = new Support.RecordingOutput();
            DesktopApplication.ActiveApplication.Output = output;
            return output;
        }

        // A command of the ribbon's release group, built as the ribbon builds it.
        private static ICtrlAction RibbonCommand(string key = "NetServicesMapRelease")
        {
            XmlDocument document = new XmlDocument();
            document.Load(ConfigFile());
            XMLRibbon ribbon = new XMLRibbon(PluginInfo.FromConfig(document.DocumentElement.OuterXml));
            ribbon.Load(document);
            XMLCommand command = (XMLCommand)ribbon.Tabs[0].Items["NetServicesRelease"].Items[key];
            command.BuildCtrlAction(null, null);
            return command.CtrlAction;
        }

        [Fact]
        public void ConfigurationNamesThePluginAndTheCommandsItHolds()
        {
            Assert.Equal("SuperMap.Desktop._PluginNetServices, loaded, 3 of 3 commands found, created", Support.DesktopDomain.Run(LoadPlugin));
        }

        private static string LoadPlugin()
        {
            Start(null);
            string text = File.ReadAllText(ConfigFile());
            PluginInfo info = _ProcessPlugin.ProcessConfig().Single(p => p.ClassName == "SuperMap.Desktop._PluginNetServices");
            Assembly assembly = typeof(SuperMap.Desktop.Properties.NetServicesResources).Assembly;
            string[] commands = new XmlDocument { InnerXml = text }.GetElementsByTagName("*").Cast<XmlElement>()
                .Select(e => e.GetAttribute("onAction")).Where(a => a.Length > 0).Distinct().ToArray();
            string result = info.ClassName + (_ProcessPlugin.CreatePluginFromConfigFile(ConfigFile()) == null ? ", not loaded" : ", loaded")
                + ", " + commands.Count(c => assembly.GetType(c) != null) + " of " + commands.Length + " commands found";
            return result + (Plugin.CreatePlugin(info) != null ? ", created" : ", not created");
        }

        [Fact]
        public void ReleaseWithoutASignedInUserIsCancelledAtTheSignInPrompt()
        {
            Assert.Equal("enabled True; I map release cancel", Support.DesktopDomain.Run(Release));
        }

        private static string Release()
        {
            Support.RecordingOutput output = Start(null);
            Workspace workspace = new Workspace { Type = WorkspaceType.SMWU, Datasources = new Datasources(), ConnectionInfo = new WorkspaceConnectionInfo { Type = WorkspaceType.SMWU, Server = "World.smwu" } };
            typeof(DesktopApplication).GetField("m_workspace", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(DesktopApplication.ActiveApplication, workspace);
            ICtrlAction command = RibbonCommand();
            string result = "enabled " + command.Enable();
            RunAnswering<_FormLoginConfirm>(command, form => form.CancelButton.PerformClick());
            return result + "; " + output.Lines.Last();
        }

        [Fact]
        public void AUserNotSignedInSignsInAtThePromptAndReachesTheReleaseAndAnEmptyNameIsRefused()
        {
            Assert.Equal("empty name: prompt open True, signed in False; signed in True as 1, release wizard opened", Support.DesktopDomain.Run(SignInAndRelease));
        }

        private static string SignInAndRelease()
        {
            return Released((folder, port, output) =>
            {
                // The setting the sign-in reads: its address, pointed at the stand-in's port.
                string urls = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../Configuration/SuperMap.Desktop.URL.xml");
                Directory.CreateDirectory(Path.GetDirectoryName(urls));
                File.WriteAllText(urls, string.Format("<URL><LoginURL url=\"{0}\" /></URL>", CommonURL.LoginURL.Replace(":8049/", ":" + port + "/").Replace("&", "&amp;")));
                CommonURL.Load();
                File.Delete(urls);
                NewWorkspace(folder);
                string refused = null;
                bool wizard = false;
                using (Answer<_FormMapReleaseWizard>(form => { wizard = true; form.Close(); }))
                {
                    RunAnswering<_FormLoginConfirm>(RibbonCommand(), form =>
                    {
                        ((Button)Find(form, "m_buttonLogin")).PerformClick();
                        refused = "prompt open " + form.Visible + ", signed in " + UserConfig.User.IsLogin;
                        Find(form, "m_textBoxUserName").Text = "mapper";
                        Find(form, "m_textBoxPassword").Text = "secret";
                        ((Button)Find(form, "m_buttonLogin")).PerformClick();
                    });
                }
                return "empty name: " + refused + "; signed in " + UserConfig.User.IsLogin + " as " + UserConfig.User.ID + ", " + (wizard ? "release wizard opened" : "no release wizard");
            });
        }

        [Fact]
        public void WorkspaceTreeReleaseNeedsTheWorkspaceOrOneMapOrSceneSelected()
        {
            Assert.Equal("workspace True, map True, scene True, maps node False, two maps False", Support.DesktopDomain.Run(TreeRelease));
        }

        private static string TreeRelease()
        {
            DockBars dockBars = new DockBars();
            Start(dockBars);
            Workspace workspace = new Workspace { Maps = new Maps(), Scenes = new Scenes() };
            workspace.Maps.Add("World", "");
            workspace.Maps.Add("China", "");
            workspace.Scenes.Add("Globe", "");
            WorkspaceTree tree = dockBars.Manager.WorkspaceTree;
            tree.Workspace = workspace;
            XmlDocument document = new XmlDocument();
            document.Load(ConfigFile());
            XMLContextMenus menus = new XMLContextMenus(PluginInfo.FromConfig(document.DocumentElement.OuterXml));
            menus.Load(document);
            XMLCommand button = menus.ContextMenus[0].Groups.SelectMany(group => Enumerable.Range(0, group.Items.Count).Select(c => group.Items[c]))
                .OfType<XMLCommand>().Single(c => c.Key == "NetServicesMenuMapRelease");
            button.BuildCtrlAction(null, null);
            ICtrlAction command = button.CtrlAction;
            Func<TreeNode[], bool> enabled = nodes => { tree.SelectedNodes = nodes; return command.Enable(); };
            return "workspace " + enabled(new TreeNode[] { tree.WorkspaceNode })
                + ", map " + enabled(new[] { tree.MapsNode.Nodes[0] })
                + ", scene " + enabled(new[] { tree.ScenesNode.Nodes[0] })
                + ", maps node " + enabled(new TreeNode[] { tree.MapsNode })
                + ", two maps " + enabled(new[] { tree.MapsNode.Nodes[0], tree.MapsNode.Nodes[1] });
        }

        // A workspace file World/World.smwu with its datasource in World/Data, and a map.
        private static string NewWorkspace(string folder)
        {
            Directory.CreateDirectory(Path.Combine(folder, "World", "Data"));
            string path = Path.Combine(folder, "World", "World.smwu");
            File.WriteAllText(path, "workspace");
            File.WriteAllText(Path.Combine(folder, "World", "Data", "World.udb"), "data");
            Workspace workspace = new Workspace { Type = WorkspaceType.SMWU, Datasources = new Datasources(), Maps = new Maps(), Scenes = new Scenes(), Layouts = new Layouts(),
                ConnectionInfo = new WorkspaceConnectionInfo { Type = WorkspaceType.SMWU, Server = path } };
            workspace.Maps.Add("World", "");
            typeof(DesktopApplication).GetField("m_workspace", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(DesktopApplication.ActiveApplication, workspace);
            return path;
        }

        // Runs the command; when the form of type T shows, answer gets it, as a user would.
        private static void RunAnswering<T>(ICtrlAction command, Action<T> answer) where T : Form
        {
            Timer timer = Answer(answer);
            command.Run();
            timer.Dispose();
        }

        private static Timer Answer<T>(Action<T> answer) where T : Form
        {
            Timer timer = new Timer { Interval = 100 };
            timer.Tick += delegate
            {
                T form = System.Windows.Forms.Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible);
                if (form != null)
                {
                    timer.Stop();
                    answer(form);
                }
            };
            timer.Start();
            return timer;
        }

        private static Control Find(Control parent, string name)
        {
            return parent.Controls.Find(name, true).Single();
        }

        // Fills the release dialog (remote host or this machine) and presses Release; the folder selector that follows is confirmed.
        private static void Release(_FormServerRelease form, string host, int port, string password)
        {
            ((RadioButton)Find(form, host == null ? "m_radioButtonLocalHost" : "m_radioButtonRemoteHost")).Checked = true;
            if (host != null)
            {
                Find(form, "m_textBoxHost").Text = host;
            }
            Find(form, "m_textBoxPort").Text = port.ToString();
            Find(form, "m_textBoxAdminName").Text = "admin";
            Find(form, "m_textBoxAdminPassword").Text = password;
            using (Answer<_FormFolderSelector>(selector => selector.AcceptButton.PerformClick()))
            {
                ((Button)Find(form, "m_buttonRelease")).PerformClick();
            }
        }

        private static string Released(Func<string, int, Support.RecordingOutput, string> release)
        {
            Support.RecordingOutput output = Start(new DockBars());
            string folder = Path.Combine(Path.GetTempPath(), "P011-" + Guid.NewGuid().ToString("N"));
            int port = Tests.P051_SuperMapISWeb.MapServices.FreePort("127.0.0.1");
            ReleaseServer.Program server = ReleaseServer.Program.Start("127.0.0.1", port, Path.Combine(folder, "server", "webapps", "bin"), "admin", "secret", port);
            string directory = System.Environment.CurrentDirectory;
            // The release packs the data below the current folder.
            System.Environment.CurrentDirectory = Directory.CreateDirectory(folder).FullName;
            try
            {
                return release(folder, port, output).Replace(port.ToString(), "PORT");
            }
            finally
            {
                server.Stop();
                System.Environment.CurrentDirectory = directory;
                Directory.Delete(folder, true);
            }
        }

        [Fact]
        public void ServerReleaseUploadsTheWorkspaceFolderToTheMapServerAndListsTheServices()
        {
            Assert.Equal("on the server World.smwu, World.udb; I server message release success; I server services type rest map:http://127.0.0.1:PORT/services/World/restmap",
                Support.DesktopDomain.Run(ReleaseToRemoteServer));
        }

        private static string ReleaseToRemoteServer()
        {
            return Released((folder, port, output) =>
            {
                NewWorkspace(folder);
                RunAnswering<_FormServerRelease>(RibbonCommand("NetServicesServerRelease"), form => Release(form, "127.0.0.1", port, "secret"));
                string[] files = Directory.GetFiles(Path.Combine(folder, "server", "Desktop"), "*", SearchOption.AllDirectories).Select(Path.GetFileName).OrderBy(f => f).ToArray();
                return "on the server " + string.Join(", ", files) + "; " + output.Lines.Single(l => l.StartsWith("I server message release success")).Split(':')[0]
                    + "; " + output.Lines.Last();
            });
        }

        [Fact]
        public void MapReleaseWizardUploadsTheMapPackageWhichTheMapServerPublishes()
        {
            Assert.Equal("Message map release success; imap/1: AtlasInfo.mcf, logo.png; Map World of World map, PORT",
                Support.DesktopDomain.Run(ReleaseThroughTheWizard));
        }

        private static string ReleaseThroughTheWizard()
        {
            return Released((folder, port, output) =>
            {
                RunWizard(folder, port, false);
                Directory.Delete(iMapReleaseData.CacheRootPathFull, true);
                string package = Path.Combine(folder, "server", "webapps", "bin", "imap", "1");
                string files = string.Join(", ", Directory.GetFiles(package, "*", SearchOption.AllDirectories).Select(Path.GetFileName).OrderBy(f => f));
                string service = new System.Net.WebClient().DownloadString("http://127.0.0.1:" + port + "/imap/1/maps/World");
                return output.Lines.Last() + "; imap/1: " + files + "; " + service.Substring(0, service.IndexOf(',') + 1) + " PORT";
            });
        }

        [Fact]
        public void MapReleaseWizardWithOnlyZipReportsTheZipCompletedWithThePackage()
        {
            Assert.Equal("Msg zip completed message: PACKAGE", Support.DesktopDomain.Run(ZipThroughTheWizard));
        }

        private static string ZipThroughTheWizard()
        {
            return Released((folder, port, output) =>
            {
                RunWizard(folder, port, true);
                string package = Directory.GetFiles(iMapReleaseData.CacheRootPathFull, "*.zip", SearchOption.AllDirectories).Single();
                Directory.Delete(iMapReleaseData.CacheRootPathFull, true);
                return output.Lines.Last().Replace('\\', '/').Replace(package, "PACKAGE");
            });
        }

        // Goes through the release wizard on the map World of a new workspace, its upload addresses at the stand-in's port.
        private static void RunWizard(string folder, int port, bool onlyZip)
        {
            // The setting the wizard reads: its upload addresses, pointed at the stand-in's port.
            string urls = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../Configuration/SuperMap.Desktop.URL.xml");
            Directory.CreateDirectory(Path.GetDirectoryName(urls));
            Func<string, string> url = name => string.Format("<{0} url=\"{1}\" />", name, ((string)typeof(CommonURL).GetField(name, BindingFlags.Static | BindingFlags.NonPublic).GetValue(null)).Replace(":8049/", ":" + port + "/"));
            File.WriteAllText(urls, "<URL>" + url("MapUploadInfoURL") + url("MapUploadURL") + url("MapUploadPositionURL") + "</URL>");
            CommonURL.Load();
            File.Delete(urls);
            NewWorkspace(folder);
            WorkspaceTree tree = ((DockBars)DesktopApplication.ActiveApplication.MainForm.DockBarManager).Manager.WorkspaceTree;
            tree.Workspace = DesktopApplication.ActiveApplication.Workspace;
            tree.SelectedNodes = new[] { tree.MapsNode.Nodes[0] };
            UserConfig.User = new User { ID = "7", Cookie = "session=7" };
            RunAnswering<_FormMapReleaseWizard>(RibbonCommand(), wizard =>
            {
                Button next = (Button)Find(wizard, "m_buttonNext");
                for (int step = 0; step < 4; step++)
                {
                    next.PerformClick();
                    if (step == 0)
                    {
                        // The data step: Only Zip packs the data and uploads nothing.
                        ((CheckBox)Find(wizard, "m_checkBoxOnlyZip")).Checked = onlyZip;
                    }
                }
                foreach (string box in new[] { "m_textBoxCaption", "m_textBoxDescription", "m_textBoxDetail" })
                {
                    Find(wizard, box).Text = "World map";
                }
                next.PerformClick();
            });
        }

        [Fact]
        public void WizardGoesOnOnlyWithAMapOrSceneAndWithCaptionDescriptionAndDetail()
        {
            Assert.Equal("no map False; a map True, undescribed False, described True", Support.DesktopDomain.Run(WizardRules));
        }

        private static string WizardRules()
        {
            Start(new DockBars());
            string folder = Path.Combine(Path.GetTempPath(), "P011-" + Guid.NewGuid().ToString("N"));
            try
            {
                NewWorkspace(folder);
                // Next from the disclaimer and the data step, then says whether Next is open on the map step.
                Func<_FormMapReleaseWizard, string> mapStep = wizard =>
                {
                    wizard.Show();
                    Button next = (Button)Find(wizard, "m_buttonNext");
                    next.PerformClick();
                    next.PerformClick();
                    return next.Enabled.ToString();
                };
                string result;
                using (_FormMapReleaseWizard wizard = new _FormMapReleaseWizard())
                {
                    result = "a map " + mapStep(wizard);
                    Button next = (Button)Find(wizard, "m_buttonNext");
                    next.PerformClick();
                    next.PerformClick();
                    result += ", undescribed " + next.Enabled;
                    foreach (string box in new[] { "m_textBoxCaption", "m_textBoxDescription", "m_textBoxDetail" })
                    {
                        Find(wizard, box).Text = "World map";
                    }
                    result += ", described " + next.Enabled;
                }
                DesktopApplication.ActiveApplication.Workspace.Maps.Clear();
                using (_FormMapReleaseWizard wizard = new _FormMapReleaseWizard())
                {
                    return "no map " + mapStep(wizard) + "; " + result;
                }
            }
            finally
            {
                Directory.Delete(folder, true);
            }
        }

        [Fact]
        public void ReleaseOnThisMachineWithAWrongPasswordFailsAsUnauthorized()
        {
            Assert.Equal("I server message status code unauthorized | I server message release faild", Support.DesktopDomain.Run(ReleaseUnauthorized));
        }

        private static string ReleaseUnauthorized()
        {
            return Released((folder, port, output) =>
            {
                NewWorkspace(folder);
                RunAnswering<_FormServerRelease>(RibbonCommand("NetServicesServerRelease"), form => Release(form, null, port, "wrong"));
                return string.Join(" | ", output.Lines.Skip(output.Lines.Count - 2));
            });
        }

        [Fact]
        public void ReleaseNeedsAWorkspaceAServiceTheAdministratorAndForARemoteHostItsNameAndDataBesideTheWorkspace()
        {
            Assert.Equal("empty False, filled True, no service False, remote without host False, remote True, no workspace WMS False, data elsewhere False", Support.DesktopDomain.Run(ReleaseButtonRule));
        }

        private static string ReleaseButtonRule()
        {
            Start(null);
            string folder = Path.Combine(Path.GetTempPath(), "P011-" + Guid.NewGuid().ToString("N"));
            try
            {
                NewWorkspace(folder);
                Func<WorkspaceInfo, Action<_FormServerRelease>, bool> enabled = (info, fill) =>
                {
                    using (_FormServerRelease form = new _FormServerRelease(info))
                    {
                        fill(form);
                        return Find(form, "m_buttonRelease").Enabled;
                    }
                };
                Action<_FormServerRelease> admin = form => { Find(form, "m_textBoxAdminName").Text = "admin"; Find(form, "m_textBoxAdminPassword").Text = "secret"; };
                Action<_FormServerRelease> remote = form => { admin(form); ((RadioButton)Find(form, "m_radioButtonRemoteHost")).Checked = true; Find(form, "m_textBoxHost").Text = ""; };
                WorkspaceInfo info = WorkspaceInfo.CurrentWorkspaceInfo;
                string result = "empty " + enabled(info, form => { }) + ", filled " + enabled(info, admin)
                    + ", no service " + enabled(info, form => { admin(form); ((CheckBox)Find(form, "m_checkBoxMap")).Checked = false; })
                    + ", remote without host " + enabled(info, remote)
                    + ", remote " + enabled(info, form => { remote(form); Find(form, "m_textBoxHost").Text = "127.0.0.1"; })
                    + ", no workspace WMS " + enabled(null, form => { admin(form); typeof(Control).GetMethod("OnClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(Find(form, "m_checkBoxWMS111"), new object[] { EventArgs.Empty }); });
                Datasource datasource = new Datasource { EngineType = EngineType.UDB, ConnectionInfo = new DatasourceConnectionInfo { Server = Path.Combine(folder, "World", "Data", "World.udb") } };
                // The stand-in's datasources open none: the UDB datasource joins its list as an opened one would.
                ((List<Datasource>)typeof(Datasources).GetField("m_datasources", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(DesktopApplication.ActiveApplication.Workspace.Datasources)).Add(datasource);
                return result + ", data elsewhere " + enabled(WorkspaceInfo.CurrentWorkspaceInfo, form => { remote(form); Find(form, "m_textBoxHost").Text = "127.0.0.1"; });
            }
            finally
            {
                Directory.Delete(folder, true);
            }
        }

        // The workspace's UDB beside it, in a folder whose name holds the letters udb, may go to a remote host.
        [Fact]
        public void RemoteReleaseTakesDataBesideTheWorkspaceInAFolderNamedWithUdb()
        {
            Assert.Equal("remote True", Support.DesktopDomain.Run(ReleaseFromAUdbFolder));
        }

        private static string ReleaseFromAUdbFolder()
        {
            Start(null);
            string folder = Path.Combine(Path.GetTempPath(), "udb-" + Guid.NewGuid().ToString("N"));
            try
            {
                NewWorkspace(folder);
                Datasource datasource = new Datasource { EngineType = EngineType.UDB, ConnectionInfo = new DatasourceConnectionInfo { Server = Path.Combine(folder, "World", "World.udb") } };
                // The stand-in's datasources open none: the UDB datasource joins its list as an opened one would.
                ((List<Datasource>)typeof(Datasources).GetField("m_datasources", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(DesktopApplication.ActiveApplication.Workspace.Datasources)).Add(datasource);
                using (_FormServerRelease form = new _FormServerRelease(WorkspaceInfo.CurrentWorkspaceInfo))
                {
                    Find(form, "m_textBoxAdminName").Text = "admin";
                    Find(form, "m_textBoxAdminPassword").Text = "secret";
                    ((RadioButton)Find(form, "m_radioButtonRemoteHost")).Checked = true;
                    Find(form, "m_textBoxHost").Text = "127.0.0.1";
                    return "remote " + Find(form, "m_buttonRelease").Enabled;
                }
            }
            finally
            {
                Directory.Delete(folder, true);
            }
        }

        [Fact]
        public void FolderSelectorChecksTheGivenPathsAndKeepsWhatTheUserChecks()
        {
            Assert.Equal("listed Data, Maps, .hidden (hidden Yes), World.smwu, World.udb; checked Data, World.smwu; after the user: Maps; World.smwu, .hidden", Support.DesktopDomain.Run(SelectFolders));
        }

        private static string SelectFolders()
        {
            Start(null);
            string folder = Path.Combine(Path.GetTempPath(), "P011-" + Guid.NewGuid().ToString("N"));
            try
            {
                string work = Path.GetDirectoryName(NewWorkspace(folder));
                Directory.CreateDirectory(Path.Combine(work, "Maps"));
                File.WriteAllText(Path.Combine(work, ".hidden"), "");
                File.WriteAllText(Path.Combine(work, "World.udb"), "");
                using (_FormFolderSelector form = new _FormFolderSelector(work, new List<string> { Path.Combine(work, "Data") }, new List<string> { Path.Combine(work, "World.smwu") }))
                {
                    ListView list = (ListView)Find(form, "m_listView");
                    Func<string, ListViewItem> item = name => list.Items.Cast<ListViewItem>().Single(i => i.Text == name);
                    string result = "listed " + string.Join(", ", list.Items.Cast<ListViewItem>().OrderBy(i => i.Group.Name).ThenBy(i => i.Text, StringComparer.Ordinal)
                            .Select(i => i.Text + (i.Text == ".hidden" ? " (hidden " + i.SubItems[3].Text + ")" : "")))
                        + "; checked " + string.Join(", ", list.Items.Cast<ListViewItem>().Where(i => i.Checked).Select(i => i.Text).OrderBy(t => t));
                    item("Data").Checked = false;
                    item("Maps").Checked = true;
                    item(".hidden").Checked = true;
                    return result + "; after the user: " + string.Join(", ", form.Directories.Select(Path.GetFileName)) + "; " + string.Join(", ", form.Files.Select(Path.GetFileName));
                }
            }
            finally
            {
                Directory.Delete(folder, true);
            }
        }
    }
}
