using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using GeoCore;

namespace SuperMap.Analyst.SpatialAnalyst
{
    /// <summary>
    /// <para>${SuperMap_ReclassMappingTable_ReclassMappingTable_D1}</para>
    /// <para>${SuperMap_ReclassMappingTable_ReclassMappingTable_D2}</para>
    /// <para>${SuperMap_ReclassMappingTable_Example_D}</para>
    /// <para>该示例演示如何获取 ReclassMappingTable 对象，并进行相应的设置。</para>
    /// <list type="bullet">
    ///      <item>直接获取Segments属性数组,设置属性值</item>
    ///      <item>新定义ReclassSegment对象重构属性</item>
    /// </list>
    /// <code>
    /// ReclassMappingTable segValues = new ReclassMappingTable();
    /// segValues.RetainNoValue = false;    //不保留无数值
    /// segValues.ChangeNoValueTo = 5d;     //分类后将无数值改为5
    /// segValues.RetainMissingValue = false;   //不保留丢失值
    /// segValues.ChangeMissingValueTo = 3d;    //分类后将丢失值改为3
    /// 
    /// //重构Segments属性数组
    /// //创建SegmentValues对象数组
    /// ReclassSegment[] segArray = new ReclassSegment[4];
    /// //设置原值域类型，[0,20)、[20,40]、(40,90)、(90,100]
    /// segArray[0] = new ReclassSegment();
    /// segArray[0].StartValue = 0d;
    /// segArray[0].EndValue = 20d;
    /// segArray[0].SegmentType = ReclassSegmentType.CloseOpen;
    /// segArray[0].NewValue = 10d;
    /// segArray[1] = new ReclassSegment();
    /// segArray[1].StartValue = 20d;
    /// segArray[1].EndValue = 40d;
    /// segArray[1].SegmentType = ReclassSegmentType.CloseClose;
    /// segArray[1].NewValue = 30d;
    /// segArray[2] = new ReclassSegment();
    /// segArray[2].StartValue = 40d;
    /// segArray[2].EndValue = 90d;
    /// segArray[2].SegmentType = ReclassSegmentType.OpenOpen;
    /// segArray[2].NewValue = 60d;
    /// segArray[3] = new ReclassSegment();
    /// segArray[3].StartValue = 90d;
    /// segArray[3].EndValue = 100d;
    /// segArray[3].SegmentType = ReclassSegmentType.OpenClose;
    /// segArray[3].NewValue = 100d;
    ///
    /// segValues.Type = ReclassType.Range;     //设置重分类的类型为范围型
    /// segValues.Segments = segArray;          //重构Segments
    /// </code>
    /// </summary>
    public partial class ReclassMappingTable
    {
        private ReclassSegment[] m_Segments;
        private ReclassType m_Type;
        private bool m_bRetainMissingValue;
        private double m_ChangeMissingValueTo;
        private bool m_bRetainNoValue;
        private double m_ChangeNoValueTo;

        /// <summary>
        /// 重分类映射表的拷贝构造函数。
        /// </summary>
        /// <param name="reclassSegment">拷贝构造函数中拷贝的对象</param>
        public ReclassMappingTable(ReclassMappingTable reclassSegment)
        {
            // An undefined type in the source throws before any field is copied, with "value" as
            // the parameter name. A null source throws NullReferenceException here.
            if (!Enum.IsDefined(typeof(ReclassType), reclassSegment.m_Type))
            {
                throw new InvalidEnumArgumentException("value", (int)reclassSegment.m_Type, typeof(ReclassType));
            }
            // The segment array is shared, not cloned, so editing a segment through either table
            // affects both.
            m_Segments = reclassSegment.m_Segments;
            m_bRetainMissingValue = reclassSegment.m_bRetainMissingValue;
            m_bRetainNoValue = reclassSegment.m_bRetainNoValue;
            m_ChangeMissingValueTo = reclassSegment.m_ChangeMissingValueTo;
            m_ChangeNoValueTo = reclassSegment.m_ChangeNoValueTo;
            m_Type = reclassSegment.m_Type;
        }

        /// <summary>
        /// 创建一个重分类映射表的实例。
        /// </summary>
        public ReclassMappingTable()
        {
            m_Segments = null;
            m_bRetainMissingValue = false;
            m_bRetainNoValue = false;
            m_ChangeMissingValueTo = 0;
            // NoValue maps to -9999 by default, while MissingValue maps to 0.
            m_ChangeNoValueTo = -9999;
            m_Type = ReclassType.Range;
        }

        /// <summary>
        /// <para>${SuperMap_ReclassMappingTable_Segments_D1}</para>
        /// <para>数组定义了栅格数据重分类的类型和新值的设置。</para>
        /// </summary>
        public ReclassSegment[] Segments
        {
            get { return m_Segments; }
            set { m_Segments = value; }
        }



        /// <summary>
        /// <para>${SuperMap_ReclassMappingTable_GetSegmentCount_D}</para>
        /// <para>重分类的分段个数。</para>
        /// </summary>
        public int SegmentCount
        {
            // A null segment array counts as zero segments, so callers need no null check.
            get { return m_Segments == null ? 0 : m_Segments.Length; }
        }

        /// <summary>
        /// <para>${SuperMap_ReclassMappingTable_ReclassType_D1}</para>
        /// <para>制图综合的重分类类型。</para> 
        ///</summary>
        public ReclassType ReclassType
        {
            get { return m_Type; }
            set { m_Type = value; }
        }

        /// <summary>
        /// <para>${SuperMap_ReclassMappingTable_RetainMissingValue_D1}</para>
        /// <para>重分类中的丢失值是否被保留。true表示被保留；false表示丢失值不被保留。</para>
        /// </summary>
        public bool RetainMissingValue
        {
            [return: MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
            get { return m_bRetainMissingValue; }
            [param: MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
            set { m_bRetainMissingValue = value; }
        }

        /// <summary>
        /// <para>${SuperMap_ReclassMappingTable_ChangeMissingValueTo_D1}</para>
        /// <para>表示当丢失值被保留时，要将其映射为何值。</para>
        /// </summary>

        public double ChangeMissingValueTo
        {
            get { return m_ChangeMissingValueTo; }
            set { m_ChangeMissingValueTo = value; }
        }

        /// <summary>
        /// <para>${SuperMap_ReclassMappingTable_RetainNoValue_D1}</para>
        /// <para>重分类中的无数值是否被保留。true表示无数值被保留；false表示无数值不被保留。</para>
        /// </summary>
        public bool RetainNoValue
        {
            [return: MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
            get { return m_bRetainNoValue; }
            [param: MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
            set { m_bRetainNoValue = value; }
        }

        /// <summary>
        /// <para>${SuperMap_ReclassMappingTable_ChangeNoValueTo_D1}</para>
        /// <para>表示当无数值被保留时，要将其映射为何值。</para>
        /// </summary>
        public double ChangeNoValueTo
        {
            get { return m_ChangeNoValueTo; }
            set { m_ChangeNoValueTo = value; }
        }
    }
}
