using System;

namespace SuperMap.IS.Utility
{
    /// <summary>
    /// 最小资源分配参数
    /// </summary>
    [Serializable]
    public class LocationsAllocateParam
    {
        /// <summary>
        /// 网络分析参数，用于描述目标参与网络分析时声明的参数
        /// </summary>
        public NetworkParams NetworkParams;

        /// <summary>
        /// 分配类型
        /// </summary>
        public LocationAllocateType LocationAllocateMode;

        /// <summary>
        /// 需要分配资源的设施数目
        /// </summary>
        public int LocationsCount;

        /// <summary>
        /// 中心点分配到的设施所在的路径是否按照“中心点分配到的设施”的方向
        /// </summary>
        public System.Nullable<bool> FromCenter = true;

        /// <summary>
        /// 分析结果是否需要返回以及返回的方式
        /// </summary>
        public DataReturnOption ResultCenterOption;

        /// <summary>
        /// 分析结果的设施列表是否需要返回以及返回的方式
        /// </summary>
        public DataReturnOption ResultCenterNodesTableOption;
    }


    /// <summary>
    /// 最小资源分配分析服务返回结果
    /// </summary>
    [Serializable]
    public class LocationsAllocateResult
    {
        /// <summary>
        /// 分析结果是否成功
        /// </summary>
        public bool Succeed;

        /// <summary>
        /// 事务的信息
        /// </summary>
        public string Message;

        /// <summary>
        /// 分析结果数据集的返回值
        /// </summary>
        public DataResult ResultCenterData;

        /// <summary>
        /// 分析结果的设施列表数据返回值
        /// </summary>
        public DataResult ResultCenterNodesTableData;
    }
}
