using System;

namespace SuperMap.IS.Utility
{
	/// <summary>
	/// <para>地图server当前状态枚举类型。地图server是否可用由加载内核是否成功决定。
	/// 加载成功，地图server处于可用状态；加载失败，处于不可用状态。
	/// ＊当新创建一个地图server/卸载内核成功后，状态值为"ServerStatus.Unloaded"；
	/// ＊当加载内核成功，状态值为"ServerStatus.Loaded"；
	/// ＊当启动内核成功后，状态值为”ServerStatus.Started"； 
	/// ＊当暂停内核成功后，状态值为”ServerStatus.Paused"； 
	/// ＊当暂停后启动内核成功后，状态值为”ServerStatus.Started"；
	/// ＊当停止内核运行成功，状态值为“ServerStatus.Stopped”。
	///</para>
	/// </summary>
	[Serializable]
	public enum ServerStatus
	{
		/// <summary>
		/// 加载内核成功
		/// </summary>
		Loaded = 1,
		/// <summary>
		/// 启动内核正在执行
		/// </summary>
		Starting = 2,
		/// <summary>
		/// 启动内核成功
		/// </summary>
		Started = 3,
		/// <summary>
		/// 暂停内核成功
		/// </summary>
		Paused =4,
		/// <summary>
		/// 系统负载较高，但是还可以处理请求。
		/// </summary>
		Idled =5,
		/// <summary>
		/// 停止服务正在执行
		/// </summary>
		Stopping = 6,
		/// <summary>
		/// 停止内核执行成功
		/// </summary>
		Stopped = 7,
		/// <summary>
		/// 卸载内核成功
		/// </summary>
		Unloaded = 8
	}
}
