using System;

namespace SuperMap.IS.Utility
{
    /// <summary>
    /// 弧段的分时段信息
    /// </summary>
    [Serializable]
    public sealed class TimeSegmentInfo
    {
        /// <summary>时段数据集名称</summary>
        public string TimeSegmentDatasetName;
        /// <summary>弧段标识字段</summary>
        public string EdgeID;
        /// <summary>时段分类字段</summary>
        public string TimeSegmentClass;
        /// <summary>时段值</summary>
        public int TimeSegmentValue;
        /// <summary>正向时段字段</summary>
        public string[] FTTimeSegmentField;
        /// <summary>正向时段索引</summary>
        public int[] FTTimeSegmentIndex;
        /// <summary>反向时段字段</summary>
        public string[] TFTimeSegmentField;
        /// <summary>反向时段索引</summary>
        public int[] TFTimeSegmentIndex;
        /// <summary>最后更新时间</summary>
        public double LastUpdateTime;
    }

    /// <summary>
    /// 一个时段与它的时段表
    /// </summary>
    [Serializable]
    public sealed class TimeSegment
    {
        /// <summary>时段值</summary>
        public int SegmentValue;
        /// <summary>时段表</summary>
        public int[] TimeSegmentTable;
    }
}
