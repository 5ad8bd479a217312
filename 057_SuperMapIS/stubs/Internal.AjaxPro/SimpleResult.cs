// Stands in for the part of the AjaxPro library that the code calls beyond its own Internal.AjaxPro files:
// the IAsyncResult handed to ASP.NET for an asynchronous script request.
using System;
using System.Threading;

namespace Internal.AjaxPro
{
    internal class SimpleResult : IAsyncResult
    {
        private readonly ManualResetEvent m_done = new ManualResetEvent(false);

        public object AsyncState { get { return null; } }

        public WaitHandle AsyncWaitHandle { get { return m_done; } }

        public bool CompletedSynchronously { get { return false; } }

        public bool IsCompleted { get { return m_done.WaitOne(0); } }
    }
}
