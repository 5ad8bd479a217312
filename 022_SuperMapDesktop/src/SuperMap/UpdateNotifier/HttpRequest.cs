using System;
using System.Collections.Generic;
using System.Net;
using System.Text;
using SuperMap.Desktop;

namespace SuperMap.UpdateNotifier
{
    /// <summary>
    /// Asks the product centre (the core's CommonURL.ProductCenterURL, on this machine by default) for the
    /// latest version of a product: a GET with the arguments as query; the answer's text, or empty when no answer comes.
    /// </summary>
    internal static class HttpRequest
    {
        public static string Request(Dictionary<string, string> args)
        {
            StringBuilder url = new StringBuilder(CommonURL.ProductCenterURL);
            char separator = '?';
            foreach (KeyValuePair<string, string> arg in args)
            {
                url.Append(separator).Append(Uri.EscapeDataString(arg.Key)).Append('=').Append(Uri.EscapeDataString(arg.Value));
                separator = '&';
            }
            try
            {
                using (WebClient client = new WebClient())
                {
                    return client.DownloadString(url.ToString()).Trim();
                }
            }
            catch (WebException)
            {
                return string.Empty;
            }
        }
    }
}
