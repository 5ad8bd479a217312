namespace SuperMap.Desktop
{
	/// <summary>
	/// 通过委派使用一个弱引用调用委托。
	/// 从文章移植:<http://www.codeproject.com/csharp/WeakEvents.asp>
	/// </summary>
	internal sealed class WeakActiveLayer3DsChangingEventHandler : WeakDelegate<ActiveLayer3DsChangingEventHandler>
	{
		/// <summary>
		/// 初始化 <see cref="WeakActiveLayer3DsChangingEventHandler"/> 类的一个实例。
		/// </summary>
		/// <param name="targetDelegate">需要弱引用的委托.</param>
        public WeakActiveLayer3DsChangingEventHandler(ActiveLayer3DsChangingEventHandler targetDelegate)
			: base(targetDelegate)
		{
		}

		/// <summary>
		/// 从代理中得到一个 <see cref="ActiveLayer3DsChangingEventHandler"/> 代理以便调用
		/// </summary>
		/// <returns></returns>
        public override ActiveLayer3DsChangingEventHandler GetDelegate()
		{
            // The event source subscribes to this wrapper's CallBack, so the listener can still be
            // collected while the source lives on.
            return new ActiveLayer3DsChangingEventHandler(CallBack);
		}

		/// <summary>
		/// 将调用传递给目标的回调方法
		/// </summary>
		/// <param name="sender">事件发送者.</param>
        /// <param name="e">事件参数 (e.g. <see cref="CancelEventArgs"/>)</param>
		public void CallBack(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// The handler is resolved at each call. It is null if its target has already been
			// garbage collected.
			ActiveLayer3DsChangingEventHandler handler = GetRealDelegate();
			if (handler != null)
			{
				// The same CancelEventArgs is passed through, so a handler that sets Cancel
				// affects the sender.
				handler(sender, e);
			}
		}
	}

}
