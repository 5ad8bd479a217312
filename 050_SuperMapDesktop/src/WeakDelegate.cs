using System;
using System.Reflection;

namespace SuperMap.Desktop
{
    /// <summary>
    /// Holds a delegate through a weak reference to its target, so that subscribing to an event does
    /// not keep the subscriber alive. Subclasses hand out a delegate (GetDelegate) that forwards to
    /// the real one while its target lives; once it is gone, RemoveDelegateCode unsubscribes it.
    /// </summary>
    internal abstract class WeakDelegate<T> where T : class
    {
        private readonly WeakReference m_target;
        private readonly MethodInfo m_method;
        private T m_delegate;

        protected WeakDelegate(T targetDelegate)
        {
            Delegate d = targetDelegate as Delegate;
            if (d == null)
            {
                throw new ArgumentNullException("targetDelegate");
            }
            m_target = d.Target == null ? null : new WeakReference(d.Target);
            m_method = d.Method;
        }

        /// <summary>Unsubscribes the forwarding delegate from its event.</summary>
        public Action<T> RemoveDelegateCode { get; set; }

        /// <summary>The forwarding delegate to subscribe to the event.</summary>
        public abstract T GetDelegate();

        /// <summary>The real delegate, or null (after unsubscribing) once its target has been collected.</summary>
        protected T GetRealDelegate()
        {
            if (m_target == null)
            {
                return System.Delegate.CreateDelegate(typeof(T), m_method) as T;
            }
            object target = m_target.Target;
            if (target != null)
            {
                return System.Delegate.CreateDelegate(typeof(T), target, m_method) as T;
            }
            if (RemoveDelegateCode != null && m_delegate != null)
            {
                RemoveDelegateCode(m_delegate);
                RemoveDelegateCode = null;
            }
            return null;
        }

        public static implicit operator T(WeakDelegate<T> weak)
        {
            if (weak.m_delegate == null)
            {
                weak.m_delegate = weak.GetDelegate();
            }
            return weak.m_delegate;
        }
        public T Delegate { get { return GetDelegate(); } }
    }
}
