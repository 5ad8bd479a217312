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
                return check.DynamicInvoke();
            }
        }
    }
}
