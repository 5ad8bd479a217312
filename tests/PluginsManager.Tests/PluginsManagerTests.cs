using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Runtime.Serialization.Formatters.Binary;
using System.Text;
using System.Xml;
using Ionic.Zip;
using PluginsManager;
using PluginsManager.Properties;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace PluginsManager.Tests
{
    /// <summary>
    /// The rules under the manager's jobs. WPF does not load under Mono, and with it neither
    /// ManagerApp (it holds the main window) nor any method that may show a MessageBox (the web
    /// calls, IntallPlugin): each test calls the classes those call.
    /// </summary>
    public class PluginsManagerTests
    {
        private static string NewFolder()
        {
            string folder = Path.Combine(Path.GetTempPath(), "pm-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            return folder;
        }

        private static string Package(string folder, params string[] entries)
        {
            string path = Path.Combine(folder, "package.zip");
            using (ZipFile zip = new ZipFile())
            {
                foreach (string entry in entries)
                {
                    zip.AddEntry(entry, Encoding.UTF8.GetBytes("content of " + entry));
                }
                zip.Save(path);
            }
            return path;
        }

        [Fact]
        public void InstallUnpacksThePackageIntoThePluginsFolder()
        {
            string root = NewFolder();
            string plugins = Path.Combine(root, "Plugins") + "/";
            string package = Package(root, "Demo/Demo.dll", "Demo/Demo.config", "Demo/lib/Helper.dll");
            var progress = new List<double>();

            // IntallPlugin: the plugin is named after the package's one top folder, then unpacked.
            Assert.Equal(new[] { "Demo" }, _Toolkit.Zip.GetZipFirstLayer(package));
            _Toolkit.Zip.UnZIP(package, plugins, (message, value) => progress.Add(value));

            Assert.True(File.Exists(plugins + "Demo/Demo.dll"));
            Assert.Equal("content of Demo/lib/Helper.dll", File.ReadAllText(plugins + "Demo/lib/Helper.dll"));
            Assert.NotEmpty(progress);
        }

        /// <summary>The store stand-in on a free port of this machine, serving the packages of the folder; the manager's UrlRoot points at it.</summary>
        private static PluginStore.Program Store(string folder)
        {
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            _Config.Setting.UrlRoot = "http://127.0.0.1:" + port + "/";
            return PluginStore.Program.Start("127.0.0.1", port, folder, "user:user", "1:Tools", 10);
        }

        /// <summary>A list as the main window reads it (the second node of the answer, a PluginInfo a plugin).</summary>
        private static PluginInfo[] List(string url)
        {
            var doc = new XmlDocument();
            doc.LoadXml(new WebClient { Encoding = Encoding.UTF8 }.DownloadString(url));
            return doc.ChildNodes[1].SelectNodes("plugin").Cast<XmlNode>().Select(node =>
            {
                var info = new PluginInfo();
                info.FromConfig(node.OuterXml);
                return info;
            }).ToArray();
        }

        [Fact]
        public void StoreListsSearchesAndDownloadsAPackageThatInstallsIntoPluginsWithItsConfig()
        {
            string root = NewFolder();
            string store = Path.Combine(root, "store");
            Directory.CreateDirectory(store);
            string plugins = Path.Combine(root, "Plugins") + "/";
            using (ZipFile zip = new ZipFile())
            {
                zip.AddEntry("Contours/Contours.dll", "assembly");
                zip.AddEntry("Contours/Contours.config", "<?xml version=\"1.0\"?><plugin name=\"Contours\"><runtime assemblyName=\"" + plugins + "Contours/Contours.dll\" /></plugin>");
                zip.AddEntry("Contours/PluginInfo.xml", new PluginInfo { ID = 7, Name = "Contours", Caption = "Contour lines", Description = "Draws contours of a grid", Version = new Version(2, 1) }.ToConfig());
                zip.Save(Path.Combine(store, "Contours.zip"));
            }
            File.Move(Package(root, "Buffer/Buffer.dll"), Path.Combine(store, "Buffer.zip"));
            string urlRoot = _Config.Setting.UrlRoot;
            PluginStore.Program server = Store(store);
            try
            {
                Assert.Equal(new[] { "Buffer", "Contours" }, List(_WebAPIs.GetOnlineUrl("all")).Select(p => p.Name).OrderBy(n => n));
                PluginInfo found = List(_WebAPIs.GetSearchUrl("contour", "caption", true, false)).Single();
                Assert.Equal(new Version(2, 1), found.Version);

                // DownloadInfo: the package from the byte the manager has, its whole size in file-size.
                var web = new WebClient();
                byte[] whole = web.DownloadData(_WebAPIs.GetDownloadUrl(found.ID, 0));
                Assert.Equal(whole.Length.ToString(), web.ResponseHeaders["file-size"]);
                Assert.Equal(whole.Skip(100), web.DownloadData(_WebAPIs.GetDownloadUrl(found.ID, 100)));
                Assert.Equal(1, List(_WebAPIs.GetOnlineUrl("hot")).Single(p => p.ID == found.ID).DownloadCount);

                // IntallPlugin: unpacked into Plugins/<name>, its config copied to the work environment and enabled.
                string package = Path.Combine(root, found.ID + ".zip");
                File.WriteAllBytes(package, whole);
                string name = _Toolkit.Zip.GetZipFirstLayer(package).Single();
                _Toolkit.Zip.UnZIP(package, plugins, null);
                string config = Path.Combine(root, "WorkEnvironment", "Default", name + ".config");
                Directory.CreateDirectory(Path.GetDirectoryName(config));
                File.Copy(plugins + name + "/" + name + ".config", config);
                Assert.True(_Toolkit.SetPluginConfigEnable(config, true));
                Assert.True(File.Exists(plugins + "Contours/Contours.dll"));
                Assert.Equal(7, List(_WebAPIs.GetInfoUrl(7, true)).Single().ID);
            }
            finally
            {
                server.Stop();
                _Config.Setting.UrlRoot = urlRoot;
            }
        }

        [Fact]
        public void SignInGivesTheCookieThatScoresNeed()
        {
            string root = NewFolder();
            File.Move(Package(root, "Buffer/Buffer.dll"), Path.Combine(root, "Buffer.zip"));
            string urlRoot = _Config.Setting.UrlRoot;
            PluginStore.Program server = Store(root);
            try
            {
                // As _Toolkit.Login: the check of the sign-in answer, then the cookie of the session.
                var web = new WebClient();
                var answer = new XmlDocument();
                answer.LoadXml(web.DownloadString(_WebAPIs.GetLoginUrl("user", "wrong")));
                Assert.Equal("false", answer.ChildNodes[1]["check"].InnerText);
                answer.LoadXml(web.DownloadString(_WebAPIs.GetLoginUrl("user", "user")));
                Assert.Equal("true", answer.ChildNodes[1]["check"].InnerText);
                answer.LoadXml(web.DownloadString(_WebAPIs.GetCheckCookieUrl()));
                string cookie = answer.ChildNodes[1]["cookie"].InnerText;

                // WindowScore sends ten times the stars, with the cookie; without it the answer is an error id.
                Assert.False(_WebAPIs.IsSuccessResult(web.DownloadString(_WebAPIs.GetGiveScoretUrl("user", 1, "40"))));
                web.Headers.Add(HttpRequestHeader.Cookie, cookie);
                Assert.True(_WebAPIs.IsSuccessResult(web.DownloadString(_WebAPIs.GetGiveScoretUrl("user", 1, "40"))));
                Assert.Equal(4.0, List(_WebAPIs.GetInfoUrl(1, false)).Single().Score);
            }
            finally
            {
                server.Stop();
                _Config.Setting.UrlRoot = urlRoot;
            }
        }

        [Fact]
        public void BasePluginListNamesEveryPluginOfTheDesktopsWorkEnvironmentAsHideable()
        {
            // The build's WorkEnvironment/Default beside Bin/, at the checkout's root.
            string workEnvironment = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../WorkEnvironment/Default"));
            string[] desktopPlugins = Directory.GetFiles(workEnvironment, "*.config").Select(file => _Toolkit.GetRootNode(file).Attributes["name"].Value).ToArray();

            // As ListManager.InitLocalPlugins reads it (Plugins.FromXml: a PluginInfo per plugin element).
            var doc = new XmlDocument();
            doc.LoadXml(Resources.File_BasePluginList);
            PluginInfo[] basePlugins = doc["plugins"].GetElementsByTagName("plugin").Cast<XmlNode>().Select(node =>
            {
                var info = new PluginInfo();
                info.FromConfig(node.OuterXml);
                return info;
            }).ToArray();

            Assert.NotEmpty(desktopPlugins);
            Assert.Empty(desktopPlugins.Except(basePlugins.Select(p => p.Name)));
            // IDs from -99 to -1: the base plugins that "hide base plugins" hides.
            Assert.All(basePlugins, p => Assert.InRange(p.ID, -99, -1));
            Assert.Equal(basePlugins.Length, basePlugins.Select(p => p.ID).Distinct().Count());
        }

        [Fact]
        public void EnableWritesTheRuntimeFlagOfAnInstalledPluginOnly()
        {
            string root = NewFolder();
            string plugins = Path.Combine(root, "Plugins") + "/";
            Directory.CreateDirectory(plugins + "Demo");
            File.WriteAllText(plugins + "Demo/Demo.dll", "");
            string config = Path.Combine(root, "Demo.config");
            string xml = "<?xml version=\"1.0\"?><plugin name=\"Demo\"><runtime assemblyName=\"{0}\" /></plugin>";
            File.WriteAllText(config, string.Format(xml, plugins + "Demo/Demo.dll"));
            _Config.cfg_PluginsPath = plugins;

            Assert.True(_Toolkit.SetPluginConfigEnable(config, true));
            Assert.Equal("True", _Toolkit.GetRootNode(config)["runtime"].GetAttribute("enabled"));
            Assert.True(_Toolkit.SetPluginConfigEnable(config, false));
            Assert.Equal("False", _Toolkit.GetRootNode(config)["runtime"].GetAttribute("enabled"));
            // The list finds a work-environment config's plugin by the folder its assembly is in.
            Assert.Equal("Demo", _Toolkit.GetPluginName(config));

            File.WriteAllText(config, string.Format(xml, plugins + "Gone/Gone.dll"));
            Assert.False(_Toolkit.SetPluginConfigEnable(config, true));
            Assert.Null(_Toolkit.GetRootNode(config)["runtime"].Attributes["enabled"]);
        }

        [Fact]
        public void PluginInfoIsWrittenAndReadBackAsListXml()
        {
            var info = new PluginInfo { ID = 12, Name = "Demo", Caption = "Demo tools", Description = "Draws", Size = 2048, Score = 7.5, CommentCount = 3, DownloadCount = 40, Certify = 1, PluginType = PluginType.beta, Version = new Version(2, 1, 0, 3) };

            var read = new PluginInfo();
            read.FromConfig("<plugins>" + info.ToConfig() + "</plugins>");

            Assert.Equal(info.ToConfig(), read.ToConfig());
            Assert.Equal(new Version(2, 1, 0, 3), read.Version);
            Assert.Equal(PluginType.beta, read.PluginType);
            Assert.Equal(string.Format(Resources.String_CurrentVersionString, "2.1.0.3"), read.VersionString);
        }

        [Fact]
        public void VersionsFromTheListCompareByNumberNotText()
        {
            var installed = new PluginInfo();
            installed.FromConfig("<plugin><name>Demo</name><version>1.9.5.0</version></plugin>");
            var online = new PluginInfo();
            online.FromConfig("<plugin><name>Demo</name><version>1.10.0.0</version></plugin>");

            // The update list and the transport list take a plugin when the online version is higher.
            Assert.True(online.Version > installed.Version);
            Assert.False(installed.Version > online.Version);
        }

        [Fact]
        public void PluginInfoCacheRoundTripsAndRefusesOtherTypes()
        {
            string root = NewFolder();
            string file = Path.Combine(root, "PluginInfo.dat");
            PluginInfo.SerializeToFile(new PluginInfo { ID = 5, Name = "Demo", Version = new Version(3, 2) }, file);

            PluginInfo read = PluginInfo.SerializeFromFile(file);
            Assert.Equal(5, read.ID);
            Assert.Equal(new Version(3, 2), read.Version);

            using (Stream stream = File.Create(file))
            {
                new BinaryFormatter().Serialize(stream, new List<string> { "not a plugin" });
            }
            Assert.Null(PluginInfo.SerializeFromFile(file));
            Assert.False(File.Exists(file));
        }

        [Fact]
        public void PluginInfoCacheIsWrittenWhileAListenerIsSubscribed()
        {
            string file = Path.Combine(NewFolder(), "PluginInfo.dat");
            var info = new PluginInfo { ID = 5, Name = "Demo" };
            var changed = new List<string>();
            // As a list item bound to the info listens to it.
            info.PropertyChanged += (sender, e) => changed.Add(e.PropertyName);
            info.Caption = "Demo tools";

            PluginInfo.SerializeToFile(info, file);

            Assert.Equal(new[] { "Caption" }, changed);
            Assert.Equal("Demo tools", PluginInfo.SerializeFromFile(file).Caption);
        }

        [Fact]
        public void UploadDataReadsBackOnlyThePreviewPicturesItWrote()
        {
            var data = new UploadData();
            data.PreviewPicturePaths.AddRange(new[] { "a.png", "b.png" });

            // As the transfer list file stores a saved upload and ManagerApp reads it back.
            var read = new UploadData();
            read.FromXml(data.ToXml());

            Assert.Equal(new[] { "a.png", "b.png" }, read.PreviewPicturePaths);
        }

        [Fact]
        public void ListSortsAndSearchesByCaptionAndDescription()
        {
            var list = new Plugins();
            foreach (var (caption, description, score) in new[] { ("Terrain", "3D relief", 4.0), ("Buffer", "vector analysis", 9.0), ("Contour", "lines from terrain", 6.5) })
            {
                var plugin = new Plugin();
                plugin.PluginInfo.Caption = caption;
                plugin.PluginInfo.Description = description;
                plugin.PluginInfo.Score = score;
                list.Add(plugin);
            }

            list.Sort(SortField.Score, true);
            Assert.Equal(new[] { "Buffer", "Contour", "Terrain" }, Enumerable.Range(0, 3).Select(i => list[i].PluginInfo.Caption));
            list.Sort(SortField.Name, false);
            Plugins found = (Plugins)list.Search("TERRAIN");
            Assert.Equal(new[] { "Contour", "Terrain" }, Enumerable.Range(0, found.Count).Select(i => found[i].PluginInfo.Caption));
        }

        [Fact]
        public void SearchWordsSeparatedByCommaAndSpaceMatchEachWordOnly()
        {
            var list = new Plugins();
            foreach (string caption in new[] { "Terrain", "Buffer", "Contour" })
            {
                var plugin = new Plugin();
                plugin.PluginInfo.Caption = caption;
                list.Add(plugin);
            }

            Plugins found = (Plugins)list.Search("buffer, contour");
            Assert.Equal(new[] { "Buffer", "Contour" }, Enumerable.Range(0, found.Count).Select(i => found[i].PluginInfo.Caption).OrderBy(c => c));
        }

        [Fact]
        public void DesRoundTripsAndLeavesOtherTextAlone()
        {
            string secret = DES.Encrypt("user name 用户");
            Assert.NotEqual("user name 用户", secret);
            Assert.Equal("user name 用户", DES.Decrypt(secret));
            Assert.Equal("not base64!", DES.Decrypt("not base64!"));
            Assert.Equal(string.Empty, DES.Decrypt(string.Empty));
        }

        [Fact]
        public void UserFileKeepsTheNameAndThePasswordOnlyWhenAsked()
        {
            string root = NewFolder();
            string file = Path.Combine(root, "userdata.dat");
            bool savePassword = _Config.Setting.IsSavePassword;
            try
            {
                _Config.Setting.IsSavePassword = false;
                User.SerializeToFile(new User { Name = "alice", PassWord = "pw" }, file);
                Assert.DoesNotContain("alice", File.ReadAllText(file));
                User read = User.SerializeFromFile(file);
                Assert.Equal("alice", read.Name);
                Assert.Equal(string.Empty, read.PassWord);

                _Config.Setting.IsSavePassword = true;
                User.SerializeToFile(new User { Name = "alice", PassWord = "pw" }, file);
                Assert.Equal("pw", User.SerializeFromFile(file).PassWord);

                File.WriteAllText(file, "some other file");
                Assert.Null(User.SerializeFromFile(file));
                Assert.False(File.Exists(file));
            }
            finally
            {
                _Config.Setting.IsSavePassword = savePassword;
            }
        }
    }
}
