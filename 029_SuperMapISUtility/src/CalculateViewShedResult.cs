/*
 * Holds the outcome of a ground line-of-sight analysis: a success flag, the name of the output
 * dataset and an error message. The two public constructors fill these fields. GetObjectData and
 * the private constructor save and restore the three fields under the keys S, R and M.
 */
using System;
using System.Runtime.Serialization;
using System.Security.Permissions;

namespace SuperMap.IS.Utility
{
    /// <summary>
    /// 地面通视分析结果类。
    /// </summary>
    [Serializable]
    public class CalculateViewShedResult : ISerializable
    {
        /// <summary>
        /// 地面通视分析是否成功。
        /// </summary>
        public bool Succeed;
        /// <summary>
        /// 地面通视分析结果图层名。
        /// </summary>
        public string ResultDataset;
        /// <summary>
        /// 地面通视分析出错的信息提示。
        /// </summary>
        public string Message;

        /// <summary>
        /// 地面通视分析结果类构造函数。
        /// </summary>
        /// <param name="succeed">地面通视分析是否成功。</param>
        /// <param name="resultDataset">地面通视分析结果图层名。</param>
        /// <param name="message">地面通视分析出错的信息提示。</param>
        public CalculateViewShedResult(
            bool succeed, 
            string resultDataset, 
            string message)
        {
            // This is the failure-capable path: a caller can pass the error text here along with
            // the flag and the dataset name.
            this.Succeed = succeed;
            this.ResultDataset = resultDataset;
            this.Message = message;
        }

        /// <summary>
        /// 地面通视分析结果类构造函数。
        /// </summary>
        /// <param name="succeed">地面通视分析是否成功。</param>
        /// <param name="resultDataset">地面通视分析结果图层名。</param>
        public CalculateViewShedResult(
            bool succeed, 
            string resultDataset)
        {
            // Message is left null on this path, so the result carries only the flag and the
            // dataset name. GetObjectData still writes M as a null entry.
            this.Succeed = succeed;
            this.ResultDataset = resultDataset;
        }

        /// <summary>
        /// Because this constructor is private, outside code must use a public constructor and
        /// supply at least the flag and the dataset name. Deserialization does not go through this
        /// constructor; it uses the SerializationInfo constructor below.
        /// </summary>
        private CalculateViewShedResult() { }

        /// <summary>
        /// 用于序列化的方法。
        /// </summary>
        /// <param name="info">SerializationInfo对象。</param>
        /// <param name="context">StreamingContext对象。</param>
        [SecurityPermission(SecurityAction.LinkDemand, Flags = SecurityPermissionFlag.SerializationFormatter)]
        void ISerializable.GetObjectData(SerializationInfo info, StreamingContext context)
        {
            // These keys must match the names read in the serialization constructor, because
            // values are looked up by name.
            info.AddValue("S", this.Succeed);
            info.AddValue("R", this.ResultDataset);
            info.AddValue("M", this.Message);
        }

        private CalculateViewShedResult(SerializationInfo info, StreamingContext context)
        {
            this.Succeed = info.GetBoolean("S");
            this.ResultDataset = info.GetString("R");
            this.Message = info.GetString("M");
        }
    }
}
