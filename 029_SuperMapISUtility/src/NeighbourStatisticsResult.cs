/*
 * Reports the outcome of a neighborhood statistics run as a success flag, the result dataset name
 * and an optional message. These are set at construction and carried through ISerializable under
 * the keys S, R and M.
 */
using System;
using System.Runtime.Serialization;
using System.Security.Permissions;

namespace SuperMap.IS.Utility
{
    /// <summary>
    /// <para>NeighbourStatisticsResult 邻域统计分析结果类。</para>
    /// </summary>
    [Serializable]
    public class NeighbourStatisticsResult : ISerializable
    {
        /// <summary>
        /// 构造函数 
        /// </summary>
        /// <param name="succeed">分析是否成功 。</param>
        /// <param name="resultDataset">栅格分析的结果数据集。</param>
        /// <param name="message">分析失败的错误信息或警告信息。</param>
        public NeighbourStatisticsResult(bool succeed, string resultDataset, string message)
        {
            this.Succeed = succeed;
            this.ResultDataset = resultDataset;
            this.Message = message;
        }
        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="succeed">分析是否成功</param>
        /// <param name="resultDataset">栅格分析的结果数据集</param>
        public NeighbourStatisticsResult(bool succeed, string resultDataset)
        {
            // The two-argument form leaves Message null; it serializes as null, and GetString
            // returns null for it.
            this.Succeed = succeed;
            this.ResultDataset = resultDataset;
        }

        /// <summary>
        /// This constructor is private, so callers outside the class must use one that sets the
        /// success flag and result dataset.
        /// </summary>
        private NeighbourStatisticsResult() { }

        #region 内部变量

        /// <summary>
        /// <para>是否完成分析。</para>
        /// </summary>
        public bool Succeed;

        /// <summary>
        /// <para>邻域统计分析的结果数据集。</para> 
        /// </summary>
        public string ResultDataset;

        /// <summary>
        /// <para>分析失败的错误信息或警告信息。</para>
        /// </summary>
        public string Message;
        #endregion 

        #region 重载基类方法

        /// <summary>
        /// 序列化函数 
        /// </summary>
        /// <param name="info">序列化时需要的数据。</param>
        /// <param name="context">序列化时所需的上下文。</param>
        [SecurityPermission(SecurityAction.LinkDemand, Flags = SecurityPermissionFlag.SerializationFormatter)]
        void ISerializable.GetObjectData(SerializationInfo info, StreamingContext context)
        {

            // Keys must stay paired with the getters in the deserialization constructor; a key
            // written under a different name makes reading fail with SerializationException.
            info.AddValue("S", this.Succeed);
            info.AddValue("R", this.ResultDataset);
            info.AddValue("M", this.Message);


        }

        /// <summary>
        /// 反序列化函数
        /// </summary>
        /// <param name="info">反序列化时所需的数据。</param>
        /// <param name="context">反序列化时所需的上下文数据。</param>
        private NeighbourStatisticsResult(SerializationInfo info, StreamingContext context)
        {
            // Values are fetched by key, so the order of reads does not have to match the order of
            // writes.
            this.Succeed = info.GetBoolean("S");
            this.ResultDataset = info.GetString("R");
            this.Message = info.GetString("M");
        }
        #endregion
    }
}
