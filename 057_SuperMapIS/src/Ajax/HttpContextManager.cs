/*
 * Routes each incoming ASP.NET request to a transport wrapper. Requests without jsonpUserID go to
 * a new XHRHandler. JSONP requests are accepted only if either cross-domain configuration check
 * passes, and then go to the shared JSONPHandler. The result is null when the request is refused
 * with 404 or when a split JSONP request is still incomplete.
 */
using System.Web;

namespace SuperMap.IS.Ajax
{
    internal static class HttpContextManager
    {
        /// <summary>
        /// Guards the JSONP singleton and its per-user receivers, which are shared by all
        /// concurrent requests and are only touched inside this lock.
        /// </summary>
        private static object s_LockTarget = new object();
        public static IHttpContext Receive(HttpContext context)
        {
            string jsonpUserID = context.Request["jsonpUserID"];
            if (string.IsNullOrEmpty(jsonpUserID))
            {
                IHandler xhrHandler = new XHRHandler();
                return xhrHandler.Receive(context);
            }

            bool isCrossDomainRequestAllowedDebugInConfig = Helper.IsCrossDomainRequestAllowedDebugInConfig();
            if (!isCrossDomainRequestAllowedDebugInConfig)
            {
                bool isCrossDomainRequestAllowedInConfig = Helper.IsCrossDomainRequestAllowedInConfig();
                if (!isCrossDomainRequestAllowedInConfig)
                {
                    context.Response.StatusCode = 404;
                    context.Response.End();
                    return null;
                }
            }

            IHandler jsonpHandler;
            IHttpContext jsonpContext;
            lock (s_LockTarget)
            {
                jsonpHandler = JSONPHandler.GetInstance();
                jsonpContext = jsonpHandler.Receive(context);
            }
            return jsonpContext;
        }
    }
}
