// Stand-in for a plugin of the store that part 049's plugins manager lists, shows and downloads: its package
// (<name>.zip, one top folder <name>/) and what the store knows of it (its PluginInfo.xml, or what an upload said),
// with the downloads, scores, comments and favourites it was given.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Xml.Linq;

namespace PluginStore
{
    public sealed class StorePlugin
    {
        public int ID;
        public string Name = string.Empty;
        public string Caption = string.Empty;
        public string Description = string.Empty;
        public string Detail = string.Empty;
        public string KeyWords = string.Empty;
        public string CatalogID = string.Empty;
        public string UpdateContent = string.Empty;
        public string PluginType = "free";
        public string Version = "1.0.0.0";
        public DateTime UpdateDate = DateTime.Now;
        /// <summary>The user who uploaded it; empty for the packages the store started with.</summary>
        public string Owner = string.Empty;
        /// <summary>The package file; null while an upload has not finished.</summary>
        public string Package;
        public int Downloads;
        public readonly List<double> Scores = new List<double>();
        public readonly List<string> Comments = new List<string>();
        public readonly HashSet<string> Favourites = new HashSet<string>();

        /// <summary>Reads a package: its top folder names the plugin, its PluginInfo.xml (the manager's plugin form) or the XML beside it the rest.</summary>
        public static StorePlugin FromPackage(string package)
        {
            var plugin = new StorePlugin { Package = package, UpdateDate = File.GetLastWriteTime(package) };
            string info = null;
            using (ZipArchive zip = ZipFile.OpenRead(package))
            {
                string first = zip.Entries.Select(e => e.FullName.Replace('\\', '/')).FirstOrDefault(n => n.Contains("/"));
                if (first == null)
                {
                    return null;
                }
                plugin.Name = first.Substring(0, first.IndexOf('/'));
                ZipArchiveEntry entry = zip.Entries.FirstOrDefault(e => e.FullName.Replace('\\', '/').Equals(plugin.Name + "/PluginInfo.xml", StringComparison.OrdinalIgnoreCase));
                if (entry != null)
                {
                    using (var reader = new StreamReader(entry.Open()))
                    {
                        info = reader.ReadToEnd();
                    }
                }
            }
            string beside = Path.ChangeExtension(package, ".xml");
            if (File.Exists(beside))
            {
                info = File.ReadAllText(beside);
            }
            plugin.Caption = plugin.Name;
            if (info != null)
            {
                plugin.Read(XElement.Parse(info));
            }
            return plugin;
        }

        public void Read(XElement element)
        {
            XElement node = element.Name.LocalName == "plugin" ? element : element.Element("plugin");
            int id;
            if (int.TryParse((string)node.Element("id"), out id))
            {
                ID = id;
            }
            Name = Text(node, "name", Name);
            Caption = Text(node, "caption", Caption);
            Description = Text(node, "description", Description);
            Detail = Text(node, "detail", Detail);
            KeyWords = Text(node, "keywords", KeyWords);
            CatalogID = Text(node, "catalogid", CatalogID);
            UpdateContent = Text(node, "updatecontent", UpdateContent);
            PluginType = Text(node, "plugintype", PluginType);
            Version = Text(node, "version", Version);
            Owner = Text(node, "owner", Owner);
        }

        private static string Text(XElement node, string name, string value)
        {
            XElement child = node.Element(name);
            return child == null || child.Value.Length == 0 ? value : child.Value;
        }

        public long Size
        {
            get { return Package != null && File.Exists(Package) ? new FileInfo(Package).Length : 0; }
        }

        public double Score
        {
            get { return Scores.Count == 0 ? 0 : Math.Round(Scores.Average(), 1); }
        }

        public bool Matches(string[] keyWords)
        {
            string text = (Name + " " + Caption + " " + Description + " " + KeyWords).ToLowerInvariant();
            return keyWords.Any(k => k.Length > 0 && text.Contains(k.ToLowerInvariant()));
        }

        /// <summary>The plugin in the form the manager's PluginInfo reads; with detail, as its PluginDetailInfo reads it (the version nested).</summary>
        public XElement ToXml(bool detail)
        {
            var node = new XElement("plugin",
                new XElement("id", ID),
                new XElement("name", Name),
                new XElement("caption", Caption),
                new XElement("description", Description),
                new XElement("size", Size),
                new XElement("updatedate", UpdateDate.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture)),
                new XElement("score", Score.ToString(CultureInfo.InvariantCulture)),
                new XElement("commentcount", Comments.Count),
                new XElement("certified", Package != null ? 1 : 0),
                new XElement("version", detail ? (object)new XElement("version", Version) : Version),
                new XElement("download", Downloads),
                new XElement("plugintype", PluginType));
            if (detail)
            {
                node.Add(new XElement("catalogid", CatalogID), new XElement("keywords", KeyWords),
                    new XElement("detail", Detail), new XElement("updatecontent", UpdateContent));
            }
            return node;
        }

        /// <summary>What an upload said of the plugin, kept beside its package.</summary>
        public void Save(string file)
        {
            XElement node = ToXml(true);
            node.Element("version").ReplaceWith(new XElement("version", Version));
            node.Add(new XElement("owner", Owner));
            node.Save(file);
        }
    }
}
