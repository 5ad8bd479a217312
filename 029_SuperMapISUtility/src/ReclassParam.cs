/*
 * Bundles the inputs for a grid reclassification: the source dataset name, a RemapTable with the
 * mapping rules, the output pixel format, the result dataset name and an overwrite flag. Callers
 * set the fields directly. GetObjectData writes them under the keys D, RT, O, R and OIE, and the
 * private constructor reads the same keys back.
 */
namespace SuperMap.IS.Utility
{
    using System;
    using System.Runtime.Serialization;
    using System.Security.Permissions;

    /// <summary>
    /// 重分类参数类，设置栅格重分类服务中相关的参数。
    /// </summary>
    [Serializable]
    public class ReclassParam : ISerializable
    {
        #region 接口成员

        /// <summary>服务器端已知的栅格数据集名称。</summary>
        public string Dataset;
        public RemapTable RemapTable;
        public PixelFormat OutputGridFormat;
        public string ResultDataset;
        public bool OverwriteIfExists;

        #endregion
        /// <summary>
        /// 构造函数。
        /// </summary>
        public ReclassParam() { }

        #region ISerializable 成员
        [SecurityPermission(
            SecurityAction.LinkDemand, Flags = SecurityPermissionFlag.SerializationFormatter)]
        void ISerializable.GetObjectData(SerializationInfo info, StreamingContext context)
        {
            info.AddValue("D", this.Dataset);
            // RemapTable implements ISerializable itself, so the formatter serializes it through
            // its own key set. A null table is stored as null and read back as null.
            info.AddValue("RT", this.RemapTable);
            info.AddValue("O", OutputGridFormat);
            info.AddValue("R", ResultDataset);
            info.AddValue("OIE", OverwriteIfExists);

        }

        private ReclassParam(SerializationInfo info, StreamingContext context)
        {
            this.Dataset = info.GetString("D");
            this.RemapTable = (RemapTable)info.GetValue("RT", typeof(RemapTable));
            this.OutputGridFormat = (PixelFormat)info.GetValue("O", typeof(PixelFormat));
            this.ResultDataset = info.GetString("R");
            this.OverwriteIfExists = info.GetBoolean("OIE");
        }
        #endregion
    }
}
