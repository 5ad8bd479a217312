// Stand-in for the map server that part 011's server release (ServerRelease) publishes to: over HTTP, on the address and
// port of its settings or arguments, it gives the administrator a token, takes the uploaded workspace package (unpacked
// under its working folder), publishes a workspace file as the services asked for and answers them at their addresses.
// For part 011's map release wizard (iMapReleaseData) it also takes a signed-in user's map package in chunks under
// imap/ and, once whole, unpacks it and publishes the maps and scenes its AtlasInfo.mcf names; it signs in the desktop's
// users (login) that the wizard needs.
using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Net;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Json;
using System.Text;
using System.Threading;
using System.Xml.Linq;

namespace ReleaseServer
{
    public sealed class Program
    {
        private readonly HttpListener m_listener = new HttpListener();
        private readonly string m_folder;
        private readonly string m_adminName;
        private readonly string m_adminPassword;
        private readonly HashSet<string> m_tokens = new HashSet<string>();
        private readonly HashSet<string> m_uploadTasks = new HashSet<string>();
        // The address path of each published service, with the service type and the workspace file it serves.
        private readonly Dictionary<string, string> m_services = new Dictionary<string, string>();
        private int m_lastPackage;
        // The id of each user name that signed in.
        private readonly Dictionary<string, int> m_users = new Dictionary<string, int>();

        /// <summary>mono ReleaseServer.exe [address] [port] [folder]: the arguments override the settings of ReleaseServer.exe.config.</summary>
        public static void Main(string[] args)
        {
            string address = args.Length > 0 ? args[0] : ConfigurationManager.AppSettings["Address"];
            int port = int.Parse(args.Length > 1 ? args[1] : ConfigurationManager.AppSettings["Port"]);
            string folder = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, args.Length > 2 ? args[2] : ConfigurationManager.AppSettings["Folder"]);
            int mapPort = int.Parse(ConfigurationManager.AppSettings["MapPort"]);
            Start(address, port, folder, ConfigurationManager.AppSettings["AdminName"], ConfigurationManager.AppSettings["AdminPassword"], mapPort);
            Console.WriteLine("Map server stand-in on http://{0}:{1}/ and :{2}/, working folder {3}", address, port, mapPort, folder);
            Thread.Sleep(Timeout.Infinite);
        }

        private Program(string folder, string adminName, string adminPassword)
        {
            m_folder = Path.GetFullPath(folder);
            m_adminName = adminName;
            m_adminPassword = adminPassword;
        }

        /// <summary>mapPort: a second port the map release wizard's uploads reach (its CommonURL addresses); 0 for none.</summary>
        public static Program Start(string address, int port, string folder, string adminName, string adminPassword, int mapPort = 0)
        {
            Program server = new Program(folder, adminName, adminPassword);
            Directory.CreateDirectory(server.m_folder);
            server.m_listener.Prefixes.Add(string.Format("http://{0}:{1}/", address, port));
            if (IPAddress.IsLoopback(IPAddress.Parse(address)))
            {
                // The dialog names this machine "localhost".
                server.m_listener.Prefixes.Add(string.Format("http://localhost:{0}/", port));
            }
            if (mapPort > 0)
            {
                server.m_listener.Prefixes.Add(string.Format("http://{0}:{1}/", address, mapPort));
            }
            server.m_listener.Start();
            new Thread(server.Serve) { IsBackground = true }.Start();
            return server;
        }

