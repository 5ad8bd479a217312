using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.WebSockets;
using System.Text;
using System.Threading;
using System.Web.Script.Serialization;

namespace Tests.Support
{
    /// <summary>
    /// Debian's chromium, headless, with one page driven over its DevTools protocol as a user drives it: pages opened,
    /// the mouse pressed, moved and released at points of the page, the page's state read back by script.
    /// </summary>
    public sealed class Chromium : IDisposable
    {
        private static readonly JavaScriptSerializer Json = new JavaScriptSerializer();
        private readonly Process process;
        private readonly ClientWebSocket socket = new ClientWebSocket();
        private int lastId;

        public Chromium()
        {
            string profile = Programs.NewFolder("chromium");
            process = Process.Start(new ProcessStartInfo("chromium", "--headless --no-sandbox --disable-gpu --no-first-run --window-size=1200,900"
                + " --remote-debugging-port=0 --user-data-dir=\"" + profile + "\" about:blank")
            {
                UseShellExecute = false,
                RedirectStandardOutput = true,
                RedirectStandardError = true,
            });
            process.OutputDataReceived += (sender, e) => { };
            process.ErrorDataReceived += (sender, e) => { };
            process.BeginOutputReadLine();
            process.BeginErrorReadLine();
            // The browser writes the port that it chose into its profile.
            string portFile = Path.Combine(profile, "DevToolsActivePort");
            for (int i = 0; i < 300 && !File.Exists(portFile); i++)
                Thread.Sleep(100);
            string port = File.ReadAllLines(portFile)[0];
            string pages = new WebClient().DownloadString("http://127.0.0.1:" + port + "/json/list");
            foreach (Dictionary<string, object> target in Json.Deserialize<object[]>(pages))
            {
                if ((string)target["type"] == "page")
                {
                    socket.ConnectAsync(new Uri((string)target["webSocketDebuggerUrl"]), CancellationToken.None).Wait();
                    break;
                }
            }
        }

        /// <summary>Sends one protocol command and gives its result.</summary>
        public Dictionary<string, object> Send(string method, object parameters)
        {
            int id = ++lastId;
            byte[] message = Encoding.UTF8.GetBytes(Json.Serialize(new Dictionary<string, object> { { "id", id }, { "method", method }, { "params", parameters } }));
            socket.SendAsync(new ArraySegment<byte>(message), WebSocketMessageType.Text, true, CancellationToken.None).Wait();
            while (true)
            {
                var text = new StringBuilder();
                var buffer = new byte[65536];
                WebSocketReceiveResult received;
                do
                {
                    received = socket.ReceiveAsync(new ArraySegment<byte>(buffer), CancellationToken.None).Result;
                    text.Append(Encoding.UTF8.GetString(buffer, 0, received.Count));
                }
                while (!received.EndOfMessage);
                var answer = Json.Deserialize<Dictionary<string, object>>(text.ToString());
                if (answer.ContainsKey("id") && (int)answer["id"] == id)
                    return answer.ContainsKey("result") ? (Dictionary<string, object>)answer["result"] : new Dictionary<string, object>();
            }
        }

        /// <summary>The value of a script expression on the page, as text; null while the page is being replaced.</summary>
        public string Eval(string expression)
        {
            Dictionary<string, object> result = Send("Runtime.evaluate", new Dictionary<string, object> { { "expression", "String(" + expression + ")" }, { "returnByValue", true } });
            var value = result.ContainsKey("result") ? (Dictionary<string, object>)result["result"] : null;
            return result.ContainsKey("exceptionDetails") || value == null || !value.ContainsKey("value") ? null : (string)value["value"];
        }

        /// <summary>Waits until the expression is true on the page.</summary>
        public void WaitFor(string condition, int timeoutMs = 60000)
        {
            var watch = Stopwatch.StartNew();
            while (Eval(condition) != "true")
            {
                if (watch.ElapsedMilliseconds > timeoutMs)
                    throw new TimeoutException("the page never had " + condition);
                Thread.Sleep(100);
            }
        }

        /// <summary>Opens the page and waits until it and its pictures have loaded.</summary>
        public void Open(string url)
        {
            Send("Page.navigate", new Dictionary<string, object> { { "url", url } });
            Thread.Sleep(200);
            WaitFor("document.readyState == 'complete' && location.href == '" + url + "'");
        }

        /// <summary>Marks the page shown now, so that <see cref="WaitForNewPage"/> knows when the browser shows another.</summary>
        public void MarkPage()
        {
            Eval("window.shownBefore = true");
        }

        public void WaitForNewPage()
        {
            WaitFor("!window.shownBefore && document.readyState == 'complete'");
        }

        public void Mouse(string type, int x, int y, int clickCount = 1)
        {
            Send("Input.dispatchMouseEvent", new Dictionary<string, object>
            {
                { "type", type }, { "x", x }, { "y", y }, { "button", type == "mouseMoved" ? "none" : "left" }, { "clickCount", clickCount },
            });
        }

        public void Click(int x, int y, int clickCount = 1)
        {
            Mouse("mouseMoved", x, y);
            Mouse("mousePressed", x, y, clickCount);
            Mouse("mouseReleased", x, y, clickCount);
        }

        public void Drag(int fromX, int fromY, int toX, int toY)
        {
            Mouse("mouseMoved", fromX, fromY);
            Mouse("mousePressed", fromX, fromY);
            for (int step = 1; step <= 5; step++)
                Send("Input.dispatchMouseEvent", new Dictionary<string, object>
                {
                    { "type", "mouseMoved" }, { "x", fromX + (toX - fromX) * step / 5 }, { "y", fromY + (toY - fromY) * step / 5 }, { "button", "left" }, { "buttons", 1 },
                });
            Mouse("mouseReleased", toX, toY);
        }

        /// <summary>The page position of an element's top-left corner plus the offset given.</summary>
        public int[] PointOf(string elementId, int dx, int dy)
        {
            string[] corner = Eval("(function(r){return Math.round(r.left) + ',' + Math.round(r.top);})(document.getElementById('" + elementId + "').getBoundingClientRect())").Split(',');
            return new[] { int.Parse(corner[0]) + dx, int.Parse(corner[1]) + dy };
        }

        /// <summary>The addresses of the browser's pages, those that the page opened included.</summary>
        public List<string> Targets()
        {
            var urls = new List<string>();
            foreach (Dictionary<string, object> info in (System.Collections.IEnumerable)Send("Target.getTargets", new Dictionary<string, object>())["targetInfos"])
                if ((string)info["type"] == "page")
                    urls.Add((string)info["url"]);
            return urls;
        }

        /// <summary>A click on the element, the offset given from its top-left corner.</summary>
        public void ClickOn(string elementId, int dx = 5, int dy = 5, int clickCount = 1)
        {
            int[] at = PointOf(elementId, dx, dy);
            Click(at[0], at[1], clickCount);
        }

        public void Dispose()
        {
            try
            {
                if (!process.HasExited)
                    process.Kill();
                process.WaitForExit(10000);
            }
            catch (InvalidOperationException)
            {
            }
            process.Dispose();
        }
    }
}
