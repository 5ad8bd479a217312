/*
 * Abstract chat service exposed to client script under the given Ajax namespace. An implementation
 * sends messages to a room and returns either the messages after a given time or the last count
 * messages.
 */
using System;
using System.Web.SessionState;

using AjaxPro;

namespace Internal.AjaxPro.Services
{
    [AjaxNamespace("Internal.AjaxPro.Services.Chat")]
    public abstract class IChatService
    {
        [AjaxMethod]
        public abstract bool SendMessage(string room, string message);
        [AjaxMethod]
        public abstract object[] RetrieveNew(string room, DateTime lastRetreived);
        [AjaxMethod]
        public abstract object[] RetrieveLast(string room, int count);
	}
}
