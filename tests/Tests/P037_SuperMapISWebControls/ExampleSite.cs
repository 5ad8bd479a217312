using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Web;
using Tests.P051_SuperMapISWeb;
using Tests.Support;

namespace Tests.P037_SuperMapISWebControls
{
    /// <summary>
    /// A copy of examples/MapSite served by its web server as the README starts it, against its own map service stand-in
    /// writing into the site's output/ folder, both on free ports. Requests go as a browser sends them from the site's pages.
    /// </summary>
    public sealed class ExampleSite : IDisposable
    {
        private readonly MapServices service;
        private readonly Process server;
        private readonly CookieContainer cookies = new CookieContainer();
        private readonly StringBuilder output = new StringBuilder();
        public readonly string Root;

        public ExampleSite()
        {
            string examples = FindExamples();
            int servicePort = MapServices.FreePort("127.0.0.1");
            int port = MapServices.FreePort("127.0.0.1");
            Url = "http://127.0.0.1:" + port + "/";
            Root = Programs.NewFolder("MapSite");
            service = new MapServices("127.0.0.1", servicePort, "World", Path.Combine(Root, "output"), Url + "output");
            foreach (string file in Directory.GetFiles(examples, "*.as?x"))
                File.Copy(file, Path.Combine(Root, Path.GetFileName(file)));
            File.WriteAllText(Path.Combine(Root, "web.config"), File.ReadAllText(Path.Combine(examples, "web.config"))
                .Replace("key=\"MapServer_Port\" value=\"8600\"", "key=\"MapServer_Port\" value=\"" + servicePort + "\""));
            foreach (string folder in new[] { "bin", "scripts", "images" })
            {
                Directory.CreateDirectory(Path.Combine(Root, folder));
                foreach (string file in Directory.GetFiles(Path.Combine(examples, folder)))
                    File.Copy(file, Path.Combine(Root, folder, Path.GetFileName(file)));
            }

            var start = new ProcessStartInfo("mono", "bin/WebHost.exe --address 127.0.0.1 --port " + port + " --nonstop")
            {
                WorkingDirectory = Root,
                UseShellExecute = false,
                RedirectStandardOutput = true,
                RedirectStandardError = true,
            };
            server = Process.Start(start);
            // The server's output is kept, so that a server that stopped says why.
            var listening = new ManualResetEventSlim();
            server.OutputDataReceived += (sender, e) =>
            {
                lock (output)
                    output.AppendLine(e.Data);
                if (e.Data == null || e.Data.StartsWith("Listening on port", StringComparison.Ordinal))
                    listening.Set();
            };
            server.ErrorDataReceived += (sender, e) => { lock (output) output.AppendLine(e.Data); };
            server.BeginOutputReadLine();
            server.BeginErrorReadLine();
            listening.Wait();
        }

        public string Url { get; }

        private static string FindExamples()
        {
            string folder = AppDomain.CurrentDomain.BaseDirectory;
            while (!File.Exists(Path.Combine(folder, "All.sln")))
                folder = Path.GetDirectoryName(folder.TrimEnd('/'));
            return Path.Combine(folder, "examples", "MapSite");
        }

        public string Get(string page)
        {
            return Send(page, null);
        }

        /// <summary>Posts the page's own hidden fields back, with the given fields added, as the browser's form does.</summary>
        public string PostBack(string page, string html, IDictionary<string, string> fields)
        {
            var form = new StringBuilder();
            var values = new Dictionary<string, string>();
            foreach (Match hidden in Regex.Matches(html, "<input type=\"hidden\" name=\"([^\"]+)\" id=\"[^\"]*\" value=\"([^\"]*)\""))
                values[hidden.Groups[1].Value] = HttpUtility.HtmlDecode(hidden.Groups[2].Value);
            foreach (var field in fields)
                values[field.Key] = field.Value;
            foreach (var value in values)
                form.Append(HttpUtility.UrlEncode(value.Key)).Append('=').Append(HttpUtility.UrlEncode(value.Value)).Append('&');
            return Send(page, form.ToString());
        }

        private string Send(string page, string form)
        {
            var request = (HttpWebRequest)WebRequest.Create(Url + page);
            request.CookieContainer = cookies;
            request.Referer = Url;
            request.Timeout = 180000;
            if (form != null)
            {
                request.Method = "POST";
                request.ContentType = "application/x-www-form-urlencoded";
                byte[] body = Encoding.UTF8.GetBytes(form);
                using (Stream stream = request.GetRequestStream())
                    stream.Write(body, 0, body.Length);
            }
            try
            {
                using (var response = (HttpWebResponse)request.GetResponse())
                using (var reader = new StreamReader(response.GetResponseStream()))
                    return reader.ReadToEnd();
            }
            catch (WebException e) when (server.HasExited)
            {
                lock (output)
                    throw new InvalidOperationException("The web server stopped (exit code " + server.ExitCode + "):\n" + output, e);
            }
        }

        /// <summary>An image of the site (a path or a URL) as a page of the site fetches it.</summary>
        public Bitmap GetImage(string url)
        {
            var request = (HttpWebRequest)WebRequest.Create(new Uri(new Uri(Url), url));
            request.Referer = Url;
            var memory = new MemoryStream();
            using (var response = (HttpWebResponse)request.GetResponse())
            {
                if (!response.ContentType.StartsWith("image/", StringComparison.Ordinal))
                    throw new InvalidOperationException(url + " answered " + response.ContentType);
                response.GetResponseStream().CopyTo(memory);
            }
            return new Bitmap(memory);
        }

        /// <summary>What Debian's chromium shows of a page (a path or a URL) in an 800x600 window.</summary>
        public Bitmap Screenshot(string url)
        {
            string folder = Programs.NewFolder("chromium");
            string file = Path.Combine(folder, "page.png");
            var start = new ProcessStartInfo("chromium", "--headless --no-sandbox --disable-gpu --user-data-dir=" + folder + " --window-size=800,600 --screenshot=" + file + " " + new Uri(new Uri(Url), url))
            {
                UseShellExecute = false,
                RedirectStandardOutput = true,
                RedirectStandardError = true,
            };
            using (var browser = Process.Start(start))
            {
                browser.StandardError.ReadToEndAsync();
                browser.StandardOutput.ReadToEnd();
                browser.WaitForExit();
            }
            return new Bitmap(file);
        }

        public void Dispose()
        {
            try
            {
                if (!server.HasExited)
                    server.Kill();
                server.WaitForExit();
                server.Dispose();
            }
            finally
            {
                service.Dispose();
            }
        }
    }
}
