namespace SuperMap.IS.Utility
{
    /// <summary>
    /// <para>颜色渐变方式</para>
    /// </summary>
    public enum ColorGradientType
    {
        /// <summary>黑白混合。</summary>
        BlackWhite = 0,

        /// <summary>红色与白色混合。</summary>
        RedWhite = 1,

        /// <summary>绿色与白色混合。</summary>
        GreenWhite = 2,

        /// <summary>蓝色与白色混合。</summary>
        BlueWhite = 3,

        /// <summary>黄色与白色混合。</summary>
        YellowWhite = 4,

        /// <summary>粉色与白色混合。</summary>
        PinkWhite = 5,

        /// <summary>青色与白色混合。</summary>
        CyanWhite = 6,

        /// <summary>红色与黑色混合。</summary>
        RedBlack = 7,

        /// <summary>绿色与黑色混合。</summary>
        GreenBlack = 8,

        /// <summary>蓝色与黑色混合。</summary>
        BlueBlack = 9,

        /// <summary>黄色与黑色混合。</summary>
        YellowBlack = 10,

        /// <summary>粉色与黑色混合。</summary>
        PinkBlack = 11,

        /// <summary>青色与黑色混合。</summary>
        CyanBlack = 12,

        /// <summary>黄色与红色混合。</summary>
        YellowRed = 13,

        /// <summary>黄色与绿色混合。</summary>
        YellowGreen = 14,

        /// <summary>黄色与蓝色混合。</summary>
        YellowBlue = 15,

        /// <summary>绿色与蓝色混合。</summary>
        GreenBlue = 16,

        /// <summary>绿色与红色混合。</summary>
        GreenRed = 17,

        /// <summary>蓝色与红色混合。</summary>
        BlueRed = 18,

        /// <summary>粉色和与红色混合。</summary>
        PinkRed = 19,

        /// <summary>粉色与蓝色混合。</summary>
        PinkBlue = 20,

        /// <summary>青色与蓝色混合。</summary>
        CyanBlue = 21,

        /// <summary>青色与绿色混合。</summary>
        CyanGreen = 22,

        /// <summary>彩虹渐变。</summary>
        Rainbow = 23,

        /// <summary>绿橙紫渐变。</summary>
        GreenOrangeViolet = 24,

        /// <summary>地形渐变。</summary>
        Terrain = 25,

        /// <summary>光谱渐变。	</summary>
        Spectrum = 26,
    }
}
