using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using Tests.Support;

namespace Tests.P051_SuperMapISWeb
{
    /// <summary>Starts the map service stand-in (stubs/MapService) as its own process, as the README's start command does.</summary>
    public sealed class MapServices : IDisposable
    {
        private readonly Process process;
        // One generator for all: two made at the same tick would hand out the same ports to fixtures built side by side.
        private static readonly Random random = new Random();

        /// <summary>Images go to the given folder under the given URL, else to a new folder under their file URLs.</summary>
        public MapServices(string address, int port, string maps, string output = null, string outputUrl = "")
        {
            output = output ?? Programs.NewFolder("output");
            var start = new ProcessStartInfo("mono", "\"" + Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "MapService.exe") + "\" " + address + " " + port + " \"" + maps + "\" \"" + output + "\" \"" + outputUrl + "\"")
            {
                UseShellExecute = false,
                RedirectStandardOutput = true,
            };
            process = Process.Start(start);
            // The service prints one line once it listens.
            process.StandardOutput.ReadLine();
        }

        /// <summary>A port below 10000 (the code's single-server range) free on each of the given addresses.</summary>
        public static int FreePort(params string[] addresses)
        {
            while (true)
            {
                int port;
                lock (random)
                    port = random.Next(8000, 9999);
                try
                {
                    foreach (string address in addresses)
                    {
                        var listener = new TcpListener(IPAddress.Parse(address), port);
                        listener.Start();
                        listener.Stop();
                    }
                    return port;
                }
                catch (SocketException)
                {
                }
            }
        }

        public void Dispose()
        {
            if (!process.HasExited)
                process.Kill();
            process.WaitForExit();
            process.Dispose();
        }
    }
}
