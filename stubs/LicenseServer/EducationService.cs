// Stand-in for the education licence service: its address list names this server itself as the one licence server,
// and that licence server refuses every licence file asked of it.
using System.Text;
using WebSocketSharp.Server;

namespace LicenseServer
{
    internal static class EducationService
    {
        internal const string AddressListPath = "/edu/api/v1/external/eduServer";
        internal const string LicenseFilePath = "/edu/api/v1/external/licenseFile";

        internal static void Answer(object sender, HttpRequestEventArgs e)
        {
            string path = e.Request.Url.AbsolutePath;
            string json;
            if (path == AddressListPath)
            {
                json = "{\"message\":\"成功\",\"des\":\"licence servers\",\"ips\":[\"http://" + e.Request.Url.Authority + "\"]}";
            }
            else if (path == LicenseFilePath)
            {
                json = "{\"message\":\"refused\",\"des\":\"No education licence is granted.\",\"data\":\"\",\"validity\":\"\"}";
            }
            else
            {
                e.Response.StatusCode = 404;
                e.Response.Close();
                return;
            }
            byte[] body = Encoding.UTF8.GetBytes(json);
            e.Response.ContentType = "application/json";
            e.Response.ContentEncoding = Encoding.UTF8;
            e.Response.ContentLength64 = body.Length;
            e.Response.Close(body, true);
        }
    }
}
