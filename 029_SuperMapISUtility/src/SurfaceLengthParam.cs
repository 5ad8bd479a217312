using System;

namespace SuperMap.IS.Utility
{
    /// <summary>
    /// 表面距离量算的输入参数。
    /// </summary>
    [Serializable]
    public sealed class SurfaceLengthParam
    {
        /// <summary>源数据集名称</summary>
        public string Dataset;

        /// <summary>量算的线</summary>
        public Geometry Line;
    }

    /// <summary>
    /// 表面距离量算的结果。
    /// </summary>
    [Serializable]
    public sealed class SurfaceLengthResult
    {
        /// <summary>量算是否成功</summary>
        public bool Succeed;

        /// <summary>表面距离</summary>
        public double Length;

        /// <summary>量算失败时的提示信息</summary>
        public string Message;
    }
}
