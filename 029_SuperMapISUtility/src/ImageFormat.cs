namespace SuperMap.IS.Utility
{
    using System;

    /// <summary>
    /// <para>地图图像类型。</para>
    /// </summary>
    [Serializable]
    public enum ImageFormat
    {
        /// <summary><para>默认格式，jpg格式。</para></summary>
        DEFAULT = 0,
        /// <summary><para>地图输出类型为 PNG。</para></summary>
        PNG = 1,
        /// <summary><para>地图输出类型为 JPG。</para></summary>
        JPG = 2,
        /// <summary><para>地图输出类型为 BMP。</para></summary>
        BMP = 3,
        /// <summary><para>地图输出类型为 TIFF。</para></summary>
        TIFF = 4,
        /// <summary><para>地图输出类型为 GIF。</para></summary>
        GIF = 5,
        /// <summary><para>背景透明的 PNG</para></summary>
        PNG_NO_BACKGROUND = 6,
    }
}
