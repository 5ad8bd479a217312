/*
 * Holds the inputs of a grid calculation: an expression string, the name of the output dataset and
 * an overwrite flag. It saves and restores these fields through custom serialization.
 * GetObjectData writes the keys ME, R and OIE, and the private constructor reads those same keys
 * back.
 */
using System;
using System.Runtime.Serialization;
using System.Security.Permissions;

namespace SuperMap.IS.Utility
{
    /// <summary>
    /// 栅格计算器参数类。
    /// </summary>
    [Serializable]
    public class GridExecuteParam:ISerializable
    {
        /// <summary>
        /// 栅格计算表达式。
        /// </summary>
        public string MathExpression;
        /// <summary>
        /// 结果数据集名称。
        /// </summary>
        public string ResultDataset;

        /// <summary>
        /// 是否覆盖同名数据集。
        /// </summary>
        public bool OverwriteIfExists;

        /// <summary>
        /// 栅格计算器参数类构造函数。
        /// </summary>
        public GridExecuteParam() { }

        /// <summary>
        /// 用于序列化的方法。
        /// </summary>
        /// <param name="info">SerializationInfo对象。</param>
        /// <param name="context">StreamingContext对象。</param>
        [SecurityPermission(SecurityAction.LinkDemand, Flags = SecurityPermissionFlag.SerializationFormatter)]
        void ISerializable.GetObjectData(SerializationInfo info, StreamingContext context)
        {
            // The key names must match the names read in the constructor below. All three keys are
            // required.
            info.AddValue("ME", this.MathExpression);
            info.AddValue("R", this.ResultDataset);
            info.AddValue("OIE", this.OverwriteIfExists);
        }

        private GridExecuteParam(SerializationInfo info, StreamingContext context)
        {
            // The formatter calls this constructor. The public constructor does not run during
            // deserialization.
            this.MathExpression = info.GetString("ME");
            this.ResultDataset = info.GetString("R");
            this.OverwriteIfExists = info.GetBoolean("OIE");
        }
    }
}
