using SuperMap.Data;



namespace SuperMap.Desktop.UI

{
    /// <summary>

    /// 数据集类型

    /// </summary>

    internal enum DatasetCategory

    {

        /// <summary>

        /// 二维数据集类型

        /// </summary>

        Dataset2D,



        /// <summary>

        /// 三维数据集类型

        /// </summary>

        Dataset3D

    }

}
