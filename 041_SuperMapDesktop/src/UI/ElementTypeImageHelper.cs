/*
 * Returns a picture for a geometry type, building each one once through
 * ControlsUtilties.GetImageByGeometryType and caching it in the application context's CacheDic.
 * GetImage is the public entry point and forwards to the single shared ImageProvider instance.
 */
using System.Collections.Concurrent;
using SuperMap.Data;

namespace SuperMap.Desktop.UI
{
    /// <summary>
    /// 统一获取元素类型图片的方法
    /// </summary>
    public class ElementTypeImageHelper
    {
        /// <summary>
        /// 获取要素类型的图
        /// </summary>
        /// <param name="type"></param>
        /// <returns></returns>
        public static System.Drawing.Image GetImage(GeometryType type)
        {
            return ImageProvider.Instance.GetElementTypeImage(type);
        }
    }

    internal class ImageProvider
    {
        internal static readonly ImageProvider Instance = new ImageProvider();

        public System.Drawing.Image GetElementTypeImage(GeometryType type)
        {
            System.Drawing.Image image;
            // On a miss the image is built, stored and read back, so later calls for the same type
            // return the cached object.
            if (!Desktop.ApplicationContext.Current.CacheDic.TryGetValue(type, out image))
            {
                Desktop.ApplicationContext.Current.CacheDic[type] = ControlsUtilties.GetImageByGeometryType(type);
                image = Desktop.ApplicationContext.Current.CacheDic[type];
            }
            return image;
        }
    }
}
