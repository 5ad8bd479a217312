using System;

namespace SuperMap.IS.Utility
{
    /// <summary>
    /// 表面面积量算的输入参数。
    /// </summary>
    [Serializable]
    public sealed class SurfaceAreaParam
    {
        /// <summary>源数据集名称</summary>
        public string Dataset;

        /// <summary>量算的区域</summary>
        public Geometry Region;
    }

    /// <summary>
    /// 表面面积量算的结果。
    /// </summary>
    [Serializable]
    public sealed class SurfaceAreaResult
    {
        /// <summary>量算是否成功</summary>
        public bool Succeed;

        /// <summary>表面面积</summary>
        public double Area;

        /// <summary>量算失败时的提示信息</summary>
        public string Message;
    }
}