        public void Stop()
        {
            m_listener.Close();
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
                    Answer(context);
                }
                catch (Exception e)
                {
                    // The answer may be gone already (the listener itself answered a request without length).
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
            string path = request.Url.AbsolutePath;
            if (path.StartsWith("/mapupload"))
            {
                MapUpload(context, path);
                return;
            }
            if (path == "/login")
            {
                Login(context);
                return;
            }
            if (request.HttpMethod == "GET")
            {
                string service;
                lock (m_services)
                {
                    if (!m_services.TryGetValue(path, out service))
                    {
                        service = null;
                    }
                }
                Reply(context, service == null ? 404 : 200, "text/plain", service ?? "No service here.");
                return;
            }
            if (path == "/iserver/services/security/tokens.rjson")
            {
                GiveToken(context);
                return;
            }
            string token = (request.QueryString["token"] ?? string.Empty).Trim('\'');
            lock (m_tokens)
            {
                if (!m_tokens.Contains(token))
                {
                    Reply(context, 401, "text/plain", "A valid token is needed.");
                    return;
                }
            }
            if (path == "/iserver/manager/filemanager/uploadtasks.xml")
            {
                string task = Guid.NewGuid().ToString("N");
                lock (m_uploadTasks)
                {
                    m_uploadTasks.Add(task);
                }
                XElement result = new XElement("MethodResult", new XElement("isSucceed", "true"),
                    new XElement("newResourceLocation", string.Format("http://{0}/iserver/manager/filemanager/uploadtasks/{1}", request.Url.Authority, task)));
                Reply(context, 201, "application/xml", result.ToString());
            }
            else if (path.StartsWith("/iserver/manager/filemanager/uploadtasks/") && path.EndsWith(".Json"))
            {
                Upload(context, path.Substring(41, path.Length - 46));
            }
            else if (path == "/iserver/manager/workspaces.xml")
            {
                Publish(context);
            }
            else
            {
                Reply(context, 404, "text/plain", "No such resource.");
            }
        }

        private void GiveToken(HttpListenerContext context)
        {
            TokenRequest tokenRequest = (TokenRequest)new DataContractJsonSerializer(typeof(TokenRequest)).ReadObject(context.Request.InputStream);
            if (tokenRequest.UserName != m_adminName || tokenRequest.Password != m_adminPassword)
            {
                Reply(context, 401, "text/plain", "Wrong user name or password.");
                return;
            }
            string token = Guid.NewGuid().ToString("N");
            lock (m_tokens)
            {
                m_tokens.Add(token);
            }
            Reply(context, 200, "text/plain", token);
        }

        // The body is one multipart/form-data part holding the file; toFile is its path from the working folder.
        private void Upload(HttpListenerContext context, string task)
        {
            lock (m_uploadTasks)
            {
                if (!m_uploadTasks.Remove(task))
                {
                    Reply(context, 404, "text/plain", "No such upload task.");
                    return;
                }
            }
            HttpListenerRequest request = context.Request;
            string toFile = request.QueryString["toFile"];
            string target = Path.GetFullPath(Path.Combine(m_folder, toFile));
            if (File.Exists(target) && request.QueryString["overwrite"] != "true")
            {
                Reply(context, 409, "text/plain", "The file exists.");
                return;
            }
            MemoryStream body = new MemoryStream();
            request.InputStream.CopyTo(body);
            byte[] data = body.ToArray();
            string boundary = request.ContentType.Substring(request.ContentType.IndexOf("boundary=") + 9);
            int start = IndexOf(data, Encoding.ASCII.GetBytes("\r\n\r\n"), 0) + 4;
            int end = IndexOf(data, Encoding.ASCII.GetBytes("\r\n--" + boundary + "--"), start);
            if (start < 4 || end < 0)
            {
                Reply(context, 400, "text/plain", "No file in the request.");
                return;
            }
            Directory.CreateDirectory(Path.GetDirectoryName(target));
            using (FileStream file = File.Create(target))
            {
                file.Write(data, start, end - start);
            }
            UploadAnswer answer = new UploadAnswer { FileSize = end - start, FilePath = toFile, FileName = Path.GetFileName(toFile) };
            if (request.QueryString["unzip"] == "true")
            {
                string folder = Path.Combine(Path.GetDirectoryName(target), Path.GetFileNameWithoutExtension(target));
                if (Directory.Exists(folder))
                {
                    Directory.Delete(folder, true);
                }
                ZipFile.ExtractToDirectory(target, folder);
                File.Delete(target);
                answer.IsDirectory = true;
                answer.FilePath = toFile.Substring(0, toFile.Length - Path.GetExtension(toFile).Length);
                answer.FileName = Path.GetFileName(answer.FilePath);
            }
            MemoryStream json = new MemoryStream();
            new DataContractJsonSerializer(typeof(UploadAnswer)).WriteObject(json, answer);
            Reply(context, 200, "application/json", Encoding.UTF8.GetString(json.ToArray()));
        }

