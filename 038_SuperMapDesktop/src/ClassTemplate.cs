namespace SuperMap.Desktop
{
    /// <summary>
    /// 类模板
    /// </summary>
    internal class ClassTemplate
    {
        #region 构造函数

        /// <summary>
        /// 默认构造函数，初始化实例。
        /// </summary>
        public ClassTemplate()
        {
        }
        #endregion
    }
}
