// Stands in for the map server's host program: publishes the service pool, the spatial server and the map service over .NET Remoting.
using System;
using System.Collections;
using System.Configuration;
using System.Globalization;
using System.IO;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Channels;
using System.Runtime.Remoting.Channels.Tcp;
using System.Runtime.Serialization.Formatters;
using System.Threading;

namespace MapService
{
    /// <summary>
    /// mono MapService.exe [address] [port] [maps] [output folder] [output URL]: the arguments override the settings of MapService.exe.config.
    /// </summary>
    internal static class Program
    {
        private static void Main(string[] args)
        {
            string address = args.Length > 0 ? args[0] : ConfigurationManager.AppSettings["MapServer_Address"];
            int port = int.Parse(args.Length > 1 ? args[1] : ConfigurationManager.AppSettings["MapServer_Port"], CultureInfo.InvariantCulture);
            string maps = args.Length > 2 ? args[2] : ConfigurationManager.AppSettings["MapServer_Maps"];
            string[] mapNames = maps.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);

            string folder = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, args.Length > 3 ? args[3] : ConfigurationManager.AppSettings["MapServer_OutputFolder"] ?? "output"));
            Directory.CreateDirectory(folder);
            string url = args.Length > 4 ? args[4] : ConfigurationManager.AppSettings["MapServer_OutputUrl"];
            if (string.IsNullOrEmpty(url))
            {
                url = new Uri(folder + Path.DirectorySeparatorChar).AbsoluteUri;
            }

            IDictionary properties = new Hashtable();
            properties["name"] = "MapService";
            properties["port"] = port;
            properties["bindTo"] = address;
            BinaryServerFormatterSinkProvider formatter = new BinaryServerFormatterSinkProvider();
            formatter.TypeFilterLevel = TypeFilterLevel.Full;
            ChannelServices.RegisterChannel(new TcpChannel(properties, null, formatter), false);

            MapService mapService = new MapService(mapNames, folder, url.TrimEnd('/') + "/");
            RemotingServices.Marshal(mapService, "MapService");
            RemotingServices.Marshal(new SpatialServer(mapNames, port), "SpatialServer");
            RemotingServices.Marshal(new ServicePool(mapService), "ServicePool");

            Console.WriteLine("Map service on tcp://{0}:{1}/ with maps {2}; images in {3}", address, port, string.Join(", ", mapNames), folder);
            Thread.Sleep(Timeout.Infinite);
        }
    }
}
