namespace SuperMap.IS.Utility
{
    using System;

    /// <summary>
    /// 饼图/柱状图/折线图上的文字显示格式。  
    /// </summary>
    [Serializable]
    public enum GraphTextFormat
    {
        /// <summary>
        /// 未定义文本格式。 
        /// </summary>
        Undefined = 0,

        /// <summary>
        /// 文本格式为表示百分比。 
        /// </summary>
        TextPercent = 1,

        /// <summary>
        /// 文本格式为表示数值。 
        /// </summary>
        TextValue = 2,

        /// <summary>
        /// 文本格式为表示标题。 
        /// </summary>
        TextCaption = 3,

        /// <summary>
        /// 文本格式为表示标题和百分比。 
        /// </summary>
        TextCaptionPercent = 4,

        /// <summary>
        /// 文本格式为表示标题和数值。 
        /// </summary>
        TextCaptionValue = 5,
    }
}
