namespace SuperMap.IS.Utility
{
    /// <summary>
    /// 索引类型。
    /// </summary>
    public enum IndexType
    {
        /// <summary>未知索引类型。</summary>
        None = 1,

        /// <summary>R-Tree 树索引。</summary>
        RTree = 2,

        /// <summary>Q-Tree 树索引。</summary>
        QTree = 3,

        /// <summary>Tile瓦片索引。</summary>
        Tile = 4,

        /// <summary>动态索引，表示动态数据（如GPS）需要对数据建立动态索引。</summary>
        Dynamic = 5,
    }
}
