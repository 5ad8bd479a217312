namespace SuperMap.Desktop
{
	/// <summary>
	/// 通过委派使用一个弱引用调用委托。
	/// 从文章移植:<http://www.codeproject.com/csharp/WeakEvents.asp>
	/// </summary>
	internal sealed class WeakLayer3DAddedEventHandler : WeakDelegate<SuperMap.Realspace.Layer3DAddedEventHandler>
	{
		/// <summary>
		/// 初始化 <see cref="WeakLayer3DAddedEventHandler"/> 类的一个实例。
		/// </summary>
		/// <param name="targetDelegate">需要弱引用的委托.</param>
		public WeakLayer3DAddedEventHandler(SuperMap.Realspace.Layer3DAddedEventHandler targetDelegate)
			: base(targetDelegate)
		{
		}

		/// <summary>
		/// 从代理中得到一个 <see cref="SuperMap.Realspace.Layer3DAddedEventHandler"/> 代理以便调用
		/// </summary>
		/// <returns></returns>
		public override SuperMap.Realspace.Layer3DAddedEventHandler GetDelegate()
		{
			// The delegate bound to CallBack is what the layer collection holds.
			return new SuperMap.Realspace.Layer3DAddedEventHandler(CallBack);
		}

		/// <summary>
		/// 将调用传递给目标的回调方法
		/// </summary>
		/// <param name="sender">事件发送者.</param>
		/// <param name="e">事件参数 (e.g. <see cref="Layer3DAddedEventArgs"/>)</param>
		public void CallBack(object sender, SuperMap.Realspace.Layer3DAddedEventArgs e)
		{
			// The real handler is looked up each call and may be null after collection.
			SuperMap.Realspace.Layer3DAddedEventHandler handler = GetRealDelegate();
			if (handler != null)
			{
				// The event is forwarded only to a live subscriber.
				handler(sender, e);
			}
		}
	}



	/// <summary>
	/// 通过委派使用一个弱引用调用委托。
	/// 从文章移植:<http://www.codeproject.com/csharp/WeakEvents.asp>
	/// </summary>
	internal sealed class WeakLayer3DRemovedEventHandler : WeakDelegate<SuperMap.Realspace.Layer3DRemovedEventHandler>
	{
		/// <summary>
		/// 初始化 <see cref="WeakLayer3DRemovedEventHandler"/> 类的一个实例。
		/// </summary>
		/// <param name="targetDelegate">需要弱引用的委托.</param>
		public WeakLayer3DRemovedEventHandler(SuperMap.Realspace.Layer3DRemovedEventHandler targetDelegate)
			: base(targetDelegate)
		{
		}

		/// <summary>
		/// 从代理中得到一个 <see cref="SuperMap.Realspace.Layer3DRemovedEventHandler"/> 代理以便调用
		/// </summary>
		/// <returns></returns>
		public override SuperMap.Realspace.Layer3DRemovedEventHandler GetDelegate()
		{
			// The collection references the wrapper, so the subscriber can still be collected.
			return new SuperMap.Realspace.Layer3DRemovedEventHandler(CallBack);
		}

		/// <summary>
		/// 将调用传递给目标的回调方法
		/// </summary>
		/// <param name="sender">事件发送者.</param>
		/// <param name="e">事件参数 (e.g. <see cref="Layer3DRemovedEventArgs"/>)</param>
		public void CallBack(object sender, SuperMap.Realspace.Layer3DRemovedEventArgs e)
		{
			// This is null once the target is gone, and then the removal notice is dropped.
			SuperMap.Realspace.Layer3DRemovedEventHandler handler = GetRealDelegate();
			if (handler != null)
			{
				// Sender and arguments are passed through as they were received.
				handler(sender, e);
			}
		}
	}
}
