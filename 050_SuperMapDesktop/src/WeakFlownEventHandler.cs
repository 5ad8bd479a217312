namespace SuperMap.Desktop
{
	/// <summary>
	/// 通过委派使用一个弱引用调用委托。
	/// 从文章移植:<http://www.codeproject.com/csharp/WeakEvents.asp>
	/// </summary>
	internal sealed class WeakFlownEventHandler : WeakDelegate<SuperMap.UI.FlownEventHandler>
	{
		/// <summary>
		/// 初始化 <see cref="WeakFlownEventHandler"/> 类的一个实例。
		/// </summary>
		/// <param name="targetDelegate">需要弱引用的委托.</param>
		public WeakFlownEventHandler(SuperMap.UI.FlownEventHandler targetDelegate)
			: base(targetDelegate)
		{
		}

		/// <summary>
		/// 从代理中得到一个 <see cref="SuperMap.UI.FlownEventHandler"/> 代理以便调用
		/// </summary>
		/// <returns></returns>
		public override SuperMap.UI.FlownEventHandler GetDelegate()
		{
			// The flight event source holds only this wrapper.
			return new SuperMap.UI.FlownEventHandler(CallBack);
		}

		/// <summary>
		/// 将调用传递给目标的回调方法
		/// </summary>
		/// <param name="sender">事件发送者.</param>
		/// <param name="e">事件参数 (e.g. <see cref="FlownEventArgs"/>)</param>
		public void CallBack(object sender, SuperMap.UI.FlownEventArgs e)
		{
			// This is null once the subscriber has been collected.
			SuperMap.UI.FlownEventHandler handler = GetRealDelegate();
			if (handler != null)
			{
				// Sender and arguments are forwarded unchanged.
				handler(sender, e);
			}
		}
	}
}
