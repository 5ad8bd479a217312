/*
 * Wraps the merged JSONP parameters as a read-only request. Its indexer returns null, rather than
 * throwing, for an absent key or when no dictionary was given.
 */
using System.Collections.Generic;

namespace SuperMap.IS.Ajax
{
    internal class JSONPHttpRequest : IHttpRequest
    {
        private Dictionary<string, string> queryStrings;

        public string this[string key]
        {
            get
            {
                if (queryStrings == null)
                {
                    return null;
                }
                if (queryStrings.ContainsKey(key))
                {
                    return queryStrings[key];
                }
                return null;
            }
        }

        public JSONPHttpRequest(Dictionary<string, string> queryStrings)
        {
            this.queryStrings = queryStrings;
        }
    }
}
