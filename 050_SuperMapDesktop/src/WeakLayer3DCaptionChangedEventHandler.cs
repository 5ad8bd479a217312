namespace SuperMap.Desktop
{
	/// <summary>
	/// 通过委派使用一个弱引用调用委托。
	/// 从文章移植:<http://www.codeproject.com/csharp/WeakEvents.asp>
	/// </summary>
	internal sealed class WeakLayer3DCaptionChangedEventHandler : WeakDelegate<SuperMap.Realspace.Layer3DCaptionChangedEventHandler>
	{
		/// <summary>
		/// 初始化 <see cref="WeakLayer3DCaptionChangedEventHandler"/> 类的一个实例。
		/// </summary>
		/// <param name="targetDelegate">需要弱引用的委托.</param>
		public WeakLayer3DCaptionChangedEventHandler(SuperMap.Realspace.Layer3DCaptionChangedEventHandler targetDelegate)
			: base(targetDelegate)
		{
		}

		/// <summary>
		/// 从代理中得到一个 <see cref="SuperMap.Realspace.Layer3DCaptionChangedEventHandler"/> 代理以便调用
		/// </summary>
		/// <returns></returns>
		public override SuperMap.Realspace.Layer3DCaptionChangedEventHandler GetDelegate()
		{
			// The source keeps only this wrapper, and the real handler is held weakly.
			return new SuperMap.Realspace.Layer3DCaptionChangedEventHandler(CallBack);
		}

		/// <summary>
		/// 将调用传递给目标的回调方法
		/// </summary>
		/// <param name="sender">事件发送者.</param>
		/// <param name="e">事件参数 (e.g. <see cref="Layer3DCaptionChangedEventArgs"/>)</param>
		public void CallBack(object sender, SuperMap.Realspace.Layer3DCaptionChangedEventArgs e)
		{
			// The real handler is resolved per call. It is null if the subscriber has been
			// collected.
			SuperMap.Realspace.Layer3DCaptionChangedEventHandler handler = GetRealDelegate();
			if (handler != null)
			{
				// The event is forwarded only to a target that still exists.
				handler(sender, e);
			}
		}
	}
}
