/*
 * Collects the query strings of one client's JSONP request, which may arrive split over several
 * HTTP requests tagged with sectionCount and sectionIndex. An unsplit request becomes a context at
 * once. Split sections are buffered by index until the expected number has arrived. The values of
 * each key are then concatenated in index order into one request, and the buffers are reset.
 */
using System;
using System.Collections.Generic;
using System.Web;

namespace SuperMap.IS.Ajax
{
    /// <summary>
    /// 接收Jsonp请求的接收器
    /// </summary>
    internal class JSONPReceiver
    {
        private int sectionCount;
        /// <summary>
        /// Counts the sections buffered since the last merge.
        /// </summary>
        private int receivedCount;
        private Dictionary<int, Dictionary<string, string>> tempQueryStrings;
        /// <summary>
        /// Holds every key seen across the buffered sections, in first-seen order.
        /// </summary>
        private List<string> tempKeys;

        public JSONPReceiver(int sectionCount)
        {
            this.sectionCount = sectionCount;
        }

        public JSONPHttpContext Receive(HttpContext context)
        {
            // A missing or unparsable sectionCount becomes 0 and is then treated as 1, meaning
            // unsplit.
            int.TryParse(context.Request["sectionCount"], out sectionCount);
            if (sectionCount <= 1)
            {
                sectionCount = 1;
                return ReceiveAllQueryStrings(context);
            }
            else
            {
                int sectionIndex = 0;
                int.TryParse(context.Request["sectionIndex"], out sectionIndex);
                return ReceiveSubQueryStrings(context, sectionIndex);
            }
        }

        /// <summary>
        /// 解析消息体为HttpContext
        /// </summary>
        /// <param name="context">当前请求的上下文</param>
        /// <returns></returns>
        private JSONPHttpContext ReceiveAllQueryStrings(HttpContext context)
        {
            JSONPHttpContext httpContext = new JSONPHttpContext(context);
            Dictionary<string, string> queryStrings = new Dictionary<string, string>();
            foreach (string key in context.Request.QueryString.AllKeys)
            {
                // The section control parameters are dropped, so handlers see only the payload.
                if (key != "sectionIndex" && key != "sectionCount")
                {
                    queryStrings.Add(key, context.Request.QueryString[key]);
                }
            }
            httpContext.Request = new JSONPHttpRequest(queryStrings);
            return httpContext;
        }

        private JSONPHttpContext ReceiveSubQueryStrings(HttpContext context, int sectionIndex)
        {
            if (tempQueryStrings == null)
            {
                tempQueryStrings = new Dictionary<int, Dictionary<string, string>>();
            }
            if (tempKeys == null)
            {
                tempKeys = new List<string>();
            }

            Dictionary<string, string> queryStrings = new Dictionary<string, string>();
            // If a sectionIndex repeats before the merge, Dictionary.Add throws ArgumentException.
            tempQueryStrings.Add(sectionIndex, queryStrings);

            foreach (string key in context.Request.QueryString.AllKeys)
            {
                queryStrings.Add(key, context.Request.QueryString[key]);
                if (!tempKeys.Contains(key))
                {
                    tempKeys.Add(key);
                }
            }

            receivedCount++;

            // The merge is triggered by the count alone, so sections may arrive in any order.
            // Their indexes must still run from 0 to sectionCount-1 for the lookups below.
            if (receivedCount == sectionCount)
            {
                queryStrings = new Dictionary<string, string>();
                foreach (string key in tempKeys)
                {
                    if (key != "sectionIndex" && key != "sectionCount")
                    {
                        if (key == "jsonpUserID")
                        {
                            if (!queryStrings.ContainsKey(key))
                            {
                                // The user ID is taken from section 0 alone rather than
                                // concatenated.
                                queryStrings.Add(key, tempQueryStrings[0][key]);
                            }
                        }
                        else
                        {
                            string value = string.Empty;
                            // For example, with 2 sections, data=ab in section 0 and data=cd in
                            // section 1 merge to data=abcd. A section lacking the key adds
                            // nothing.
                            for (int i = 0; i < tempQueryStrings.Count; ++i)
                            {
                                if (tempQueryStrings[i].ContainsKey(key))
                                {
                                    value = value + tempQueryStrings[i][key];
                                }
                            }
                            queryStrings.Add(key, value);
                        }
                    }
                }
                // Resetting the buffers lets this same receiver accept the user's next split
                // request.
                tempQueryStrings.Clear();
                tempQueryStrings = null;
                tempKeys.Clear();
                tempKeys = null;
                receivedCount = 0;

                JSONPHttpContext httpContext = new JSONPHttpContext(context);
                httpContext.Request = new JSONPHttpRequest(queryStrings);
                return httpContext;
            }
            else
            {
                // An incomplete request yields null, which HttpContextManager returns unchanged.
                return null;
            }
        }
    }
}
