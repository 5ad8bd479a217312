/*
 * Reports the outcome of a raster value comparison as a success flag, the result dataset name and
 * an optional message. Instances are built through the public constructors and round-trip through
 * ISerializable under the keys S, R and M.
 */
using System;
using System.Text;
using System.Runtime.Serialization;
using System.Security.Permissions;

namespace SuperMap.IS.Utility
{
    /// <summary>
    /// 栅格数据的值域比较结果类。
    /// </summary>
    [Serializable]
    public class GridCompareResult : ISerializable
    {
        /// <summary>
        ///  构造函数
        /// </summary>
        /// <param name="succeed">分析是否成功</param>
        /// <param name="resultDataset">栅格分析的结果数据集</param>
        /// <param name="message">分析失败的错误信息或警告信息</param>
        public GridCompareResult(bool succeed, string resultDataset, string message)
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
        public GridCompareResult(bool succeed, string resultDataset)
        {
            // Message is not set by this overload and stays null, which serializes and
            // deserializes as null.
            this.Succeed = succeed;
            this.ResultDataset = resultDataset;
        }

        /// <summary>
        /// The parameterless constructor is private, so outside code must supply at least the
        /// success flag and result dataset.
        /// </summary>
        private GridCompareResult()
        {

        }

        /// <summary>
        /// 分析是否成功
        /// </summary>
        public bool Succeed;

        /// <summary>
        /// 栅格分析的结果数据集。
        /// </summary>
        public string ResultDataset;

        /// <summary>
        /// 分析失败的错误信息或警告信息。
        /// </summary>
        public string Message;

        #region 重载基类方法
        /// <summary>
        /// 序列化函数。
        /// </summary>
        /// <param name="info">序列化需要的数据</param>
        /// <param name="context">序列化所需的上下文数据。</param>
        [SecurityPermission(SecurityAction.LinkDemand, Flags = SecurityPermissionFlag.SerializationFormatter)]
        void ISerializable.GetObjectData(SerializationInfo info, StreamingContext context)
        {
            // These three keys are paired with the getters in the deserialization constructor;
            // changing one side alone makes reading throw SerializationException.
            info.AddValue("S", this.Succeed);
            info.AddValue("R", this.ResultDataset);
            info.AddValue("M", this.Message);
        }

        /// <summary>
        /// 反序列化函数。
        /// </summary>
        /// <param name="info">反序列化时需要的数据</param>
        /// <param name="context">反序列化所需的上下文数据。</param>
        private GridCompareResult(SerializationInfo info, StreamingContext context)
        {
            // Reads go by key, independent of the order the values were written in.
            this.Succeed = info.GetBoolean("S");
            this.ResultDataset = info.GetString("R");
            this.Message = info.GetString("M");
        }
        #endregion 
    }
}
