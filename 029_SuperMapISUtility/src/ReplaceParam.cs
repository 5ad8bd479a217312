/*
 * Gathers the inputs for a grid replace operation: the source dataset, a table name with a source
 * field and a replacement field, the result dataset name and an overwrite flag. The caller sets
 * all six fields directly. GetObjectData writes them under the keys D, T, S, RN, RD and OIE, and
 * the private deserialization constructor reads exactly those keys. A rename on one side must
 * therefore be made on the other side too.
 */
namespace SuperMap.IS.Utility
{
    using System;
    using System.Runtime.Serialization;
    using System.Security.Permissions;

    /// <summary>
    /// 栅格取代参数类参数类，设置栅格取代服务中相关的参数。
    /// </summary>
    [Serializable]
    public class ReplaceParam : ISerializable
    {
        #region 接口成员

        /// <summary>服务器端已知的栅格数据集名称。</summary>
        public string Dataset;
        public string TableName;
        public string SourceFieldName;
        public string ReplaceFieldName;
        public string ResultDataset;
        public bool OverwriteIfExists;

        #endregion
        /// <summary>
        /// 构造函数。
        /// </summary>
        public ReplaceParam() { }

        #region ISerializable 成员
        [SecurityPermission(
            SecurityAction.LinkDemand, Flags = SecurityPermissionFlag.SerializationFormatter)]
        void ISerializable.GetObjectData(SerializationInfo info, StreamingContext context)
        {
            info.AddValue("D", this.Dataset);
            info.AddValue("T", this.TableName);
            info.AddValue("S", this.SourceFieldName);
            info.AddValue("RN", this.ReplaceFieldName);
            info.AddValue("RD", this.ResultDataset);
            info.AddValue("OIE", this.OverwriteIfExists);

        }

        private ReplaceParam(SerializationInfo info, StreamingContext context)
        {
            this.Dataset = info.GetString("D");
            this.TableName = info.GetString("T");
            this.SourceFieldName = info.GetString("S");
            this.ReplaceFieldName = info.GetString("RN");
            this.ResultDataset = info.GetString("RD");
            // GetBoolean throws a SerializationException if OIE is missing from the stored data.
            this.OverwriteIfExists = info.GetBoolean("OIE");
        }
        #endregion
    }
}
