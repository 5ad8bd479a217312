/*
 * Carries the inputs for a cell-by-cell value comparison of two raster datasets: the target and
 * source dataset names, the compare mode and its constant, the no-value handling flag, and the
 * name and overwrite choice for the output. It only stores values. Callers fill the public fields,
 * and ISerializable carries them under short keys.
 */
using System;
using System.Text;
using System.Runtime.Serialization;
using System.Security.Permissions;

namespace SuperMap.IS.Utility
{
    /// <summary>
    ///  对两个栅格数据集，作对应栅格的值域比较分析。栅格位置由比较规则定义。
    /// </summary>
    [Serializable]
    public class GridCompareParam : ISerializable
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        public GridCompareParam()
        {
        }
		
        /// <summary>
        /// 目标栅格数据集名称。
        /// </summary>
        public string TargetDataset;

        /// <summary>
        /// 源栅格数据集名称。
        /// </summary>
        public string SourceDataset;

        /// <summary>
        /// 对源栅格数据的单元格进行比较的方式。
        /// </summary>
        public GridCompareMode CompareMode;

        /// <summary>
        /// 指定值比较方式为 SourceValue 时的比较值。
        /// </summary>
        public double SourceValue;

        /// <summary>
        /// 是否忽略无数据单元格。为 true 时，目标栅格数据集或源栅格数据集中的无数据单元格都被视为无效数据，不参加比较；
        /// 为 false 时，只要目标栅格数据集或源栅格数据集存在无数据单元格，比较结果就为无数据。非无数据单元格取自身的值。
        /// </summary>
        public bool IgnoreNoValue;

        /// <summary>
        /// 结果栅格数据集名称。
        /// </summary>
        public string ResultDataset;

        /// <summary>
        /// 结果数据集已存在时是否覆盖。
        /// </summary>        
        public bool OverwriteIfExists;
            
        #region 重载基类方法
        /// <summary>
        /// 序列化函数。
        /// </summary>
        /// <param name="info">序列化需要的数据</param>
        /// <param name="context">序列化所需的上下文数据。</param>
        [SecurityPermission(SecurityAction.LinkDemand, Flags = SecurityPermissionFlag.SerializationFormatter)]
        void ISerializable.GetObjectData(SerializationInfo info, StreamingContext context)
        {
            // Each key here must match the one read back in the private constructor below. The
            // enum is stored as an object, so it is restored with GetValue and a cast rather than
            // a typed getter.
            info.AddValue("TD", this.TargetDataset);
            info.AddValue("SD", this.SourceDataset);
            info.AddValue("SV", this.SourceValue);
            info.AddValue("CM", this.CompareMode);
            info.AddValue("INV", this.IgnoreNoValue);
            info.AddValue("RD", this.ResultDataset);
            info.AddValue("OIE", this.OverwriteIfExists);
        }

        /// <summary>
        /// 反序列化函数。
        /// </summary>
        /// <param name="info">反序列化时需要的数据</param>
        /// <param name="context">反序列化所需的上下文数据。</param>
        private GridCompareParam(SerializationInfo info, StreamingContext context)
        {
            // Fields are fetched by key, so reading in a different order from writing is fine; a
            // key that is absent makes SerializationInfo throw SerializationException.
            this.TargetDataset = info.GetString("TD");
            this.SourceDataset = info.GetString("SD");
            this.SourceValue = info.GetDouble("SV");
            this.CompareMode = (GridCompareMode)info.GetValue("CM", typeof(GridCompareMode));
            this.IgnoreNoValue = info.GetBoolean("INV");
            this.ResultDataset = info.GetString("RD");
            this.OverwriteIfExists = info.GetBoolean("OIE");
        }
        #endregion 
    }
}
