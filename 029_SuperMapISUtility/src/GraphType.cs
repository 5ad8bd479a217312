namespace SuperMap.IS.Utility
{
    using System;

    /// <summary>
    /// 统计专题图类型。
    /// </summary>
    [Serializable]
    public enum GraphType
    {
        /// <summary>
        /// 面积统计图。
        /// </summary>
        Area = 0,

        /// <summary>
        /// 步进统计图。
        /// </summary>
        Step = 1,

        /// <summary>
        /// 线形统计图。
        /// </summary>
        Line = 2,

        /// <summary>
        /// 点统计图。
        /// </summary>
        Point = 3,

        /// <summary>
        /// 柱状统计图。
        /// </summary>
        Bar = 4,

        /// <summary>
        /// 3D 柱状统计图。
        /// </summary>
        Bar3D = 5,

        /// <summary>
        /// 饼状统计图。
        /// </summary>
        Pie = 6,

        /// <summary>
        /// 3D 饼状统计图。
        /// </summary>
        Pie3D = 7,

        /// <summary>
        /// 玫瑰图。
        /// </summary>
        Rose = 8,

        /// <summary>
        /// 3D 玫瑰图。
        /// </summary>
        Rose3D = 9,

        /// <summary>
        /// 柱状金字塔图。
        /// </summary>
        PyramidBar = 10,

        /// <summary>
        /// 多边形金字塔图。
        /// </summary>
        PyramidPolygon = 11,

        /// <summary>
        /// 堆积柱状图。
        /// </summary>
        StackedBar = 12,

        /// <summary>
        /// 3D 堆积柱状图。
        /// </summary>
        StackedBar3D = 13,

        /// <summary>
        /// 甜甜圈饼状图。
        /// </summary>
        Doughnut = 14,
    }
}
