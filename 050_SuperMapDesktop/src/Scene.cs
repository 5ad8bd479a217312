namespace SuperMap.Desktop
{
	/// <summary>
	/// 通过委派使用一个弱引用调用委托。
	/// 从文章移植:<http://www.codeproject.com/csharp/WeakEvents.asp>
	/// </summary>
	internal sealed class WeakStatusChangedEventHandler : WeakDelegate<SuperMap.Realspace.StatusChangedEventHandler>
	{
		/// <summary>
		/// 初始化 <see cref="WeakStatusChangedEventHandler"/> 类的一个实例。
		/// </summary>
		/// <param name="targetDelegate">需要弱引用的委托.</param>
		public WeakStatusChangedEventHandler(SuperMap.Realspace.StatusChangedEventHandler targetDelegate)
			: base(targetDelegate)
		{
		}

		/// <summary>
		/// 从代理中得到一个 <see cref="SuperMap.Realspace.StatusChangedEventHandler"/> 代理以便调用
		/// </summary>
		/// <returns></returns>
		public override SuperMap.Realspace.StatusChangedEventHandler GetDelegate()
		{
			// The event source holds only this wrapper, and the wrapper reaches the real handler
			// through a weak reference.
			return new SuperMap.Realspace.StatusChangedEventHandler(CallBack);
		}

		/// <summary>
		/// 将调用传递给目标的回调方法
		/// </summary>
		/// <param name="sender">事件发送者.</param>
		/// <param name="e">事件参数 (e.g. <see cref="StatusChangedEventArgs"/>)</param>
		public void CallBack(object sender, SuperMap.Realspace.StatusChangedEventArgs e)
		{
			// The real delegate is resolved on every call. It is null once the subscriber has been
			// collected.
			SuperMap.Realspace.StatusChangedEventHandler handler = GetRealDelegate();
			if (handler != null)
			{
				// Sender and arguments are forwarded unchanged.
				handler(sender, e);
			}
		}
	}



	/// <summary>
	/// 通过委派使用一个弱引用调用委托。
	/// 从文章移植:<http://www.codeproject.com/csharp/WeakEvents.asp>
	/// </summary>
	internal sealed class WeakStopArrivedEventHandler : WeakDelegate<SuperMap.Realspace.StopArrivedEventHandler>
	{
		/// <summary>
		/// 初始化 <see cref="WeakStopArrivedEventHandler"/> 类的一个实例。
		/// </summary>
		/// <param name="targetDelegate">需要弱引用的委托.</param>
		public WeakStopArrivedEventHandler(SuperMap.Realspace.StopArrivedEventHandler targetDelegate)
			: base(targetDelegate)
		{
		}

		/// <summary>
		/// 从代理中得到一个 <see cref="SuperMap.Realspace.StopArrivedEventHandler"/> 代理以便调用
		/// </summary>
		/// <returns></returns>
		public override SuperMap.Realspace.StopArrivedEventHandler GetDelegate()
		{
			// The source subscribes to CallBack, so the subscriber's lifetime is not extended by
			// the subscription.
			return new SuperMap.Realspace.StopArrivedEventHandler(CallBack);
		}

		/// <summary>
		/// 将调用传递给目标的回调方法
		/// </summary>
		/// <param name="sender">事件发送者.</param>
		/// <param name="e">事件参数 (e.g. <see cref="StopArrivedEventArgs"/>)</param>
		public void CallBack(object sender, SuperMap.Realspace.StopArrivedEventArgs e)
		{
			// The handler can be null after the subscriber is collected. In that case the arrival
			// event is ignored.
			SuperMap.Realspace.StopArrivedEventHandler handler = GetRealDelegate();
			if (handler != null)
			{
				handler(sender, e);
			}
		}
	}
}
