namespace SuperMap.Desktop
{
	/// <summary>
	/// 通过委派使用一个弱引用调用委托。
	/// 从文章移植:<http://www.codeproject.com/csharp/WeakEvents.asp>
	/// </summary>
	internal sealed class WeakEditHandleEventHandler : WeakDelegate<SuperMap.UI.EditHandleEventHandler>
	{
		/// <summary>
		/// 初始化 <see cref="WeakEditHandleEventHandler"/> 类的一个实例。
		/// </summary>
		/// <param name="targetDelegate">需要弱引用的委托.</param>
		public WeakEditHandleEventHandler(SuperMap.UI.EditHandleEventHandler targetDelegate)
			: base(targetDelegate)
		{
		}

		/// <summary>
		/// 从代理中得到一个 <see cref="SuperMap.UI.EditHandleEventHandler"/> 代理以便调用
		/// </summary>
		/// <returns></returns>
		public override SuperMap.UI.EditHandleEventHandler GetDelegate()
		{
			// The returned delegate points at this wrapper's CallBack rather than at the real
			// handler, so the event source holds no strong reference to the handler's target.
			return new SuperMap.UI.EditHandleEventHandler(CallBack);
		}

		/// <summary>
		/// 将调用传递给目标的回调方法
		/// </summary>
		/// <param name="sender">事件发送者.</param>
		/// <param name="e">事件参数 (e.g. <see cref="EditHandleEventArgs"/>)</param>
		public void CallBack(object sender, SuperMap.UI.EditHandleEventArgs e)
		{
			// The real delegate is fetched on every call. It can come back null once its target
			// has been collected.
			SuperMap.UI.EditHandleEventHandler handler = GetRealDelegate();
			// When the target is gone the event is dropped silently and the sender is not told.
			if (handler != null)
			{
				handler(sender, e);
			}
		}
	}
}
