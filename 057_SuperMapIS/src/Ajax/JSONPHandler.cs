/*
 * Keeps one JSONPReceiver per jsonpUserID, so that the sections of a split JSONP request from the
 * same client accumulate in one object. Both the instance and the dictionary are static, and
 * HttpContextManager only reaches them under its lock.
 */
using System.Collections.Generic;
using System.Web;

namespace SuperMap.IS.Ajax
{
    internal class JSONPHandler:IHandler
    {
        private static JSONPHandler instance;
        private static Dictionary<string, JSONPReceiver> jsonpHttpContextsReceiver;

        public IHttpContext Receive(HttpContext context)
        {
            if (jsonpHttpContextsReceiver == null)
            {
                jsonpHttpContextsReceiver = new Dictionary<string, JSONPReceiver>();
            }

            string userID = context.Request["jsonpUserID"];
            JSONPReceiver receiver = null;
            if (!jsonpHttpContextsReceiver.TryGetValue(userID, out receiver))
            {
                int sectionCount = 1;
                // On a parse failure TryParse writes 0 over the default. The receiver re-reads and
                // clamps the count on every request, so this value only seeds it.
                int.TryParse(context.Request["sectionCount"], out sectionCount);

                receiver = new JSONPReceiver(sectionCount);
                jsonpHttpContextsReceiver.Add(userID, receiver);
            }
            return receiver.Receive(context);
        }

        public static JSONPHandler GetInstance()
        {
            if (instance == null)
            {
                instance = new JSONPHandler();
            }
            return instance;
        }
    }
}
