namespace SuperMap.IS.Utility
{
    using System;

    /// <summary>
    /// 等级符号的变化方式。
    /// </summary>
    [Serializable]
    public enum GraduatedMode
    {
        /// <summary>
        /// 等级符号大小不变。
        /// </summary>
        Constant = 0,

        /// <summary>
        /// 等级符号开根号变化。
        /// </summary>
        SquareRoot = 1,

        /// <summary>
        /// 等级符号对数变化。
        /// </summary>
        Log = 2,
    }
}
