/*
 * Mirrors the Utility ResourceParam as plain public fields. ConvertFrom and ConvertTo copy style
 * through Style's own converters, turn the ResourceType and ImageFormat enums into ints and back,
 * and copy width and height unchanged in both directions.
 */
using SuperMap.IS.Utility;

namespace SuperMap.IS.JavaScript
{
    /// <summary>
    /// 服务资源请求参数类。用来设置服务资源（如图层样式）的类型、图片的尺寸大小、样式等。
    /// </summary>
    public class ResourceParam
    {
        /// <summary>
        /// 资源参数的样式类
        /// </summary>
        public Style style;
        /// <summary>
        /// 服务资源的类型。
        /// </summary>
        public int resourceType;
        /// <summary>
        /// 服务资源图片的格式。
        /// </summary>
        public int imageFormat;
        /// <summary>
        /// 图片宽度值，以像素为单位。
        /// </summary>
        public int width;
        /// <summary>
        /// 图片高度值，以像素为单位。
        /// </summary>
        public int height;

        #region 类型转换
        /// <summary>
        /// 转换为ResourceParam
        /// </summary>
        /// <param name="rpR">后台空间对象类对象</param>
        /// <returns>js中的对应对象类</returns>
        public static ResourceParam ConvertFrom(SuperMap.IS.Utility.ResourceParam rpR)
        {
            // A null source gives null back rather than an object filled with defaults.
            if (rpR is null)
            {
                return null;
            }
            ResourceParam rpJ = new ResourceParam();
            // Style is converted only when present; without one, style stays null and
            // Style.ConvertFrom is never called with null.
            if (rpR.Style != null)
            {
                rpJ.style = SuperMap.IS.JavaScript.Style.ConvertFrom(rpR.Style);
            }
            // ResourceType and ImageFormat travel as their underlying ints, and ConvertTo casts
            // the same numbers back; e.g. an image format stored as 3 returns as (ImageFormat)3.
            rpJ.resourceType = (int)rpR.ResourceType;
            rpJ.imageFormat = (int)rpR.ImageFormat;
            rpJ.width = rpR.Width;
            rpJ.height = rpR.Height;

            return rpJ;
        }

        /// <summary>
        /// 转换为后台类。
        /// </summary>
        /// <param name="rpJ"></param>
        /// <returns></returns>
        public static SuperMap.IS.Utility.ResourceParam ConvertTo(ResourceParam rpJ)
        {
            // Reverse of ConvertFrom: null in gives null out, otherwise the same five values are
            // copied onto a new Utility object.
            if (rpJ == null)
            {
                return null;
            }
            SuperMap.IS.Utility.ResourceParam rpR = new SuperMap.IS.Utility.ResourceParam();
            // A null style leaves the Utility Style as the new object set it.
            if (rpJ.style != null)
            {
                rpR.Style = SuperMap.IS.JavaScript.Style.ConvertTo(rpJ.style);
            }
            rpR.ResourceType = (SuperMap.IS.Utility.ResourceType)rpJ.resourceType;
            rpR.ImageFormat = (SuperMap.IS.Utility.ImageFormat)rpJ.imageFormat;
            // Width and height are pixel counts, copied without any range check.
            rpR.Width = rpJ.width;
            rpR.Height = rpJ.height;

            return rpR;
        }

        #endregion
    }
}
