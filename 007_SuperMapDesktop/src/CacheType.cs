namespace SuperMap.Desktop
{
    /// <summary>
    /// internal类型枚举：Type of Cache
    /// </summary>
    /// <remarks>Type of Cache.</remarks>
    ///
    internal enum CacheType : int
    {
        /// <summary>
        /// 矢量3D缓存
        /// </summary>
        Vector3DCache = 0,
        /// <summary>
        /// 影像3D缓存
        /// </summary>
        Image3DCache = 1,
        /// <summary>
        /// 地形3D缓存
        /// </summary>
        Terrain3DCache = 2,
        /// <summary>
        /// 地图缓存
        /// </summary>
        MapCache = 3,
        /// <summary>
        /// 场景缓存
        /// </summary>
        SceneCache = 4,
        /// <summary>
        /// 纹理缓存
        /// </summary>
        TextureCache = 5
    }
}
