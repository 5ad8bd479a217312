namespace SuperMap.IS.Utility
{
    /// <summary>
    /// 专题要素/图表沿线标注的方向。
    /// </summary>
    public enum LabelLineDirection
    {
        /// <summary>
        /// 沿线标注。
        /// </summary>
        AlongLine = 0,

        /// <summary>
        /// 专题要素由左上到右下。
        /// </summary>
        LeftTopToRightBottom = 1,

        /// <summary>
        /// 专题要素由右上到左下。
        /// </summary>
        RightTopToLeftBottom = 2,

        /// <summary>
        /// 专题要素由左下到右上。
        /// </summary>
        LeftBottomToRightTop = 3,

        /// <summary>
        /// 专题要素由右下到左上。
        /// </summary>
        RightBottomToLeftTop = 4,
    }
}
