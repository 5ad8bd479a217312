namespace SuperMap.Desktop
{
    /// <summary>
    /// Raised when one or more route-event parameters change; the event args report which ones.
    /// </summary>
    internal delegate void RouteEventsParameterChangedHandler(object sender, RouteEventsParameterEventArgs e);
		
    /// <summary>
    /// 路由事件参数类型
    /// </summary>
    internal enum RouteEventsParameterType
    {
        /// <summary>
        /// Each member is a distinct bit, so several changed parameters can be combined with
        /// bitwise OR; None means no change.
        /// </summary>
        None = 0,
        /// <summary>
        /// 事件数据源 
        /// </summary>
        EventDatasource = 0x0001,
        /// <summary>
        /// 事件数据集
        /// </summary>
        EventDataset = 0x0002,
        /// <summary>
        /// 事件类型
        /// </summary>
        EventType = 0x0004,
        /// <summary>
        /// 路由标识字段
        /// </summary>
        RouteIDField = 0x0008,
        /// <summary>
        /// 参考字段
        /// </summary>
        MeasureField = 0x0010,
        /// <summary>
        /// 事件起点字段
        /// </summary>
        MeasureStartField = 0x0020,
        /// <summary>
        /// 事件终点字段
        /// </summary>
        MeasureEndField = 0x0040
    }
}
