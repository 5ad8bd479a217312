// Stand-in for the private-cloud (BS) licence service's websocket: it lists no licence modules and answers every
// licence request for the modules asked with an empty licence.
using System.Text.RegularExpressions;
using WebSocketSharp;
using WebSocketSharp.Server;

namespace LicenseServer
{
    internal class HeartService : WebSocketBehavior
    {
        internal const string Path = "/api/v1/external/websocket/heart/";
        private const string Separator = "____";

        protected override void OnMessage(MessageEventArgs e)
        {
            string data = e.Data ?? string.Empty;
            if (data.StartsWith("GETALLFEATURES" + Separator))
            {
                Send("GETALLFEATURES" + Separator + "{\"code\":1,\"des\":\"No licence module is available.\",\"features\":[]}");
            }
            else if (data.StartsWith("APPLYLICENSE" + Separator))
            {
                string featureIds = Regex.Match(data, "\"featureCodes\":\"([^\"]*)\"").Groups[1].Value;
                Send("APPLYLICENSE" + Separator + "{\"featureIds\":\"" + featureIds + "\",\"licenseXml\":\"\",\"ips\":\"\"}");
            }
        }
    }
}
