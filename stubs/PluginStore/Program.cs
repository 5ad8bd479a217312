// Stand-in for the plugin store that part 049's plugins manager reaches at its UrlRoot (the addresses of _WebAPIs):
// over HTTP, on the address and port of its settings or arguments, it serves the plugins of a folder of packages
// (the online and hot lists, search by keyword, a plugin's information, logo and pictures, the download of its
// package from a position), the manager's own version and packages (update/), the message and catalogue lists;
// it signs in the users of its settings and takes from a signed-in user comments, scores, favourites, reports
// and uploads of new plugins and new versions (in chunks), which it then serves too.
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;
using System.Xml.Linq;

namespace PluginStore
{
    public sealed class Program
    {
        // The answers the manager takes for success (1000 to 1999) and the errors it looks up in the message list.
        private const string Done = "1001";
        private const string NotSignedIn = "2001";
        private const string NoSuchPlugin = "2002";
        private const string WrongRequest = "2003";

        private readonly HttpListener m_listener = new HttpListener();
        private readonly string m_folder;
        private readonly Dictionary<string, string> m_users;
        private readonly Dictionary<string, string> m_catalogs;
        private readonly int m_hotCount;
        private readonly List<StorePlugin> m_plugins = new List<StorePlugin>();
        // Cookie of each signed-in session, and its user.
        private readonly Dictionary<string, string> m_sessions = new Dictionary<string, string>();
        private string m_lastCookie = string.Empty;

        /// <summary>mono PluginStore.exe [address] [port] [folder]: the arguments override the settings of PluginStore.exe.config.</summary>
        public static void Main(string[] args)
        {
            string address = args.Length > 0 ? args[0] : ConfigurationManager.AppSettings["Address"];
            int port = int.Parse(args.Length > 1 ? args[1] : ConfigurationManager.AppSettings["Port"]);
            string folder = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, args.Length > 2 ? args[2] : ConfigurationManager.AppSettings["Folder"]);
            Program store = Start(address, port, folder, ConfigurationManager.AppSettings["Users"], ConfigurationManager.AppSettings["Catalogs"],
                int.Parse(ConfigurationManager.AppSettings["HotCount"]));
            Console.WriteLine("Plugin store stand-in on http://{0}:{1}/, {2} plugins from {3}", address, port, store.m_plugins.Count, folder);
            Thread.Sleep(Timeout.Infinite);
        }

        private Program(string folder, string users, string catalogs, int hotCount)
        {
            m_folder = Path.GetFullPath(folder);
            m_users = Pairs(users);
            m_catalogs = Pairs(catalogs);
            m_hotCount = hotCount;
        }

