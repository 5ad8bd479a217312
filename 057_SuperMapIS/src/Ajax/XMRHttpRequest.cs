/*
 * Exposes an ASP.NET HttpRequest through IHttpRequest. Its indexer uses HttpRequest's combined
 * lookup over the query string, form, cookies and server variables.
 */
using System.Web;

namespace SuperMap.IS.Ajax
{
    internal class XMRHttpRequest : IHttpRequest
    {
        private HttpRequest httpRequest;

        public XMRHttpRequest(HttpRequest httpRequest)
        {
            this.httpRequest = httpRequest;
        }

        public string this[string key]
        {
            get
            {
                return httpRequest[key];
            }
        }
    }
}
