using System;

namespace SuperMap.IS.Utility
{
    /// <summary>
    /// 设施中心点查找选址中表示设施中心点或者中心节点的类。
    /// </summary>
    [Serializable]
    public class Center
    {
        /// <summary>
        /// 设施中心点类型
        /// </summary>
        public CenterCandidateType CandidateType;

        /// <summary>
        /// 设施中心点（CandidateType 为 CenterPoint 时有效）
        /// </summary>
        public int ID;

        /// <summary>
        /// 设施中心点或中心节点与其他点的最大阻值。（大部分情况下等于MaxWeight）
        /// </summary>
        public double MaxImpedance;

        /// <summary>
        /// 设施中心点或中心节点资源量。（大部分情况下等于Impedance）
        /// </summary>
        public double Resource;
    }
}
