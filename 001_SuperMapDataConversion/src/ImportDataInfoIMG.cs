/*
 * Returns the width, height, pixel format, band count and resolution of a raster source before
 * import. All five values are fields of the base ImportDataInfo; this class only adds the read
 * guards. Each getter tests m_rasterHasDisposed and throws ObjectDisposedException naming this
 * class once the flag is set, so every value must be read while the object is still live.
 */
using System;
using System.Text;

namespace SuperMap.Data.Conversion
{
    /// <summary>
    /// IMG数据的结果信息类。
    /// </summary>
    public class ImportDataInfoIMG : ImportDataInfo
    {
        /// <summary>
        /// 待导入IMG数据图像的宽度。
        /// </summary>
        public int Width
        {
            get
            {
                // The flag is tested before the field is read, so a released object throws instead
                // of returning a leftover width.
                if (this.m_rasterHasDisposed)
                {
                    throw new System.ObjectDisposedException("ImportDataInfoIMG", RS.GetString(RS.HasDisposed));
                }
                return this.m_width;
            }
        }

        /// <summary>
        /// 待导入IMG数据图像的高度。
        /// </summary>
        public int Height
        {
            get
            {
                if (this.m_rasterHasDisposed)
                {
                    throw new System.ObjectDisposedException("ImportDataInfoIMG", RS.GetString(RS.HasDisposed));
                }
                return this.m_height;
            }
        }

        /// <summary>
        /// IMG数据图像的数据格式。
        /// </summary>
        public PixelFormat PixelFormat
        {
            get
            {
                if (this.m_rasterHasDisposed)
                {
                    throw new System.ObjectDisposedException("ImportDataInfoIMG", RS.GetString(RS.HasDisposed));
                }
                return this.m_pixelFormat;
            }
        }

        /// <summary>
        /// 待导入栅格数据集的波段数。
        /// </summary>
        public int BandCount
        {
            get
            {
                // Band count follows the same rule as the other getters: once m_rasterHasDisposed
                // is set it throws rather than returning a value.
                if (this.m_rasterHasDisposed)
                {
                    throw new System.ObjectDisposedException("ImportDataInfoIMG", RS.GetString(RS.HasDisposed));
                }
                // Reads the band count held by the base class.
                return m_bandCount;
            }
        }

        /// <summary>
        /// 待导入IMG数据图像的分辨率。
        /// <para>
        /// 这个单位是地理坐标与屏幕像素坐标之间的比例。
        /// 如果改变地理坐标系统的单位，则分辨率也随之变化。
        /// </para>
        /// </summary>
        public double Resolution
        {
            get
            {
                // After the guard, m_resolution is returned exactly as stored.
                if (this.m_rasterHasDisposed)
                {
                    throw new System.ObjectDisposedException("ImportDataInfoIMG", RS.GetString(RS.HasDisposed));
                }
                return m_resolution;
            }
        }
    }
}
