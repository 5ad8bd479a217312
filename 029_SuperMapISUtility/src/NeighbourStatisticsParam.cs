/*
 * Gathers the settings for a neighborhood statistics run on one raster dataset: the dataset name,
 * the statistic to compute, a nested NeighborhoodParam describing the neighborhood shape, no-value
 * handling, and the result dataset. The nested neighborhood is serialized as an object inside this
 * one, so its own ISerializable members run as part of this object's serialization.
 */
using System;
using System.Text;
using System.Runtime.Serialization;
using System.Security.Permissions;

namespace SuperMap.IS.Utility
{
    /// <summary>
    /// <para>NeighbourStatisticsParam 邻域统计分析参数类。</para>
    /// <para>邻域统计是栅格数据处理中的一种重要操作。邻域统计根据用户指定的特定邻域范围和统计模式，对输入的栅格数据集的每一个栅格单元邻域中的像元进行统计分析，代替原始栅格单元的值，从而实现对栅格数据的平滑、突出和锐化等特殊效果。</para>
    /// <para>特殊的，当用户设置邻域模式为 NeighbourhoodMode.Rectangle(矩形)，并且设置宽度：WIDTH 和高度：HEIGHT 都为 1 时，</para>
    /// <para>将栅格集合中的每个栅格单元与其正上、正下、正左和正右四个方向的栅格单元作为栅格单元的邻域范围。</para>
    /// </summary>
    [Serializable]
    public class NeighbourStatisticsParam : ISerializable
    {
        /// <summary>
        /// 构造函数 。
        /// </summary>
        public NeighbourStatisticsParam()
        {
        }

        /// <summary>
        /// 要统计的数据集。
        /// </summary>
        public string Dataset;

        /// <summary>
        /// 统计模式。
        /// </summary>
        public StatisticMode StatisticMode = StatisticMode.Max;

        /// <summary>
        /// 邻域对象。
        /// <para>需要根据不同的统计方式指定相应的几何范围；如 Focal_Sum 等。</para>
        /// </summary>
        public NeighborhoodParam Neighbourhood;

        /// <summary>
        /// 是否忽略无数据单元格。如果忽略无数据单元格，参与统计的数据为邻域范围内的所有有效的数据单元格；否则，参与统计的数据等于邻域范围数据（包括无数据单元格）。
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
        #region 重载成员
        /// <summary>
        /// 序列化
        /// </summary>	
        /// <param name="info">序列化需要的数据。</param>
        /// <param name="context">序列化所需的上下文。</param>
        [SecurityPermission(SecurityAction.LinkDemand, Flags = SecurityPermissionFlag.SerializationFormatter)]
        void ISerializable.GetObjectData(SerializationInfo info, StreamingContext context)
        {
            // StatisticMode starts as Max from its field initializer, so an object that never sets
            // it serializes Max. Neighbourhood may be null and is then written and restored as
            // null.
            info.AddValue("D", this.Dataset);
            info.AddValue("SM", this.StatisticMode);
            info.AddValue("N", this.Neighbourhood);
            info.AddValue("INV", this.IgnoreNoValue);
            info.AddValue("RD", this.ResultDataset);
            info.AddValue("OIE", this.OverwriteIfExists);
        }

        /// <summary>
        /// 反序列化
        /// </summary>
        /// <param name="info">反序列化时所需的数据。</param>
        /// <param name="context">反序列化时所需的上下文数据。</param>
        private NeighbourStatisticsParam(SerializationInfo info, StreamingContext context)
        {
            this.Dataset = info.GetString("D");
            // The field initializer runs in this constructor too, but the stored value read here
            // replaces it.
            this.StatisticMode = (StatisticMode)info.GetValue("SM", typeof(StatisticMode));
            // The nested object is rebuilt through NeighborhoodParam's own deserialization
            // constructor.
            this.Neighbourhood = (NeighborhoodParam)info.GetValue("N", typeof(NeighborhoodParam));
            this.IgnoreNoValue = info.GetBoolean("INV");
            this.ResultDataset = info.GetString("RD");
            this.OverwriteIfExists = info.GetBoolean("OIE");
        }
        #endregion 
    }
}
