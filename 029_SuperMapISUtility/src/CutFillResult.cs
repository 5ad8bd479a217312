/*
 * Holds the outcome of a surface cut/fill volume analysis: whether it succeeded, the name of the
 * result dataset and an error message. The public constructors set these fields. A matching
 * GetObjectData and private constructor save and restore them under the keys S, R and M.
 */
using System;
using System.Runtime.Serialization;
using System.Security.Permissions;

namespace SuperMap.IS.Utility
{
    /// <summary>
    /// 表面填挖体积分析结果类。
    /// </summary>
    [Serializable]
    public class CutFillResult : ISerializable
    {
        /// <summary>
        /// 表面填挖体积分析是否成功。
        /// </summary>
        public bool Succeed;
        /// <summary>
        /// 结果数据集名称。
        /// </summary>
        public string ResultDataset;
        /// <summary>
        /// 表面填挖体积分析出错的信息提示。
        /// </summary>
        public string Message;

        /// <summary>
        /// 表面填挖体积分析结果类构造函数。
        /// </summary>
        /// <param name="succeed">表面填挖体积分析是否成功。</param>
        /// <param name="resultDataset">表面填挖体积分析结果图层名。</param>
        /// <param name="message">表面填挖体积分析出错的信息提示。</param>
        public CutFillResult(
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
        /// 表面填挖体积分析结果类构造函数。
        /// </summary>
        /// <param name="succeed">表面填挖体积分析是否成功。</param>
        /// <param name="resultDataset">表面填挖体积分析结果图层名。</param>
        public CutFillResult(
            bool succeed, 
            string resultDataset)
        {
            // Message stays null when this overload is used. GetObjectData writes it anyway, so M
            // is present in every payload and the reader can always find it.
            this.Succeed = succeed;
            this.ResultDataset = resultDataset;
        }

        /// <summary>
        /// Because this constructor is private, outside code must create a result through one of
        /// the public constructors. Deserialization uses the SerializationInfo constructor instead.
        /// </summary>
        private CutFillResult(){}

        /// <summary>
        /// 用于序列化的方法。
        /// </summary>
        /// <param name="info">SerializationInfo对象。</param>
        /// <param name="context">StreamingContext对象。</param>
        [SecurityPermission(SecurityAction.LinkDemand, Flags = SecurityPermissionFlag.SerializationFormatter)]
        void ISerializable.GetObjectData(SerializationInfo info, StreamingContext context)
        {
            // The key names here and in the constructor below must stay identical.
            info.AddValue("S", this.Succeed);
            info.AddValue("R", this.ResultDataset);
            info.AddValue("M", this.Message);
        }

        private CutFillResult(SerializationInfo info, StreamingContext context)
        {
            this.Succeed = info.GetBoolean("S");
            this.ResultDataset = info.GetString("R");
            this.Message = info.GetString("M");
        }
    }
}
