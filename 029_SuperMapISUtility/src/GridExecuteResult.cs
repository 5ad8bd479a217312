/*
 * Holds the outcome of a grid calculation: whether it succeeded, the name of the result dataset
 * and an error message. The public constructors set these fields. GetObjectData and the private
 * constructor save and restore them under the keys S, R and M.
 */
using System;
using System.Runtime.Serialization;
using System.Security.Permissions;

namespace SuperMap.IS.Utility
{
    /// <summary>
    /// 栅格计算器结果类。
    /// </summary>
    [Serializable]
    public class GridExecuteResult : ISerializable
    {
        /// <summary>
        /// 栅格计算器参数类是否成功。
        /// </summary>
        public bool Succeed;
        /// <summary>
        /// 结果数据集名称。
        /// </summary>
        public string ResultDataset;
        /// <summary>
        /// 出错的信息提示。
        /// </summary>
        public string Message;

        /// <summary>
        /// 栅格计算器结果类构造函数。
        /// </summary>
        /// <param name="succeed">栅格计算器参数类是否成功。</param>
        /// <param name="resultDataset">结果数据集名称。</param>
        /// <param name="message">出错的信息提示。</param>
        public GridExecuteResult(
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
        /// 栅格计算器结果类构造函数。
        /// </summary>
        /// <param name="succeed">栅格计算器参数类是否成功。</param>
        /// <param name="resultDataset">结果数据集名称。</param>
        public GridExecuteResult(
            bool succeed,
            string resultDataset)
        {
            // Message stays null on this path. GetObjectData still writes it, so the reader can
            // always find the M key.
            this.Succeed = succeed;
            this.ResultDataset = resultDataset;
        }

        /// <summary>
        /// Because this constructor is private, outside code must pass at least the flag and the
        /// dataset name. Deserialization goes through the SerializationInfo constructor instead.
        /// </summary>
        private GridExecuteResult() { }

        /// <summary>
        /// 用于序列化的方法。
        /// </summary>
        /// <param name="info">SerializationInfo对象。</param>
        /// <param name="context">StreamingContext对象。</param>
        [SecurityPermission(SecurityAction.LinkDemand, Flags = SecurityPermissionFlag.SerializationFormatter)]
        void ISerializable.GetObjectData(SerializationInfo info, StreamingContext context)
        {
            // These keys must stay identical to the names read in the constructor below.
            info.AddValue("S", this.Succeed);
            info.AddValue("R", this.ResultDataset);
            info.AddValue("M", this.Message);
        }

        private GridExecuteResult(SerializationInfo info, StreamingContext context)
        {
            this.Succeed = info.GetBoolean("S");
            this.ResultDataset = info.GetString("R");
            this.Message = info.GetString("M");
        }
    }
}
