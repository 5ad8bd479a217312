// Stands in for xsp4's application host: lives in the site's application domain and hands each request of an HttpListener to ASP.NET.
using System;
using System.Net;
using System.Threading;
using System.Web;

namespace WebHost
{
    public sealed class Host : MarshalByRefObject
    {
        private HttpListener listener;

        public override object InitializeLifetimeService()
        {
            return null;
        }

        public void Listen(string prefix)
        {
            listener = new HttpListener();
            listener.Prefixes.Add(prefix);
            listener.Start();
            Thread accept = new Thread(() =>
            {
                while (true)
                {
                    HttpListenerContext context = listener.GetContext();
                    ThreadPool.QueueUserWorkItem(state => HttpRuntime.ProcessRequest(new ListenerWorkerRequest(context)));
                }
            });
            accept.IsBackground = true;
            accept.Start();
        }
    }
}
