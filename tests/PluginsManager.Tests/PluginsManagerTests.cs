using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.Serialization.Formatters.Binary;
using System.Text;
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
