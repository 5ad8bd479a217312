/*
 * Marks an HTTP response as publicly cacheable for a given span. The cache policy's private
 * max-age field is written through reflection before the public setters run on the same policy
 * object. Those setters then set public cacheability, an absolute expiry of now plus the span, and
 * the max-age header value.
 */
using System;
using System.Web;
using System.Reflection;
using System.Web.SessionState;

namespace SuperMap.IS.Ajax
{
    internal static class AspNetCacheUtility
    {
        public static void Cache(TimeSpan duration, HttpContext context)
        {
            // get the Response, and set the caching
            HttpCachePolicy cache = context.Response.Cache;
            //设置Expires以后不用再设置ETag和LastModified，IE请求的时候可以直接在客户端缓存，不用和服务器端进行交互
            s_maxAgeField.SetValue(cache, duration);
            cache.SetCacheability(HttpCacheability.Public);
            // Expiry uses local server time. Example: a 10-minute duration at 09:00 gives an
            // Expires of 09:10.
            cache.SetExpires(DateTime.Now.Add(duration));
            cache.SetMaxAge(duration);
        }

        /// <summary>
        /// This field is following an ASP.NET 1.0 convention
        /// that is not following the ASP.NET 2.0 convention
        /// </summary>
        private static FieldInfo s_maxAgeField = typeof(HttpCachePolicy).GetField("_maxAge", BindingFlags.Instance | BindingFlags.NonPublic)
            ?? typeof(HttpCachePolicy).GetField("MaxAge", BindingFlags.Instance | BindingFlags.NonPublic); // Mono's name of the field
    }
}
