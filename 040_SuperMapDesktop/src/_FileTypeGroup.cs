using SuperMap.Data.Conversion;



namespace SuperMap.Desktop

{
    /// <summary>

    /// 文件类型组

    /// </summary>

    internal enum _FileTypeGroup

    {

        /// <summary>

        /// dwg / dxf

        /// </summary>

        DwgDxf,



        /// <summary>

        /// png / gif / bmp

        /// </summary>

        PngGifBmp,



        /// <summary>

        /// jpg

        /// </summary>

        Jpg,



        /// <summary>

        /// sit

        /// </summary>

        SIT,



        /// <summary>

        /// grid

        /// </summary>

        GRD,



        /// <summary>

        /// tif

        /// </summary>

        TIF,



        /// <summary>

        /// ModelX

        /// </summary>

        ModelX,



        /// <summary>

        /// 所有类型

        /// </summary>

        All

    }

}
