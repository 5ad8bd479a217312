namespace SuperMap.Desktop
{
	/// <summary>
	/// 通过委派使用一个弱引用调用委托。
	/// 从文章移植:<http://www.codeproject.com/csharp/WeakEvents.asp>
	/// </summary>
	internal sealed class WeakObjectSelectedEventHandler : WeakDelegate<SuperMap.UI.ObjectSelectedEventHandler>
	{
		/// <summary>
		/// 初始化 <see cref="WeakObjectSelectedEventHandler"/> 类的一个实例。
		/// </summary>
		/// <param name="targetDelegate">需要弱引用的委托.</param>
		public WeakObjectSelectedEventHandler(SuperMap.UI.ObjectSelectedEventHandler targetDelegate)
			: base(targetDelegate)
		{
		}

		/// <summary>
		/// 从代理中得到一个 <see cref="SuperMap.UI.ObjectSelectedEventHandler"/> 代理以便调用
		/// </summary>
		/// <returns></returns>
		public override SuperMap.UI.ObjectSelectedEventHandler GetDelegate()
		{
			// The source event is bound to CallBack instead of the subscriber, so the subscriber
			// stays collectable.
			return new SuperMap.UI.ObjectSelectedEventHandler(CallBack);
		}

		/// <summary>
		/// 将调用传递给目标的回调方法
		/// </summary>
		/// <param name="sender">事件发送者.</param>
		/// <param name="e">事件参数 (e.g. <see cref="ObjectSelectedEventArgs"/>)</param>
		public void CallBack(object sender, SuperMap.UI.ObjectSelectedEventArgs e)
		{
			// This may be null once the subscriber has been garbage collected.
			SuperMap.UI.ObjectSelectedEventHandler handler = GetRealDelegate();
			if (handler != null)
			{
				// Selection events reach the handler only while its target is alive.
				handler(sender, e);
			}
		}
	}



	/// <summary>
	/// 通过委派使用一个弱引用调用委托。
	/// 从文章移植:<http://www.codeproject.com/csharp/WeakEvents.asp>
	/// </summary>
	internal sealed class WeakObjectSelectChangedEventHandler : WeakDelegate<SuperMap.UI.ObjectSelectChangedEventHandler>
	{
		/// <summary>
		/// 初始化 <see cref="WeakObjectSelectChangedEventHandler"/> 类的一个实例。
		/// </summary>
		/// <param name="targetDelegate">需要弱引用的委托.</param>
		public WeakObjectSelectChangedEventHandler(SuperMap.UI.ObjectSelectChangedEventHandler targetDelegate)
			: base(targetDelegate)
		{
		}

		/// <summary>
		/// 从代理中得到一个 <see cref="SuperMap.UI.ObjectSelectChangedEventHandler"/> 代理以便调用
		/// </summary>
		/// <returns></returns>
		public override SuperMap.UI.ObjectSelectChangedEventHandler GetDelegate()
		{
			// The delegate handed to the source points at this wrapper.
			return new SuperMap.UI.ObjectSelectChangedEventHandler(CallBack);
		}

		/// <summary>
		/// 将调用传递给目标的回调方法
		/// </summary>
		/// <param name="sender">事件发送者.</param>
		/// <param name="e">事件参数 (e.g. <see cref="ObjectSelectChangedEventArgs"/>)</param>
		public void CallBack(object sender, SuperMap.UI.ObjectSelectChangedEventArgs e)
		{
			// The real handler is resolved per call and is null after the target is collected.
			SuperMap.UI.ObjectSelectChangedEventHandler handler = GetRealDelegate();
			if (handler != null)
			{
				// Sender and arguments are forwarded unchanged.
				handler(sender, e);
			}
		}
	}

}
