namespace SuperMap.IS.Utility
{
    using System;

    /// <summary>
    /// <para>地物类型</para>
    /// </summary>
    [Serializable]
    public enum FeatureType
    {
        /// <summary>未知地物。</summary>
        Unknown = 0,

        /// <summary>点。</summary>
        Point = 1,

        /// <summary>纯线。</summary>
        Line = 3,

        /// <summary>多边形。</summary>
        Polygon = 5,

        /// <summary>文本。</summary>
        Text = 7,

        /// <summary>圆或椭圆。</summary>
        Circle = 15,

        /// <summary>图像。</summary>
        Image = 81,

        // The other web parts name the same kinds in capitals, and call a polygon a region and a missing
        // shape Null; these names join them to the values above.
        UNKNOWN = Unknown,
        Null = Unknown,
        POINT = Point,
        GEOPOINT = Point,
        LINE = Line,
        POLYGON = Polygon,
        REGION = Polygon,
        Region = Polygon,
        TEXT = Text,
        CIRCLE = Circle,
        IMAGE = Image,
    }
}
