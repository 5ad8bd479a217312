/*
 * Wraps an ordinary non-JSONP request as an XHRHttpContext whose parameters are read straight from
 * the live ASP.NET request.
 */
using System.Web;

namespace SuperMap.IS.Ajax
{
    internal class XHRHandler : IHandler
    {
        public IHttpContext Receive(HttpContext context)
        {
            XHRHttpContext httpContext = new XHRHttpContext(context);
            httpContext.Request = new XMRHttpRequest(context.Request);
            return httpContext;
        }
    }
}
