// Stands in for Debian's xsp4 as the example site's web server: its command line (--root, --address, --port, --nonstop), ASP.NET's ApplicationHost doing the rest.
using System;
using System.Globalization;
using System.IO;
using System.Threading;
using System.Web.Hosting;

namespace WebHost
{
    /// <summary>
    /// mono bin/WebHost.exe [--root folder] [--address 127.0.0.1] [--port 8080] [--nonstop], started in the site's folder.
    /// The site runs in its own application domain, where the site's web requests use Mono's own TLS library.
    /// </summary>
    internal static class Program
    {
        private static void Main(string[] args)
        {
            string root = Directory.GetCurrentDirectory();
            string address = "127.0.0.1";
            int port = 8080;
            bool nonstop = false;
            for (int i = 0; i < args.Length; i++)
            {
                switch (args[i])
                {
                    case "--root": root = Path.GetFullPath(args[++i]); break;
                    case "--address": address = args[++i]; break;
                    case "--port": port = int.Parse(args[++i], CultureInfo.InvariantCulture); break;
                    case "--nonstop": nonstop = true; break;
                    default: throw new ArgumentException("Unknown option " + args[i]);
                }
            }
            Host host = (Host)ApplicationHost.CreateApplicationHost(typeof(Host), "/", root);
            string prefix = "http://" + address + ":" + port.ToString(CultureInfo.InvariantCulture) + "/";
            host.Listen(prefix);
            Console.WriteLine("Listening on port {0}: {1} serves {2}", port, prefix, root);
            if (nonstop)
            {
                Thread.Sleep(Timeout.Infinite);
            }
            Console.WriteLine("Hit Return to stop the server.");
            Console.ReadLine();
        }
    }
}
