// Stand-in for the licence servers that part 056's clients talk to: listens on the address and port of its settings
// (or of its arguments) until it is stopped, and refuses every licence asked of it.
using System;
using System.Configuration;
using System.Net;
using System.Threading;
using WebSocketSharp.Server;

namespace LicenseServer
{
    public static class Program
    {
        public static void Main(string[] args)
        {
            string address = args.Length > 0 ? args[0] : ConfigurationManager.AppSettings["Address"];
            int port = int.Parse(args.Length > 1 ? args[1] : ConfigurationManager.AppSettings["Port"]);
            Start(address, port);
            Console.WriteLine("Licence server stand-in on http://{0}:{1}/, refusing every licence.", address, port);
            Thread.Sleep(Timeout.Infinite);
        }

        // The education licence service answers HTTP posts; the private-cloud licence service speaks over a websocket.
        public static HttpServer Start(string address, int port)
        {
            HttpServer server = new HttpServer(IPAddress.Parse(address), port);
            server.OnPost += EducationService.Answer;
            server.AddWebSocketService<HeartService>(HeartService.Path);
            server.Start();
            return server;
        }
    }
}
