namespace SuperMap.Desktop
{
    /// <summary>
    /// 影像集合项类型状态常量。
    /// </summary>
    internal enum ImageCollectionItemType
    {
       /// <summary>
       /// 不确定的类型。
       /// </summary>
        UnKnown = 0,
       /// <summary>
       /// 数据集。
       /// </summary>
        Dataset = 1,
       /// <summary>
       /// 文件。
       /// </summary>
        File = 2
    }
}
