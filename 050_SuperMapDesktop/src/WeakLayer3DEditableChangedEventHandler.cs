namespace SuperMap.Desktop
{
	/// <summary>
	/// 通过委派使用一个弱引用调用委托。
	/// 从文章移植:<http://www.codeproject.com/csharp/WeakEvents.asp>
	/// </summary>
	internal sealed class WeakLayer3DEditableChangedEventHandler : WeakDelegate<SuperMap.Realspace.Layer3DEditableChangedEventHandler>
	{
		/// <summary>
		/// 初始化 <see cref="WeakLayer3DEditableChangedEventHandler"/> 类的一个实例。
		/// </summary>
		/// <param name="targetDelegate">需要弱引用的委托.</param>
		public WeakLayer3DEditableChangedEventHandler(SuperMap.Realspace.Layer3DEditableChangedEventHandler targetDelegate)
			: base(targetDelegate)
		{
		}

		/// <summary>
		/// 从代理中得到一个 <see cref="SuperMap.Realspace.Layer3DEditableChangedEventHandler"/> 代理以便调用
		/// </summary>
		/// <returns></returns>
		public override SuperMap.Realspace.Layer3DEditableChangedEventHandler GetDelegate()
		{
			// The source subscribes to CallBack so that the subscriber's lifetime is not extended.
			return new SuperMap.Realspace.Layer3DEditableChangedEventHandler(CallBack);
		}

		/// <summary>
		/// 将调用传递给目标的回调方法
		/// </summary>
		/// <param name="sender">事件发送者.</param>
		/// <param name="e">事件参数 (e.g. <see cref="Layer3DEditableChangedEventArgs"/>)</param>
		public void CallBack(object sender, SuperMap.Realspace.Layer3DEditableChangedEventArgs e)
		{
			// The real handler is looked up on each event and may be null after collection.
			SuperMap.Realspace.Layer3DEditableChangedEventHandler handler = GetRealDelegate();
			if (handler != null)
			{
				// The event reaches the handler only while its target is alive.
				handler(sender, e);
			}
		}
	}

}
