/*
 * Reports a raster source's pixel width, height, pixel format and resolution before import. The
 * UGC.RasterInfo pointer given to the constructor goes to ImportDataInfo, which holds every value
 * returned here. Each getter tests the base flag m_rasterHasDisposed before reading and throws
 * ObjectDisposedException when it is set, so reads must happen before the object is released.
 */
using System;
using System.Text;

namespace SuperMap.Data.Conversion
{
    /// <summary>
    /// GRD数据的结果信息类。
    /// </summary>
    public class ImportDataInfoGRD : ImportDataInfo
    {
        /// <summary>
        /// The native raster info pointer is forwarded to the base constructor unchanged; no extra
        /// state is kept.
        /// </summary>
        internal unsafe ImportDataInfoGRD(UGC.RasterInfo* pUGRasterInfo)
            : base(pUGRasterInfo)
        {

        }

        /// <summary>
        /// 待导入GRD数据图像的宽度。
        /// </summary>
        public int Width
        {
            get
            {
                // Testing the flag first means a released object fails at once rather than handing
                // back the last stored width.
                if (this.m_rasterHasDisposed)
                {
                    throw new System.ObjectDisposedException("ImportDataInfoGRD", RS.GetString(RS.HasDisposed));
                }
                return this.m_width;
            }
        }

        /// <summary>
        /// 待导入GRD数据图像的高度。
        /// </summary>
        public int Height
        {
            get
            {
                if (this.m_rasterHasDisposed)
                {
                    throw new System.ObjectDisposedException("ImportDataInfoGRD", RS.GetString(RS.HasDisposed));
                }
                return this.m_height;
            }
        }

        /// <summary>
        /// GRD数据图像的数据格式。
        /// </summary>
        public PixelFormat PixelFormat
        {
            get
            {
                if (this.m_rasterHasDisposed)
                {
                    throw new System.ObjectDisposedException("ImportDataInfoGRD", RS.GetString(RS.HasDisposed));
                }
                return this.m_pixelFormat;
            }
        }

        /// <summary>
        /// 待导入GRD数据图像的分辨率。
        /// <para>
        /// 这个单位是地理坐标与屏幕像素坐标之间的比例。
        /// 如果改变地理坐标系统的单位，则分辨率也随之变化。
        /// </para>
        /// </summary>
        public double Resolution
        {
            get
            {
                // Guarded the same way as the other getters before m_resolution is returned.
                if (this.m_rasterHasDisposed)
                {
                    throw new System.ObjectDisposedException("ImportDataInfoGRD", RS.GetString(RS.HasDisposed));
                }
                return m_resolution;
            }
        }
    }
}
