/*
 * Holds the inputs for a grid resampling: the source dataset name, the new cell size, the
 * resampling method, the result dataset name and an overwrite flag. The caller sets the fields
 * directly. Serialization writes them under the keys D, N, RT, R and OIE, and the private
 * constructor restores them from those keys.
 */
namespace SuperMap.IS.Utility
{
    using System;
    using System.Runtime.Serialization;
    using System.Security.Permissions;

    /// <summary>
    /// 栅格重采样参数类，设置栅格重采样服务中相关的参数。
    /// </summary>
    [Serializable]
    public class ResampleParam : ISerializable
    {
        #region 接口成员

        /// <summary>服务器端已知的栅格数据集名称。</summary>
        public string Dataset;
        public double NewCellSize;
        public ResampleType ResampleType;
        public string ResultDataset;
        public bool OverwriteIfExists;
        #endregion

        /// <summary>
        /// 构造函数。
        /// </summary>
        public ResampleParam() { }

        #region ISerializable 成员
        [SecurityPermission(
            SecurityAction.LinkDemand, Flags = SecurityPermissionFlag.SerializationFormatter)]
        void ISerializable.GetObjectData(SerializationInfo info, StreamingContext context)
        {
            info.AddValue("D", this.Dataset);
            info.AddValue("N", this.NewCellSize);
            info.AddValue("RT", this.ResampleType);
            info.AddValue("R", this.ResultDataset);
            info.AddValue("OIE", OverwriteIfExists);
        }

        private ResampleParam(SerializationInfo info, StreamingContext context)
        {
            this.Dataset = info.GetString("D");
            this.NewCellSize = info.GetDouble("N");
            // AddValue stores the enum as an object, so it is read back with GetValue and a cast
            // rather than with a typed getter.
            this.ResampleType = (ResampleType)info.GetValue("RT", typeof(ResampleType));
            this.ResultDataset = info.GetString("R");
            this.OverwriteIfExists = info.GetBoolean("OIE");
        }
        #endregion
    }
}