        // Publishes a workspace file (its path alone, or "server=path;password=..."); a database workspace has no database here.
        private void Publish(HttpListenerContext context)
        {
            PublishRequest publish = (PublishRequest)new DataContractJsonSerializer(typeof(PublishRequest)).ReadObject(context.Request.InputStream);
            string server = publish.WorkspaceConnectionInfo;
            if (server.StartsWith("server="))
            {
                if (server.Contains(";type="))
                {
                    Reply(context, 400, "text/plain", "No database is reached from here.");
                    return;
                }
                server = server.Substring(7, (server + ";").IndexOf(';') - 7);
            }
            string workspace = Path.GetFullPath(Path.Combine(m_folder, server));
            if (!File.Exists(workspace) || publish.ServicesTypes == null || publish.ServicesTypes.Length == 0)
            {
                Reply(context, 400, "text/plain", "No workspace file, or no service type.");
                return;
            }
            XElement list = new XElement("List");
            foreach (string type in publish.ServicesTypes)
            {
                string address = string.Format("/services/{0}/{1}", Path.GetFileNameWithoutExtension(workspace), type.ToLowerInvariant());
                lock (m_services)
                {
                    m_services[address] = type + " " + workspace + (publish.IsDataEditable ? ", editable" : string.Empty);
                }
                list.Add(new XElement("Service", new XElement("type", type), new XElement("url", "http://" + context.Request.Url.Authority + address)));
            }
            Reply(context, 201, "application/xml", list.ToString());
        }

        // The desktop's sign-in (User.Login): a user and a password given, it answers the user's id (one per user name, kept)
        // and a session cookie; without them, the account service's code of an unknown user, 2001.
        private void Login(HttpListenerContext context)
        {
            string user = context.Request.QueryString["user"];
            if (string.IsNullOrEmpty(user) || string.IsNullOrEmpty(context.Request.QueryString["password"]))
            {
                Reply(context, 200, "text/plain", "2001");
                return;
            }
            int id;
            lock (m_users)
            {
                if (!m_users.TryGetValue(user, out id))
                {
                    id = m_users.Count + 1;
                    m_users.Add(user, id);
                }
            }
            Reply(context, 200, "application/xml", string.Format("<?xml version=\"1.0\" encoding=\"utf-8\"?><result><check>true</check><message>{0}</message><cookie>session={1}</cookie></result>", id, Guid.NewGuid().ToString("N")));
        }

