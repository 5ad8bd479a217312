// Stands in for the part of the AjaxPro library that the code calls beyond its own Internal.AjaxPro files:
// runs an asynchronous request's work on the worker thread, then signals that it is done.
using System;

namespace Internal.AjaxPro
{
    internal class AjaxProcHelper
    {
        private readonly IAjaxProcessor m_processor;
        private readonly ImDone m_done;
        private readonly IntPtr m_token;

        public AjaxProcHelper(IAjaxProcessor processor, ImDone done, IntPtr token)
        {
            m_processor = processor;
            m_done = done;
            m_token = token;
        }

        public void Run()
        {
            try
            {
                m_processor.Run();
            }
            finally
            {
                m_done();
            }
        }
    }
}
