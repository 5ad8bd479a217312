using System;

namespace Tests.Support
{
    /// <summary>
    /// Runs a check in an application domain of its own whose base folder ends in a separator, as a
    /// program's does (the desktop joins "../Configuration" straight onto it), and with the desktop's
    /// statics fresh. The check is a static method; what it returns comes back by value.
    /// </summary>
    public static class DesktopDomain
    {
        public static T Run<T>(Func<T> check)
        {
            AppDomainSetup setup = new AppDomainSetup { ApplicationBase = AppDomain.CurrentDomain.BaseDirectory.TrimEnd('/', '\\') + "/" };
            AppDomain domain = AppDomain.CreateDomain("desktop", null, setup);
            try
            {
                Runner runner = (Runner)domain.CreateInstanceAndUnwrap(typeof(Runner).Assembly.FullName, typeof(Runner).FullName);
                return (T)runner.Run(check);
            }
            finally
            {
                AppDomain.Unload(domain);
            }
        }

        private sealed class Runner : MarshalByRefObject
        {
            public object Run(Delegate check)
            {
                try
                {
                    return check.DynamicInvoke();
                }
                finally
                {
                    CloseWindows();
                }
            }

            // The domain's windows are disposed, and the finalizers of what they left run, while the domain's display
            // connection stands: left to the unloading of the domain, a control's double buffer is finalized after the
            // display is gone, Mono's finalizer fails on it and the unloading times out, ending the test run.
            private static void CloseWindows()
            {
                foreach (System.Windows.Forms.Form form in new System.Collections.ArrayList(System.Windows.Forms.Application.OpenForms))
                {
                    try
                    {
                        form.Dispose();
                    }
                    catch (Exception)
                    {
                    }
                }
                GC.Collect();
                GC.WaitForPendingFinalizers();
            }
        }
    }
}
