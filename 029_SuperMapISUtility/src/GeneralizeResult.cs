/*
 * Reports the outcome of a generalization run. It holds a success flag, the result dataset name
 * for the success case and a message for the failure case. Callers fill it through one of the two
 * public constructors. It serializes its three fields under the keys S, R and M, and the private
 * constructor reads those keys back.
 */
namespace SuperMap.IS.Utility
{
    using System;
    using System.Runtime.Serialization;
    using System.Security.Permissions;

    /// <summary>
    /// 矢量数据集抽稀分析中"一种”抽稀分析结果类，用于矢量数据集的压缩或者简化后的结果。
    /// </summary>
    [Serializable]
    public class GeneralizeResult : ISerializable
    {
        #region 接口成员

        /// <summary>
        /// 表示生成结果是否成功。
        /// </summary>
        public bool Succeed;

        /// <summary>
        /// 成功时，代表返回的数据集名称。
        /// </summary>
        public string ResultDataset;

        /// <summary>
        /// 失败时，代表返回的错误信息。
        /// </summary>
        public string Message;
        #endregion

        #region 构造函数

        /// <summary>
        /// 构造函数。
        /// </summary>
        public GeneralizeResult(bool succeed, string resultDataset, string message)
        {
            this.Succeed = succeed;
            this.ResultDataset = resultDataset;
            this.Message = message;
        }

        /// <summary>
        /// 构造函数。
        /// </summary>
        public GeneralizeResult(bool succeed, string resultDataset)
        {
            // Message is left null here. It is still written under key M, and a null string is
            // read back as null.
            this.Succeed = succeed;
            this.ResultDataset = resultDataset;
        }

        /// <summary>
        /// 默认构造函数
        /// </summary>
        private GeneralizeResult()
        {
        }
        #endregion

        #region ISerializable 成员
        [SecurityPermission(
            SecurityAction.LinkDemand, Flags =
SecurityPermissionFlag.SerializationFormatter)]
        void ISerializable.GetObjectData(SerializationInfo info, StreamingContext context)
        {
            info.AddValue("S", this.Succeed);
            info.AddValue("R", this.ResultDataset);
            info.AddValue("M", this.Message);
        }

        /// <summary>
        /// The formatter calls this constructor through reflection during deserialization. Its keys
        /// must match those in GetObjectData, because GetBoolean and GetString throw a
        /// SerializationException when a key is missing.
        /// </summary>
        private GeneralizeResult(SerializationInfo info, StreamingContext context)
        {
            this.Succeed = info.GetBoolean("S");
            this.ResultDataset = info.GetString("R");
            this.Message = info.GetString("M");
        }
        #endregion
    }
}
