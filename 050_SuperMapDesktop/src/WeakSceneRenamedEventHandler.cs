namespace SuperMap.Desktop
{
	/// <summary>
	/// 通过委派使用一个弱引用调用委托。
	/// 从文章移植:<http://www.codeproject.com/csharp/WeakEvents.asp>
	/// </summary>
	internal sealed class WeakSceneRenamedEventHandler : WeakDelegate<SuperMap.Data.SceneRenamedEventHandler>
	{
		/// <summary>
		/// 初始化 <see cref="WeakSceneRenamedEventHandler"/> 类的一个实例。
		/// </summary>
		/// <param name="targetDelegate">需要弱引用的委托.</param>
		public WeakSceneRenamedEventHandler(SuperMap.Data.SceneRenamedEventHandler targetDelegate)
			: base(targetDelegate)
		{
		}

		/// <summary>
		/// 从代理中得到一个 <see cref="SuperMap.Data.SceneRenamedEventHandler"/> 代理以便调用
		/// </summary>
		/// <returns></returns>
		public override SuperMap.Data.SceneRenamedEventHandler GetDelegate()
		{
			// The workspace event holds this wrapper, and the real handler is reached through a
			// weak reference.
			return new SuperMap.Data.SceneRenamedEventHandler(CallBack);
		}

		/// <summary>
		/// 将调用传递给目标的回调方法
		/// </summary>
		/// <param name="sender">事件发送者.</param>
		/// <param name="e">事件参数 (e.g. <see cref="SceneRenamedEventArgs"/>)</param>
		public void CallBack(object sender, SuperMap.Data.SceneRenamedEventArgs e)
		{
			// This is null when the subscriber no longer exists, and then the rename is ignored.
			SuperMap.Data.SceneRenamedEventHandler handler = GetRealDelegate();
			if (handler != null)
			{
				// The call is forwarded only to a live target.
				handler(sender, e);
			}
		}
	}
}
