namespace SuperMap.IS.Utility
{
    using System;
    
    /// <summary>
    /// 地图更新频率类型
    /// </summary>
    [Serializable]
    public enum MapFrequency
    {
        /// <summary><para>无效频度</para></summary>
        Undefined = 0,
        /// <summary><para>高频</para></summary>
        High = 1,
        /// <summary><para>正常</para></summary>
        Normal = 2,
        /// <summary><para>低频</para></summary>
        Low = 3,
        /// <summary><para>实时：服务端每次重新出图，不用已有的图片</para></summary>
        Realtime = 4,
        /// <summary><para>只出一次：同一参数的图片出过一次后直接返回它</para></summary>
        OnceOneReturn = 5,
        /// <summary><para>不更新：图片出过后不再重画</para></summary>
        No = 6,
        /// <summary><para>按需：请求时按当前参数出图</para></summary>
        REQUIREMENT = 7,
    }
}
