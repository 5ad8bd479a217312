/*
 * Writes a handler's result back as a JSONP script call, using the callback name from the
 * request's jsonp parameter.
 */
namespace SuperMap.IS.Ajax
{
    using System.Text.RegularExpressions;
    using System.Web;
    using Internal.AjaxPro;

    internal class JSONPHttpContext : IHttpContext
    {
        private IHttpRequest request;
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

        public JSONPHttpContext(HttpContext context)
        {
            httpContext = context;
        }

        public void Write(string result)
        {
            string jsonp = request["jsonp"];
            // Nothing is written when the callback is missing or is not a dotted identifier path
            // such as cb.items[3]. Any other script text in jsonp therefore never reaches the
            // response.
            if (string.IsNullOrEmpty(jsonp) || !IsCallbackName(jsonp))
            {
                return;
            }
            result = JavaScriptUtil.QuoteString(result);
            // For a callback named cb, the output is cb( "…" ); with the quoted result passed as a
            // single string argument.
            httpContext.Response.Write(jsonp + "( \"" + result + "\" );");
        }

        private static bool IsCallbackName(string name)
        {
            return Regex.IsMatch(name, @"^[A-Za-z_$][0-9A-Za-z_$]*(?:\.[A-Za-z_$][0-9A-Za-z_$]*|\[[0-9]+\])*$");
        }
    }
}
