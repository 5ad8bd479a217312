using System;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 支持的图像文件类型常量
    /// </summary>
    [Flags]
    public enum ImageFileTypes
    {
        /// <summary>
        /// 无。
        /// </summary>
        None = 0,

        /// <summary>
        /// IMG 格式的图像文件。
        /// </summary>
        IMG = 1,

        /// <summary>
        /// Tiff 格式的图像文件。
        /// </summary>
        TIFF = 2,

        /// <summary>
        /// JPEG 格式的图像文件。
        /// </summary>
        JPEG = 4,

        /// <summary>
        /// PNG 格式的图像文件。
        /// </summary>
        PNG = 8,

        /// <summary>
        /// GIF 格式的图像文件。
        /// </summary>
        GIF = 16,

        /// <summary>
        /// Bmp 格式的图像文件。
        /// </summary>
        BMP = 32,

        /// <summary>
        /// 所有支持的图像文件类型。
        /// </summary>
        ALL = 63
    }
}
