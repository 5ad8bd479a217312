/*
 * Invokes a delegate with sender and event args through DynamicInvoke, and does nothing when the
 * delegate is null.
 */
using System;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 事件管理器
    /// </summary>
    class EventManager
    {
        public static void Raise(Delegate handler, object sender, EventArgs args)
        {
            Delegate d = System.Threading.Interlocked.CompareExchange(ref handler, null, null);
            if (d != null)
            {
                d.DynamicInvoke(sender, args);
            }
        }
    }
}