        private static Dictionary<string, string> Pairs(string text)
        {
            return (text ?? string.Empty).Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries)
                .Select(pair => pair.Split(new[] { ':' }, 2)).ToDictionary(pair => pair[0], pair => pair.Length > 1 ? pair[1] : string.Empty);
        }

        /// <summary>users: name:password pairs separated by ';'; catalogs: id:name pairs.</summary>
        public static Program Start(string address, int port, string folder, string users, string catalogs, int hotCount)
        {
            Program store = new Program(folder, users, catalogs, hotCount);
            Directory.CreateDirectory(store.m_folder);
            store.Load();
            store.m_listener.Prefixes.Add(string.Format("http://{0}:{1}/", address, port));
            store.m_listener.Start();
            new Thread(store.Serve) { IsBackground = true }.Start();
            return store;
        }

        public void Stop()
        {
            m_listener.Close();
        }

        // Each package of the folder is a plugin; those whose information names no id are numbered after the others.
        private void Load()
        {
            foreach (string package in Directory.GetFiles(m_folder, "*.zip").OrderBy(f => f, StringComparer.Ordinal))
            {
                StorePlugin plugin = StorePlugin.FromPackage(package);
                if (plugin != null)
                {
                    m_plugins.Add(plugin);
                }
            }
            foreach (StorePlugin plugin in m_plugins.Where(p => p.ID <= 0).ToList())
            {
                plugin.ID = m_plugins.Max(p => p.ID) + 1;
            }
        }

        private void Serve()
        {
            while (true)
            {
                HttpListenerContext context;
                try
                {
                    context = m_listener.GetContext();
                }
                catch (Exception)
                {
                    return;
                }
                try
                {
                    lock (m_plugins)
                    {
                        Answer(context);
                    }
                }
                catch (Exception e)
                {
                    try
                    {
                        Reply(context, 500, "text/plain", e.Message);
                    }
                    catch (ObjectDisposedException)
                    {
                    }
                }
            }
        }

        private void Answer(HttpListenerContext context)
        {
            HttpListenerRequest request = context.Request;
            string path = request.Url.AbsolutePath.ToLowerInvariant();
            var query = request.QueryString;
            switch (path)
            {
                case "/search.ashx":
                    List(context, query["keywords"], query["orderkey"], query["order"] == "asc", query["tp"] == "hot");
                    break;
                case "/getinfo.ashx":
                    Info(context, query["aid"], query["id"], query["detail"] == "1", query["state"] == "true");
                    break;
                case "/getimg.ashx":
                    Image(context, Find(query["id"]), query["index"]);
                    break;
                case "/appopter.ashx":
                case "/usermanage.ashx":
                    Operate(context, (query["method"] ?? string.Empty).ToLowerInvariant());
                    break;
                case "/upload/save.aspx":
                    Upload(context);
                    break;
                default:
                    if (path.StartsWith("/update/"))
                    {
                        string file = Path.Combine(m_folder, "update", Path.GetFileName(path));
                        if (File.Exists(file))
                        {
                            Reply(context, 200, path.EndsWith(".xml") ? "text/xml" : "application/zip", File.ReadAllBytes(file));
                            return;
                        }
                        Reply(context, 404, "text/plain", "No such file.");
                    }
                    else
                    {
                        Page(context, path);
                    }
                    break;
            }
        }

        private StorePlugin Find(string id)
        {
            int value;
            return int.TryParse(id, out value) ? m_plugins.FirstOrDefault(p => p.ID == value) : null;
        }

        private IEnumerable<StorePlugin> Served
        {
            get { return m_plugins.Where(p => p.Package != null); }
        }

        private IEnumerable<StorePlugin> Hot
        {
            get { return Served.OrderByDescending(p => p.Downloads).ThenBy(p => p.ID).Take(m_hotCount); }
        }

        // The lists are read from the document's second node: an XML declaration comes first.
        private static string Document(XElement root)
        {
            return "<?xml version=\"1.0\" encoding=\"utf-8\"?>" + root.ToString(SaveOptions.DisableFormatting);
        }

        private void List(HttpListenerContext context, string keyWords, string orderKey, bool ascending, bool hot)
        {
            IEnumerable<StorePlugin> plugins = hot ? Hot : Served;
            if (keyWords != null)
            {
                string[] words = keyWords.Split(' ', ',', ';');
                plugins = plugins.Where(p => p.Matches(words));
                Func<StorePlugin, object> key;
                switch ((orderKey ?? string.Empty).ToLowerInvariant())
                {
                    case "score": key = p => p.Score; break;
                    case "download": key = p => p.Downloads; break;
                    case "commentcount": key = p => p.Comments.Count; break;
                    case "updatedate": key = p => p.UpdateDate; break;
                    default: key = p => p.Caption; break;
                }
                plugins = ascending ? plugins.OrderBy(key) : plugins.OrderByDescending(key);
            }
            Reply(context, 200, "text/xml", Document(new XElement("plugins", plugins.Select(p => p.ToXml(false)))));
        }

        private void Info(HttpListenerContext context, string aid, string id, bool detail, bool certified)
        {
            if (aid != null)
            {
                // A user's uploads; with state=true only those the store serves already.
                IEnumerable<StorePlugin> own = m_plugins.Where(p => p.Owner == aid && (!certified || p.Package != null));
                Reply(context, 200, "text/xml", Document(new XElement("plugins", own.Select(p => p.ToXml(detail)))));
                return;
            }
            StorePlugin plugin = Find(id);
            if (plugin == null)
            {
                Reply(context, 200, "text/plain", NoSuchPlugin);
                return;
            }
            Reply(context, 200, "text/xml", Document(new XElement("plugins", plugin.ToXml(detail))));
        }

        // The logo is the package's logo picture; picture n is the n-th other picture of the package.
        private void Image(HttpListenerContext context, StorePlugin plugin, string index)
        {
            byte[] picture = null;
            string pictureName = null;
            if (plugin != null && plugin.Package != null)
            {
                using (var zip = System.IO.Compression.ZipFile.OpenRead(plugin.Package))
                {
                    var pictures = zip.Entries.Where(e => new[] { ".jpeg", ".gif", ".jpg", ".png", ".bmp" }.Contains(Path.GetExtension(e.Name).ToLowerInvariant()))
                        .OrderBy(e => e.FullName, StringComparer.Ordinal).ToList();
                    int n;
                    var entry = index == null
                        ? pictures.FirstOrDefault(e => Path.GetFileNameWithoutExtension(e.Name).Equals("logo", StringComparison.OrdinalIgnoreCase))
                        : int.TryParse(index, out n) ? pictures.Where(e => !Path.GetFileNameWithoutExtension(e.Name).Equals("logo", StringComparison.OrdinalIgnoreCase)).ElementAtOrDefault(n) : null;
                    if (entry != null)
                    {
                        using (var stream = new MemoryStream())
                        {
                            entry.Open().CopyTo(stream);
                            picture = stream.ToArray();
                            pictureName = entry.Name;
                        }
                    }
                }
            }
            if (picture == null)
            {
                Reply(context, 404, "text/plain", "No picture.");
                return;
            }
            Reply(context, 200, "image/" + Path.GetExtension(pictureName).TrimStart('.').ToLowerInvariant(), picture);
        }

        private string SignedInUser(HttpListenerRequest request)
        {
            string cookie = request.Headers["Cookie"] ?? string.Empty;
            string user;
            return m_sessions.TryGetValue(cookie, out user) ? user : null;
        }

        private void Operate(HttpListenerContext context, string method)
        {
            var query = context.Request.QueryString;
            switch (method)
            {
                case "msglist":
                    // Read from the document's first node: no declaration.
                    Reply(context, 200, "text/xml", new XElement("messages",
                        Message(Done, "Done."), Message(NotSignedIn, "Please sign in first."),
                        Message(NoSuchPlugin, "There is no such plugin."), Message(WrongRequest, "The request is not complete.")).ToString(SaveOptions.DisableFormatting));
                    return;
                case "catlist":
                    Reply(context, 200, "text/xml", Document(new XElement("catalogs", m_catalogs.Select(c =>
                        new XElement("catalog", new XElement("id", c.Key), new XElement("catalogname", c.Value))))));
                    return;
                case "login":
                    SignIn(context, PluginsManager.DES.Decrypt(query["uname"] ?? string.Empty), PluginsManager.DES.Decrypt(query["psd"] ?? string.Empty));
                    return;
                case "cookie":
                    // The manager asks right after signing in, without the session: the last one signed in.
                    Reply(context, 200, "text/xml", Document(new XElement("user", new XElement("cookie", m_lastCookie))));
                    return;
                case "download":
                    Download(context, Find(query["id"]), query["pos"]);
                    return;
            }
            string user = SignedInUser(context.Request);
            if (user == null || (query["aid"] != null && query["aid"] != user) || (query["uid"] != null && query["uid"] != user))
            {
                Reply(context, 200, "text/plain", NotSignedIn);
                return;
            }
            if (method == "upload")
            {
                NewPlugin(context, user);
                return;
            }
            StorePlugin plugin = Find(query["id"]);
            if (plugin == null)
            {
                Reply(context, 200, "text/plain", NoSuchPlugin);
                return;
            }
            double score;
            switch (method)
            {
                case "comment":
                    plugin.Comments.Add(user + ": " + query["com"]);
                    break;
                case "score":
                    // The manager sends ten times its stars.
                    if (!double.TryParse(query["score"], NumberStyles.Float, CultureInfo.InvariantCulture, out score))
                    {
                        Reply(context, 200, "text/plain", WrongRequest);
                        return;
                    }
                    plugin.Scores.Add(score / 10);
                    break;
                case "favor":
                    // One address adds and removes: it turns the favourite over.
                    if (!plugin.Favourites.Remove(user))
                    {
                        plugin.Favourites.Add(user);
                    }
                    break;
                case "expose":
                    plugin.Comments.Add(user + " reported: " + query["expinfo"]);
                    break;
                case "update":
                    if (plugin.Owner != user)
                    {
                        Reply(context, 200, "text/plain", NoSuchPlugin);
                        return;
                    }
                    Describe(plugin, query);
                    plugin.UpdateContent = query["updatedetail"] ?? string.Empty;
                    break;
                default:
                    Reply(context, 200, "text/plain", WrongRequest);
                    return;
            }
            Reply(context, 200, "text/plain", Done);
        }

        private static XElement Message(string id, string text)
        {
            return new XElement("msg", new XAttribute("id", id), new XAttribute("msg", text));
        }

        private void SignIn(HttpListenerContext context, string name, string password)
        {
            string known;
            bool check = password.Length > 0 && m_users.TryGetValue(name, out known) && known == password;
            var answer = new XElement("login", new XElement("check", check ? "true" : "false"), new XElement("message", check ? name : "Wrong user name or password."));
            if (check)
            {
                m_lastCookie = "store-session=" + Guid.NewGuid().ToString("N");
                m_sessions[m_lastCookie] = name;
                answer.Add(new XElement("cookie", m_lastCookie));
            }
            Reply(context, 200, "text/xml", Document(answer));
        }

        // The package from the byte the manager already has; its whole size in the file-size header.
        private void Download(HttpListenerContext context, StorePlugin plugin, string position)
        {
            if (plugin == null || plugin.Package == null)
            {
                Reply(context, 404, "text/plain", NoSuchPlugin);
                return;
            }
            byte[] package = File.ReadAllBytes(plugin.Package);
            long from;
            long.TryParse(position, out from);
            from = Math.Max(0, Math.Min(from, package.Length));
            if (from == 0)
            {
                plugin.Downloads++;
            }
            context.Response.AddHeader("file-size", package.Length.ToString());
            Reply(context, 200, "application/zip", package.Skip((int)from).ToArray());
        }

        private static void Describe(StorePlugin plugin, System.Collections.Specialized.NameValueCollection query)
        {
            plugin.Name = query["name"] ?? plugin.Name;
            plugin.Description = query["des"] ?? plugin.Description;
            plugin.CatalogID = query["catid"] ?? plugin.CatalogID;
            plugin.Caption = query["caption"] ?? plugin.Caption;
            plugin.Detail = query["detail"] ?? plugin.Detail;
            plugin.Version = query["version"] ?? plugin.Version;
            plugin.KeyWords = query["keywords"] ?? plugin.KeyWords;
            plugin.PluginType = query["plugintype"] ?? plugin.PluginType;
        }

        // A new plugin's description: it gets its id now and is served once its package is uploaded.
        private void NewPlugin(HttpListenerContext context, string user)
        {
            var query = context.Request.QueryString;
            if (string.IsNullOrEmpty(query["name"]))
            {
                Reply(context, 200, "text/plain", WrongRequest);
                return;
            }
            var plugin = new StorePlugin { ID = m_plugins.Count == 0 ? 1 : m_plugins.Max(p => p.ID) + 1, Owner = user, Package = null };
            plugin.Caption = query["name"];
            Describe(plugin, query);
            m_plugins.Add(plugin);
            Reply(context, 200, "text/xml", Document(new XElement("result", new XElement("id", plugin.ID))));
        }

        // GET with check: how much of the package the store has. POST: one chunk (headers Total and Position) as a
        // multipart part; once whole, the package is served in place of the old one.
        private void Upload(HttpListenerContext context)
        {
            HttpListenerRequest request = context.Request;
            string user = SignedInUser(request);
            StorePlugin plugin = Find(request.QueryString["id"]);
            if (user == null || user != request.QueryString["aid"])
            {
                Reply(context, 200, "text/plain", NotSignedIn);
                return;
            }
            if (plugin == null || plugin.Owner != user)
            {
                Reply(context, 200, "text/plain", NoSuchPlugin);
                return;
            }
            string part = Path.Combine(m_folder, "upload", plugin.ID + ".zip");
            Directory.CreateDirectory(Path.GetDirectoryName(part));
            long have = File.Exists(part) ? new FileInfo(part).Length : 0;
            if (request.HttpMethod != "POST")
            {
                Reply(context, 200, "text/plain", "position:" + have);
                return;
            }
            long total = long.Parse(request.Headers["Total"]);
            long position = long.Parse(request.Headers["Position"]);
            byte[] body;
            using (var stream = new MemoryStream())
            {
                request.InputStream.CopyTo(stream);
                body = stream.ToArray();
            }
            string boundary = request.ContentType.Substring(request.ContentType.IndexOf("boundary=") + 9);
            int start = IndexOf(body, Encoding.ASCII.GetBytes("\r\n\r\n")) + 4;
            int end = body.Length - Encoding.ASCII.GetByteCount("\r\n--" + boundary + "\r\n");
            if (start < 4 || end < start || position > have)
            {
                Reply(context, 200, "text/plain", "position:" + have);
                return;
            }
            using (var file = new FileStream(part, FileMode.OpenOrCreate))
            {
                file.SetLength(position);
                file.Seek(position, SeekOrigin.Begin);
                file.Write(body, start, end - start);
                have = file.Length;
            }
            if (have < total)
            {
                Reply(context, 200, "text/plain", "position:" + have);
                return;
            }
            string package = Path.Combine(m_folder, plugin.Name + ".zip");
            File.Copy(part, package, true);
            File.Delete(part);
            plugin.Package = package;
            plugin.UpdateDate = DateTime.Now;
            plugin.Save(Path.ChangeExtension(package, ".xml"));
            Reply(context, 200, "text/plain", "complete");
        }

        private static int IndexOf(byte[] data, byte[] pattern)
        {
            for (int i = 0; i + pattern.Length <= data.Length; i++)
            {
                int j = 0;
                while (j < pattern.Length && data[i + j] == pattern[j])
                {
                    j++;
                }
                if (j == pattern.Length)
                {
                    return i;
                }
            }
            return -1;
        }

        // The web pages the manager opens: a plugin's page (scores and comments), the store's home, registration.
        private void Page(HttpListenerContext context, string path)
        {
            StorePlugin plugin = Find(context.Request.QueryString["id"]);
            var body = new StringBuilder("<html><body>");
            if (plugin != null)
            {
                body.AppendFormat("<h1>{0}</h1><p>{1}</p><p>Version {2}, score {3}, {4} downloads</p><ul>", WebUtility.HtmlEncode(plugin.Caption),
                    WebUtility.HtmlEncode(plugin.Description), plugin.Version, plugin.Score.ToString(CultureInfo.InvariantCulture), plugin.Downloads);
                foreach (string comment in plugin.Comments)
                {
                    body.AppendFormat("<li>{0}</li>", WebUtility.HtmlEncode(comment));
                }
                body.Append("</ul>");
            }
            else if (path == "/")
            {
                body.Append("<h1>Plugins</h1><ul>");
                foreach (StorePlugin served in Served)
                {
                    body.AppendFormat("<li>{0}: {1}</li>", WebUtility.HtmlEncode(served.Caption), WebUtility.HtmlEncode(served.Description));
                }
                body.Append("</ul>");
            }
            else if (path.StartsWith("/sso/"))
            {
                body.Append("<p>The store signs in the users named in its settings (Users).</p>");
            }
            else
            {
                Reply(context, 404, "text/plain", "No such page.");
                return;
            }
            Reply(context, 200, "text/html", body.Append("</body></html>").ToString());
        }

        private static void Reply(HttpListenerContext context, int status, string type, string text)
        {
            Reply(context, status, type + "; charset=utf-8", Encoding.UTF8.GetBytes(text));
        }

        private static void Reply(HttpListenerContext context, int status, string type, byte[] data)
        {
            context.Response.StatusCode = status;
            context.Response.ContentType = type;
            context.Response.ContentLength64 = data.Length;
            context.Response.OutputStream.Write(data, 0, data.Length);
            context.Response.Close();
        }
    }
}
