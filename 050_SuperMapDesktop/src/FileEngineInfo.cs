namespace SuperMap.Desktop
{
    #region 辅助类
    /// <summary>
    /// 产品线类型
    /// </summary>
    internal class FileEngineInfo
    {
        /// <summary>
        /// 产品
        /// </summary>
        internal SuperMap.Data.EngineType m_engineType;

        /// <summary>
        /// 后缀名
        /// </summary>
        internal string m_fileExt;

        /// <summary>
        /// 产品名称
        /// </summary>
        internal string m_name;

    }
    #endregion
}
