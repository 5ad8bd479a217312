using System;

namespace SuperMap.IS.Utility
{
    /// <summary>
    ///枚举，空间自相关性分析的方法。
    /// </summary>
    [Serializable]
    public enum SpatialAutocorrelationMethod
    {
        /// <summary>
        /// 全局Moran 指数。
        /// </summary>
        Moran=0,
        /// <summary>
        /// 局部Moran 指数。
        /// </summary>
        LocalMoran=1,
        /// <summary>
        /// 全局Geary 指数。
        /// </summary>
        Geary=2
    }
}
