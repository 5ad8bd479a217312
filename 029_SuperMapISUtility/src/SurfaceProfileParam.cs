using System;

namespace SuperMap.IS.Utility
{
    /// <summary>
    /// 地表剖面分析的输入参数。
    /// </summary>
    [Serializable]
    public sealed class SurfaceProfileParam
    {
        /// <summary>源数据集名称</summary>
        public string Dataset;

        /// <summary>剖面线</summary>
        public Geometry Line;
    }

    /// <summary>
    /// 地表剖面分析的结果。
    /// </summary>
    [Serializable]
    public sealed class SurfaceProfileResult
    {
        /// <summary>分析是否成功</summary>
        public bool Succeed;

        /// <summary>地表剖面线</summary>
        public Geometry ProfileLine;

        /// <summary>分析失败时的提示信息</summary>
        public string Message;
    }
}