        // The wizard asks for a package id (an answer without "id" means not signed in), then posts the package in chunks,
        // each a multipart part named "<id>.zip" with the headers Total and Position; the answer is "position:N" or, once
        // whole, "complete" and on the next lines the addresses of the published maps and scenes.
        private void MapUpload(HttpListenerContext context, string path)
        {
            HttpListenerRequest request = context.Request;
            if (string.IsNullOrEmpty(request.Headers["Cookie"]))
            {
                Reply(context, 200, "application/xml", "<result><message>Sign in first.</message></result>");
                return;
            }
            if (path == "/mapupload/info")
            {
                Reply(context, 200, "application/xml", string.Format("<result><id>{0}</id></result>", Interlocked.Increment(ref m_lastPackage)));
                return;
            }
            MemoryStream body = new MemoryStream();
            request.InputStream.CopyTo(body);
            byte[] data = body.ToArray();
            string head = Encoding.UTF8.GetString(data, 0, Math.Max(0, IndexOf(data, Encoding.ASCII.GetBytes("\r\n\r\n"), 0)));
            int name = head.IndexOf("filename=\"") + 10;
            string id = Path.GetFileNameWithoutExtension(head.Substring(name, head.IndexOf('"', name) - name));
            string package = Path.Combine(m_folder, "imap", id + ".zip");
            long total = long.Parse(request.Headers["Total"]);
            long position = long.Parse(request.Headers["Position"]);
            int start = head.Length + 4;
            int end = IndexOf(data, Encoding.ASCII.GetBytes("\r\n--" + request.ContentType.Substring(request.ContentType.IndexOf("boundary=") + 9) + "--"), start);
            Directory.CreateDirectory(Path.GetDirectoryName(package));
            using (FileStream file = new FileStream(package, position == 0 ? FileMode.Create : FileMode.OpenOrCreate))
            {
                file.Position = Math.Min(position, file.Length);
                file.Write(data, start, end - start);
                position = file.Length;
            }
            Reply(context, 200, "text/plain", position < total ? "position:" + position : "complete\n" + PublishPackage(package, request.Url.Authority));
        }

        private string PublishPackage(string package, string authority)
        {
            string folder = Path.ChangeExtension(package, null);
            if (Directory.Exists(folder))
            {
                Directory.Delete(folder, true);
            }
            ZipFile.ExtractToDirectory(package, folder);
            string config = Directory.GetFiles(folder, "AtlasInfo.mcf", SearchOption.AllDirectories)[0];
            XElement root = XElement.Load(config);
            List<string> addresses = new List<string>();
            foreach (XElement item in root.Descendants().Where(e => e.Name.LocalName == "Map" || e.Name.LocalName == "Scene"))
            {
                string address = string.Format("/imap/{0}/{1}s/{2}", Path.GetFileName(folder), item.Name.LocalName.ToLowerInvariant(), item.Value);
                lock (m_services)
                {
                    m_services[address] = item.Name.LocalName + " " + item.Value + " of " + root.Elements().First(e => e.Name.LocalName == "Name").Value + ", " + Path.GetDirectoryName(config);
                }
                addresses.Add("http://" + authority + address);
            }
            return string.Join("\n", addresses);
        }

        private static int IndexOf(byte[] data, byte[] pattern, int start)
        {
            for (int i = start; i <= data.Length - pattern.Length; i++)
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

        private static void Reply(HttpListenerContext context, int status, string contentType, string text)
        {
            byte[] bytes = Encoding.UTF8.GetBytes(text);
            context.Response.StatusCode = status;
            context.Response.ContentType = contentType + "; charset=utf-8";
            context.Response.ContentLength64 = bytes.Length;
            context.Response.OutputStream.Write(bytes, 0, bytes.Length);
            context.Response.Close();
        }

        [DataContract]
        private sealed class TokenRequest
        {
            [DataMember(Name = "userName")]
            public string UserName { get; set; }
            [DataMember(Name = "password")]
            public string Password { get; set; }
        }

        [DataContract]
        private sealed class UploadAnswer
        {
            [DataMember(Name = "fileSize", Order = 0)]
            public long FileSize { get; set; }
            [DataMember(Name = "isDirectory", Order = 1)]
            public bool IsDirectory { get; set; }
            [DataMember(Name = "filePath", Order = 2)]
            public string FilePath { get; set; }
            [DataMember(Name = "fileName", Order = 3)]
            public string FileName { get; set; }
        }

        [DataContract]
        private sealed class PublishRequest
        {
            [DataMember(Name = "workspaceConnectionInfo")]
            public string WorkspaceConnectionInfo { get; set; }
            [DataMember(Name = "servicesTypes")]
            public string[] ServicesTypes { get; set; }
            [DataMember(Name = "isDataEditable")]
            public bool IsDataEditable { get; set; }
        }
    }
}
