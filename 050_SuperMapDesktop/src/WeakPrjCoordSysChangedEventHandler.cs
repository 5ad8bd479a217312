/*
 * Forwards projection-coordinate-system change events through the WeakDelegate base. GetDelegate
 * gives the event source a handler bound to CallBack. CallBack asks the base for the target
 * through GetRealDelegate and calls it only when that returns non-null, so the event is otherwise
 * dropped.
 */
using PrjCoordSysChangedEventHandler = SuperMap.Desktop.CommonToolkit.PrjCoordSysWrap.PrjCoordSysChangedEventHandler;
using PrjCoordSysChangedEventArgs = SuperMap.Desktop.CommonToolkit.PrjCoordSysWrap.PrjCoordSysChangedEventArgs;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 通过委派使用一个弱引用调用委托。
    /// 从文章移植:<http://www.codeproject.com/csharp/WeakEvents.asp>
    /// </summary>
    internal sealed class WeakPrjCoordSysChangedEventHandler : WeakDelegate<PrjCoordSysChangedEventHandler>
    {
        /// <summary>
        /// 初始化 <see cref="WeakPrjCoordSysChangedEventHandler"/> 类的一个实例。
        /// </summary>
        /// <param name="targetDelegate">需要弱引用的委托.</param>
        public WeakPrjCoordSysChangedEventHandler(PrjCoordSysChangedEventHandler targetDelegate)
            : base(targetDelegate)
        {
        }

        /// <summary>
        /// 从代理中得到一个 <see cref="PrjCoordSysChangedEventHandler"/> 代理以便调用
        /// </summary>
        /// <returns></returns>
        public override PrjCoordSysChangedEventHandler GetDelegate()
        {
            // A new delegate is made on each call. Delegates with the same target and method
            // compare equal, so a fresh one still works with -=.
            return new PrjCoordSysChangedEventHandler(CallBack);
        }

        /// <summary>
        /// 将调用传递给目标的回调方法
        /// </summary>
        /// <param name="sender">事件发送者.</param>
        /// <param name="e">事件参数 (e.g. <see cref="PrjCoordSysChangedEventArgs"/>)</param>
        public void CallBack(object sender, PrjCoordSysChangedEventArgs e)
        {
            // A local copy is taken so the null check and the call use the same value.
            PrjCoordSysChangedEventHandler handler = GetRealDelegate();
            if (handler != null)
            {
                handler(sender, e);
            }
        }
    }
}
