namespace SuperMap.IS.Utility
{
    /// <summary>
    /// 渐变填充粒度。是指渐变填充的程度。渐变填充是指从一种颜色变化到另外一种颜色，用来更好的显示数据的效果。
    /// </summary>
    public enum BrushGradientMode
    {
        /// <summary>无渐变填充。</summary>
        None = 0,

        /// <summary>线形渐变。</summary>
        Linear = 1,

        /// <summary>圆形渐变。</summary>
        Radial = 2,

        /// <summary>锥状渐变。</summary>
        Conical = 3,

        /// <summary>正方形渐变。</summary>
        Square = 4,
    }
}
