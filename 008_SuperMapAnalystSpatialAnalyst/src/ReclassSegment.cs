using System;
using GeoCore;

namespace SuperMap.Analyst.SpatialAnalyst
{
    /// <summary>
    /// <para>${SuperMap_ReclassSegment_ReclassSegment_D2}</para>
    /// </summary>
    /// <example>
    /// 该示例演示如何获取 ReclassSegment 对象，并进行相应的设置。
    /// <code>
    ///
    /// ReclassMappingTable segValues = new ReclassMappingTable();
    /// segValues.RetainNoValue = false;    //不保留无数值
    /// segValues.ChangeNoValueTo = 5d;     //分类后将无数值改为5
    /// segValues.RetainMissingValue = false;   //不保留丢失值
    /// segValues.ChangeMissingValueTo = 3d;    //分类后将丢失值改为3
    /// 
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
    /// segValues.Segments = segArray;  //重构Segments
    /// </code>
    /// </example>
    public class ReclassSegment
    {
        private double m_StartedValue;
        private double m_EndedValue;
        private double m_NewValue;
        private ReclassSegmentType m_Type;

        /// <summary>
        /// 创建采样分段的拷贝构造函数。
        /// </summary>
        /// <param name="reclassSegment">拷贝构造函数中拷贝的对象</param>
        public ReclassSegment(ReclassSegment reclassSegment)
        {
            // Unlike the mapping table's copy constructor, a null source here gives
            // ArgumentNullException.
            if (reclassSegment == null)
            {
                throw new ArgumentNullException("reclassSegment");
            }
            m_StartedValue = reclassSegment.m_StartedValue;
            m_EndedValue = reclassSegment.m_EndedValue;
            m_NewValue = reclassSegment.m_NewValue;
            m_Type = reclassSegment.m_Type;
        }

        /// <summary>
        /// 创建采样分段的构造函数。
        /// </summary>
        public ReclassSegment()
        {
            m_StartedValue = 0;
            m_EndedValue = 0;
            m_NewValue = 0;
            // The default is a zero-width segment from 0 to 0; with CloseOpen bounds that is
            // [0,0), which matches no value until the bounds are set.
            m_Type = ReclassSegmentType.CloseOpen;
        }

        /// <summary>
        /// <para>${SuperMap_ReclassSegment_CheckLineDuplicatedMethod_D1}</para>
        /// <para>采样分段的起始值。</para>
        /// </summary> 
        public double StartValue
        {
            get { return m_StartedValue; }
            // StartValue is not checked against EndValue, so an inverted range is stored as given.
            set { m_StartedValue = value; }
        }

        /// <summary>
        /// <para>${SuperMap_ReclassSegment_EndValue_D1}</para>
        /// <para>采样分段的结束值。</para> 
        ///</summary>
        public double EndValue
        {
            get { return m_EndedValue; }
            set { m_EndedValue = value; }
        }

        /// <summary>
        /// <para>${SuperMap_ReclassSegment_NewValue_D1}</para>
        /// <para>采样分段的新值。</para>  
        ///</summary>
        public double NewValue
        {
            get { return m_NewValue; }
            set { m_NewValue = value; }
        }

        /// <summary>
        /// <para>${SuperMap_ReclassSegment_SegmentType_D1}</para>
        /// <para>重分类分段类型。</para> 
        ///</summary>
        public ReclassSegmentType SegmentType
        {
            get { return m_Type; }
            set { m_Type = value; }
        }
    }
}
