/*
 * Writes handler results directly to the response for ordinary XMLHttpRequest-style calls, with no
 * callback wrapping.
 */
using System.Web;

namespace SuperMap.IS.Ajax
{
    internal class XHRHttpContext : IHttpContext
    {
        public IHttpRequest request;
        private HttpContext httpContext;

        public IHttpRequest Request
        {
            get
            {
                return this.request;
            }
            set
            {
                this.request = value;
            }
        }

        public XHRHttpContext(HttpContext context)
        {
            httpContext = context;
        }

        public void Write(string result)
        {
            // A null result is sent as the text null rather than as an empty body.
            if (result != null)
            {
                httpContext.Response.Write(result);
            }
            else
            {
                httpContext.Response.Write("null");
            }
        }
    }
}
