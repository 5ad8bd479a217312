/*
 * Holds the outcome of an overlay statistics analysis: a success flag, the name of the result
 * dataset and an error message. The public constructors set these fields. GetObjectData and the
 * private constructor save and restore them under the keys S, R and M.
 */
using System;
using System.Runtime.Serialization;
using System.Security.Permissions;

namespace SuperMap.IS.Utility
{
    /// <summary>
    /// 叠加分析统计结果类。
    /// </summary>
    [Serializable]
    public class OverlayStatisticsResult : ISerializable
    {
        /// <summary>
        /// 叠加分析统计是否成功。
        /// </summary>
        public bool Succeed;
        /// <summary>
        /// 结果数据集名称。
        /// </summary>
        public string ResultDataset;
        /// <summary>
        /// 叠加分析出错的信息提示。
        /// </summary>
        public string Message;

        /// <summary>
        /// 叠加分析统计结果类构造函数。
        /// </summary>
        /// <param name="succeed">叠加分析统计是否成功。</param>
        /// <param name="resultDataset">结果数据集名称。</param>
        /// <param name="message">叠加分析出错的信息提示。</param>
        public OverlayStatisticsResult(
            bool succeed,
            string resultDataset,
            string message)
        {
            // Use this overload when an error message must travel with the result.
            this.Succeed = succeed;
            this.ResultDataset = resultDataset;
            this.Message = message;
        }

        /// <summary>
        /// 叠加分析统计结果类构造函数。
        /// </summary>
        /// <param name="succeed">叠加分析统计是否成功。</param>
        /// <param name="resultDataset">结果数据集名称。</param>
        public OverlayStatisticsResult(
            bool succeed,
            string resultDataset)
        {
            // Message is left null on this path. It is still written as the M entry.
            this.Succeed = succeed;
            this.ResultDataset = resultDataset;
        }

        /// <summary>
        /// Because this constructor is private, outside code must supply the flag and the dataset
        /// name. Deserialization uses the SerializationInfo constructor instead.
        /// </summary>
        private OverlayStatisticsResult(){}

        /// <summary>
        /// 用于序列化的方法。
        /// </summary>
        /// <param name="info">SerializationInfo对象。</param>
        /// <param name="context">StreamingContext对象。</param>
        [SecurityPermission(SecurityAction.LinkDemand, Flags = SecurityPermissionFlag.SerializationFormatter)]
        void ISerializable.GetObjectData(SerializationInfo info, StreamingContext context)
        {
            // These keys must match the names read in the constructor below, key for key.
            info.AddValue("S", this.Succeed);
            info.AddValue("R", this.ResultDataset);
            info.AddValue("M", this.Message);
        }

        private OverlayStatisticsResult(SerializationInfo info, StreamingContext context)
        {
            this.Succeed = info.GetBoolean("S");
            this.ResultDataset = info.GetString("R");
            this.Message = info.GetString("M");
        }
    }
}
