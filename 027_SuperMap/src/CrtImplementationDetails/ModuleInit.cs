/*
 * Runs a stack of cleanup delegates when the current application domain unloads or the process
 * exits, and declares an exception type used with it. A single instance, made by the static
 * constructor, subscribes one method to both events. AddHandler pushes delegates under a shared
 * lock. The unload method takes the same lock and invokes every stored delegate in stack order, so
 * pushes cannot interleave with a run.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Runtime.ConstrainedExecution;
using System.Runtime.Serialization;
using System.Security;
using System.Threading;

namespace CrtImplementationDetails
{
    #region class OpenMP Initializer/Uninitializer

    /// <exclude/>
    [SuppressMessage("Microsoft.Maintainability", "CA1047:DoNotDeclareProtectedMembersInSealedTypes")]
    internal class ModuleUninitializer : System.Collections.Stack
    {
        #region Singleton
        /// <summary>
        /// Shared by AddHandler and SingletonDomainUnload, so a push cannot happen while the stored
        /// handlers are being invoked.
        /// </summary>
        static object @lock = new object();
        [SecuritySafeCritical]
        private ModuleUninitializer()
        {
            // One delegate serves both events, so whichever is raised runs the whole stack; the
            // handlers stay on the stack after running.
            EventHandler joinDomain = new EventHandler(SingletonDomainUnload);
            AppDomain.CurrentDomain.DomainUnload += joinDomain;
            AppDomain.CurrentDomain.ProcessExit += joinDomain;
        }

        /// <summary>
        /// Assigned only by the static constructor; the instance constructor is private, so this is
        /// the one instance.
        /// </summary>
        internal static ModuleUninitializer _ModuleUninitializer;

        [SecurityCritical]
        static ModuleUninitializer() { _ModuleUninitializer = new ModuleUninitializer(); }
        #endregion


        [SecuritySafeCritical]
        [SuppressMessage("Microsoft.Reliability", "CA2006:UseSafeHandleToEncapsulateNativeResources")]
        internal void AddHandler(EventHandler handler)
        {
            // the add/remove needs to be atomic
            // the Stack class is already thread safe to readers, and we just need to guard against multiple writers
            bool shouldReleaseLock = false;
            RuntimeHelpers.PrepareConstrainedRegions();
            try
            {
                RuntimeHelpers.PrepareConstrainedRegions();
                // The ref overload sets shouldReleaseLock only once the lock is actually held, so
                // the finally block exits only a lock it owns.
                Monitor.Enter(@lock, ref shouldReleaseLock);
                // Prepares the delegate ahead of time so it can be invoked inside the constrained
                // region at unload.
                RuntimeHelpers.PrepareDelegate(handler);
                Push(handler);
            }
            finally
            {
                if (shouldReleaseLock) { Monitor.Exit(@lock); }
            }
        }

        [PrePrepareMethod]
        [SecurityCritical]
        private void SingletonDomainUnload(object source, EventArgs arguments)
        {
            bool shouldReleaseLock = false;
            RuntimeHelpers.PrepareConstrainedRegions();
            try
            {
                RuntimeHelpers.PrepareConstrainedRegions();
                Monitor.Enter(@lock, ref shouldReleaseLock);

                // A Stack enumerates from the most recent push, so handlers run in reverse order
                // of registration: push A then B, and B runs before A.
                System.Collections.IEnumerator enumerator = GetEnumerator();
                try
                {
                    while (enumerator.MoveNext())
                    {

                        ((EventHandler)(enumerator.Current))(source, arguments);
                    }
                }
                finally
                {
                    // A non-generic enumerator need not implement IDisposable, so it is disposed
                    // only if the cast succeeds.
                    IDisposable disposeEnum = enumerator as IDisposable;
                    if (disposeEnum != null) { disposeEnum.Dispose(); }
                }
            }
            finally
            {
                if (shouldReleaseLock) { Monitor.Exit(@lock); }
            }
        }
    }
    #endregion
    #region Serialization

    /// <exclude/>
    [Serializable]
    internal class OpenMPWithMultipleAppdomainsException : Exception
    {
        /// <summary>
        /// Serialization constructor, which lets the exception be rebuilt from SerializationInfo.
        /// </summary>
        protected OpenMPWithMultipleAppdomainsException(SerializationInfo info, StreamingContext context) : base(info, context) { }
        public OpenMPWithMultipleAppdomainsException() { }
    }
    #endregion
}
