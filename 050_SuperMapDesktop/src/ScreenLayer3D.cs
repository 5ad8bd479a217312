namespace SuperMap.Desktop
{
	/// <summary>
	/// 通过委派使用一个弱引用调用委托。
	/// 从文章移植:<http://www.codeproject.com/csharp/WeakEvents.asp>
	/// </summary>
	internal sealed class WeakPropertiesChangedEventHandler : WeakDelegate<SuperMap.Realspace.PropertiesChangedEventHandler>
	{
		/// <summary>
		/// 初始化 <see cref="WeakPropertiesChangedEventHandler"/> 类的一个实例。
		/// </summary>
		/// <param name="targetDelegate">需要弱引用的委托.</param>
		public WeakPropertiesChangedEventHandler(SuperMap.Realspace.PropertiesChangedEventHandler targetDelegate)
			: base(targetDelegate)
		{
		}

		/// <summary>
		/// 从代理中得到一个 <see cref="SuperMap.Realspace.PropertiesChangedEventHandler"/> 代理以便调用
		/// </summary>
		/// <returns></returns>
		public override SuperMap.Realspace.PropertiesChangedEventHandler GetDelegate()
		{
			// The wrapper's CallBack is what the event source holds, so the subscriber stays
			// collectable.
			return new SuperMap.Realspace.PropertiesChangedEventHandler(CallBack);
		}

		/// <summary>
		/// 将调用传递给目标的回调方法
		/// </summary>
		/// <param name="sender">事件发送者.</param>
		/// <param name="e">事件参数 (e.g. <see cref="PropertiesChangedEventArgs"/>)</param>
		public void CallBack(object sender, SuperMap.Realspace.PropertiesChangedEventArgs e)
		{
			// The real delegate is resolved each time and may be null if its target no longer
			// exists.
			SuperMap.Realspace.PropertiesChangedEventHandler handler = GetRealDelegate();
			if (handler != null)
			{
				// Sender and arguments are forwarded without change.
				handler(sender, e);
			}
		}
	}



	/// <summary>
	/// 通过委派使用一个弱引用调用委托。
	/// 从文章移植:<http://www.codeproject.com/csharp/WeakEvents.asp>
	/// </summary>
	internal sealed class WeakScreenLayer3DVisibleChangedEventHandler : WeakDelegate<SuperMap.Realspace.ScreenLayer3DVisibleChangedEventHandler>
	{
		/// <summary>
		/// 初始化 <see cref="WeakScreenLayer3DVisibleChangedEventHandler"/> 类的一个实例。
		/// </summary>
		/// <param name="targetDelegate">需要弱引用的委托.</param>
		public WeakScreenLayer3DVisibleChangedEventHandler(SuperMap.Realspace.ScreenLayer3DVisibleChangedEventHandler targetDelegate)
			: base(targetDelegate)
		{
		}

		/// <summary>
		/// 从代理中得到一个 <see cref="SuperMap.Realspace.ScreenLayer3DVisibleChangedEventHandler"/> 代理以便调用
		/// </summary>
		/// <returns></returns>
		public override SuperMap.Realspace.ScreenLayer3DVisibleChangedEventHandler GetDelegate()
		{
			// Subscribing through CallBack keeps the event source from holding the listener
			// strongly.
			return new SuperMap.Realspace.ScreenLayer3DVisibleChangedEventHandler(CallBack);
		}

		/// <summary>
		/// 将调用传递给目标的回调方法
		/// </summary>
		/// <param name="sender">事件发送者.</param>
		/// <param name="e">事件参数 (e.g. <see cref="ScreenLayer3DVisibleChangedEventArgs"/>)</param>
		public void CallBack(object sender, SuperMap.Realspace.ScreenLayer3DVisibleChangedEventArgs e)
		{
			// This is null once the listener has been garbage collected.
			SuperMap.Realspace.ScreenLayer3DVisibleChangedEventHandler handler = GetRealDelegate();
			if (handler != null)
			{
				// The call is forwarded only while the target is still alive.
				handler(sender, e);
			}
		}
	}



	/// <summary>
	/// 通过委派使用一个弱引用调用委托。
	/// 从文章移植:<http://www.codeproject.com/csharp/WeakEvents.asp>
	/// </summary>
	internal sealed class WeakScreenLayer3DGeometryChangedEventHandler : WeakDelegate<SuperMap.Realspace.ScreenLayer3DGeometryChangedEventHandler>
	{
		/// <summary>
		/// 初始化 <see cref="WeakScreenLayer3DGeometryChangedEventHandler"/> 类的一个实例。
		/// </summary>
		/// <param name="targetDelegate">需要弱引用的委托.</param>
		public WeakScreenLayer3DGeometryChangedEventHandler(SuperMap.Realspace.ScreenLayer3DGeometryChangedEventHandler targetDelegate)
			: base(targetDelegate)
		{
		}

		/// <summary>
		/// 从代理中得到一个 <see cref="SuperMap.Realspace.ScreenLayer3DGeometryChangedEventHandler"/> 代理以便调用
		/// </summary>
		/// <returns></returns>
		public override SuperMap.Realspace.ScreenLayer3DGeometryChangedEventHandler GetDelegate()
		{
			// The event source references this wrapper, and the real handler is reached weakly.
			return new SuperMap.Realspace.ScreenLayer3DGeometryChangedEventHandler(CallBack);
		}

		/// <summary>
		/// 将调用传递给目标的回调方法
		/// </summary>
		/// <param name="sender">事件发送者.</param>
		/// <param name="e">事件参数 (e.g. <see cref="ScreenLayer3DGeometryChangedEventArgs"/>)</param>
		public void CallBack(object sender, SuperMap.Realspace.ScreenLayer3DGeometryChangedEventArgs e)
		{
			// The real handler is resolved per call. It may be null after collection.
			SuperMap.Realspace.ScreenLayer3DGeometryChangedEventHandler handler = GetRealDelegate();
			if (handler != null)
			{
				// The event goes to the handler only while its target is alive.
				handler(sender, e);
			}
		}
	}



	/// <summary>
	/// 通过委派使用一个弱引用调用委托。
	/// 从文章移植:<http://www.codeproject.com/csharp/WeakEvents.asp>
	/// </summary>
	internal sealed class WeakScreenLayer3DSelectedIndexChangedEventHandler : WeakDelegate<SuperMap.Realspace.ScreenLayer3DSelectedIndexChangedEventHandler>
	{
		/// <summary>
		/// 初始化 <see cref="WeakScreenLayer3DSelectedIndexChangedEventHandler"/> 类的一个实例。
		/// </summary>
		/// <param name="targetDelegate">需要弱引用的委托.</param>
		public WeakScreenLayer3DSelectedIndexChangedEventHandler(SuperMap.Realspace.ScreenLayer3DSelectedIndexChangedEventHandler targetDelegate)
			: base(targetDelegate)
		{
		}

		/// <summary>
		/// 从代理中得到一个 <see cref="SuperMap.Realspace.ScreenLayer3DSelectedIndexChangedEventHandler"/> 代理以便调用
		/// </summary>
		/// <returns></returns>
		public override SuperMap.Realspace.ScreenLayer3DSelectedIndexChangedEventHandler GetDelegate()
		{
			// The delegate bound to CallBack is what gets attached to the source event.
			return new SuperMap.Realspace.ScreenLayer3DSelectedIndexChangedEventHandler(CallBack);
		}

		/// <summary>
		/// 将调用传递给目标的回调方法
		/// </summary>
		/// <param name="sender">事件发送者.</param>
		/// <param name="e">事件参数 (e.g. <see cref="ScreenLayer3DSelectedIndexChangedEventArgs"/>)</param>
		public void CallBack(object sender, SuperMap.Realspace.ScreenLayer3DSelectedIndexChangedEventArgs e)
		{
			// This is null when the subscriber has been collected, and then the notification is
			// skipped.
			SuperMap.Realspace.ScreenLayer3DSelectedIndexChangedEventHandler handler = GetRealDelegate();
			if (handler != null)
			{
				// Sender and arguments are passed through unchanged.
				handler(sender, e);
			}
		}
	}



	/// <summary>
	/// 通过委派使用一个弱引用调用委托。
	/// 从文章移植:<http://www.codeproject.com/csharp/WeakEvents.asp>
	/// </summary>
	internal sealed class WeakScreenLayer3DRemovedEventHandler : WeakDelegate<SuperMap.Realspace.ScreenLayer3DRemovedEventHandler>
	{
		/// <summary>
		/// 初始化 <see cref="WeakScreenLayer3DRemovedEventHandler"/> 类的一个实例。
		/// </summary>
		/// <param name="targetDelegate">需要弱引用的委托.</param>
		public WeakScreenLayer3DRemovedEventHandler(SuperMap.Realspace.ScreenLayer3DRemovedEventHandler targetDelegate)
			: base(targetDelegate)
		{
		}

		/// <summary>
		/// 从代理中得到一个 <see cref="SuperMap.Realspace.ScreenLayer3DRemovedEventHandler"/> 代理以便调用
		/// </summary>
		/// <returns></returns>
		public override SuperMap.Realspace.ScreenLayer3DRemovedEventHandler GetDelegate()
		{
			// The source holds this wrapper rather than the subscriber itself.
			return new SuperMap.Realspace.ScreenLayer3DRemovedEventHandler(CallBack);
		}

		/// <summary>
		/// 将调用传递给目标的回调方法
		/// </summary>
		/// <param name="sender">事件发送者.</param>
		/// <param name="e">事件参数 (e.g. <see cref="ScreenLayer3DRemovedEventArgs"/>)</param>
		public void CallBack(object sender, SuperMap.Realspace.ScreenLayer3DRemovedEventArgs e)
		{
			// The real handler is resolved at call time and is null once its target is gone.
			SuperMap.Realspace.ScreenLayer3DRemovedEventHandler handler = GetRealDelegate();
			if (handler != null)
			{
				// The event is forwarded only to a live target.
				handler(sender, e);
			}
		}
	}
	

	/// <summary>
	/// 通过委派使用一个弱引用调用委托。
	/// 从文章移植:<http://www.codeproject.com/csharp/WeakEvents.asp>
	/// </summary>
	internal sealed class WeakScreenLayer3DClearedEventHandler : WeakDelegate<SuperMap.Realspace.ScreenLayer3DClearedEventHandler>
	{
		/// <summary>
		/// 初始化 <see cref="WeakScreenLayer3DClearedEventHandler"/> 类的一个实例。
		/// </summary>
		/// <param name="targetDelegate">需要弱引用的委托.</param>
		public WeakScreenLayer3DClearedEventHandler(SuperMap.Realspace.ScreenLayer3DClearedEventHandler targetDelegate)
			: base(targetDelegate)
		{
		}

		/// <summary>
		/// 从代理中得到一个 <see cref="SuperMap.Realspace.ScreenLayer3DClearedEventHandler"/> 代理以便调用
		/// </summary>
		/// <returns></returns>
		public override SuperMap.Realspace.ScreenLayer3DClearedEventHandler GetDelegate()
		{
			// The source event is bound to CallBack, so the subscriber is not kept alive by the
			// subscription.
			return new SuperMap.Realspace.ScreenLayer3DClearedEventHandler(CallBack);
		}

		/// <summary>
		/// 将调用传递给目标的回调方法
		/// </summary>
		/// <param name="sender">事件发送者.</param>
		/// <param name="e">事件参数 (e.g. <see cref="EventArgs"/>)</param>
		public void CallBack(object sender, System.EventArgs e)
		{
			// This may be null if the subscriber has been collected.
			SuperMap.Realspace.ScreenLayer3DClearedEventHandler handler = GetRealDelegate();
			if (handler != null)
			{
				// The plain EventArgs is forwarded unchanged.
				handler(sender, e);
			}
		}
	}
}
