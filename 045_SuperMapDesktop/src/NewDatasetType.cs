namespace SuperMap.Desktop
{
    /// <summary>
    /// 数据集类型枚举类
    /// -1 为模板集合
    /// </summary>
    public enum NewDatasetType : int
    {
        /// <summary>
        /// 模板数据集
        /// </summary>
        Template = -1,
        /// <summary>
        /// 点数据集
        /// </summary>
        Point = 1,
        /// <summary>
        ///  线数据集
        /// </summary>
        Line = 3,
        /// <summary>
        /// 面数据集
        /// </summary>
        Region = 5,
        /// <summary>
        /// 文本数据集
        /// </summary>
        Text = 7,
        /// <summary>
        /// CAD数据集
        /// </summary>
        CAD = 149,
        /// <summary>
        /// 属性表
        /// </summary>
        Tabular = 0,
        /// <summary>
        /// 三维点数据集
        /// </summary>
        Point3D = 101,
        /// <summary>
        /// 三维线数据集
        /// </summary>
        Line3D = 103,
        /// <summary>
        /// 三维面数据集
        /// </summary>
        Region3D = 105,
        /// <summary>
        /// 参数线
        /// </summary>
        ParametricLine = 8,
        /// <summary>
        /// 参数面
        /// </summary>
        ParametricRegion = 9,
        /// <summary>
        /// 影像集合
        /// </summary>
        ImageCollection = 200,
    }
}
