/*
 * Gives read-only access to a raster source's width, height, pixel format and resolution before
 * import. The values live in the base ImportDataInfo, which receives the UGC.RasterInfo pointer
 * from this constructor. Each getter tests m_rasterHasDisposed before reading and throws
 * ObjectDisposedException when the flag is set, so callers must read them before release.
 */
using System;
using System.Text;

namespace SuperMap.Data.Conversion
{
    /// <summary>
    /// PNG 数据的结果信息类。
    /// </summary>
    public class ImportDataInfoPNG : ImportDataInfo
    {
        /// <summary>
        /// The native raster info pointer goes straight to the base constructor; nothing else is
        /// stored.
        /// </summary>
        internal unsafe ImportDataInfoPNG(UGC.RasterInfo* pUGRasterInfo)
            : base(pUGRasterInfo)
        {

        }

        /// <summary>
        /// 待导入PNG数据图像的宽度。
        /// </summary>
        public int Width
        {
            get
            {
                // Checking the flag first keeps a released object from returning its last stored
                // width.
                if (this.m_rasterHasDisposed)
                {
                    throw new System.ObjectDisposedException("ImportDataInfoPNG", RS.GetString(RS.HasDisposed));
                }
                return this.m_width;
            }
        }

        /// <summary>
        /// 待导入PNG数据图像的高度。
        /// </summary>
        public int Height
        {
            get
            {
                if (this.m_rasterHasDisposed)
                {
                    throw new System.ObjectDisposedException("ImportDataInfoPNG", RS.GetString(RS.HasDisposed));
                }
                return this.m_height;
            }
        }

        /// <summary>
        /// PNG数据图像的数据格式。
        /// </summary>
        public PixelFormat PixelFormat
        {
            get
            {
                if (this.m_rasterHasDisposed)
                {
                    throw new System.ObjectDisposedException("ImportDataInfoPNG", RS.GetString(RS.HasDisposed));
                }
                return this.m_pixelFormat;
            }
        }

        /// <summary>
        /// 待导入PNG数据图像的分辨率。
        /// <para>
        /// 这个单位是地理坐标与屏幕像素坐标之间的比例。
        /// 如果改变地理坐标系统的单位，则分辨率也随之变化。
        /// </para>
        /// </summary>
        public double Resolution
        {
            get
            {
                // Guarded like the other getters, then the base field m_resolution is returned.
                if (this.m_rasterHasDisposed)
                {
                    throw new System.ObjectDisposedException("ImportDataInfoPNG", RS.GetString(RS.HasDisposed));
                }
                return m_resolution;
            }
        }
    }
}
