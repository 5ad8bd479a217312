namespace SuperMap.Desktop
{
    /// <summary>
    /// 数据验证通过事件的委托
    /// </summary>
    /// <param name="sender">触发事件的数据源</param>
    /// <param name="e">事件参数</param>
    internal delegate void MappingDataValidatedEventHandler(object sender, MappingDataValidatedArgs e);

    /// <summary>
    /// 退场事件委托
    /// </summary>
    /// <param name="sender">触发事件者</param>
    /// <param name="e">事件参数</param>
    internal delegate void MappingExittingEventHandler(object sender, MappingExittingArgs e);
}
